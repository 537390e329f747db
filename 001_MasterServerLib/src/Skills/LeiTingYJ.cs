/*
 * Each hit first puts a PoJia buff on the target. It then deals half the attack damage and half
 * the pure damage plus an exponential bonus from levelLast, floored and crit-scaled, with no
 * target reduction. MakeBuff does not check Key and sets 10 splits over a duration of 10 with
 * damage 20.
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
    public class LeiTingYJ : DefaultSkill, ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // Added before the damage is computed, so the buff is already on the target when
            // SCP_BATTLE_DAMAGE runs.
            target.AddBuff("PoJia", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            lc_damage = LeiTingYiJi_Damage_Value(attacker, target, levelLast);
            return lc_damage;

        }



        public Dictionary<string, object> LeiTingYiJi_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            lc_damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);

            int pCAL_DAMAGE = (int)lc_damage["atkCAL_DAMAGE"];
            int PureCAL_DAMAGE = (int)lc_damage["pureCAL_DAMAGE"];

            double AtkParam = 0.5;
            double PureAtkParam = 0.5;
            double IntAdd = 0;


            // Adds 51 at level 0 and about 78.4 at level 10.
            IntAdd = 51 * Math.Pow(2.718, 0.043 * level);
            double Damage = pCAL_DAMAGE * AtkParam + PureCAL_DAMAGE * PureAtkParam + IntAdd;
            Damage = Math.Floor(Damage);

            // Overwritten with false, so the zero branch is skipped.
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
                    // With a multiple of 1500, a 200 hit becomes 300.
                    lc_damage["damage"] = (int)Math.Floor(Damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    lc_damage["damage"] = (int)Damage;
                }
            }
            return lc_damage;
        }
        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 10;
            buff.DurationTime = 10;
            buff.Damage = 20;
        }
    }//LeiTingYjWrapper
}//MasterServerLib
