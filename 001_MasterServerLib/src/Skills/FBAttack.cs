/*
 * Deals a hit whose damage is the attack figure from SCP_BATTLE_DAMAGE, cut by the target's
 * damage-reduction ratio and flat value, with no skill parameters involved. After the damage entry
 * is written, the target's KnockFlyTime is set and the attacker's KnockFly is called on it.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

namespace MasterServerLib.Skills
{
    public class FBAttack : DefaultSkill, Interface.ISkillWrapper
    {

        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target,
            ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            //计算等级
            int level = (levelFirst + levelLast) / 2;
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            damageData = FBAttack_Damage_Value(attacker, target, skill, level);
            return damageData;
        }


        public Dictionary<string, object> FBAttack_Damage_Value(IFieldObject attacker, 
            IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> damageData = new Dictionary<string, object>();          
            // The unboxing below needs a boxed int under "atkCAL_DAMAGE"; a missing key or any
            // other boxed type throws.
            damageData = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCalDamage = (int)damageData["atkCAL_DAMAGE"];
            //伤害公式  
            double damage = atkCalDamage;
            // EFF_DDAMAGE_RATIO is in ten-thousandths: attack 500, ratio 2000 and value 10 give
            // 500 * 0.8 - 10 = 390. Nothing here clamps the result, so a large flat value can take
            // it below zero.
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
                    damageData["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    damageData["damage"] = (int)damage;
                }
                // Knock-fly follows the damage write; the target gets KnockFlyTime 0.15, while
                // KnockFly is passed 0.3.
                float KnockFlyTime = 0.3f;
                target.KnockFlyTime = 0.15f;
                attacker.KnockFly(target, KnockFlyTime);
            }

            return damageData;

        }
    }
}
