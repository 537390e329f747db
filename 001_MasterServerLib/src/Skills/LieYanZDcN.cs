/*
 * Computes a fire hit from the attacker's base attack plus a level bonus. The damage is reduced by
 * the target's defences and scaled on a critical. Unlike the sibling skills, Damage passes
 * levelLast straight through rather than averaging the two levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class LieYanZDcN : DefaultSkill, ISkillWrapper
    {
        //伤害计算
        public Dictionary<string, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, Object> dic = new Dictionary<string, Object>();
            // Only levelLast is used, so levels 3 and 9 give level 9.
            dic = LieYanZDcN_Damage_Value(attacker, target, skill, levelLast);
            return dic;
        }

        public Dictionary<string, Object> LieYanZDcN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            //伤害计算
            Dictionary<string, Object> damage_value = new Dictionary<string, Object>();
            // The dictionary returned here is the one that comes back to the caller, carrying the
            // new "damage" entry.
            damage_value = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int damageBase = (int)damage_value["atkCAL_DAMAGE"];

            double atkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;

            double DamageBonus = 0;
            // Level 9 with DamageParam 1 gives 0.03 × (0.001 × 9^4.55 + 1800) + 2 ≈ 57.
            DamageBonus = damageParam * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
            // The bonus never drops below level + DamageParam.
            DamageBonus = Math.Max(DamageBonus, level + damageParam);

            double damage = damageBase * atkParam + DamageBonus;
            // 800 raw with ratio 2500 and flat 0 gives 600.
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);
            damage_value["is_dodge"] = false;
            if ((bool)damage_value["is_dodge"])
            {
                damage_value["damage"] = 0;
            }
            else
            {
                if ((bool)damage_value["is_critical"])
                {
                    // The result is floored after the crit multiple in thousandths is applied, so
                    // 600 at 1250 gives 750.
                    damage_value["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    damage_value["damage"] = (int)damage;
                }
            }
            return damage_value;
        }
    }
}
