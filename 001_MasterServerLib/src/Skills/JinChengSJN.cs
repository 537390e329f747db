/*
 * Computes one hit of this skill at levelLast and, on the non-dodge path, calls KnockFly on the
 * target. The attack value from IntegrationManager.SCP_BATTLE_DAMAGE is scaled by AtkParam, and a
 * level curve scaled by DamageParam is added. The target's reductions then come off, and a crit
 * multiplies the result.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using Util;

namespace MasterServerLib.Skills
{
    public class JinChengSJN:DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Temp_d = new Dictionary<string, object>();

            Temp_d = JinChengSJN_Damage_Value(attacker, target, skill, levelLast);

            return Temp_d;
        }

        public Dictionary<string, object> JinChengSJN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {

            Dictionary<string, object> Damage_Data_Dictionary = new Dictionary<string, object>();

            Damage_Data_Dictionary = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int damage_at = (int)Damage_Data_Dictionary["atkCAL_DAMAGE"];

            double Value1_at = skill.AtkParam;

            double Value1_de = skill.DamageParam;
            double Value2_de = 0;
            // At level 1 the curve is 0.03 × (0.001 + 200) + 2 ≈ 8.00003, so a DamageParam of 50
            // adds about 400.
            Value2_de = Value1_de * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2d);
            Value2_de = Math.Max(Value2_de, level + Value1_de); // 做一个低伤的最低值 让打不死人的情况不会发生

            // E.g. attack 300 with AtkParam 1.2 and a bonus of 400 gives 760 before reductions.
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

                float Temp_KnockFly_Value = 0.3f;
                // KnockFlyTime is set on the target before KnockFly runs, and both happen for
                // crits and non-crits alike.
                target.KnockFlyTime = 0.15f;
                attacker.KnockFly(target, Temp_KnockFly_Value);
            }

            return Damage_Data_Dictionary;
        }
    }
}
