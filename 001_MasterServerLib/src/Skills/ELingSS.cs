/*
 * Special puts a "CastSkill" buff on the attacker. Damage puts a "KongJu" buff on the target and
 * reports zero damage with all flags false. MakeBuff branches on buff.Key: "CastSkill" gets 3
 * splits at tick 0.3 casting skill 22130 toward the caster's input. "KongJu" gets a duration from
 * SkillParam1 and a per-split damage from the level curve. A buff with any other key is left
 * unchanged.
 */
using System;
using System.Collections.Generic;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ELingSS : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("KongJu", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> damageResult = new Dictionary<string, object>();
            damageResult["is_block"] = false;
            damageResult["is_dodge"] = false;
            damageResult["is_critical"] = false;
            damageResult["damage"] = 0;

            return damageResult;
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 3;
                buff.Split_Tick = 0.3;
                buff.DurationTime = 9999f;
                buff.BuffCastSkillNum = 22130;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
            if (buff.Key == "KongJu")
            {
                buff.DurationTime = buff.Skill.SkillParam1;
                buff.Split_Count = 9999;
                //具体伤害
                int lvl = (buff.LevelFirst + buff.LevelLast) / 2;
                double dp = buff.Skill.SkillParam2;
                // Example: SkillParam2 1000 at level 1 gives about 315.98; with zero EFF_DAMAGEOT
                // and EFF_DDAMAGE stats, the floor makes the damage 315.
                double skillDamage = dp * (0.31764 * (0.3 * Math.Pow(lvl, 2.85) + 50 * lvl) + 300) / 1000.0;
                // The bonus comes first, then the reduction, both from the buff owner's Nature.
                skillDamage = skillDamage * (1 + (buff.Owner.Nature.EFF_DAMAGEOT_RATIO / 10000.0)) + buff.Owner.Nature.EFF_DAMAGEOT_VALUE;
                skillDamage = skillDamage * (1 - (buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.0)) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;
                skillDamage = Math.Floor(skillDamage);
                buff.Damage = (float)skillDamage;
            }
        }
    }
}
