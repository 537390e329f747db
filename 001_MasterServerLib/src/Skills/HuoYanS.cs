/*
 * Casting puts a CastSkill buff on the caster. MakeBuff sets it to cast skill 31010 with
 * Split_Count 4, Split_Tick 0.7 and a fixed 5.0 duration, using the caster's input for this skill
 * taken when the buff is built.
 */
using System;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class HuoYanS : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 4;
            buff.Split_Tick = 0.7;
            buff.DurationTime = 5.0f;
            buff.BuffCastSkillNum = 31010;
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
