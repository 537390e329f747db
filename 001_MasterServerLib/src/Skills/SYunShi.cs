/*
 * Hits the target for scaled attack damage and leaves a "XuanYun" buff on the target.
 * SYunShi_Damage_Value reads atkCAL_DAMAGE from the shared battle calculation and multiplies it by
 * the level ratio. It then subtracts the target's ratio and flat reductions and floors the result,
 * and a critical scales it by REG_CRIT_MULTIPLE in thousandths.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;

namespace MasterServerLib.Skills
{
	public class SYunShi : DefaultSkill, ISkillWrapper
	{
		#region [[Method]]
		public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			// The buff is added before the damage is computed.
			target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);
			results = SYunShi_Damage_Value(attacker, target, skill, levelLast);
			return results;
		}

		public Dictionary<string, object> SYunShi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
			int atkDamage = (int)results["atkCAL_DAMAGE"];
			// For example, atkCAL_DAMAGE 1000, SkillParam1 9000, SkillParam2 500 and level 3 give
			// ratio 1.0, so 1000.
			double skillRatio = (skill.SkillParam1 + (skill.SkillParam2 * (level - 1))) / 10000f;
			double damage = atkDamage * skillRatio;
			// For example, 1000 with ratio 3000 and value 40 gives 1000 x 0.7 - 40 = 660.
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
					// For example, 660 with REG_CRIT_MULTIPLE 1500 gives 990.
					results["damage"] = (int)Math.Floor((damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000));
				}
				else
				{
					results["damage"] = (int)damage;
				}
			}
			return results;
		}

        public void MakeBuff(IBuff buff)
        {
			// There is no key check, and only the duration is set. Every buff passed here lasts 1
			// and keeps whatever else it already had.
			buff.DurationTime = 1;
		}
        #endregion
    }
}
