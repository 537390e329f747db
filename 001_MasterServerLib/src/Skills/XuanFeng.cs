/*
 * Special adds a "CastSkill" buff to the attacker. MakeBuff sets it to cast skill 11021 at the
 * caster's position nine times, one split every 0.5, for SkillParam1 in duration.
 */
using System;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class XuanFeng : DefaultSkill, ISkillWrapper
    {
        public new void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 9;
            buff.Split_Tick = 0.5;
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.BuffCastSkillNum = 11021;
            buff.BuffCastSkillInput = buff.Caster.Position;
            buff.BuffCastSkillTargetID = 0;

            buff.Memory.TargetType = -1;
        }
    }
}
