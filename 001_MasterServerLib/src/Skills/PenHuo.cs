/*
 * Computes the damage of one hit from the shared battle calculation and adds no buff.
 * PenHuo_Damage_Value scales atkCAL_DAMAGE by a level-based ratio, subtracts the target's ratio
 * and flat reductions, and floors the result. It then writes the value back under "damage", scaled
 * by REG_CRIT_MULTIPLE in thousandths on a critical.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;

namespace MasterServerLib.Skills
{
	public class PenHuo : DefaultSkill, ISkillWrapper
	{
		#region [[Method]]
		public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			results = PenHuo_Damage_Value(attacker, target, skill, levelLast);
			return results;
		}

		public Dictionary<string, object> PenHuo_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
			int atkDamage = (int)results["atkCAL_DAMAGE"];
			// The ratio is in ten-thousandths and grows for each level above 1. For example,
			// SkillParam1 15000, SkillParam2 500 and level 2 give 1.55, so atkCAL_DAMAGE 2000
			// becomes 3100.
			double skillRatio = (skill.SkillParam1 + (skill.SkillParam2 * (level - 1))) / 10000f;
			double damage = atkDamage * skillRatio;
			// A flat reduction larger than the scaled value leaves a negative number, which is
			// then floored and returned as is.
			damage = (damage * (1d - (((double)target.Nature.EFF_DDAMAGE_RATIO) / 10000))) - target.Nature.EFF_DDAMAGE_VALUE;
			damage = Math.Floor(damage);
			results["is_dodge"] = false;
			if ((bool)results["is_dodge"])
			{
				results["damage"] = 0;
			}
			else
			{
				if ((bool)results["is_critical"])
				{
					results["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
				}
				else
				{
					results["damage"] = (int)damage;
				}
			}

			return results;
		}
		#endregion
	}
}
