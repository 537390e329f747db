/*
 * Computes a hit from the skill's AtkParam and DamageParam. The attack figure is scaled by
 * AtkParam and a flat term of at least DamageParam plus the level is added. The total is then cut
 * by the target's reduction ratio and flat value, floored, and rescaled on a crit. After the
 * damage is stored, the attacker knocks the target with KnockFly.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

namespace MasterServerLib.Skills
{
    public class FBSkill1 : DefaultSkill, Interface.ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target,
            ISkill skill, int levelFirst, int levelLast, double ratio) 
        {
            //计算等级
            int level = (levelFirst + levelLast) / 2;
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            
            damageData = FBSkill1_Damage_Value(attacker, target, skill ,level);
            return damageData;
        }
        public Dictionary<string, object> FBSkill1_Damage_Value(IFieldObject attacker, IFieldObject target,
            ISkill skill, int level)
        {
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            // The third argument is true here, where the level-curve skills pass false.
            damageData = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCalDamage = (int)damageData["atkCAL_DAMAGE"];
            double Param1 = skill.AtkParam;
            double Param2 = skill.DamageParam;
            double Param3 = 0.00;
            Param3 = Param2;
            // For any level of 0 or more, the max picks level + DamageParam: level 12 and
            // DamageParam 30 give 42.
            Param3 = Math.Max(Param3, level + Param2);
            double damage = (atkCalDamage * Param1) + Param3;
            // Example: attack 500, AtkParam 1.2 and a flat 42 give 642; ratio 1000 and value 6
            // then give 642 * 0.9 - 6 = 571.8, floored to 571.
            damage = damage * (1.0 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.0)) - target.Nature.EFF_DDAMAGE_VALUE;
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
                    // The crit multiplier scales the already reduced and floored value, which is
                    // then floored again.
                    damageData["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    damageData["damage"] = (int)damage;
                }
                float KnockFlyTime = 0.3f;
                target.KnockFlyTime = 0.15f;
                attacker.KnockFly(target, KnockFlyTime);
            }

            return damageData;

        }


    }
}
