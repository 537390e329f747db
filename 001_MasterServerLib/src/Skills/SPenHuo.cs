/*
 * Hits for scaled attack damage and leaves a "ZhuoShao" buff on the target. Damage adds the buff
 * before computing the hit with the same steps as the other damage skills here. MakeBuff fills in
 * only buffs keyed "ZhuoShao", giving them a 5 duration and an amount held as a fraction rather
 * than a raw number.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;

namespace MasterServerLib.Skills
{
	public class SPenHuo : DefaultSkill, ISkillWrapper
	{
		#region [[Method]]
		public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			target.AddBuff("ZhuoShao", attacker, target, skill, levelFirst, levelLast, ratio);
			Dictionary<string, object> results = new Dictionary<string, object>();
			// The hit uses levelLast, while the buff's fraction comes from LevelFirst.
			results = PenHuo_Damage_Value(attacker, target, skill, levelLast);
			return results;
		}

		public Dictionary<string, object> PenHuo_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
			Dictionary<string, object> results = new Dictionary<string, object>();
			results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkDamage = (int)results["atkCAL_DAMAGE"];
            // The sum is cast to float before dividing, so the ratio keeps its fraction. For
            // example, 15000 + 500 x (2 - 1) gives 1.55.
            double skillRatio = (float)(skill.SkillParam1 + (skill.SkillParam2 * (level - 1)) ) / 10000f;
			double damage = atkDamage * skillRatio;
			// For example, atkCAL_DAMAGE 2000 at ratio 1.55 gives 3100, and EFF_DDAMAGE_RATIO 1000
			// with value 0 then gives 2790.
			damage = (damage * (1 - (((double)target.Nature.EFF_DDAMAGE_RATIO) / 10000))) - target.Nature.EFF_DDAMAGE_VALUE;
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
					// The crit multiplier is in thousandths, so 2790 with 2000 gives 5580.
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
            if (buff.Key == "ZhuoShao")
            {
                buff.DurationTime = 5;
                // This is stored as a ratio, not a damage value. For example, SkillParam1 5000,
                // SkillParam2 500 and LevelFirst 2 give 0.55.
                buff.Damage = (float)(buff.Skill.SkillParam1 + (buff.Skill.SkillParam2 * (buff.LevelFirst - 1))) / 10000;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
		}
        #endregion
    }
}
