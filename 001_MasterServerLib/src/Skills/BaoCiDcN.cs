/*
 * Computes one hit's damage from the last level. BaoCiDcN_Damage_Value takes only the attack base
 * from IntegrationManager.SCP_BATTLE_DAMAGE; the pure base is not read. It adds a steep level
 * curve that cannot fall below level plus DamageParam. It then applies the target's reduction and,
 * on a critical result, the attacker's multiplier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class BaoCiDcN : DefaultSkill, ISkillWrapper
    {
        public Dictionary<String, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();
            int level = levelLast;

            result = BaoCiDcN_Damage_Value(attacker, target, skill, level);
            
            return result;
        }

        public Dictionary<String, Object> BaoCiDcN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill,int level)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // Unboxing cast: the entry must be a boxed int, and a missing key throws
            // KeyNotFoundException.
            int atkCAL_DAMAGE = (int)result["atkCAL_DAMAGE"];

            //计算属性
            double atkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;
            double pureDamage = 0;

            // Level 10 with DamageParam 1: (0.001·35481 + 2000)·0.03 + 2 ≈ 63.06.
            pureDamage = damageParam * ((0.001 * Math.Pow(level, 4.55) + 200 * level) * 0.03 + 2);
            // This bound matters for small multipliers: with DamageParam 0 the curve gives 0, yet
            // level 10 still yields 10.
            pureDamage = Math.Max(pureDamage, level + damageParam);

            double damage = atkCAL_DAMAGE * atkParam + pureDamage;
            // Ratio 500 and value 20 turn 100 into 100·0.95 − 20 = 75.
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);

            result["is_dodge"] = false;

            if ((Boolean)result["is_dodge"])
            {
                result["damage"] = 0;
            }
            else
            {
                if ((Boolean)result["is_critical"])
                {

                    // Floored after the multiplier; the non-critical path only truncates the
                    // already floored value.
                    result["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    result["damage"] = (int)damage;
                }//End Else
            }//End Else

            return result;
        }

    }
}
