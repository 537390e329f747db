/*
 * Turns a targeted hit into two cast buffs on the attacker and returns a result with zero damage
 * and no flags set. MakeBuff sets up each buff by its key. Both use skill 11150, the caster's
 * input, and the target's id and type. Only CastSkill also carries a damage value, taken from the
 * caster's PRO_CRIT.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;

using DataProperty;
using Util;

namespace MasterServerLib.Skills
{
    public class KeGuLC : DefaultSkill , ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, target, skill, levelFirst, levelLast, ratio);
            attacker.AddBuff("BOSS4SF", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> attackResult = new Dictionary<string, object>();
            // Every result key is set, so readers find an unblocked, non-dodged, non-critical hit
            // of 0.
            attackResult["is_block"] = false;
            attackResult["is_dodge"] = false;
            attackResult["is_critical"] = false;
            attackResult["damage"] = 0;
            return attackResult;
        }
        
        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "CastSkill")
            {
                // PRO_CRIT is scaled by 0.1 and floored: 253 gives 25.
                buff.Damage = (float)Math.Floor(buff.Caster.Nature.PRO_CRIT * 0.1);
                buff.Split_Count = 2;
                buff.Split_Tick = 0.3;
                buff.DurationTime = 9999;
                buff.BuffCastSkillNum = 11150;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = buff.Target.Instance_id;
                buff.Memory.TargetType = (int)buff.Target.type;
            }
            // BOSS4SF differs from CastSkill only in split count, tick and duration, and it sets
            // no damage.
            if (buff.Key == "BOSS4SF")
            {
                buff.Split_Count = 999;
                buff.Split_Tick = 0.4;
                buff.DurationTime = 0.8f;
                buff.BuffCastSkillNum = 11150;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = buff.Target.Instance_id;
                buff.Memory.TargetType = (int)buff.Target.type;
            }
        }

	}
}
