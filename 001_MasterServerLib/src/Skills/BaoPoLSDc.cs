/*
 * Damage applies a "LiuXue" buff to the target, averages the two levels and hands off to the
 * single-hit formula. That formula takes base attack values from
 * IntegrationManager.SCP_BATTLE_DAMAGE, adds a level-scaled skill term, subtracts the target's
 * damage reduction and applies the critical multiple. The returned dictionary is the one from
 * SCP_BATTLE_DAMAGE, with "is_dodge" and "damage" written into it. MakeBuff sets a buff's duration
 * from SkillParam1 and gives it a per-split damage that grows with level from SkillParam2.
 */
using System;
using System.Collections.Generic;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class BaoPoLSDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("LiuXue", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            // Integer division rounds the average down: levels 10 and 13 give 11.
            int level = (levelFirst + levelLast) / 2;
            dataDictionary = BaoPoLianSheDanCi_Damage_Value(attacker, target, skill, level);
            return dataDictionary;
        }

        /// <summary>
        /// 爆破连射弹：单次技能伤害计算
        /// </summary>
        /// <param name="attacker">发动技能人</param>
        /// <param name="target">目标</param>
        /// <param name="skill">打击的技能</param>
        /// <returns>返回操作数据</returns>
        public Dictionary<string, object> BaoPoLianSheDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            
            dataDictionary = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // These unboxing casts need the entries stored as int: a missing key throws
            // KeyNotFoundException, and a boxed long or double throws InvalidCastException.
            int atkCalDamage = (int)dataDictionary["atkCAL_DAMAGE"];
            int pureCalDamage = (int)dataDictionary["pureCAL_DAMAGE"];

            double atkDmgRatio = skill.AtkParam;
            double pureAtkDmgRatio = skill.PureAtkParam;
            double skillDmgRatio = skill.DamageParam;

            double skillDamage = 0;
            skillDamage = skillDmgRatio * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;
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

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.Split_Count = 9999;
            //具体伤害
            int lvl = (buff.LevelFirst + buff.LevelLast) / 2;
            double dp = buff.Skill.SkillParam2;
            // Example: SkillParam2 of 100 at level 20 gives 100 × 2.718^0.98, about 266.4, before
            // the owner's reduction.
            double skillDamage = dp * Math.Pow(2.718, 0.049 * lvl);
            skillDamage = skillDamage * (1 - (buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.0)) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;
            skillDamage = Math.Floor(skillDamage);//向下取整
            // The lower bound is lvl + dp, so at level 20 with SkillParam2 100 the damage never
            // drops below 120, however large the reduction.
            skillDamage = Math.Max(skillDamage, lvl + dp);
            buff.Damage = (float)skillDamage;
        }
    }
}
