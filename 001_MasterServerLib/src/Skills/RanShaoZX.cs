/*
 * Puts a ReXue buff on the caster, with the caster as its own target. When MakeBuff builds that
 * buff it works out a damage value, through ChongFengReXue_Damage_Value, from the buff's caster
 * against the buff's target. It stores that value, with a duration from SkillParam1, on the buff.
 * The damage formula matches the others in this group but applies no target reduction.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class RanShaoZX : DefaultSkill , ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            // The attacker is passed as both caster and target, so MakeBuff's damage is computed
            // against the caster itself.
            attacker.AddBuff("ReXue", attacker, attacker, skill, levelFirst, levelLast, ratio);
        }
        public void MakeBuff(IBuff buff)
        {
            // Integer division of the buff's stored levels: 6 and 9 give 7.
            int level = (buff.LevelFirst + buff.LevelLast) / 2;
            Dictionary<string, object> BattleVal = this.ChongFengReXue_Damage_Value(buff.Caster, buff.Target, buff.Skill, level);
            buff.DurationTime = buff.Skill.SkillParam1;
            // The damage is fixed when the buff is built; later stat changes do not alter it.
            buff.Damage = (int)BattleVal["damage"];
        }
        public Dictionary<string, object> ChongFengReXue_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> BattleVal = new Dictionary<string, object>();
            BattleVal = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // Unboxing casts: both entries must hold boxed ints.
            int CAL_DAMAGE = (int)BattleVal["atkCAL_DAMAGE"];
            int pureCAL_DAMAGE = (int)BattleVal["pureCAL_DAMAGE"];

            double atkdamage = skill.AtkParam;
            double puredmage = skill.PureAtkParam;
            double spadamage = skill.DamageParam;

            double spaval = 0;
            // At level 10 the bracket is about 526.3; a DamageParam of 1000 adds about 526.3.
            spaval = spadamage * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;

            // No EFF_DDAMAGE reduction is applied, so the value is the raw sum, floored and then
            // scaled if critical.
            double DamageVal = CAL_DAMAGE * atkdamage + pureCAL_DAMAGE * puredmage + spaval;

            DamageVal = Math.Floor(DamageVal);
            // Clearing is_dodge sends every call through the critical branch.
            BattleVal["is_dodge"] = false;
            if ((bool)BattleVal["is_dodge"])
            {
                BattleVal["damage"] = 0;
            }
            else
            {
                if ((bool)BattleVal["is_critical"])
                {
                    BattleVal["damage"] = (int)Math.Floor(DamageVal * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    BattleVal["damage"] = (int)DamageVal;
                }
            }
            return BattleVal;
        }
	}
}
