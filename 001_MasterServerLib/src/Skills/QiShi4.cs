/*
 * Resolves a charging basic attack. Special raises the attacker's charge speed scale to 3.0 when a
 * nearby object matching its current target type and id is found. Each hit takes base attack
 * damage, applies the target's reduction, and on landing knocks the target back 0.15 over 0.05 and
 * stops it attacking for 1.1.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using MasterServerLib.Skills;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class QiShi4 : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            IFieldObject target = attacker.GetNearbyFieldObject((int)attacker.TargetType, attacker.TargetId);
            // With no such object found, the charge speed scale is left as it was.
            if (target != null)
              attacker.ChargeSpeedScale = 3.0f;
        }
        /// <summary>
        /// Forwards levelLast only and returns the shared calculation's dictionary with damage set.
        /// </summary>
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> damageParam = new Dictionary<string, object>();
            damageParam = QiShi4_Damage_Value(attacker, target, skill, levelLast);
            return damageParam;
        }
        public Dictionary<string, object> QiShi4_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> damageParam = new Dictionary<string, object>();
            damageParam = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int atk1CAL_DAMAGE = (int)damageParam["atkCAL_DAMAGE"];

            double atkParam = 1;

            double dmg = atk1CAL_DAMAGE * atkParam;

            // Ratio in ten-thousandths, then flat: 1000 base, ratio 3000 and flat 0 give 700. No
            // floor at zero is applied.
            dmg = dmg * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            dmg = Math.Floor(dmg);

            // Replaces the shared calculation's dodge result, so the hit lands.
            damageParam["is_dodge"] = false;
            if ((bool)damageParam["is_dodge"])
            {
                damageParam["damage"] = 0;
            }
            else
            {
                if ((bool)damageParam["is_critical"])
                {
                    // Thousandths multiplier: 700 with REG_CRIT_MULTIPLE 1500 gives 1050.
                    damageParam["damage"] = (int)Math.Floor(dmg * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    damageParam["damage"] = (int)dmg;
                }

                float knockFlyDist = 0.15f;
                target.KnockFlyTime = 0.05f;
                attacker.KnockFly(target, knockFlyDist);
                target.SetNotAttack(1.1f);
            }

            return damageParam;
        }
    }
}
