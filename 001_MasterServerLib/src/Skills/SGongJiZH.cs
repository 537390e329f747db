/*
 * Puts the same "SGongJiZH" buff on both the attacker and the target, and reports zero damage with
 * no block, dodge or critical. MakeBuff gives that buff a 5 duration, an amount from the caster's
 * PRO_CRIT times the skill ratio, and no fixed cast target.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;
namespace MasterServerLib.Skills
{
	public class SGongJiZH : DefaultSkill, ISkillWrapper
	{
        #region [[Method]]
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
			attacker.AddBuff("SGongJiZH", attacker, target, skill, levelFirst, levelLast, ratio);
			target.AddBuff("SGongJiZH", attacker, target, skill, levelFirst, levelLast, ratio);
			
			Dictionary<string, object> results = new Dictionary<string, object>();
            results["is_block"] = false;
            results["is_dodge"] = false;
            results["is_critical"] = false;
            results["damage"] = 0;
            return results;
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "SGongJiZH")
            {
				buff.DurationTime = 5;
				// Both copies read the caster's stat. For example, PRO_CRIT 600, SkillParam1
				// 10000, SkillParam2 0 and any level give 600 x 10000 / 10000 = 600.
				buff.Damage = buff.Damage = ((buff.Caster.Nature.PRO_CRIT * (buff.Skill.SkillParam1 + (float)buff.Skill.SkillParam2 * (buff.LevelFirst - 1))) / 10000f);
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
        #endregion
    }
}
