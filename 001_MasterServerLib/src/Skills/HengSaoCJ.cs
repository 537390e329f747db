/*
 * Puts "ASPD" and "SPD" buffs on the target, then computes hit damage at the average of the first
 * and last level. BaoLieJiXuanFeng_Damage_Value weights the attack and pure bases from
 * IntegrationManager.SCP_BATTLE_DAMAGE and adds a level curve. It then applies the target's
 * reduction and the critical multiplier. MakeBuff tells the two buffs apart by Key, giving each
 * SkillParam1 as its duration and its own fixed negative Damage.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class HengSaoCJ : DefaultSkill, ISkillWrapper
    {
        public Dictionary<String, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("ASPD", attacker, target, skill, levelFirst, levelLast, ratio);
            target.AddBuff("SPD", attacker, target, skill, levelFirst, levelLast, ratio);

            // Integer division rounds down: levels 3 and 6 give 4.
            int level = (levelFirst + levelLast) / 2;
            Dictionary<String, Object> result = new Dictionary<string, object>();
            result = BaoLieJiXuanFeng_Damage_Value(attacker, target, skill, level);

            return result;
        }

        public Dictionary<String, Object> BaoLieJiXuanFeng_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCAL_DAMAGE = (int)result["atkCAL_DAMAGE"];
            int pureCAL_DAMAGE = (int)result["pureCAL_DAMAGE"];

            //计算属性
            double atkParam = skill.AtkParam;
            double pureAtkParam = skill.PureAtkParam;
            double damageParam = skill.DamageParam;

            double pureDamage = 0;
            // At level 2: 2^2.85 ≈ 7.21, so (2.16 + 100)·0.31764 + 300 ≈ 332.45 per 1000 of
            // DamageParam.
            pureDamage = damageParam * ((0.3 * Math.Pow(level, 2.85) + 50 * level) * 0.31764 + 300) / 1000;


            double damage = atkCAL_DAMAGE * atkParam + pureCAL_DAMAGE * pureAtkParam + pureDamage;
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);

            result["is_dodge"] = false;

            if ((Boolean)result["is_dodge"])
            {
                result["damage"] = 0;
            }
            else
            {
                if ((Boolean)result["is_critical"])
                {

                    result["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    result["damage"] = (int)damage;
                }//End Else
            }//End Else

            return result;
        }

        public void MakeBuff(IBuff buff)
        {
            // A Key other than "ASPD" or "SPD" passes through with no field set.
            if (buff.Key == "ASPD")
            {
                buff.DurationTime = buff.Skill.SkillParam1;
                // Fixed per key and independent of level or skill parameters.
                buff.Damage = -1300;
            }


            if (buff.Key == "SPD")
            {
                buff.DurationTime = buff.Skill.SkillParam1;
                buff.Damage = -320;
            }
        }
    }
}
