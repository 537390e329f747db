/*
 * Computes a hit and adds a damage-over-time buff. Damage first adds a KongJu buff to the target
 * and then computes the direct hit through ELingJian_Damage_Value. That method uses attack, pure
 * attack and a level term, then the target's reduction and the critical multiple. MakeBuff gives
 * the buff its duration from SkillParam1. It also sets a per-tick damage from SkillParam2, on the
 * same curve, adjusted by the owner's damage-over-time bonus and its damage reduction.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 俄灵箭I
	/// 附近12格敌人受到伤害，且6秒内每秒受到10%的伤害
	/// </summary>
	public class ELingJ : DefaultSkill, ISkillWrapper
	{
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff is added before the direct damage is rolled, so it is in place whether or
            // not that hit deals damage.
            target.AddBuff("KongJu", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> results = new Dictionary<string, object>();
            // Uses levelLast only, just as MakeBuff uses buff.LevelLast.
            results = ELingJian_Damage_Value(attacker, target, skill, levelLast);
            return results;
        }

        public Dictionary<string, object> ELingJian_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();

            results = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);


            int atkAdd = (int)results["atkCAL_DAMAGE"];
            int pureAdd = (int)results["pureCAL_DAMAGE"];

            double param1 = skill.AtkParam;
            double param2 = skill.PureAtkParam;
            double param3 = skill.DamageParam;
            double skillDamage = 0;
            // Level 1 gives (0.31764*(0.3+50)+300)/1000, about 0.316 times DamageParam.
            skillDamage = param3 * (0.31764 * (0.3 * Math.Pow(level, 2.850) + 50 * level) + 300) / 1000.0;
            double damage = atkAdd * param1 + pureAdd * param2 + skillDamage;
            damage = damage * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.00)) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = System.Math.Floor(damage);

            // The dodge flag is forced false, leaving the critical flag to choose the damage
            // entry.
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
            // The duration comes from the skill's data, and a Split_Count of 9999 keeps ticks from
            // running out before the duration ends.
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.Split_Count = 9999;
            double param2 = buff.Skill.SkillParam2;
            // The direct-hit curve applied to SkillParam2. Level 10 with SkillParam2 1000 gives
            // about 526.3.
            double skillDamage = param2 * (0.31764 * (0.3 * Math.Pow(buff.LevelLast, 2.850) + 50 * buff.LevelLast) + 300) / 1000.0;
            double damage = skillDamage;
            // The bonus comes before the reduction: 526.3 with EFF_DAMAGEOT_RATIO 1000 and value 0
            // becomes about 578.9, and then the owner's EFF_DDAMAGE ratio and value are taken off.
            damage = damage * (1 + buff.Owner.Nature.EFF_DAMAGEOT_RATIO / 10000.00) + buff.Owner.Nature.EFF_DAMAGEOT_VALUE;
            damage = damage * (1 - (buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.00)) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;
            damage = System.Math.Floor(damage);
            // The damage is floored as a double and then stored as a float on the buff; no
            // critical multiple applies to the ticks.
            buff.Damage = (float)damage;
        }


    }
}
