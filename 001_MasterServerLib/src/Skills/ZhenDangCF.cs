/*
 * A charge skill. Special sets the attacker's ChargeSpeedScale to 3 when its target is found
 * nearby. Damage puts a "XuanYun" buff on the target, casts skill 11130 at the target's position,
 * and then computes the hit at the average level. That hit mixes the attack and pure bases from
 * IntegrationManager.SCP_BATTLE_DAMAGE with a level curve, then applies the target's reduction and
 * the critical multiplier. MakeBuff sets a buff's duration from SkillParam1.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class ZhenDangCF : DefaultSkill, ISkillWrapper
    {
        /// <summary>
        /// Hides DefaultSkill.Special via new, so a call through a DefaultSkill-typed reference
        /// reaches the base method instead.
        /// </summary>
        public new void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            IFieldObject target = attacker.GetNearbyFieldObject((int)attacker.TargetType, attacker.TargetId);
            if (target != null)
            {
                attacker.ChargeSpeedScale = 3;
            }
        }

        public Dictionary<String, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);

            // Uses levelFirst rather than the averaged level, and passes this skill's Id along
            // with both instance ids.
            attacker.CastSkill(11130, levelFirst, (int)target.type, target.Position.X, target.Position.Y, attacker.Instance_id, target.Instance_id, skill.Id, true);

            Dictionary<String, Object> result = new Dictionary<string, object>();

            // Levels 1 and 2 give 1.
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
            // Level 10 with DamageParam 500: about 526.28·0.5 ≈ 263.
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
            }//End Else

            return result;
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = buff.Skill.SkillParam1;
        }
    }
}
