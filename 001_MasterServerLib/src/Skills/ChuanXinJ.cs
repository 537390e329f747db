/*
 * Computes one hit's damage from the base battle result: 40% of both the attack and the pure
 * damage plus an exponential level bonus, floored, then scaled by the attacker's crit multiple on
 * a critical. Only levelLast feeds the level term, and no target damage reduction is applied here.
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
    public class ChuanXinJ : DefaultSkill, ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            lc_damage = ChuanXinJian_Damage_Value(attacker, target, levelLast);
            return lc_damage;

        }

        public Dictionary<string, object> ChuanXinJian_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            // Both CAL_DAMAGE entries are unboxed as int, so they must be stored as boxed ints or
            // the cast throws.
            lc_damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);

            int pCAL_DAMAGE = (int)lc_damage["atkCAL_DAMAGE"];
            int PureCAL_DAMAGE = (int)lc_damage["pureCAL_DAMAGE"];

            double AtkParam = 0.4;
            double PureAtkParam = 0.4;
            double IntAdd = 0;


            // Adds 18.3 at level 0 and about 28.1 at level 10.
            IntAdd = 18.3 * Math.Pow(2.718, 0.043 * level);
            double Damage = pCAL_DAMAGE * AtkParam + PureCAL_DAMAGE * PureAtkParam + IntAdd;
            Damage = Math.Floor(Damage);

            // Forced to false, so the dodge branch is skipped and the crit check decides the
            // result.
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
                    // The multiple is per mille: 1000 keeps the value and 2000 doubles it.
                    lc_damage["damage"] = (int)Math.Floor(Damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    lc_damage["damage"] = (int)Damage;
                }
            }
            return lc_damage;
        }
    }//ChuanXinJ
}//MasterserverLib
