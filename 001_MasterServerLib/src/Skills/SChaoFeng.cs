/*
 * Deals damage that scales with the attacker's PRO_DEF and leaves a "ChaoFeng" buff on the
 * attacker. Damage adds the buff first. SChaoFeng_Damage_Value then takes the result dictionary
 * from IntegrationManager.SCP_BATTLE_DAMAGE, keeps its critical flag and replaces "damage".
 * MakeBuff sets that buff to a 5 duration with a 5 tick and no fixed cast target.
 */
using System;
using MasterServerLib.Interface;
using System.Collections.Generic;

namespace MasterServerLib.Skills
{
    public class SChaoFeng : DefaultSkill, ISkillWrapper
    {
        #region [[Method]]
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("ChaoFeng", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> results = new Dictionary<string, object>();
            // The hit uses levelLast, while a buff's amount in these skills comes from LevelFirst.
            results = SChaoFeng_Damage_Value(attacker, target, skill, levelLast);
            return results;
        }

        public Dictionary<string, object> SChaoFeng_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();
            results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // The base is fixed at 1, so the shared atkCAL_DAMAGE is ignored. For example, PRO_DEF
            // 400, SkillParam1 8000, SkillParam2 2000 and level 2 give 400 x 10000 / 10000 = 400.
            int atkDamage = 1;
            double skillRatio = attacker.Nature.PRO_DEF * (skill.SkillParam1 + (skill.SkillParam2 * (level - 1))) / 10000f; //攻擊倍率
            double damage = atkDamage * skillRatio;
            // For example, 400 with EFF_DDAMAGE_RATIO 500 and EFF_DDAMAGE_VALUE 20 gives 400 x
            // 0.95 - 20 = 360. Nothing here clamps the result at zero.
            damage = (damage * (1 - (((double)target.Nature.EFF_DDAMAGE_RATIO) / 10000))) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);
            // This forces the hit to count as landed, whatever the shared calculation decided.
            results["is_dodge"] = false;
            if ((bool)results["is_dodge"])
            {
                results["damage"] = 0;
            }
            else
            {
                if ((bool)results["is_critical"])
                {
                    // The crit multiple is in thousandths, so 360 with 2000 gives 720.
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
