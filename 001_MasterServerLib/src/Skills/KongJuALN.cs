/*
 * Applies a KongJu buff with no tick damage and computes a direct hit. Damage adds the buff to the
 * target and then calls KongJuALN_Damage_Value with levelLast. That method combines the roll's
 * attack value with the floored level curve, applies the target's reduction and the critical
 * multiple. MakeBuff sets the duration from SkillParam1 and a tick damage of zero.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 恐惧啊落Ⅰ
	/// 敌人会不断受到伤害且无法行动
	/// </summary>
	public class KongJuALN : DefaultSkill, ISkillWrapper
	{
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff is added before the roll, so the target carries it even when the computed
            // damage is low.
            target.AddBuff("KongJu", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> results = new Dictionary<string, object>();
            // levelLast alone is used, not the average the other attack-only skills take.
            results = KongJuALN_Damage_Value(attacker, target, skill, levelLast);
            return results;
        }
        public Dictionary<string, object> KongJuALN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();

            results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);


            int atkAdd = (int)results["atkCAL_DAMAGE"];

            double param1 = skill.AtkParam;
            double param2 = skill.DamageParam;
            double skillDamage = 0;

            // This is the steep curve; with DamageParam 2 at level 1 it gives 2*(0.03*200.001+2),
            // about 16.0, above the floor of 3.
            skillDamage = param2 * (0.03 * (0.001 * Math.Pow(level, 4.550) + 200 * level) + 2);
            skillDamage = Math.Max(skillDamage, level + param2);
            double damage = atkAdd * param1 + skillDamage;
            damage = damage * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.00)) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = System.Math.Floor(damage);

            // Because dodge is overwritten to false, the zero-damage branch is skipped.
            results["is_dodge"] = false;
            if ((bool)results["is_dodge"])
            {
                results["damage"] = 0;
            }
            else
            {
                if ((bool)results["is_critical"])
                {
                    results["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.00);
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
            // The same KongJu key as ELingJ, but here the duration is set with zero damage, so the
            // buff adds no damage of its own.
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.Split_Count = 9999;
            buff.Damage = 0;
        }


    }
}
