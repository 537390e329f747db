/*
 * Computes the damage of one shot cast by MingJieTLN's buff, with a light knockback. Damage
 * averages the two levels and calls MingJieTLDcN_Damage_Value. That method combines the roll's
 * attack value with the floored steep level curve, applies the target's reduction and the critical
 * multiple, and knocks the target back.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 冥界锁链Ⅰ
	/// 痛击周围3格敌人3次暗影箭
	/// </summary>
	public class MingJieTLDcN : DefaultSkill, ISkillWrapper
	{
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();
            // Truncated average: levels 1 and 2 give level 1.
            int level = (levelFirst + levelLast) / 2;
            results = MingJieTLDcN_Damage_Value(attacker, target, skill, level);
            return results;
        }

        public Dictionary<string, object> MingJieTLDcN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();

            results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);


            int atkAdd = (int)results["atkCAL_DAMAGE"];

            double param1 = skill.AtkParam;
            double param2 = skill.DamageParam;
            double skillDamage = 0;
            // At level 1 the curve is 0.03*(0.001+200)+2, about 8.0, times DamageParam.
            skillDamage = param2 * (0.03 * (0.001 * Math.Pow(level, 4.550) + 200 * level) + 2);
            // With DamageParam 1 the floor is 2, so 8.0 is kept; with DamageParam 0 the floor
            // gives 1.
            skillDamage = Math.Max(skillDamage, level + param2);
            double damage = atkAdd * param1 + skillDamage;
            // If EFF_DDAMAGE_RATIO is 0, only the flat EFF_DDAMAGE_VALUE is removed.
            damage = damage * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.00)) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = System.Math.Floor(damage);

            // Dodge is set false, so the knockback runs on every call.
            results["is_dodge"] = false;
            if ((bool)results["is_dodge"])
            {
                results["damage"] = 0;
            }
            else
            {
                if ((bool)results["is_critical"])
                {
                    // Damage is scaled by the thousandths crit multiple and floored again.
                    results["damage"] = (int)Math.Floor((damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.00));
                }
                else
                {
                    results["damage"] = (int)damage;
                }

                // The target's KnockFlyTime is set before KnockFly, matching the other light hits.
                float knock_time = 0.15f;
                target.KnockFlyTime = 0.050f;
                attacker.KnockFly(target, knock_time);
            }

            return results;
        }


    }
}
