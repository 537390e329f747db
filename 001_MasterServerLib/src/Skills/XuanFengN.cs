/*
 * Special adds a "CastSkill" buff to the attacker. MakeBuff sets it to cast skill 11010 at the
 * caster's position eight times, one split every 0.5, lasting SkillParam1.
 */
using System;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class XuanFengN : DefaultSkill, ISkillWrapper
    {
        public new void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 8;
            buff.Split_Tick = 0.5;
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.BuffCastSkillNum = 11010;
            buff.BuffCastSkillInput = buff.Caster.Position;
            buff.BuffCastSkillTargetID = 0;

            buff.Memory.TargetType = -1;
        }
    }
}
