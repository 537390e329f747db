/*
 * Special adds a "CastSkill" buff on the attacker with no target. MakeBuff gives a buff six splits
 * 0.1 apart, DurationTime 5, cast skill 4071 and target ID 0, with the caster's GetInput for the
 * buff's skill as its cast input.
 */
using System;

using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class DingCiF1S : DefaultSkill, ISkillWrapper
    {
        public void Special ( IFieldObject attacker , ISkill skill , Vec2 input , int levelFirst , int levelLast , double ratio )
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast , ratio );
        }
        public void MakeBuff ( IBuff buff )
        {
            buff.Split_Count = 6;
            buff.Split_Tick = 0.1;
            buff.DurationTime = 5.0f;
            buff.BuffCastSkillNum = 4071;
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
