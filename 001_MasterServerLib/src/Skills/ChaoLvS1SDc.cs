/*
 * Works out one hit: Damage folds levelFirst and levelLast into one level and calls
 * BOSS2SDanCi_Damage_Value. That method weights the attack and pure parts from
 * IntegrationManager.SCP_BATTLE_DAMAGE by 0.75 each, applies the target's reduction and any
 * critical multiplier, and returns that call's dictionary with "damage" set.
 */
using System;
using System.Collections.Generic;

using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ChaoLvS1SDc : DefaultSkill, ISkillWrapper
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
                // When both levels are set, the midpoint is rounded down, so levels 3 and 6 give
                // floor(4.5) = 4.
                level = Math.Floor( (levelFirst + levelLast) / 2.0 );
            }
            dict = BOSS2SDanCi_Damage_Value( attacker , target , (int)(level) );
            return(dict);
        }
        public Dictionary< string , object > BOSS2SDanCi_Damage_Value ( IFieldObject attacker , IFieldObject target , int level )
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            dict = IntegrationManager.SCP_BATTLE_DAMAGE( attacker , target , false , true);

            // These are unboxing casts, so a missing key or a value that is not an int throws.
            int Rate_ATK_CAL = (int)(dict["atkCAL_DAMAGE"]);
            int Rate_PURE_CAL = (int)(dict["pureCAL_DAMAGE"]);
            double Rate_ATK_COEF = 0.75;
            double Rate_PURE_COEF = 0.75;
            double Skill_ATTCO_DMG = 0;

            double Rate_Dmg = Rate_ATK_CAL * Rate_ATK_COEF + Rate_PURE_CAL * Rate_PURE_COEF + Skill_ATTCO_DMG;

            // EFF_DDAMAGE_RATIO is taken in ten-thousandths, and EFF_DDAMAGE_VALUE is subtracted
            // afterwards: atk 200 and pure 100 give 225, and ratio 2500 with value 10 leaves 225 *
            // 0.75 - 10 = 158.75, floored to 158.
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
