/*
 * Delivers a charge that always reports a critical and applies a bleeding "LiuXue" buff. Damage
 * adds the buff and then computes the hit with BanYueGuangDun_Damage_Value. That method uses the
 * attack and pure-damage bases plus a level bonus, and reduces the result by the target's
 * defences. MakeBuff derives the buff's per-tick value from SkillParam2 and level. It raises the
 * value by the owner's damage-over-time stats, lowers it by the owner's damage reduction and
 * stores the floored amount in buff.Damage.
 */
using System;
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    // 神威猪冲
    public class ShenWeiZC : DefaultSkill, ISkillWrapper
    {
        /* 技能使用时 */
        public Dictionary<string, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            //伤害回合结束后添加Buff的几率上升技能（%增加项）
            target.AddBuff("LiuXue", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, Object> dic = new Dictionary<string, Object>();
            // Truncating average, so levels 2 and 5 give 3.
            int level = (levelFirst + levelLast) / 2;
            dic = BanYueGuangDun_Damage_Value(attacker, target, skill, level);
            // This sets the critical flag on the returned result. The damage amount was already
            // computed from the flag SCP_BATTLE_DAMAGE returned and is not rescaled here.
            dic["is_critical"] = true;
            return dic;
        }

        /* 计算伤害 */
        public Dictionary<string, Object> BanYueGuangDun_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            //伤害计算
            Dictionary<string, Object> damage_value = new Dictionary<string, Object>();
            damage_value = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // Both base keys must be in the integration result as boxed ints.
            int damageBase = (int)damage_value["atkCAL_DAMAGE"];
            int pureDamageBase = (int)damage_value["pureCAL_DAMAGE"];

            double atkParam = skill.AtkParam;
            double pureAtkParam = skill.PureAtkParam;
            double damageParam = skill.DamageParam;

            double DamageBonus = 0;
            // Level 10 with DamageParam 1000 yields about 526.3, with no minimum applied.
            DamageBonus = damageParam * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;

            // The attack and pure bases are weighted separately before the bonus is added.
            double damage = damageBase * atkParam + pureDamageBase * pureAtkParam + DamageBonus;
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);
            damage_value["is_dodge"] = false;
            if ((bool)damage_value["is_dodge"]) {
                damage_value["damage"] = 0;
            } else {
                if ((bool)damage_value["is_critical"]) {
                    damage_value["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                } else {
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
            buff.Split_Count = 9999;
            // The level is averaged from the buff's own stored levels, not passed in.
            int level = (buff.LevelFirst + buff.LevelLast) / 2;
            double param1 = buff.Skill.SkillParam2;

            //回复
            double heal = param1 * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;
            //增效
            heal = heal * (1 + buff.Owner.Nature.EFF_DAMAGEOT_RATIO / 10000.0) + buff.Owner.Nature.EFF_DAMAGEOT_VALUE;
            //减效
            heal = heal * (1 - buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.0) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;
            //最终流血伤害
            heal = Math.Floor(heal);

            // Example: SkillParam2 1000 at level 10 gives about 526.3. DAMAGEOT ratio 1000 raises
            // it to 578.9, and a reduction ratio of 2000 lowers it to 463.1. The floored result is
            // 463.
            buff.Damage = (float)heal;
        }
    }
}
