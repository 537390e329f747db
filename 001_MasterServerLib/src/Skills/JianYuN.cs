/*
 * Sets up a repeating cast and deals no damage itself. Special adds a "CastSkill" buff to the
 * attacker with no target, and MakeBuff fills in that buff's settings for cast skill number 31010.
 * Damage builds its own result without calling SCP_BATTLE_DAMAGE and reports no block, dodge or
 * crit and zero damage.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

//剑羽
namespace MasterServerLib.Skills
{
    public class JianYuN : DefaultSkill, Interface.ISkillWrapper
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
            // Buffs with any other key pass through unchanged.
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 5;
                buff.Split_Tick = 0.25;
                buff.DurationTime = 3f;
                buff.BuffCastSkillNum = 31010;
                // buff.Caster must be non-null here, or this throws.
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;

            }
        }
        
    }
}
