/*
 * Casting puts a CastSkill buff on the caster. MakeBuff sets that buff to cast skill 31040 with
 * Split_Count 3 and Split_Tick 1.6, taking its duration from SkillParam1. The caster's input for
 * this skill is read once, when the buff is built.
 */
using System;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class HuoYanHT : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }
        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 3;
            buff.Split_Tick = 1.6;
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.BuffCastSkillNum = 31040;
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
