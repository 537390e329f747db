/*
 * Grants the attacker two self-buffs at cast: "DEF" and "HuiXue". MakeBuff checks the key
 * separately for each. Both buffs take their duration from SkillParam1 and compute a level-scaled
 * amount into buff.Damage with a minimum of level + param. Only the "HuiXue" amount is raised by
 * the caster's curing stats.
 */
using System;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    // 新年猪蛋
    public class XinNianZD : DefaultSkill, ISkillWrapper
    {
        /*战斗开始时*/
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("DEF", attacker, null, skill, levelFirst, levelLast, ratio);
            attacker.AddBuff("HuiXue", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        /* 制作BUFF */
        public void MakeBuff(IBuff buff)
        {
            // Both branches share this truncated average of the buff's stored levels.
            int level = (buff.LevelFirst + buff.LevelLast) / 2;
            double param, val;

            if (buff.Key == "DEF")
            {
                //持续回合
                buff.DurationTime = buff.Skill.SkillParam1;
                buff.Split_Count = 9999;
                param = buff.Skill.SkillParam2;
                // Level 10 with SkillParam2 1000 gives about 526.3.
                val = param * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;
                //最低防御增加值
                val = Math.Max(val, level+param);
                buff.Damage = (float)val;
            }

            if (buff.Key == "HuiXue")
            {
                //持续回合
                buff.DurationTime = buff.Skill.SkillParam1;
                buff.Split_Count = 9999;
                // This buff scales from DamageParam, whereas "DEF" uses SkillParam2.
                param = buff.Skill.DamageParam;
                val = param * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;
                //增效
                val = val * (1 + buff.Caster.Nature.EFF_CURING_RATIO / 10000.0) + buff.Caster.Nature.EFF_CURING_VALUE;
                //最低回血血量
                val = Math.Max(val, level+param);
                buff.Damage = (float)val;
            }
        }
    }
}
