/*
 * Computes one hit's damage and then heals the attacker by half of it. Damage averages the levels
 * and calls XuanFengReXueDanCi_Damage_Value. That method combines the SCP_BATTLE_DAMAGE base
 * values with attack, pure attack and level-curve terms, subtracts the target's reduction and
 * applies any critical multiple. After takes the damage recorded on the target, copies it to the
 * attacker, fires both after hooks, and heals only if damage is positive and HP is below maximum.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class ShiXueBCDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> attackResult = new Dictionary<string, object>();
            // Integer division: levels 5 and 8 give 6.
            int level = (levelFirst + levelLast) / 2;
            attackResult = this.XuanFengReXueDanCi_Damage_Value(attacker, target, skill, level);
            return attackResult;
        }
        public Dictionary<string, object> XuanFengReXueDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> BattleVal = new Dictionary<string, object>();
            BattleVal = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // Unboxing casts: both entries need boxed int values.
            int CAL_DAMAGE = (int)BattleVal["atkCAL_DAMAGE"];
            int pureCAL_DAMAGE = (int)BattleVal["pureCAL_DAMAGE"];

            double atkdamage = skill.AtkParam;
            double puredmage = skill.PureAtkParam;
            double spadamage = skill.DamageParam;

            double spaval = 0;
            // Level 1 gives a bracket of about 316; a DamageParam of 500 adds about 158.
            spaval = spadamage * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;

            double DamageVal = CAL_DAMAGE * atkdamage + pureCAL_DAMAGE * puredmage + spaval;
            // Ratio 2000 with value 30 turns 800 into 610.
            DamageVal = DamageVal * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;

            DamageVal = Math.Floor(DamageVal);
            // With is_dodge forced false, only the critical flag changes the damage.
            BattleVal["is_dodge"] = false;
            if ((bool)BattleVal["is_dodge"])
            {
                BattleVal["damage"] = 0;
            }
            else
            {
                if ((bool)BattleVal["is_critical"])
                {
                    // A multiple of 1800 turns 500 into 900.
                    BattleVal["damage"] = (int)Math.Floor(DamageVal * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    BattleVal["damage"] = (int)DamageVal;
                }
            }
            return BattleVal;
        }
        public void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // Damage comes from the target's SKILL_DAMAGE entry, not from this class's result
            // dictionary.
            int damage = target.GetInt("SKILL_DAMAGE");
            attacker.Set("ATK_DAMAGE", damage);
            // ATK_DAMAGE is stored before either hook fires.
            attacker.BuffApply("onCastSkill_After");
            target.BuffApply("onSkill_After");
            if (damage > 0 )
            {
                int maxCal = attacker.Nature.PRO_MAX_HP;
                // No heal when CAL_HP is at or above PRO_MAX_HP.
                if (attacker.Nature.CAL_HP < maxCal)
                {
                    double addValue = damage * 0.5;
                    // Half the damage, scaled by the curing ratio in parts of 10000, plus a flat
                    // amount: 600 damage, ratio 1000 and value 20 give 350.
                    addValue = addValue * (1 + attacker.Nature.EFF_CURING_RATIO / 10000.0) + attacker.Nature.EFF_CURING_VALUE;
                    // The cast truncates: 50.5 becomes 50, and the same value is passed to
                    // CreatPKSAddHp with the attacker as both ids.
                    attacker.AddHP((int)addValue);
                    attacker.CreatPKSAddHp(skill.Id, attacker.Instance_id, attacker.Instance_id, (int)addValue, 154);
                }
            }
        }
	}
}
