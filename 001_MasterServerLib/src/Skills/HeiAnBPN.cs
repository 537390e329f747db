/*
 * Computes a heavy single hit with knockback. Damage averages the two levels and calls
 * HeiAnBPN_Damage_Value. That method combines the roll's attack value with a level curve that has
 * a floor under it. It then applies the target's reduction and the critical multiple, and knocks
 * the target back harder than the lighter hits. Afterwards Damage marks the returned result as
 * critical.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 黑暗波I
	/// 对目标施放一颗伤害极高的暗影箭
	/// </summary>
	public class HeiAnBPN : DefaultSkill, ISkillWrapper
	{
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();
            // The levels are averaged with truncation: 7 and 8 give 7.
            int level = (levelFirst + levelLast) / 2;
            results = HeiAnBPN_Damage_Value(attacker, target, skill, level);
            // Set after the damage value has been computed, so the critical scaling inside
            // HeiAnBPN_Damage_Value still followed the roll's own is_critical; only the flag in
            // the result changes.
            results["is_critical"] = true;
            return results;
        }
        public Dictionary<string, object> HeiAnBPN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();

            results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);


            int atkAdd = (int)results["atkCAL_DAMAGE"];

            double param1 = skill.AtkParam;
            double param2 = skill.DamageParam;
            double skillDamage = 0;
            // At level 20 with DamageParam 1: 20^4.55 is about 831300, times 0.001 plus 4000 is
            // 4831.3, times 0.03 plus 2 is about 146.9.
            skillDamage = param2 * (0.03 * (0.001 * Math.Pow(level, 4.550) + 200 * level) + 2);
            // The floor of level + DamageParam only matters when the curve is small, for example
            // when DamageParam is 0.
            skillDamage = Math.Max(skillDamage, level + param2);
            double damage = atkAdd * param1 + skillDamage;
            damage = damage * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.00)) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = System.Math.Floor(damage);

            // Forcing is_dodge false means the else path, including the knockback, runs on every
            // call.
            results["is_dodge"] = false;
            if ((bool)results["is_dodge"])
            {
                results["damage"] = 0;
            }
            else
            {
                if ((bool)results["is_critical"])
                {
                    results["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.00);
                }
                else
                {
                    results["damage"] = (int)damage;
                }

                // Twice the knock values of the lighter projectile hits: KnockFlyTime 0.15 on the
                // target and 0.3 passed to KnockFly.
                float knock_time = 0.3f;
                target.KnockFlyTime = 0.15f;
                attacker.KnockFly(target, knock_time);
            }

            return results;
        }
    }
}
