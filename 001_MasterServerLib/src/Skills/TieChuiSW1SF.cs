/*
 * Computes one hit at one-and-a-half weight: Damage folds the level pair into one level and calls
 * BOSS9SF_Damage_Value. That method multiplies atkCAL_DAMAGE and pureCAL_DAMAGE from
 * IntegrationManager.SCP_BATTLE_DAMAGE by 1.5, applies the target's ratio and flat reduction and
 * any critical multiplier, and returns that dictionary with "damage" written in.
 */
using System;
using System.Collections.Generic;

using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class TieChuiSW1SF : DefaultSkill, ISkillWrapper
    {
        public Dictionary< string , object > Damage ( IFieldObject attacker , IFieldObject target , ISkill skill , int levelFirst , int levelLast , double ratio )
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            double level = 0;
            if ( levelFirst == 0 )
            {
                level = levelLast;
            }
            else
            {
                // With a non-zero levelFirst, the floor of the mean is used: levels 10 and 13 give
                // 11.
                level = Math.Floor( (levelFirst + levelLast) / 2.0 );
            }
            dict = BOSS9SF_Damage_Value( attacker , target , (int)(level) );
            return(dict);
        }
        public Dictionary< string , object > BOSS9SF_Damage_Value ( IFieldObject attacker , IFieldObject target , int level )
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            dict = IntegrationManager.SCP_BATTLE_DAMAGE( attacker , target , false , true);

            // Both figures are unboxed as int, so a missing key or any other stored type throws
            // here.
            int Rate_ATK_CAL = (int)(dict["atkCAL_DAMAGE"]);
            int Rate_PURE_CAL = (int)(dict["pureCAL_DAMAGE"]);
            double Rate_ATK_COEF = 1.5;
            double Rate_PURE_COEF = 1.5;
            double Skill_ATTCO_DMG = 0;

            // Atk 20 and pure 11 give 30 + 16.5 = 46.5, which is floored to 46 below when the
            // target has no reduction.
            double Rate_Dmg = Rate_ATK_CAL * Rate_ATK_COEF + Rate_PURE_CAL * Rate_PURE_COEF + Skill_ATTCO_DMG;

            Rate_Dmg = Rate_Dmg * (1.0 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;

            Rate_Dmg =  Math.Floor(Rate_Dmg);

            dict["is_dodge"] = false;
            if ((bool)(dict["is_dodge"])) 
            {
                dict["damage"] = 0;
            }
            else
            {
                if ((bool)(dict["is_critical"])) 
                {
                    // A critical at 1000 leaves the value as it is, while 1500 takes 46 to 69.
                    dict["damage"] = (int)(Math.Floor(Rate_Dmg * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0));
                }
                else
                {
                    dict["damage"] = (int)(Rate_Dmg);
                }
            }

            return(dict); 
		}
    }
}
