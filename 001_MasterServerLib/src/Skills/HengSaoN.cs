/*
 * Computes hit damage at the average of the first and last level and knocks the target up on a
 * hit. HengSaoN_Damage_Value uses the attack base from IntegrationManager.SCP_BATTLE_DAMAGE and a
 * level curve bounded below by level plus DamageParam. It then applies the target's reduction and
 * the critical multiplier. After "damage" is written, it sets KnockFlyTime on the target and calls
 * the attacker's KnockFly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class HengSaoN : DefaultSkill, ISkillWrapper
    {
        public Dictionary<String, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // Levels 4 and 7 give 5, since integer division drops the half.
            int level = (levelFirst + levelLast) / 2;

            Dictionary<String, Object> result = new Dictionary<string, object>();

            result = HengSaoN_Damage_Value(attacker, target, skill, level);
            
            return result;
        }

        public Dictionary<String, Object> HengSaoN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCAL_DAMAGE = (int)result["atkCAL_DAMAGE"];

            //计算属性
            double atkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;
            double pureDamage = 0;

            pureDamage = damageParam * ((0.001 * Math.Pow(level, 4.55) + 200 * level) * 0.03 + 2);
            // DamageParam 2 at level 1: the curve gives 8.00003·2 ≈ 16.0, which beats the bound 1
            // + 2 = 3.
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

                    result["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    result["damage"] = (int)damage;
                }//End Else

                float knockFlyJump = 0.3f;
                // Set on the target before KnockFly is called, whether or not the hit was
                // critical.
                target.KnockFlyTime = 0.15f;

                attacker.KnockFly(target, knockFlyJump);
            }//End Else

            return result;
        }
    }
}
