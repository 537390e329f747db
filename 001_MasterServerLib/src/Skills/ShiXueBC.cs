/*
 * Turns a targeted hit into two cast buffs on the attacker and returns a result with zero damage
 * and every flag false. MakeBuff sets each buff up by key for skill 11450, with the caster's input
 * and the target's id and type. CastSkill and BOSS4SF differ only in split count, tick and
 * duration.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class ShiXueBC : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, target, skill, levelFirst, levelLast, ratio);
            attacker.AddBuff("BOSS4SF", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> attackResult = new Dictionary<string, object>();
            // Each key is set so the result reads as an unblocked, undodged, non-critical hit of
            // 0.
            attackResult["is_block"] = false;
            attackResult["is_dodge"] = false;
            attackResult["is_critical"] = false;
            attackResult["damage"] = 0;
            return attackResult;
        }

        public void MakeBuff(IBuff buff)
        {
            // Keys other than these two pass through unchanged.
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 2;
                buff.Split_Tick = 0.3;
                buff.DurationTime = 9999;
                buff.BuffCastSkillNum = 11450;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                // Target id and type are taken when the buff is built.
                buff.BuffCastSkillTargetID = buff.Target.Instance_id;
                buff.Memory.TargetType = (int)buff.Target.type;
            }
            if (buff.Key == "BOSS4SF")
            {
                buff.Split_Count = 999;
                buff.Split_Tick = 0.4;
                buff.DurationTime = 0.8f;
                buff.BuffCastSkillNum = 11450;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = buff.Target.Instance_id;
                buff.Memory.TargetType = (int)buff.Target.type;
            }
        }
	}
}
