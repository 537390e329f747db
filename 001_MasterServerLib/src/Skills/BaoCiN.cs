/*
 * Turns a hit into a chain of casts instead of direct damage. Damage reports a zero-damage,
 * non-critical result and adds a "CastSkill" buff to the attacker. MakeBuff sets that buff to cast
 * skill 11020, with a split count of 3 and a 0.3 tick, aimed at this hit's target.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;

namespace MasterServerLib.Skills
{
	public class BaoCiN : DefaultSkill, ISkillWrapper
    {
		#region [[Method]]

		public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			attacker.AddBuff("CastSkill", attacker, target, skill, levelFirst, levelLast, ratio);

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
                buff.Split_Count = 3;
                buff.Split_Tick = 0.3;
                // 9999 is far above the 1 to 5 used by the other buffs in these skills.
                buff.DurationTime = 9999;
                buff.BuffCastSkillNum = 11020;
				buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
				// Records this hit's target by instance id and type, where many buffs here use id
				// 0 and type -1.
				buff.BuffCastSkillTargetID = buff.Target.Instance_id;
				buff.Memory.TargetType = (int)buff.Target.type;
			}
		}
		#endregion
	}
}
