/*
 * Computes one hit's damage from the last level and knocks the target up.
 * XuanFengDanCiN_Damage_Value uses the attack base from IntegrationManager.SCP_BATTLE_DAMAGE and a
 * level curve bounded below by level plus DamageParam. It applies the target's reduction and the
 * critical multiplier and writes "damage". It then sets the target's KnockFlyTime and calls
 * KnockFly on the attacker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class XuanFengDcN : DefaultSkill, ISkillWrapper
    {
        public Dictionary<String, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            int level = levelLast;
             result = XuanFengDanCiN_Damage_Value(attacker, target, skill, level);
            
            return result;
        }

        public Dictionary<String, Object> XuanFengDanCiN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCAL_DAMAGE = (int)result["atkCAL_DAMAGE"];

            //计算属性
            double atkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;
            double pureDamage = 0;

            pureDamage = damageParam * ((0.001 * Math.Pow(level, 4.55) + 200 * level) * 0.03 + 2);
            // Level 1 with DamageParam 0.1: the curve gives about 0.8, so the bound 1 + 0.1 = 1.1
            // wins.
            pureDamage = Math.Max(pureDamage, level + damageParam);

            double damage = atkCAL_DAMAGE * atkParam + pureDamage;
            // A ratio of 10000 removes the whole percentage part before the flat cut.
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

                float knockFlyJump = 0.15f;
                // Set on the target before KnockFly runs, on critical and normal hits alike.
                target.KnockFlyTime = 0.1f;

                attacker.KnockFly(target, knockFlyJump);
            }//End Else

            return result;
        }
    }
}
