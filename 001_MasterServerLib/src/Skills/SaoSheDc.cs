/*
 * Computes the damage of one sweeping shot. Damage passes levelLast to SaoShe_Damage_Value. That
 * method sums the roll's attack and pure attack, each times its parameter, plus a level term
 * divided by 1000. It then applies the target's reduction and the critical multiple, with no
 * knockback.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 扫射I
	/// 大幅增加敌方数值和对敌造成魔法伤害
	/// </summary>
	public class SaoSheDc : DefaultSkill, ISkillWrapper
	{
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();
            // levelLast only; levelFirst is unused.
            results = SaoShe_Damage_Value(attacker, target, skill, levelLast);
            return results;
        }

        public Dictionary<string, object> SaoShe_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();

            results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);


            int atkAdd = (int)results["atkCAL_DAMAGE"];
            // pureCAL_DAMAGE has to be a boxed int in the roll for this cast to succeed.
            int pureAdd = (int)results["pureCAL_DAMAGE"];

            double param1 = skill.AtkParam;
            double param2 = skill.PureAtkParam;
            double param3 = skill.DamageParam;
            double skillDamage = 0;
            // At level 20: 20^2.85 is about 5103, times 0.3 plus 1000 is about 2531, times 0.31764
            // plus 300 is about 1104, so DamageParam 1000 gives about 1104.
            skillDamage = param3 * (0.31764 * (0.3 * Math.Pow(level, 2.850) + 50 * level) + 300) / 1000.0;
            double damage = atkAdd * param1 + pureAdd * param2 + skillDamage;
            // The target's ratio, in ten-thousandths, is applied before the flat value is taken
            // off.
            damage = damage * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.00)) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = System.Math.Floor(damage);

            // Dodge is forced false, so either the critical or the normal damage is stored.
            results["is_dodge"] = false;
            if ((bool)results["is_dodge"])
            {
                results["damage"] = 0;
            }
            else
            {
                if ((bool)results["is_critical"])
                {
                    // A crit multiple of 2000 doubles the floored damage.
                    results["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.00);
                }
                else
                {
                    results["damage"] = (int)damage;
                }
            }

            return results;
        }
    }
}
