/*
 * Gives both the attacker and the target a pair of buffs, "HuiFuTX" and "SHuiFuTX", and reports
 * zero damage. MakeBuff branches on the key. It turns "HuiFuTX" into a healing amount from the
 * caster's PRO_CRIT and curing stats, with a 1 duration and a 9999 split count. It sets "SHuiFuTX"
 * to a 4 duration with no fixed cast target.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;

namespace MasterServerLib.Skills
{
    public class SHuiFuTX : DefaultSkill, ISkillWrapper
    {
        #region [[Method]]
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("HuiFuTX", attacker, target, skill, levelFirst, levelLast, ratio);
			attacker.AddBuff("SHuiFuTX", attacker, target, skill, levelFirst, levelLast, ratio);
			
			target.AddBuff("HuiFuTX", attacker, target, skill, levelFirst, levelLast, ratio);
			target.AddBuff("SHuiFuTX", attacker, target, skill, levelFirst, levelLast, ratio);
			
			Dictionary<string, object> results = new Dictionary<string, object>();
            results["is_block"] = false;
            results["is_dodge"] = false;
            results["is_critical"] = false;
            results["damage"] = 0;
            return results;
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "HuiFuTX")
            {
                buff.DurationTime = 1;
				buff.Split_Count = 9999;
                // The value stored in buff.Damage here is only an intermediate step and is
                // replaced below. For example, PRO_CRIT 800, SkillParam1 5000, SkillParam2 500 and
                // LevelFirst 3 give 480.
                double heal = buff.Damage = ((buff.Caster.Nature.PRO_CRIT * (buff.Skill.SkillParam1 + (float)buff.Skill.SkillParam2 * (buff.LevelFirst - 1))) / 10000f);
                // This adds the caster's curing bonus, with the ratio in ten-thousandths. For
                // example, ratio 2500 and value 20 turn 480 into 480 x 1.25 + 20 = 620.
                heal = (heal * (1 + ((double)buff.Caster.Nature.EFF_CURING_RATIO) / 10000)) + buff.Caster.Nature.EFF_CURING_VALUE;
                // The final heal is narrowed to float and stored, overwriting the intermediate
                // value.
                buff.Damage = (float)heal;
            }
			
            if (buff.Key == "SHuiFuTX")
            {
                buff.DurationTime = 4;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
		#endregion
    }
}
