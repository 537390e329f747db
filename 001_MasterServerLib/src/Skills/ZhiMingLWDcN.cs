/*
 * Computes a hit's damage as the attack figure times AtkParam plus a DamageParam-scaled level
 * curve at the skill's last level. It then applies the target's reduction ratio and flat value,
 * floors the result and rescales it on a crit. No buff or knock-fly is applied.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

namespace MasterServerLib.Skills
{
    public class ZhiMingLWDcN : DefaultSkill, Interface.ISkillWrapper
    {
        
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target,
            ISkill skill, int levelFirst, int levelLast, double ratio) 
        {
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            // levelLast is passed in place of an average, so levelFirst has no effect on the
            // result.
            damageData = ZhiMingLWDcN_Damage_Value(attacker, target, skill, levelLast);
            return damageData;
        }
        public Dictionary<string, object> ZhiMingLWDcN_Damage_Value(IFieldObject attacker, 
            IFieldObject target, ISkill skill, int level){
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            damageData = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCalDamage = (int)damageData["atkCAL_DAMAGE"];
            double Param1 = skill.AtkParam;
            double Param2 = skill.DamageParam;
            double Param3 = 0.00;
            // At level 5: 5^4.55 ≈ 1515, times 0.001 is 1.52, plus 1000 is 1001.52, times 0.03 is
            // 30.05, and plus 2 gives 32.05 times DamageParam.
            Param3 = Param2 * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
            Param3 = Math.Max(Param3, level + Param2);
           
            double damage = (atkCalDamage*Param1)+Param3;
            // An EFF_DDAMAGE_RATIO of 2500 keeps 75% of the sum before the flat value is
            // subtracted.
            damage = damage * ( 1.0 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.0) ) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);
            damageData["is_dodge"] = false;
            if ((bool)damageData["is_dodge"])
            {
                damageData["damage"] = 0;
            }
            else
            {
                if ((bool)damageData["is_critical"])
                {
                    // The crit result is cast to int after flooring, so the damage entry is stored
                    // as a boxed int on every path.
                    damageData["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    damageData["damage"] = (int)damage;
                }
            }

            return damageData;
        }
    }
}
