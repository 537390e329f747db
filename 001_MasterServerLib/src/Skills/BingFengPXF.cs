/*
 * Computes a hit's damage from the averaged skill level with a coefficient of 5.10 and applies no
 * buff. SCP_BATTLE_DAMAGE supplies the result dictionary and the crit flag. The attack and
 * attribute weights are zero, so those figures add nothing, and only the "is_dodge" and "damage"
 * entries of the shared result are rewritten before it is returned.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

//冰封咆哮爆发
namespace MasterServerLib.Skills
{
    public class BingFengPXF : DefaultSkill, Interface.ISkillWrapper
    {

        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target,
            ISkill skill, int levelFirst, int levelLast, double ratio) 
        {
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            // Averaging drops the remainder, so levels 7 and 8 give 7.
            int level = (levelFirst + levelLast) / 2;
            
            damageData = BingFengPaoXiaoAfter_Damage_Value(attacker, target, level);
            return damageData;
        }
        public Dictionary<string, object> BingFengPaoXiaoAfter_Damage_Value(IFieldObject attacker, 
            IFieldObject target,int level){
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            damageData = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
            int atkCalDamage = (int)damageData["atkCAL_DAMAGE"];
            int attrDAMAGE = (int)damageData["pureCAL_DAMAGE"];
            double P1 = 0.00, P2 = 0.00, Param2 = 0.00;
            // Level 10 gives 5.10 * 1.537 ≈ 7.84, which floors to 7; level 0 gives exactly 5.10,
            // floored to 5.
            Param2 = 5.10 * Math.Pow(2.718, 0.043 * level);
           
            double damage = (atkCalDamage * P1) + (attrDAMAGE * P2) + Param2;
            damage = Math.Floor(damage);
            // The dodge flag is reset after the shared calculation, so callers receive the
            // computed damage.
            damageData["is_dodge"] = false;
            if ((bool)damageData["is_dodge"])
            {
                damageData["damage"] = 0;
            }
            else
            {
                if ((bool)damageData["is_critical"])
                {
                    // Crit damage is floored after scaling: 7 with a multiplier of 2000 gives 14.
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
