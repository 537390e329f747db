/*
 * Computes one hit's damage from the last level. XuanFengDanCi_Damage_Value reads the attack and
 * pure bases from IntegrationManager.SCP_BATTLE_DAMAGE, weights them by AtkParam and PureAtkParam,
 * and adds a DamageParam-scaled level curve. It then applies the target's reduction and the
 * attacker's critical multiplier. The result returned is the battle dictionary with "damage" set.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class XuanFengDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<String, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            int level = levelLast;

            result = XuanFengDanCi_Damage_Value(attacker, target, skill, level);
            return result;
        }

        public Dictionary<String, Object> XuanFengDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCAL_DAMAGE = (int)result["atkCAL_DAMAGE"];
            // Both entries are unboxed as int; any other boxed type throws InvalidCastException.
            int pureCAL_DAMAGE = (int)result["pureCAL_DAMAGE"];

            //计算属性
            double atkParam = skill.AtkParam;
            double pureAtkParam = skill.PureAtkParam;
            double damageParam = skill.DamageParam;

            double pureDamage = 0;
            pureDamage = damageParam * ((0.3 * Math.Pow(level, 2.85) + 50 * level) * 0.31764 + 300) / 1000;


            // With bases 400 and 100, AtkParam 1.2, PureAtkParam 0.5 and a curve of 316: 480 + 50
            // + 316 = 846.
            double damage = atkCAL_DAMAGE * atkParam + pureCAL_DAMAGE * pureAtkParam + pureDamage;
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            // Floored once here; a critical hit is floored again after the multiplier.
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
            }//End Else

            return result;
        }
    }
}
