/*
 * A self buff. Special adds a "ReXue" buff with the attacker as both caster and target. MakeBuff
 * fills it with SkillParam1 as its duration and a damage value from ReXue_Damage_Value at the
 * buff's last level. That computation mixes the attack and pure bases from
 * IntegrationManager.SCP_BATTLE_DAMAGE with a level curve and the critical multiplier, but applies
 * no reduction from the target.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class ReXue : DefaultSkill, ISkillWrapper
    {
        public new void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("ReXue", attacker, attacker, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            // Uses LevelLast only; a critical result from the battle call raises the stored value
            // by the attacker's multiplier.
            Dictionary<String, Object> result = ReXue_Damage_Value(buff.Caster, buff.Target, buff.Skill, buff.LevelLast);

            buff.DurationTime = buff.Skill.SkillParam1;
            // ReXue_Damage_Value writes "damage" as an int on each branch, so this unboxing cast
            // holds.
            buff.Damage = (int)result["damage"];
        }

        public Dictionary<String, Object> ReXue_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCAL_DAMAGE = (int)result["atkCAL_DAMAGE"];
            int pureCAL_DAMAGE = (int)result["pureCAL_DAMAGE"];

            //计算属性
            double atkParam = skill.AtkParam;
            double pureAtkParam = skill.PureAtkParam;
            double damageParam = skill.DamageParam;

            double pureDamage = 0;
            // Level 3: 3^2.85 ≈ 22.9, so (6.87 + 150)·0.31764 + 300 ≈ 349.8 per 1000 of
            // DamageParam.
            pureDamage = damageParam * ((0.3 * Math.Pow(level, 2.85) + 50 * level) * 0.31764 + 300) / 1000;


            double damage = atkCAL_DAMAGE * atkParam + pureCAL_DAMAGE * pureAtkParam + pureDamage;
            // The target's reduction stats are not applied; the sum is only floored.
            damage = Math.Floor(damage);

            result["is_dodge"] = false;

            if ((Boolean)result["is_dodge"])
            {
                result["damage"] = 0;
            }
            else
            {
                if ((Boolean)result["is_critical"])
                {

                    result["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    result["damage"] = (int)damage;
                }//End Else
            }//End Else

            return result;
        }
    }
}
