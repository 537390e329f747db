/*
 * Hits the target for scaled attack damage and marks it with an "SKongQiP" buff lasting 2. Damage
 * adds the buff first, then SKongQiP_Damage_Value takes the dictionary from
 * IntegrationManager.SCP_BATTLE_DAMAGE. It reads atkCAL_DAMAGE and its critical flag, and replaces
 * "damage" with the reduced, floored value. MakeBuff only fills in buffs keyed "SKongQiP".
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;
namespace MasterServerLib.Skills
{
	public class SKongQiP : DefaultSkill, ISkillWrapper
	{
        #region [[Method]]
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("SKongQiP", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> results = new Dictionary<string, object>();
            // The hit uses levelLast, while the buff's settings below do not depend on level.
            results = SKongQiP_Damage_Value(attacker, target, skill, levelLast);
            return results;
        }

        public Dictionary<string, object> SKongQiP_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();
            results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // This is the attacker's computed damage from the shared calculation, cast to int.
            int atkDamage = (int)results["atkCAL_DAMAGE"];
            // For example, atkCAL_DAMAGE 500, SkillParam1 20000, SkillParam2 2000 and level 3 give
            // ratio 2.4, so 1200.
            double skillRatio = (skill.SkillParam1 + (skill.SkillParam2 * (level - 1))) / 10000f;  //攻擊倍率
            double damage = atkDamage * skillRatio;
            // For example, 1200 with ratio 5000 and value 100 gives 1200 x 0.5 - 100 = 500. A
            // larger flat value would push the result below zero, and nothing here clamps it.
            damage = (damage * (1 - (((double)target.Nature.EFF_DDAMAGE_RATIO) / 10000))) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);
            // This forces the hit to land regardless of the shared calculation's dodge result.
            results["is_dodge"] = false;
            if ((bool)results["is_dodge"])
            {
                results["damage"] = 0;
            }
            else
            {
                if ((bool)results["is_critical"])
                {
                    // For example, 500 with REG_CRIT_MULTIPLE 1800 gives 900.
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
            if (buff.Key == "SKongQiP")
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
