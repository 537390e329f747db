/*
 * Starts a repeating cast rather than dealing direct damage. Special adds a "CastSkill" buff to
 * the attacker with no target, and Damage reports a zero, non-critical result. MakeBuff gives that
 * buff a split count of 10, a 0.5 tick, a 9999 duration and cast skill 59570.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class SJuFeng : DefaultSkill, ISkillWrapper
    {
        #region [[Method]]
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
			// The target is null here. MakeBuff never reads buff.Target for this key and uses id 0
			// and type -1 instead.
			attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();
            results["is_block"] = false;
            results["is_dodge"] = false;
            results["is_critical"] = false;
            results["damage"] = 0;
            return results;
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "CastSkill")
            {
				buff.Split_Count = 10;
				buff.Split_Tick = 0.5;
				// 9999 is far above the 1 to 5 durations used by other buffs in these skills.
				buff.DurationTime = 9999;
                buff.BuffCastSkillNum = 59570;
				buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
				buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
			}
        }
        #endregion
    }
}
