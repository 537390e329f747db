/*
 * Deals damage that scales with the attacker's PRO_DEF rather than the shared attack value, and
 * leaves a "ChaoFeng" buff on the attacker. Damage adds the buff before computing the hit.
 * ChaoFeng_Damage_Value reuses the dictionary from IntegrationManager.SCP_BATTLE_DAMAGE, keeping
 * its critical flag and overwriting "damage". MakeBuff gives that buff a 5 duration, a 5 tick and
 * no fixed cast target.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;

namespace MasterServerLib.Skills
{
	public class ChaoFeng : DefaultSkill, ISkillWrapper
    {
        #region [[Method]]
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("ChaoFeng", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> results = new Dictionary<string, object>();
            // The hit uses levelLast, while MakeBuff's buffs in these skills scale from
            // LevelFirst.
            results = ChaoFeng_Damage_Value(attacker, target, skill, levelLast);
            return results;
        }

        public Dictionary<string, object> ChaoFeng_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();
            results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // The base is fixed at 1, so atkCAL_DAMAGE from the shared calculation is not used.
            // For example, PRO_DEF 500, SkillParam1 10000, SkillParam2 1000 and level 3 give 500 x
            // 12000 / 10000 = 600.
            int atkDamage = 1;
            double skillRatio = attacker.Nature.PRO_DEF * (skill.SkillParam1 + (skill.SkillParam2 * (level - 1))) / 10000f; //攻擊倍率
            double damage = atkDamage * skillRatio;
            // The target's ratio reduction is in ten-thousandths, then a flat amount is
            // subtracted. For example, 600 with ratio 2000 and value 30 gives 600 x 0.8 - 30 =
            // 450. Nothing clamps this, so a large flat value makes the result negative.
            damage = (damage * (1 - (((double)target.Nature.EFF_DDAMAGE_RATIO) / 10000))) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);
            // This replaces any dodge result from the shared calculation, so this hit is never
            // reported as dodged.
            results["is_dodge"] = false;
            if ((bool)results["is_dodge"])
            {
                results["damage"] = 0;
            }
            else
            {
                if ((bool)results["is_critical"])
                {
                    // REG_CRIT_MULTIPLE is in thousandths, so 450 with 1500 gives 675.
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
            if (buff.Key == "ChaoFeng")
            {
                buff.Split_Tick = 5;
                buff.DurationTime = 5;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
        #endregion
    }
}
