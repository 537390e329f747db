/*
 * Deals scaled attack damage and leaves an "SJuFeng" buff on the target. SJuFengDc_Damage_Value
 * reads atkCAL_DAMAGE from the shared battle calculation and multiplies it by the level ratio. It
 * then subtracts the target's ratio and flat reductions and floors the result, and a critical
 * scales it by REG_CRIT_MULTIPLE in thousandths.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;
namespace MasterServerLib.Skills
{
	public class SJuFengDc : DefaultSkill, ISkillWrapper
	{
		#region [[Method]]
		public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			target.AddBuff("SJuFeng", attacker, target, skill, levelFirst, levelLast, ratio);
			Dictionary<string, object> results = new Dictionary<string, object>();
			// Damage is based on levelLast, while the buff settings below ignore the level.
			results = SJuFengDc_Damage_Value(attacker, target, skill, levelLast);
			return results;
		}

		public Dictionary<string, object> SJuFengDc_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
			int atkDamage = (int)results["atkCAL_DAMAGE"];
			// For example, atkCAL_DAMAGE 800, SkillParam1 15000, SkillParam2 0 and any level give
			// 1200.
			double skillRatio = (skill.SkillParam1 + (skill.SkillParam2 * (level - 1))) / 10000f;
			double damage = atkDamage * skillRatio;
			// For example, 1200 with EFF_DDAMAGE_RATIO 1000 and EFF_DDAMAGE_VALUE 50 gives 1200 x
			// 0.9 - 50 = 1030.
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
					// For example, 1030 with REG_CRIT_MULTIPLE 1500 gives floor(1545.0) = 1545.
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
			// There is no key check, so every buff passed here, whatever its key, gets a 1
			// duration and no fixed cast target.
			buff.DurationTime = 1;
			buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
        #endregion
    }
}
