/*
 * Before calls BuffApply on the attacker with "onCastSkill_Before" and on the target with
 * "onSkill_Before". Damage then computes the hit at the average level and knocks the target up.
 * ChongFengNuZhanFu_Damage_Value mixes the attack and pure bases from
 * IntegrationManager.SCP_BATTLE_DAMAGE with a level curve, then applies the target's reduction and
 * the critical multiplier. It writes "damage" and sets a short KnockFlyTime before KnockFly.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class ZhenDangCFF : DefaultSkill, ISkillWrapper
    {
        /// <summary>
        /// Declared with new, hiding DefaultSkill.Before; the attacker is handled before the
        /// target.
        /// </summary>
        public new void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
        }

        public Dictionary<String, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            // Levels 5 and 8 give 6.
            int level = (levelFirst + levelLast) / 2;

            result = ChongFengNuZhanFu_Damage_Value(attacker, target, skill, level);

            return result;
        }

        public Dictionary<String, Object> ChongFengNuZhanFu_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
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
            // Level 4: 4^2.85 ≈ 52.0, so (15.6 + 200)·0.31764 + 300 ≈ 368.5 per 1000 of
            // DamageParam.
            pureDamage = damageParam * ((0.3 * Math.Pow(level, 2.85) + 50 * level) * 0.31764 + 300) / 1000;


            double damage = atkCAL_DAMAGE * atkParam + pureCAL_DAMAGE * pureAtkParam + pureDamage;
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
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

                float knockFlyJump = 0.15f;
                // Set before KnockFly is called, after the damage entry is written.
                target.KnockFlyTime = 0.05f;

                attacker.KnockFly(target, knockFlyJump);
            }//End Else

            return result ;
        }
    }
}
