/*
 * Computes skill damage as a level-scaled share of the target's maximum HP, while the block, dodge
 * and critical flags stay false.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
	public class ZiBao : DefaultSkill, ISkillWrapper
	{
		public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			double level = 0.0;
			// A levelFirst of zero uses levelLast as is; otherwise the midpoint is floored, so 3
			// and 6 give 4.
			if (levelFirst == 0)
			{
				level = levelLast;
			}
			else
			{
				level = Math.Floor((levelFirst + (double)levelLast) / 2.0);
			}
			return this.BOSS4SF_Damage_Value(attacker, target, (int)level);
		}

		public Dictionary<string, object> BOSS4SF_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			results["is_block"] = false;
			results["is_dodge"] = false;
			results["is_critical"] = false;
			results["damage"] = 0;
			// Level counts ten-thousandths of max HP, so level 500 against 20000 HP deals 1000
			// damage.
			double damage = target.Nature.PRO_MAX_HP * (level / 10000.0);
			results["damage"] = (int)Math.Floor(damage);
			return results;
		}
	}
}
