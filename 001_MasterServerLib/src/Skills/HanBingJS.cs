/*
 * Special adds a "CastSkill" buff to the attacker with no target. MakeBuff sets that buff to cast
 * skill number 3935, with Split_Count 9 and Split_Tick 0.33, under a duration of 9999.
 */
using System;
using MasterServerLib;
using Util;

namespace MasterServerLib.Skills
{
    public class HanBingJS : DefaultSkill, Interface.ISkillWrapper
    {
        
        public override void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public override void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 9;
            buff.Split_Tick = 0.33;
            buff.DurationTime = 9999f;
            buff.BuffCastSkillNum = 3935;
            // buff.Caster must be non-null when this runs, or reading its input throws.
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
