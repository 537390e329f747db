/*
 * Produces a fire-skill hit with a light knockback. Before fires the attacker's pre-cast and the
 * target's pre-hit buff hooks, in that order. Damage averages the two levels and delegates to
 * LianYuZhiHuoN_Damage_Value. That method reads the base attack from SCP_BATTLE_DAMAGE's
 * dictionary and adds a level bonus. It subtracts the target's reduction, applies crit scaling if
 * flagged and writes "damage" back into the same dictionary before pushing the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;


namespace MasterServerLib.Skills {
    public class LianYuZHN : DefaultSkill, ISkillWrapper {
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
            // The two levels are averaged with integer division, so levels 5 and 8 give 6.
            int level = (levelFirst + levelLast) / 2;
            dic = LianYuZhiHuoN_Damage_Value(attacker, target, skill, level);
            return dic;
        }

        /* 计算伤害 */
        public Dictionary<string, object> LianYuZhiHuoN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level) {
            //伤害计算
            Dictionary<string, object> damage_value = new Dictionary<string, object>();
            // The returned dictionary must already hold atkCAL_DAMAGE and is_critical, because
            // both are read by key below.
            damage_value = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int damageBase = (int)damage_value["atkCAL_DAMAGE"];

            double atkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;

            double DamageBonus = 0;
            // Level 20 with DamageParam 1 gives 0.03 × (0.001 × 20^4.55 + 4000) + 2. The power
            // term dominates as level rises.
            DamageBonus = damageParam * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
            // This guarantees a bonus of at least level + DamageParam, for example 20 when
            // DamageParam is 0.
            DamageBonus = Math.Max(DamageBonus, level+damageParam);

            double damage = damageBase * atkParam + DamageBonus;
            // The reduction ratio is in ten-thousandths: 500 raw with ratio 1000 and flat 20 gives
            // 500 × 0.9 − 20 = 430.
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);
            damage_value["is_dodge"] = false;
            if ((bool)damage_value["is_dodge"]) {
                damage_value["damage"] = 0;
            } else {
                if ((bool)damage_value["is_critical"]) {
                    // The multiple is in thousandths, so 430 with 2000 becomes 860.
                    damage_value["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                } else {
                    damage_value["damage"] = (int)damage;
                }
                float knockback = 0.3f;

                // This skill sets a shorter flight time and a smaller distance than the others.
                // Both are set before KnockFly is called.
                target.KnockFlyTime = 0.15f;
                attacker.KnockFly(target, knockback);  // KnockBack为击飞距离 如0.5f
            }
            return damage_value;
        }
    }
}
