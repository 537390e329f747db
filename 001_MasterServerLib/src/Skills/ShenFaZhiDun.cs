/*
 * Resolves a shield strike that stuns, damages and then heals the attacker. Damage first adds
 * "XuanYun" to the target. DunJiXiSheng_Damage_Value then combines the attack and pure-damage
 * bases with a level bonus, applies the target's reduction and applies crit scaling. After copies
 * the target's SKILL_DAMAGE into the attacker's ATK_DAMAGE and runs the post-cast and post-hit
 * buff hooks. It then heals the attacker by half that damage when their HP is below maximum.
 * MakeBuff sets the buff's duration from SkillParam1.
 */
using System;
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills {
    public class ShenFaZhiDun : DefaultSkill, ISkillWrapper {
        /* 技能使用时 */
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio) {
            //伤害回合结束后添加Buff的几率上升技能（%增加项）
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // Integer average, so levels 4 and 7 give 5.
            int level = (levelFirst + levelLast) / 2;
            dic = DunJiXiSheng_Damage_Value(attacker, target, skill, level);
            return dic;
        }

        /* 计算伤害 */
        public Dictionary<string, object> DunJiXiSheng_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level) {
            //伤害计算
            Dictionary<string, object> damage_value = new Dictionary<string, object>();
            damage_value = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int damageBase = (int)damage_value["atkCAL_DAMAGE"];
            // Both pureCAL_DAMAGE and atkCAL_DAMAGE must be present as boxed ints.
            int pureDamageBase = (int)damage_value["pureCAL_DAMAGE"];

            double atkParam = skill.AtkParam;
            double pureAtkParam = skill.PureAtkParam;
            double damageParam = skill.DamageParam;

            double DamageBonus = 0;
            // Level 10 with DamageParam 1000 gives 0.31764 × (0.3 × 10^2.85 ≈ 212.4 + 500) + 300 ≈
            // 526.3, divided by 1000 and multiplied by 1000. There is no minimum here, unlike the
            // steeper formula used elsewhere.
            DamageBonus = damageParam * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;

            // The two bases are weighted separately by AtkParam and PureAtkParam before the bonus
            // is added.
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
        public void MakeBuff(IBuff buff) {
            //持续回合
            buff.DurationTime = buff.Skill.SkillParam1;
        }

        /* 使用技能之后 */
        public void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio) {
            // This reads the value stored on the target, not the dictionary returned from Damage.
            int damage = target.GetInt("SKILL_DAMAGE");
            // ATK_DAMAGE is stored before the buff hooks run, so those hooks can read it.
            attacker.Set("ATK_DAMAGE", damage);

            //使用技能之后的效果计算
            attacker.BuffApply("onCastSkill_After");

            //技能效果对目标之后的计算
            target.BuffApply("onSkill_After");

            // No heal happens on zero or negative damage, or when HP is at or above maximum.
            if (damage > 0) {
                int maxhp = attacker.Nature.PRO_MAX_HP;
                if (attacker.Nature.CAL_HP < maxhp) {
                    // For example, damage 400 gives a base heal of 200. Curing ratio 1000 and flat
                    // 10 then give 200 × 1.1 + 10 = 230.
                    double heal = damage * 0.5;
                    //增效
                    heal = heal * (1 + attacker.Nature.EFF_CURING_RATIO / 10000.0) + attacker.Nature.EFF_CURING_VALUE;
                    // The same truncated amount is applied and then reported, so the HP change and
                    // the recorded value match.
                    attacker.AddHP((int)heal);
                    attacker.CreatPKSAddHp(skill.Id, attacker.Instance_id, attacker.Instance_id, (int)heal, 154);
                }
            }
        }
    }
}
