/*
 * Casting puts a CastSkill buff on the caster. MakeBuff sets it to cast skill 31120 with
 * Split_Count 3, Split_Tick 0.5 and a 3.0 duration, using the caster's input captured at buff
 * creation. Damage always returns zero damage with block, dodge and critical all false.
 */
using System;
using System.Collections.Generic;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
	public class LieYanFB : DefaultSkill, ISkillWrapper
	{
		public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
		{
			attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
		}
		public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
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
				buff.DurationTime = 3.0f;
				buff.BuffCastSkillNum = 31120;
				buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
				buff.BuffCastSkillTargetID = 0;
				buff.Memory.TargetType = -1;
			}
		}
	}
}
