/*
 * Computes the damage of one hit. Damage averages the two levels and passes the result to
 * BaoCiChongFengDanCi_Damage_Value. That method starts from the base values returned by
 * IntegrationManager.SCP_BATTLE_DAMAGE and adds the skill-scaled attack, the pure attack and a
 * level curve. It then applies the target's damage reduction and, on a critical hit, the
 * attacker's critical multiple. It returns the same dictionary with "damage" filled in.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class BaoCiJSDc : DefaultSkill , ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> attackResult = new Dictionary<string, object>();
            // Integer division rounds down: levels 3 and 6 give 4.
            int level = (levelFirst + levelLast) / 2;
            attackResult = this.BaoCiChongFengDanCi_Damage_Value(attacker, target, skill, level);
            return attackResult;
        }
        public Dictionary<string, object> BaoCiChongFengDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> BattleVal = new Dictionary<string, object>();
            BattleVal = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // These casts unbox, so both entries must hold boxed int values.
            int CAL_DAMAGE = (int)BattleVal["atkCAL_DAMAGE"];
            int pureCAL_DAMAGE = (int)BattleVal["pureCAL_DAMAGE"];

            double atkdamage = skill.AtkParam;
            double puredmage = skill.PureAtkParam;
            double spadamage = skill.DamageParam;

            double spaval = 0;
            // At level 10 the bracket is about 526.3, so a DamageParam of 1000 adds about 526.3.
            spaval = spadamage * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;

            double DamageVal = CAL_DAMAGE * atkdamage + pureCAL_DAMAGE * puredmage + spaval;
            // For example, 1000 with ratio 2000 and value 50 becomes 1000 × 0.8 − 50 = 750.
            DamageVal = DamageVal * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;

            DamageVal = Math.Floor(DamageVal);
            // is_dodge is cleared first, so the result never reports a dodge and the damage always
            // follows the critical check.
            BattleVal["is_dodge"] = false;
            if ((bool)BattleVal["is_dodge"])
            {
                BattleVal["damage"] = 0;
            }
            else
            {
                if ((bool)BattleVal["is_critical"])
                {
                    // REG_CRIT_MULTIPLE is in thousandths: 1500 turns 800 into 1200.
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
