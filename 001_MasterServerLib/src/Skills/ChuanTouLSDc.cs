/*
 * Computes one hit of this skill and then knocks the target. Before fires the attacker's
 * "onCastSkill_Before" trigger and then the target's "onSkill_Before". Damage averages the two
 * levels and calls the single-hit formula, which starts from the base values of
 * IntegrationManager.SCP_BATTLE_DAMAGE. It then subtracts the target's damage reduction, applies
 * any critical multiple and calls KnockFly. No buff is added here.
 */
using System;
using System.Collections.Generic;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ChuanTouLSDc : DefaultSkill, ISkillWrapper
    {
        /// <param name="skill">打击的技能</param>
        public void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            int level = (levelFirst + levelLast) / 2;
            dataDictionary = ChuanTouLianSheDanCi_Damage_Value(attacker, target, skill, level);
            return dataDictionary;
        }

        /// <summary>
        /// 穿透连射弹：单次技能伤害计算
        /// </summary>
        /// <param name="attacker">发动技能人</param>
        /// <param name="target">目标</param>
        /// <param name="skill">打击的技能</param>
        /// <returns>返回操作数据</returns>
        public Dictionary<string, object> ChuanTouLianSheDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            
            dataDictionary = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCalDamage = (int)dataDictionary["atkCAL_DAMAGE"];
            int pureCalDamage = (int)dataDictionary["pureCAL_DAMAGE"];

            double atkDmgRatio = skill.AtkParam;
            double pureAtkDmgRatio = skill.PureAtkParam;
            double skillDmgRatio = skill.DamageParam;
            
            double skillDamage = 0;
            // Level term worked at level 10: 10^2.85 ≈ 707.95, so 0.31764 × (212.39 + 500) + 300 ≈
            // 526.28. With DamageParam 1000 the term is about 526.3.
            skillDamage = skillDmgRatio * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;
            double dodgeDamage = atkCalDamage * atkDmgRatio + pureCalDamage * pureAtkDmgRatio + skillDamage;

            
            // The reduction applies a ratio in ten-thousandths, then a flat value: 1000 raw with
            // ratio 2000 and value 50 gives 1000 × 0.8 − 50 = 750. Nothing clamps the result at
            // zero.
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
                    // REG_CRIT_MULTIPLE is read in thousandths: 750 with a multiple of 1500
                    // becomes 1125.
                    dataDictionary["damage"] = (int)Math.Floor(dodgeDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    dataDictionary["damage"] = (int)dodgeDamage;
                }

                float KDT = 0.15f;
                // Set on the target before KnockFly is called, so any read of it during that call
                // sees 0.05. The 0.15 is passed to KnockFly separately.
                target.KnockFlyTime = 0.05f;
                attacker.KnockFly(target, KDT);
            }

            return dataDictionary;
        }
    }
}
