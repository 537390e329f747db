/*
 * Launches a repeating cast instead of dealing direct damage. Special adds a "CastSkill" buff to
 * the attacker with no target, and MakeBuff gives that buff Split_Count 3, Split_Tick 0.3,
 * duration 3 and cast skill number 31050. Damage returns a fresh dictionary with every flag false
 * and zero damage, without the battle calculation.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

namespace MasterServerLib.Skills
{
    public class LeiShenZJN : DefaultSkill, Interface.ISkillWrapper
    {
        public override void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public override Dictionary<string, object> Damage(IFieldObject attacker,
            IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio) {
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            damageData["is_block"] = false;
            damageData["is_dodge"] = false;
            damageData["is_critical"] = false;
            damageData["damage"] = 0;
            return damageData;
        }
       
        public override void MakeBuff(IBuff buff)
        {
            // Only the "CastSkill" key is configured; other buffs are left as they are.
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 3;
                buff.Split_Tick = 0.3;
                buff.DurationTime = 3f;
                buff.BuffCastSkillNum = 31050;
                // The input comes from buff.Caster, which must be set or this throws.
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;

            }
        }
    }
}
