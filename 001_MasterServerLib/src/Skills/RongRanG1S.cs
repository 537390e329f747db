/*
 * Special adds a "CastSkill" buff on the attacker with no target. MakeBuff gives a buff ten splits
 * 0.5 apart, DurationTime 5 and cast skill 4141, using the caster's Position as input rather than
 * GetInput.
 */
using System;

using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class RongRanG1S : DefaultSkill, ISkillWrapper
    {
        public void Special ( IFieldObject attacker , ISkill skill , Vec2 input , int levelFirst , int levelLast , double ratio )
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast , ratio );
        }
        public void MakeBuff ( IBuff buff )
        {
            buff.Split_Count = 10;
            buff.Split_Tick = 0.5;
            buff.DurationTime = 5.0f;
            buff.BuffCastSkillNum = 4141;
            buff.BuffCastSkillInput = buff.Caster.Position;
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
