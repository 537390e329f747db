/*
 * Damage puts a "FangYuZH" buff on the target and then on the attacker and reports an empty hit.
 * MakeBuff gives each such buff duration 5 and a Damage value derived from the caster's PRO_CRIT
 * and the skill's level-scaled params.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class FangYuZH : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("FangYuZH", attacker, target, skill, levelFirst, levelLast, ratio);

            attacker.AddBuff("FangYuZH", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> Damage_Data_Dictionary = new Dictionary<string, object>();

            Damage_Data_Dictionary["is_block"] = false;
            Damage_Data_Dictionary["is_dodge"] = false;
            Damage_Data_Dictionary["is_critical"] = false;
            Damage_Data_Dictionary["damage"] = 0;

            return Damage_Data_Dictionary;
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "FangYuZH")
            {
                buff.DurationTime = 5;
                // This scales with LevelFirst, not LevelLast: PRO_CRIT 200 with SkillParam1 5000
                // and SkillParam2 1000 at LevelFirst 3 gives 200 × 7000 / 10000 = 140.
                buff.Damage = buff.Damage = buff.Caster.Nature.PRO_CRIT * (buff.Skill.SkillParam1 + buff.Skill.SkillParam2 * (buff.LevelFirst - 1)) / 10000f;

                //根据新定义 计算Buff对象的读取内容
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);//持续时间内 反复施放的技能的瞄点
                buff.BuffCastSkillTargetID = 0;//持续时间内 反复施放的技能的瞄准对象ID
                buff.Memory.TargetType = -1;//传出对象类型
            }
        }
    }
}
