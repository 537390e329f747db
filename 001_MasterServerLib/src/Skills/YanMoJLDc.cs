/*
 * Computes one hit's damage. The base battle result's attack and pure damage are weighted by the
 * skill's AtkParam and PureAtkParam, and DamageParam scaled by a level curve is added. The value
 * is then cut by the target's ratio and flat reductions, floored, and scaled by the attacker's
 * crit multiple on a critical. Damage passes the integer average of the two levels.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using MasterServerLib.Skills;
using Array = System.Array;
using String = System.String;
using Util;

namespace MasterServerLib.Skills
{
    public class YanMoJLDc : DefaultSkill, ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            // Levels 9 and 12 give 10.
            int level = (levelFirst + levelLast) / 2;
            lc_damage = YanMoJiangLinDanCi_Damage_Value(attacker, target, skill, level);
            return lc_damage;

        }



        public Dictionary<string, object> YanMoJiangLinDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            lc_damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int pCAL_DAMAGE = (int)lc_damage["atkCAL_DAMAGE"];
            int PureCAL_DAMAGE = (int)lc_damage["pureCAL_DAMAGE"];

            double AtkParam = skill.AtkParam;
            double PureAtkParam = skill.PureAtkParam;
            double DamageParam = skill.DamageParam;

            double damage = 0;
            // About 0.316 × DamageParam at level 1 and 0.526 × DamageParam at level 10.
            damage = DamageParam * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;
            double Damage = pCAL_DAMAGE * AtkParam + PureCAL_DAMAGE * PureAtkParam + damage;
            // A ratio of 5000 halves the value before the flat amount is subtracted, and the
            // result may go negative.
            Damage = Damage * (1.0 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            Damage = Math.Floor(Damage);

            // Overwritten with false, so the crit test decides every result.
            lc_damage["is_dodge"] = false;
            if ((bool)lc_damage["is_dodge"])
            {
                lc_damage["damage"] = 0;
            }
            else
            {

                // crit
                if ((bool)lc_damage["is_critical"])
                {
                    lc_damage["damage"] = (int)Math.Floor(Damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    lc_damage["damage"] = (int)Damage;
                }
            }

            return lc_damage;
        }
    }
}
