/*
 * One hit applies two buffs and reports a fixed 1 damage with no block, dodge or critical. The
 * attacker gets "ChaoFeng" and the target gets "SChaoFengDDEF". MakeBuff branches on the key: the
 * attacker's buff gets a 5 duration, a 5 tick and no fixed cast target; the target's buff gets a 5
 * duration and a stored amount.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;

namespace MasterServerLib.Skills
{
	public class SChaoFengDDEF : DefaultSkill, ISkillWrapper
    {
        #region [[Method]]
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("ChaoFeng", attacker, target, skill, levelFirst, levelLast, ratio);
            target.AddBuff("SChaoFengDDEF", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> results = new Dictionary<string, object>();
            results["is_block"] = false;
            results["is_dodge"] = false;
            results["is_critical"] = false;
            results["damage"] = 1;
            return results;
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "ChaoFeng")
            {
                buff.Split_Tick = 5;
                buff.DurationTime = 5;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }

            if (buff.Key == "SChaoFengDDEF")
            {
                buff.DurationTime = 5;
                // This amount is raw and not divided by 10000. For example, SkillParam1 120,
                // SkillParam2 30 and LevelFirst 2 give 120 + 30 = 150.
                buff.Damage = buff.Skill.SkillParam1 + (buff.Skill.SkillParam2 * (buff.LevelFirst - 1));
            }
        }
        #endregion
    }
}
