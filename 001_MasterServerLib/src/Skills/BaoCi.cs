/*
 * Deals no damage directly. Damage attaches two buffs to the attacker and returns a zero result,
 * and MakeBuff configures each buff by its key to recast skill 11050 at the same target.
 * SkillControl.Init maps 11050 to LiuXingYJDcN.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class BaoCi : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // Both buffs belong to the attacker but aim at target. The skill, both levels and
            // ratio are passed through unchanged.
            attacker.AddBuff("CastSkill", attacker, target, skill, levelFirst, levelLast, ratio);
            attacker.AddBuff("BOSS4SF", attacker, target, skill, levelFirst, levelLast, ratio);
            // The result has the usual keys, but every flag is false and damage is 0, so this cast
            // never hurts the target by itself.
            Dictionary<string, object> damageResult = new Dictionary<string, object>();
            damageResult["is_block"] = false;
            damageResult["is_dodge"] = false;
            damageResult["is_critical"] = false;
            damageResult["damage"] = 0;
            return damageResult;
        }

        public void MakeBuff(IBuff buff)
        {
            // Keys are compared exactly, so a buff with any other key leaves MakeBuff unchanged.
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 2;
                buff.Split_Tick = 0.3;
                buff.DurationTime = 9999;
                buff.BuffCastSkillNum = 11050;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = buff.Target.Instance_id;
                // Reads buff.Target for its type as well as its id, so this key needs a non-null
                // target, which Damage supplies.
                buff.Memory.TargetType = (int)buff.Target.type;
            }
            if (buff.Key == "BOSS4SF")
            {
                // This buff differs from CastSkill only in its timing: 999 splits at a 0.4 tick
                // with a duration of 0.8, against 2 splits at 0.3 with a duration of 9999.
                buff.Split_Count = 999;
                buff.Split_Tick = 0.4;
                buff.DurationTime = 0.8f;
                buff.BuffCastSkillNum = 11050;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = buff.Target.Instance_id;
                buff.Memory.TargetType = (int)buff.Target.type;
            }
        }
    }
}
