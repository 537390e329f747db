/*
 * Casting puts a CastSkill buff on the caster, which MakeBuff configures to cast skill 31020 with
 * Split_Count 3, Split_Tick 0.5 and a 5.0 duration. Damage adds a ZhuoShao buff to the target and
 * returns a zero-damage result with block, dodge and critical all false. MakeBuff chooses settings
 * by buff key. ZhuoShao lasts SkillParam1, and its Damage is SkillParam2 scaled by LevelLast and
 * reduced by the owner's damage reductions.
 */
using System;
using System.Collections.Generic;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class LieYanZ : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff is added first, and the hit itself reports zero damage.
            target.AddBuff("ZhuoShao", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> result = new Dictionary<string, object>();

            result["is_block"] = false;
            result["is_dodge"] = false;
            result["is_critical"] = false;
            result["damage"] = 0;

            return result;
        }
        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 3;
                buff.Split_Tick = 0.5;
                buff.DurationTime = 5.0f;
                buff.BuffCastSkillNum = 31020;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
            if (buff.Key == "ZhuoShao")
            {
                buff.DurationTime = buff.Skill.SkillParam1;
                int TotalCount = 1;
                float DurationBase = buff.DurationTime / TotalCount;
                double skillDamage = buff.Skill.SkillParam2;
                double DamageBase = skillDamage * ((0.31764 * 
                (0.3 * Math.Pow(buff.LevelLast, 2.85) + 50 * buff.LevelLast) + 300) / 1000);
                DamageBase = ((DamageBase * (1 - (buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.0))
                            - buff.Owner.Nature.EFF_DDAMAGE_VALUE));
                buff.Damage = (float)DamageBase;
            }
        }
    }
}
