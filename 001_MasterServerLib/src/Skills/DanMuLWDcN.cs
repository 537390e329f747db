/*
 * Computes one hit of this skill at the midpoint of the two levels it is given. The shared battle
 * calculation supplies the attack value, and a power curve in the level adds a flat bonus scaled
 * by DamageParam. The target's ratio and flat reductions then come off, and a crit multiplies the
 * floored result.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using Util;

namespace MasterServerLib.Skills
{
    public class DanMuLWDcN : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Temp_d = new Dictionary<string, object>();

            // Integer division truncates the midpoint, e.g. levels 3 and 6 give 4.
            int teampLevel = (levelFirst + levelLast) / 2;

            Temp_d = DanMuLWDcN_Damage_Value(attacker, target, skill, teampLevel);

            return Temp_d;
        }

        public Dictionary<string, object> DanMuLWDcN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {

            Dictionary<string, object> Damage_Data_Dictionary = new Dictionary<string, object>();

            Damage_Data_Dictionary = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // The stored value has to be a boxed int for this unboxing cast; any other numeric
            // type throws InvalidCastException.
            int damage_at = (int)Damage_Data_Dictionary["atkCAL_DAMAGE"];

            double Value1_at = skill.AtkParam;

            double Value1_de = skill.DamageParam;
            double Value2_de = 0;
            Value2_de = Value1_de * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2d);
            // With a DamageParam of 0 the curve gives 0, so the bonus falls back to the level
            // itself, e.g. 5 at level 5.
            Value2_de = Math.Max(Value2_de, level + Value1_de); // 做一个低伤的最低值 让打不死人的情况不会发生

            double damage = damage_at * Value1_at + Value2_de;
            damage = damage * (1d - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);

            Damage_Data_Dictionary["is_dodge"] = false;
            if ((bool)Damage_Data_Dictionary["is_dodge"])
            {
                Damage_Data_Dictionary["damage"] = 0;
            }
            else
            {
                if ((bool)Damage_Data_Dictionary["is_critical"])
                {
                    Damage_Data_Dictionary["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
                }
                else
                {
                    Damage_Data_Dictionary["damage"] = (int)damage;
                }
            }

            return Damage_Data_Dictionary;
        }
    }
}
