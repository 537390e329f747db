/*
 * Hits the target for scaled attack damage and leaves an "SQianKunYZ" buff on the target.
 * SQianKunYZ_Damage_Value reads atkCAL_DAMAGE from the shared battle calculation and multiplies it
 * by the level ratio. It then subtracts the target's ratio and flat reductions and floors the
 * result, and a critical scales it by REG_CRIT_MULTIPLE in thousandths.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;
namespace MasterServerLib.Skills
{
	public class SQianKunYZ : DefaultSkill, ISkillWrapper
	{
		#region [[Method]]
		public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			// The buff is added before the damage is computed.
			target.AddBuff("SQianKunYZ", attacker, target, skill, levelFirst, levelLast, ratio);
			results = SQianKunYZ_Damage_Value(attacker, target, skill, levelLast);
			return results;
		}

		public Dictionary<string, object> SQianKunYZ_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
			int atkDamage = (int)results["atkCAL_DAMAGE"];
			// For example, atkCAL_DAMAGE 1500, SkillParam1 10000, SkillParam2 1000 and level 4
			// give ratio 1.3, so 1950.
			double skillRatio = (skill.SkillParam1 + (skill.SkillParam2 * (level - 1))) / 10000f;
			double damage = atkDamage * skillRatio;
			// For example, 1950 with ratio 2000 and value 10 gives 1950 x 0.8 - 10 = 1550.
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
					// For example, 1550 with REG_CRIT_MULTIPLE 1500 gives 2325.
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
				// There is no key check, so any buff handed here gets a 2 duration and no fixed
				// cast target.
				buff.DurationTime = 2;
				buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
				buff.BuffCastSkillTargetID = 0;
				buff.Memory.TargetType = -1;
		}
        #endregion
    }
}
