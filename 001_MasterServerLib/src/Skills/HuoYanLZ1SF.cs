/*
 * Computes one hit from fixed multipliers on the two values the shared battle calculation returns.
 * Damage picks a level and calls BOSS1SDanCi_Damage_Value, which calls
 * IntegrationManager.SCP_BATTLE_DAMAGE with false as its third argument, unlike the other skills
 * here. It weighs the attack and pure values by 1.5 each, applies the target's reductions and a
 * crit, and stores the result as "damage".
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class HuoYanLZ1SF : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {

            Dictionary<string, object> Temp_d = new Dictionary<string, object>();

            double Temp_level_d;

            // A levelFirst of 0 means the level is levelLast alone; otherwise it is the floored
            // mean, e.g. 3 and 6 give 4.
            if (levelFirst == 0)
            {
                Temp_level_d = levelLast;
            }
            else
            {
                Temp_level_d = Math.Floor((levelFirst + levelLast) / 2d);
            }

            Temp_d = BOSS1SDanCi_Damage_Value(attacker, target, (int)Temp_level_d);

            return Temp_d;
        }

        public Dictionary<string, object> BOSS1SDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
        {
            Dictionary<string, object> Damage_Data_Dictionary = new Dictionary<string, object>();

            Damage_Data_Dictionary = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);

            int damage_at = (int)Damage_Data_Dictionary["atkCAL_DAMAGE"];
            // Like the attack value, this entry must hold a boxed int or the cast throws.
            int damage_pure = (int)Damage_Data_Dictionary["pureCAL_DAMAGE"];

            double Temp_ratio_at = 1.5;
            double Temp_ratio_pu = 1.5;
            double Temp_value_pu = 0;

            // E.g. attack 400 and pure 100 give 400 × 1.5 + 100 × 1.5 + 0 = 750, before
            // reductions.
            double dam2 = damage_at * Temp_ratio_at + damage_pure * Temp_ratio_pu + Temp_value_pu;
            dam2 = dam2 * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            dam2 = Math.Floor(dam2);

            Damage_Data_Dictionary["is_dodge"] = false;
            if ((bool)Damage_Data_Dictionary["is_dodge"])
            {
                Damage_Data_Dictionary["damage"] = 0;
            }
            else
            {
                if ((bool)Damage_Data_Dictionary["is_critical"])
                {
                    Damage_Data_Dictionary["damage"] = (int)Math.Floor(dam2 * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
                }
                else
                {
                    Damage_Data_Dictionary["damage"] = (int)dam2;
                }
            }

            return Damage_Data_Dictionary;
        }
    }
}
