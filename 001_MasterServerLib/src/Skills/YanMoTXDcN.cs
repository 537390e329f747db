/*
 * Calculates the damaging hit cast by the fire-demon skill. Damage averages the two levels and
 * calls YanMoTXDcN_Damage_Value. That method reads the base attack from SCP_BATTLE_DAMAGE, adds a
 * steep level bonus and subtracts the target's reduction. It scales by the attacker's crit
 * multiple when the result is flagged critical, then writes "damage" into the same dictionary it
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    // 炎魔天悬斩打出伤害
    public class YanMoTXDcN : DefaultSkill, ISkillWrapper
    {
        //伤害计算
        public Dictionary<string, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, Object> dic = new Dictionary<string, Object>();
            // Integer average, so levels 6 and 9 give 7.
            int level = (levelFirst + levelLast) / 2;
            dic = YanMoTXDcN_Damage_Value(attacker, target, skill, level);
            return dic;
        }

        /* 计算伤害 */
        public Dictionary<string, Object> YanMoTXDcN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            //伤害计算
            Dictionary<string, Object> damage_value = new Dictionary<string, Object>();
            // atkCAL_DAMAGE and is_critical are read from this dictionary by key and must be
            // present.
            damage_value = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int damageBase = (int)damage_value["atkCAL_DAMAGE"];

            double atkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;

            double DamageBonus = 0;
            // Level 10 with DamageParam 1 gives about 63.06, because the level^4.55 term grows
            // quickly.
            DamageBonus = damageParam * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
            // The bonus is at least level + DamageParam.
            DamageBonus = Math.Max(DamageBonus, level + damageParam);

            double damage = damageBase * atkParam + DamageBonus;
            // 1200 raw with ratio 1500 and flat 30 gives 1200 × 0.85 − 30 = 990.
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
                    // The crit multiple is in thousandths, so 990 at 1500 becomes 1485.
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
