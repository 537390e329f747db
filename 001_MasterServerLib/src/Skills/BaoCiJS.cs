/*
 * Turns a targeted hit into buffs instead of direct damage. Damage puts CastSkill and BOSS4SF on
 * the attacker and DingShen on the target, then returns a result with zero damage and every flag
 * false. MakeBuff then sets up each buff by its key. The two cast buffs share skill number 11350,
 * the caster's input for this skill, and the target's instance id and type. They differ only in
 * split count, tick and duration.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class BaoCiJS : DefaultSkill , ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, target, skill, levelFirst, levelLast, ratio);
            attacker.AddBuff("BOSS4SF", attacker, target, skill, levelFirst, levelLast, ratio);
            // DingShen goes on the target, not the attacker, and its duration comes from
            // SkillParam1 in MakeBuff.
            target.AddBuff("DingShen", attacker, target, skill, levelFirst, levelLast, ratio);
            // All four keys are filled in explicitly, so callers reading the result find a
            // non-blocked, non-dodged, non-critical hit of 0.
            Dictionary<string, object> attackResult = new Dictionary<string, object>();
            attackResult["is_block"] = false;
            attackResult["is_dodge"] = false;
            attackResult["is_critical"] = false;
            attackResult["damage"] = 0;
            return attackResult;
        }
        
        public void MakeBuff(IBuff buff)
        {
            // Each key is tested on its own; a buff whose key matches none of the three is left as
            // it came in.
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 2;
                buff.Split_Tick = 0.3;
                buff.DurationTime = 9999;
                buff.BuffCastSkillNum = 11350;
                // Input, target id and target type are taken when the buff is built, so they
                // describe the target as it was at that moment.
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = buff.Target.Instance_id;
                buff.Memory.TargetType = (int)buff.Target.type;
            }
            if (buff.Key == "BOSS4SF")
            {
                buff.Split_Count = 999;
                buff.Split_Tick = 0.4;
                buff.DurationTime = 0.8f;
                buff.BuffCastSkillNum = 11350;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = buff.Target.Instance_id;
                buff.Memory.TargetType = (int)buff.Target.type;
            }
            if (buff.Key == "DingShen")
            {
                buff.DurationTime = buff.Skill.SkillParam1;
            }            
        }
	}
}
