/*
 * Damage puts a "HuiFuTX" buff on both attacker and target and returns an empty hit. MakeBuff
 * sizes that buff from the caster's PRO_CRIT and level-scaled params, then raises it by the
 * caster's curing ratio and flat curing value.
 */
using MasterServerLib.Interface;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class HuiFuTX : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("HuiFuTX", attacker, target, skill, levelFirst, levelLast, ratio);

            target.AddBuff("HuiFuTX", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> Damage_Data_Dictionary = new Dictionary<string, object>();

            Damage_Data_Dictionary["is_block"] = false;
            Damage_Data_Dictionary["is_dodge"] = false;
            Damage_Data_Dictionary["is_critical"] = false;
            Damage_Data_Dictionary["damage"] = 0;

            return Damage_Data_Dictionary;
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "HuiFuTX")
            {
                buff.DurationTime = 1;
                buff.Split_Count = 9999;

                double basevalueA = buff.Damage = buff.Caster.Nature.PRO_CRIT * (buff.Skill.SkillParam1 + buff.Skill.SkillParam2 * (buff.LevelFirst - 1)) / 10000f;

                double basevalueB = basevalueA;
                // The curing ratio is per 10000 on top of 1: a base of 140 with ratio 2000 and
                // value 10 gives 140 × 1.2 + 10 = 178.
                basevalueB = basevalueB * (1 + buff.Caster.Nature.EFF_CURING_RATIO / 10000d) + buff.Caster.Nature.EFF_CURING_VALUE;

                buff.Damage = (float)basevalueB;
            }
        }
    }
}
