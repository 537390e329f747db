/*
 * Special adds a "CastSkill" buff on the attacker with a null target. MakeBuff gives a buff three
 * splits 0.4 apart, DurationTime 5, cast skill 4061 and target ID 0, with the caster's GetInput
 * for the buff's skill as its input.
 */
using System;

using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class SiYeH1S : DefaultSkill, ISkillWrapper
    {
        public void Special ( IFieldObject attacker , ISkill skill , Vec2 input , int levelFirst , int levelLast , double ratio )
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast , ratio );
        }
        public void MakeBuff ( IBuff buff )
        {
            buff.Split_Count = 3;
            buff.Split_Tick = 0.4;
            buff.DurationTime = 5.0f;
            buff.BuffCastSkillNum = 4061;
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
