/*
 * Builds a fire-skill hit and knocks the target back. Before runs the attacker's pre-cast buff
 * hooks and then the target's pre-hit buff hooks. Damage averages the two levels and calls
 * HuoYanMCN_Damage_Value. That method takes the result dictionary from
 * IntegrationManager.SCP_BATTLE_DAMAGE and scales its base attack. It adds a level-driven bonus
 * and subtracts the target's damage reduction. It applies the critical multiplier when flagged and
 * stores the final value under "damage" in that same dictionary. Callers therefore receive the
 * integration flags together with the skill's own damage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;


namespace MasterServerLib.Skills {
    public class HuoYanMCN : DefaultSkill, ISkillWrapper {
        /* 使用技能之前 */
        public void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio) {
            //使用技能之前的效果计算
            attacker.BuffApply("onCastSkill_Before");

            //技能效果对目标之前的计算
            target.BuffApply("onSkill_Before");
        }

        /* 技能使用时 */
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio) {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // Integer division truncates toward zero, so levels 3 and 6 give 4.
            int level = (levelFirst + levelLast) / 2;
            dic = HuoYanMCN_Damage_Value(attacker, target, skill, level);
            return dic;
        }

        /* 计算伤害 */
        public Dictionary<string, object> HuoYanMCN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level) {
            //伤害计算
            Dictionary<string, object> damage_value = new Dictionary<string, object>();
            // Every key read below, atkCAL_DAMAGE and is_critical, must be present in this
            // returned dictionary or the lookup throws KeyNotFoundException.
            damage_value = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // The stored value must be a boxed int for this unboxing cast to succeed.
            int damageBase = (int)damage_value["atkCAL_DAMAGE"];

            double atkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;

            double DamageBonus = 0;
            // The bonus climbs steeply with level: level 10 with DamageParam 1 gives 0.03 × (0.001
            // × 10^4.55 ≈ 35.48 + 2000) + 2 ≈ 63.06.
            DamageBonus = damageParam * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
            // This sets a floor of level + DamageParam. When DamageParam is 0 the formula yields
            // 0, so level 10 still gets a bonus of 10.
            DamageBonus = Math.Max(DamageBonus, level+damageParam);

            double damage = damageBase * atkParam + DamageBonus;
            // The ratio is in ten-thousandths and the value is a flat cut. For example, 1000 with
            // ratio 2000 and value 50 becomes 1000 × 0.8 − 50 = 750.
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);
            damage_value["is_dodge"] = false;
            if ((bool)damage_value["is_dodge"]) {
                damage_value["damage"] = 0;
            } else {
                if ((bool)damage_value["is_critical"]) {
                    // REG_CRIT_MULTIPLE is in thousandths, so 750 with a multiple of 1500 becomes
                    // 1125.
                    damage_value["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                } else {
                    damage_value["damage"] = (int)damage;
                }
                float knockback = 0.45f;

                // Knockback happens after the damage entry is written. The target's flight time is
                // assigned before KnockFly receives the distance.
                target.KnockFlyTime = 0.25f;
                attacker.KnockFly(target, knockback);  // KnockBack为击飞距离 如0.5f
            }
            return damage_value;
        }
    }
}
