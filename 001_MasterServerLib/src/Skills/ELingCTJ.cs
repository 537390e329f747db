/*
 * Damage puts a "KongJu" buff on the target, then computes one hit through the single-hit formula.
 * That formula uses the base values from IntegrationManager.SCP_BATTLE_DAMAGE, a level-scaled
 * skill term, the target's damage reduction and an optional critical multiple. MakeBuff gives a
 * buff a duration from SkillParam1 and a per-split damage built from the same level curve with
 * SkillParam2. The damage is raised by the owner's EFF_DAMAGEOT stats and lowered by its
 * EFF_DDAMAGE stats.
 */
using System;
using System.Collections.Generic;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ELingCTJ : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("KongJu", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            // Averaged with integer division, so levels 7 and 8 give 7.
            int level = (levelFirst + levelLast) / 2;
            dataDictionary = ELingChuanTouJian_Damage_Value(attacker, target, skill, level);
            return dataDictionary;
        }

        /// <summary>
        /// 单次二灵穿透箭：单次技能伤害计算
        /// </summary>
        /// <param name="attacker">发动技能人</param>
        /// <param name="target">目标</param>
        /// <param name="skill">打击的技能</param>
        /// <returns>返回操作数据</returns>
        public Dictionary<string, object> ELingChuanTouJian_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();

            dataDictionary = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCalDamage = (int)dataDictionary["atkCAL_DAMAGE"];
            int pureCalDamage = (int)dataDictionary["pureCAL_DAMAGE"];

            double atkDmgRatio = skill.AtkParam;
            double pureAtkDmgRatio = skill.PureAtkParam;
            double skillDmgRatio = skill.DamageParam;

            double skillDamage = 0;
            // At level 1 the curve gives 0.31764 × 50.3 + 300 ≈ 315.98, so DamageParam 1000 adds
            // about 316.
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
                    // Floored after the multiply, then the cast truncates. A multiple of 1000
                    // leaves the damage unchanged.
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
            double skillDamage = dp * (0.31764 * (0.3 * Math.Pow(lvl, 2.85) + 50 * lvl) + 300) / 1000.0;
            // Worked example: SkillParam2 500 at level 10 gives 263.14. EFF_DAMAGEOT ratio 1000
            // and value 10 lift it to 299.45, and EFF_DDAMAGE ratio 2000 and value 20 bring it to
            // 219.56, floored to 219. Both steps read the same owner's Nature.
            skillDamage = skillDamage * (1 + (buff.Owner.Nature.EFF_DAMAGEOT_RATIO / 10000.0)) + buff.Owner.Nature.EFF_DAMAGEOT_VALUE;
            skillDamage = skillDamage * (1 - (buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.0)) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;
            skillDamage = Math.Floor(skillDamage);
            buff.Damage = (float)skillDamage;
        }
    }
}
