/*
 * Computes one hit of this skill without adding any buff. Damage averages the two levels with
 * integer division and calls the single-hit formula. That formula takes the base values from
 * IntegrationManager.SCP_BATTLE_DAMAGE and adds a level-scaled skill term. It then applies the
 * target's damage reduction, and the attacker's critical multiple when "is_critical" is set.
 */
using System;
using System.Collections.Generic;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ELingSSDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            int level = (levelFirst + levelLast) / 2;
            dataDictionary = SaoSheELing_Damage_Value(attacker, target, skill, level);
            return dataDictionary;
        }

        /// <summary>
        /// 扫射二灵：单次技能伤害计算
        /// </summary>
        /// <param name="attacker">发动技能人</param>
        /// <param name="target">目标</param>
        /// <param name="skill">打击的技能</param>
        /// <returns>返回操作数据</returns>
        public Dictionary<string, object> SaoSheELing_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();

            dataDictionary = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // The unboxing casts need int entries: a missing key throws KeyNotFoundException, and
            // a boxed long or double throws InvalidCastException.
            int atkCalDamage = (int)dataDictionary["atkCAL_DAMAGE"];
            int pureCalDamage = (int)dataDictionary["pureCAL_DAMAGE"];

            double atkDmgRatio = skill.AtkParam;
            double pureAtkDmgRatio = skill.PureAtkParam;
            double skillDmgRatio = skill.DamageParam;

            double skillDamage = 0;
            skillDamage = skillDmgRatio * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;
            // Sum of the three parts. With atkCAL_DAMAGE 800 at AtkParam 1.2, pureCAL_DAMAGE 100
            // at PureAtkParam 0.5 and a skill term of 316, the raw value is 960 + 50 + 316 = 1326.
            double dodgeDamage = atkCalDamage * atkDmgRatio + pureCalDamage * pureAtkDmgRatio + skillDamage;

            
            dodgeDamage = dodgeDamage * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.0)) - target.Nature.EFF_DDAMAGE_VALUE;
            // Floored before the critical step, which floors again after multiplying.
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
    }
}
