/*
 * Puts a "XuanYun" buff on the target and then computes the hit's damage from the last level.
 * BaoLieJN_Damage_Value uses only the attack base from IntegrationManager.SCP_BATTLE_DAMAGE, plus
 * a level curve with a lower bound. It then applies the target's reduction and the critical
 * multiplier. MakeBuff gives a buff the duration held in its skill's SkillParam1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class BaoLieJN : DefaultSkill, ISkillWrapper
    {
        public Dictionary<String, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            int level = levelLast;
            // The buff is added before the damage is computed, so it is already on the target if
            // the damage call throws.
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);
            result = BaoLieJN_Damage_Value(attacker, target, skill, level);
            
            return result;
        }

        public Dictionary<String, Object> BaoLieJN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCAL_DAMAGE = (int)result["atkCAL_DAMAGE"];

            //计算属性
            double atkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;
            double pureDamage = 0;

            pureDamage = damageParam * ((0.001 * Math.Pow(level, 4.55) + 200 * level) * 0.03 + 2);
            // Lower bound: level 5 with DamageParam 0 gives max(0, 5) = 5.
            pureDamage = Math.Max(pureDamage, level + damageParam);

            double damage = atkCAL_DAMAGE * atkParam + pureDamage;
            // The reduction reads the target's stats; the critical multiplier below reads the
            // attacker's.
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
            // Duration comes straight from the skill's first parameter; no other buff field is
            // set.
            buff.DurationTime = buff.Skill.SkillParam1;
        }
    }
}
