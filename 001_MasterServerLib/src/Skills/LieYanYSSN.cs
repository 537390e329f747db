/*
 * Deals a fire hit and applies a "XuanYun" buff to the target. Damage adds the buff first and then
 * computes the hit. Skill tuning and the target's reduction stats shape the damage; the crit
 * multiplier applies when the integration result flags a critical. MakeBuff is the hook that sets
 * the buff's duration from the skill's first parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    // 上挑烈焰兵
    public class LieYanYSSN : DefaultSkill, ISkillWrapper
    {
        /* 技能使用时 */
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff is attached before the damage calculation, so it is already on the target
            // while the hit is resolved.
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // Truncating average, so levels 1 and 2 give 1.
            int level = (levelFirst + levelLast) / 2;
            dic = LieYanYSSN_Damage_Value(attacker, target, skill, level);
            return dic;
        }

        /* 计算伤害 */
        public Dictionary<string, object> LieYanYSSN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            //伤害计算
            Dictionary<string, object> damage_value = new Dictionary<string, object>();
            damage_value = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // This is an unboxing cast, so atkCAL_DAMAGE must exist and hold an int.
            int damageBase = (int)damage_value["atkCAL_DAMAGE"];

            double atkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;

            double DamageBonus = 0;
            // Level 1 with DamageParam 1 gives 0.03 × (0.001 + 200) + 2 ≈ 8.
            DamageBonus = damageParam * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
            // At low DamageParam the floor wins. For example, level 5 with DamageParam 0 gives 5.
            DamageBonus = Math.Max(DamageBonus, level+damageParam);

            double damage = damageBase * atkParam + DamageBonus;
            // The target's reduction is a ten-thousandths ratio followed by a flat subtraction.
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
                    // The crit multiple is read from the attacker and scaled by 1000.
                    damage_value["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    damage_value["damage"] = (int)damage;
                }
            }
            return damage_value;
        }

        /* 制作BUFF */
        public void MakeBuff(IBuff buff)
        {
            //持续回合
            buff.DurationTime = buff.Skill.SkillParam1;
        }
    }
}
