/*
 * Hits the target for scaled attack damage and marks it with an "SJianTa" buff. Damage adds the
 * buff before SJianTa_Damage_Value reads atkCAL_DAMAGE from IntegrationManager.SCP_BATTLE_DAMAGE.
 * It multiplies that by the level ratio, applies the target's reductions and floors the result,
 * and a critical scales it by REG_CRIT_MULTIPLE in thousandths.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;
namespace MasterServerLib.Skills
{
	public class SJianTa : DefaultSkill, ISkillWrapper
	{
        #region [[Method]]
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			target.AddBuff("SJianTa", attacker, target, skill, levelFirst, levelLast, ratio);
			Dictionary<string, object> results = new Dictionary<string, object>();
			// The hit uses levelLast, while the buff in MakeBuff reads nothing level-based.
			results = SJianTa_Damage_Value(attacker, target, skill, levelLast);
			return results;
		}

		public Dictionary<string, object> SJianTa_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
			int atkDamage = (int)results["atkCAL_DAMAGE"];
			// For example, atkCAL_DAMAGE 1000, SkillParam1 12000, SkillParam2 1000 and level 1
			// give ratio 1.2, so 1200 before reductions.
			double skillRatio = (skill.SkillParam1 + (skill.SkillParam2 * (level - 1))) / 10000f;
			double damage = atkDamage * skillRatio;
			// For example, 1200 with ratio 2500 and value 0 gives 900.
			damage = (damage * (1 - (((double)target.Nature.EFF_DDAMAGE_RATIO) / 10000))) - target.Nature.EFF_DDAMAGE_VALUE;
			damage = Math.Floor(damage);
			// This overrides any dodge from the shared calculation, so the hit always counts as
			// landed.
			results["is_dodge"] = false;
			if ((bool)results["is_dodge"])
			{
				results["damage"] = 0;
			}
			else
			{
				if ((bool)results["is_critical"])
				{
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
			if (buff.Key == "SJianTa")
			{
				// The buff lasts 2 and has no fixed cast target.
				buff.DurationTime = 2;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
		}
        #endregion
    }
}
