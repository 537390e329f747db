/*
 * Special puts CastSkill and BOSS4SF buffs, neither with a target, on the caster. MakeBuff sets
 * both up by key for skill 12050 with the caster's input, target id 0 and target type -1. They
 * differ only in split count, tick and duration.
 */
using System;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class ShenPanZJN : DefaultSkill , ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
            attacker.AddBuff("BOSS4SF", attacker, null, skill, levelFirst, levelLast, ratio);
        }
        
        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "CastSkill")
            {
                // CastSkill: one split after 1.4, within a duration of 9999.
                buff.Split_Count = 1;
                buff.Split_Tick = 1.4;
                buff.DurationTime = 9999;
                buff.BuffCastSkillNum = 12050;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
            if (buff.Key == "BOSS4SF")
            {
                // BOSS4SF has a split count of 0, a 1.6 tick and a duration of 0.5.
                buff.Split_Count = 0;
                buff.Split_Tick = 1.6f;
                buff.DurationTime = 0.5f;
                buff.BuffCastSkillNum = 12050;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
	}
}
