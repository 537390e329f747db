/*
 * Casts by placing one buff on the attacker with no target, and Damage returns a zero result.
 * MakeBuff sets that buff to recast skill 31130 with a split count of 4, a 0.7 tick and a duration
 * of 10, and gives it no target id.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class LieYanS : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            // The target is null here, so MakeBuff must not read buff.Target; it writes 0 and -1
            // in its place.
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> damageResult = new Dictionary<string, object>();
            damageResult["is_block"] = false;
            damageResult["is_dodge"] = false;
            damageResult["is_critical"] = false;
            damageResult["damage"] = 0;
            return damageResult;
        }

        public void MakeBuff(IBuff buff)
        {
            // There is no key check, so every buff passed in gets these same settings.
            buff.Split_Count = 4;
            buff.Split_Tick = 0.7;
            buff.DurationTime = 10f;
            buff.BuffCastSkillNum = 31130;
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
