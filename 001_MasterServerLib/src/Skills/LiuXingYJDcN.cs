/*
 * Computes one hit's damage from the last level. LiuXingYJDcN_Damage_Value takes the attack base
 * from IntegrationManager.SCP_BATTLE_DAMAGE and adds a level curve that cannot fall below level
 * plus DamageParam. It then subtracts the target's reduction and scales critical hits by the
 * attacker's multiplier. The returned dictionary is the battle result with "damage" written in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class LiuXingYJDcN : DefaultSkill, ISkillWrapper
    {
        public Dictionary<String, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            // levelFirst and ratio are ignored here.
            int level = levelLast;

            result = LiuXingYJDcN_Damage_Value(attacker, target, skill, level);
            
            return result;
        }

        public Dictionary<String, Object> LiuXingYJDcN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // Must be a boxed int; only this base is read, and pureCAL_DAMAGE is not.
            int atkCAL_DAMAGE = (int)result["atkCAL_DAMAGE"];

            //计算属性
            double atkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;
            double pureDamage = 0;

            // At level 10 the term is (0.001·35481 + 2000)·0.03 + 2 ≈ 63.06 per unit of
            // DamageParam.
            pureDamage = damageParam * ((0.001 * Math.Pow(level, 4.55) + 200 * level) * 0.03 + 2);
            pureDamage = Math.Max(pureDamage, level + damageParam);

            double damage = atkCAL_DAMAGE * atkParam + pureDamage;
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

                    // With multiplier 2000, a reduced 63 becomes 126.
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
