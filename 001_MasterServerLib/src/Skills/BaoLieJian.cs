/*
 * Computes one hit's damage from the base battle result: half the attack damage and half the pure
 * damage, plus a level term that grows exponentially, floored, then scaled by the attacker's crit
 * multiple when the base result reports a critical. Damage hands only levelLast to the value
 * routine, and no target damage reduction is applied.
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
    public class BaoLieJian : DefaultSkill, ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            lc_damage = BaoLieJian_Damage_Value(attacker, target, levelLast);
            return lc_damage;

        }



        public Dictionary<string, object> BaoLieJian_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            // The casts below unbox, so SCP_BATTLE_DAMAGE must store both CAL_DAMAGE entries as
            // boxed ints, or an InvalidCastException is thrown.
            lc_damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);

            int pCAL_DAMAGE = (int)lc_damage["atkCAL_DAMAGE"];
            int PureCAL_DAMAGE = (int)lc_damage["pureCAL_DAMAGE"];

            double AtkParam = 0.5;
            double PureAtkParam = 0.5;
            double IntAdd = 0;


            // Adds 23 at level 0 and about 23 × 1.537 ≈ 35.4 at level 10.
            IntAdd = 23 * Math.Pow(2.718, 0.043 * level);
            double Damage = pCAL_DAMAGE * AtkParam + PureCAL_DAMAGE * PureAtkParam + IntAdd;
            Damage = Math.Floor(Damage);

            // is_dodge is overwritten with false, so whatever the base result held, the value goes
            // through the crit check below.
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
                    // REG_CRIT_MULTIPLE is per mille: 1500 turns 100 into 150.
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
