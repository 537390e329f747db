/*
 * Resolves one hit of a basic attack. Base attack damage and a critical flag come from the shared
 * battle calculation, and the target's reduction is applied. A landed hit knocks the target back
 * 0.15 over 0.1 and blocks its attacks for 0.3.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using MasterServerLib.Skills;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class YuanSu2 : DefaultSkill, ISkillWrapper
    {
        /// <summary>
        /// Only levelLast is passed. The returned dictionary is the shared one, with damage set.
        /// </summary>
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> damageParam = new Dictionary<string, object>();
            damageParam = YuanSu2_Damage_Value(attacker, target, skill, levelLast);
            return damageParam;
        }
        public Dictionary<string, object> YuanSu2_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> damageParam = new Dictionary<string, object>();
            damageParam = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int atk1CAL_DAMAGE = (int)damageParam["atkCAL_DAMAGE"];

            double atk1Param = 1;

            double dmg = atk1CAL_DAMAGE * atk1Param;

            // Ten-thousandths ratio, then flat: 2000 base, ratio 4000 and flat 100 give 1100.
            // Nothing keeps it above zero.
            dmg = dmg * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            dmg = Math.Floor(dmg);

            // The dodge result is overwritten, so the landed-hit path runs.
            damageParam["is_dodge"] = false;
            if ((bool)damageParam["is_dodge"])
            {
                damageParam["damage"] = 0;
            }
            else
            {
                if ((bool)damageParam["is_critical"])
                {
                    // Thousandths multiplier: 1100 with REG_CRIT_MULTIPLE 1500 gives 1650.
                    damageParam["damage"] = (int)Math.Floor(dmg * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    damageParam["damage"] = (int)dmg;
                }

                float knockFlyDist = 0.15f;
                target.KnockFlyTime = 0.1f;
                attacker.KnockFly(target, knockFlyDist);
                target.SetNotAttack(0.3f);
            }

            return damageParam;
        }
    }
}
