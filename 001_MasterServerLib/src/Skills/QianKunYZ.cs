/*
 * Produces the hit for this skill at levelLast, starting from the dictionary
 * IntegrationManager.SCP_BATTLE_DAMAGE returns. It scales the attack value by a level multiplier
 * kept in units of 1/10000, takes off the target's percentage and flat reductions, and floors the
 * result. A crit is applied before "damage" is written back.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class QianKunYZ:DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Temp_d = new Dictionary<string, object>();

            Temp_d = QianKunYZ_Damage_Value(attacker, target, skill, levelLast);

            return Temp_d;
        }

        public Dictionary<string, object> QianKunYZ_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {

            Dictionary<string, object> Damage_Data_Dictionary = new Dictionary<string, object>();

            Damage_Data_Dictionary = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int damage_at = (int)Damage_Data_Dictionary["atkCAL_DAMAGE"];

            // At level 1 the multiplier is SkillParam1 / 10000 alone; each level above that adds
            // SkillParam2 / 10000, e.g. 10000 and 1000 at level 4 give 1.3.
            double dby3 = (skill.SkillParam1 + skill.SkillParam2 * (level - 1)) / 10000f;

            double damage = damage_at * dby3;
            damage = damage * (1d - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);

            Damage_Data_Dictionary["is_dodge"] = false;
            if ((bool)Damage_Data_Dictionary["is_dodge"])
            {
                Damage_Data_Dictionary["damage"] = 0;
            }
            else
            {
                if ((bool)Damage_Data_Dictionary["is_critical"])
                {
                    // The crit is applied to the already floored value and floored again, e.g. 700
                    // × 1200 / 1000 = 840.
                    Damage_Data_Dictionary["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
                }
                else
                {
                    Damage_Data_Dictionary["damage"] = (int)damage;
                }
            }

            return Damage_Data_Dictionary;
        }
    }
}
