/*
 * Computes one hit. Damage forwards levelLast to BaoLieJi_Damage_Value, which takes attack and
 * pure damage figures from IntegrationManager.SCP_BATTLE_DAMAGE and scales them by the skill's
 * parameters. It then adds a level-based flat part and applies the target's reductions, then crit.
 * The returned dictionary is the one from SCP_BATTLE_DAMAGE, with damage and is_dodge written into
 * it.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
namespace MasterServerLib.Skills
{
    public class BaoLieJ : DefaultSkill, ISkillWrapper
    {
        /// <summary>
        /// Only levelLast feeds the formula; levelFirst and ratio do not affect the result.
        /// </summary>
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> damageResult = new Dictionary<string, object>();
            damageResult = this.BaoLieJi_Damage_Value(attacker, target, skill, levelLast);
            return damageResult;
        }

        public Dictionary<string, object> BaoLieJi_Damage_Value(IFieldObject attacker, IFieldObject target,
      ISkill skill, int level)
        {
            Dictionary<string, object> damageResult = new Dictionary<string, object>();
            // The result must hold int values under atkCAL_DAMAGE and pureCAL_DAMAGE and a bool
            // under is_critical, or the unboxing casts below throw.
            damageResult = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int atkDamage = (int)damageResult["atkCAL_DAMAGE"];
            int pureDamage = (int)damageResult["pureCAL_DAMAGE"];

            Double atkRatio = skill.AtkParam;
            Double pureRatio = skill.PureAtkParam;
            Double baseDamage = skill.DamageParam;

            Double cutDamage = 0;
            // Worked example at level 1: 0.3 plus 50 is 50.3, times 0.31764 is about 15.98, plus
            // 300 is 315.98, and over 1000 that is about 0.316 times DamageParam. At level 10 the
            // same steps give about 0.526 times DamageParam.
            cutDamage = baseDamage * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;
            Double damage = atkDamage * atkRatio + pureDamage * pureRatio + cutDamage;

            // EFF_DDAMAGE_RATIO is in ten-thousandths, so 2500 removes 25%. EFF_DDAMAGE_VALUE is
            // then subtracted as a flat amount after the percentage cut.
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);

            // Forces no dodge, whatever SCP_BATTLE_DAMAGE reported, so the crit check decides the
            // damage.
            damageResult["is_dodge"] = false;
            if ((bool)damageResult["is_dodge"])
            {
                damageResult["damage"] = 0;
            }
            else
            {
                if ((bool)damageResult["is_critical"])
                {
                    // REG_CRIT_MULTIPLE is in thousandths, so a floored damage of 200 with a
                    // multiple of 1500 becomes 300.
                    damageResult["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    damageResult["damage"] = (int)damage;
                }
            }

            return damageResult;
        }
    }
}
