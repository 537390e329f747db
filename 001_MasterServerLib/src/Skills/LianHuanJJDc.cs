/*
 * Damage adds a "DingShen" buff to the target, with no target argument, before computing one hit
 * through the single-hit formula. MakeBuff only gives a buff a DurationTime of 1. The formula
 * combines the base values from IntegrationManager.SCP_BATTLE_DAMAGE with the skill's AtkParam,
 * PureAtkParam and a level-scaled term. It then applies the target's reduction and the attacker's
 * critical multiple.
 */
using System;
using System.Collections.Generic;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class LianHuanJJDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("DingShen", attacker, null, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            // Levels 5 and 6 average to 5 through integer division.
            int level = (levelFirst + levelLast) / 2;
            dataDictionary = LianSheELingDanCi_Damage_Value(attacker, target, skill, level);
            return dataDictionary;
        }

        /// <summary>
        /// 连射二灵弹：单次技能伤害计算
        /// </summary>
        /// <param name="attacker">发动技能人</param>
        /// <param name="target">目标</param>
        /// <param name="skill">打击的技能</param>
        /// <returns>返回操作数据</returns>
        public Dictionary<string, object> LianSheELingDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            
            dataDictionary = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCalDamage = (int)dataDictionary["atkCAL_DAMAGE"];
            int pureCalDamage = (int)dataDictionary["pureCAL_DAMAGE"];

            double atkDmgRatio = skill.AtkParam;
            double pureAtkDmgRatio = skill.PureAtkParam;
            double skillDmgRatio = skill.DamageParam;

            double skillDamage = 0;
            // The level curve grows fast: DamageParam 1000 gives about 316 at level 1 and about
            // 526 at level 10.
            skillDamage = skillDmgRatio * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;
            double dodgeDamage = atkCalDamage * atkDmgRatio + pureCalDamage * pureAtkDmgRatio + skillDamage;
            
            // EFF_DDAMAGE_RATIO is in ten-thousandths. A ratio of 10000 wipes out the scaled part,
            // leaving minus EFF_DDAMAGE_VALUE, and nothing clamps a negative result.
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
                    // REG_CRIT_MULTIPLE is in thousandths: 600 with a multiple of 2000 becomes
                    // 1200.
                    dataDictionary["damage"] = (int)Math.Floor(dodgeDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    dataDictionary["damage"] = (int)dodgeDamage;
                }
            }

            return dataDictionary;
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 1f;
        }
    }
}
