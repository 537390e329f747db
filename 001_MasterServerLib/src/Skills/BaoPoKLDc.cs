/*
 * Computes one hit's damage. The base battle result's attack and pure damage are weighted by the
 * skill's AtkParam and PureAtkParam, and a level-scaled DamageParam term is added. The target's
 * ratio and flat reductions are then applied and the value is floored before the crit check.
 * Damage averages the two levels before calling the value routine.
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
    public class BaoPoKLDc : DefaultSkill, ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            // Integer division rounds down, so levels 4 and 7 give 5.
            int level = (levelFirst + levelLast) / 2;
            lc_damage = BaoPoKuiLeiFu_Damage_Value(attacker, target, skill, level);
            return lc_damage;

        }



        public Dictionary<string, object> BaoPoKuiLeiFu_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            lc_damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int pCAL_DAMAGE = (int)lc_damage["atkCAL_DAMAGE"];
            int PureCAL_DAMAGE = (int)lc_damage["pureCAL_DAMAGE"];

            double AtkParam = skill.AtkParam;
            double PureAtkParam = skill.PureAtkParam;
            double DamageParam = skill.DamageParam;

            double damage = 0;
            // At level 10 the bracket is 0.31764 × (212.4 + 500) + 300 ≈ 526.3, so a DamageParam
            // of 1000 adds about 526.
            damage = DamageParam * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;
            double Damage = pCAL_DAMAGE * AtkParam + PureCAL_DAMAGE * PureAtkParam + damage;
            // EFF_DDAMAGE_RATIO is per ten thousand: a ratio of 2000 with a flat value of 10 turns
            // 200 into 200 × 0.8 − 10 = 150. Nothing here clamps the result at zero.
            Damage = Damage * (1.0 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            Damage = Math.Floor(Damage);

            // is_dodge is forced to false, so the crit branch always decides the result.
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
    }//BaoPoKLDc
}//MasterServerLib
