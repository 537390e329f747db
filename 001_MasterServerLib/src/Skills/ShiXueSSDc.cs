/*
 * Computes one hit through the single-hit formula, then in After turns part of the dealt damage
 * back into the attacker's HP. Damage averages the levels and calls the formula. The formula uses
 * the base values from IntegrationManager.SCP_BATTLE_DAMAGE, the target's damage reduction and the
 * attacker's critical multiple. After copies the target's "SKILL_DAMAGE" to the attacker's
 * "ATK_DAMAGE" and runs the after-triggers, and only then restores HP.
 */
using System;
using System.Collections.Generic;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ShiXueSSDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            int level = (levelFirst + levelLast) / 2;
            dataDictionary = LeiTingBaoJi_Damage_Value(attacker, target, skill, level);
            return dataDictionary;
        }

        /// <summary>
        /// 释雷弹伤害
        /// </summary>
        /// <param name="attacker">发动技能人</param>
        /// <param name="target">目标</param>
        /// <param name="skill">打击的技能</param>
        /// <returns>返回操作数据</returns>
        public Dictionary<string, object> LeiTingBaoJi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();

            dataDictionary = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCalDamage = (int)dataDictionary["atkCAL_DAMAGE"];
            int pureCalDamage = (int)dataDictionary["pureCAL_DAMAGE"];

            double atkDmgRatio = skill.AtkParam;
            double pureAtkDmgRatio = skill.PureAtkParam;
            double skillDmgRatio = skill.DamageParam;

            double skillDamage = 0;
            skillDamage = skillDmgRatio * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;
            // Raw value example: atkCAL_DAMAGE 1000 at AtkParam 1, no pure part and a skill term
            // of 526 give 1526.
            double dodgeDamage = atkCalDamage * atkDmgRatio + pureCalDamage * pureAtkDmgRatio + skillDamage;

            
            dodgeDamage = dodgeDamage * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.0)) - target.Nature.EFF_DDAMAGE_VALUE;
            dodgeDamage = Math.Floor(dodgeDamage);

            dataDictionary["is_dodge"] = false;
            if ((bool)dataDictionary["is_dodge"])
            {
                dataDictionary["damage"] = 0;
            }
            else
            {
                if ((bool)dataDictionary["is_critical"])
                {
                    dataDictionary["damage"] = (int)Math.Floor(dodgeDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    dataDictionary["damage"] = (int)dodgeDamage;
                }
            }

            return dataDictionary;
        }

        public void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            int damage = target.GetInt("SKILL_DAMAGE");      // 获取技能伤害
            // Read before the triggers run, so the HP gain below uses this stored value even if a
            // trigger later changes "SKILL_DAMAGE".
            attacker.Set("ATK_DAMAGE", damage);
            attacker.BuffApply("onCastSkill_After");
            target.BuffApply("onSkill_After");
            //回复气血-连击
            if (damage > 0 )
            {
                int hpmax = attacker.Nature.PRO_MAX_HP;//满血不加
                // An attacker at or above PRO_MAX_HP gets nothing. Below it, this method does not
                // cap the amount added.
                if (attacker.Nature.CAL_HP < hpmax)
                {
                    double dhp = damage * 0.5;
                    // Half the damage, then the curing stats: 300 damage gives 150, and ratio 1000
                    // with value 20 makes 185.0. A fractional result such as 185.7 is truncated by
                    // the int cast.
                    dhp = dhp * (1 + (attacker.Nature.EFF_CURING_RATIO / 10000.0)) + attacker.Nature.EFF_CURING_VALUE;
                    attacker.AddHP((int)dhp);
                    // The same truncated amount goes to AddHP and to CreatPKSAddHp, with the
                    // attacker's id in both id slots.
                    attacker.CreatPKSAddHp(skill.Id, attacker.Instance_id, attacker.Instance_id, (int)dhp, 154);
                }
            }
        }
    }
}
