/*
 * Computes damage for a hit that adds a tenth of the attack and attribute figures from
 * SCP_BATTLE_DAMAGE to a curve of the averaged skill level. The shared result dictionary is kept,
 * and only its dodge flag and damage value are rewritten before it is returned, so its other
 * entries pass through unchanged.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

//冰雨弹刺效果
namespace MasterServerLib.Skills
{
    public class BingYuDc : DefaultSkill, Interface.ISkillWrapper
    {

        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target,
            ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            // Integer average: levels 9 and 10 give 9.
            int level = (levelFirst + levelLast) / 2;
            damageData = BingYuDanCi_Damage_Value(attacker, target, level);
            return damageData;
        }
        public Dictionary<string, object> BingYuDanCi_Damage_Value(IFieldObject attacker,
            IFieldObject target, int level){
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            damageData = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
            // Both keys must hold boxed ints; otherwise the unboxing throws.
            int atkCalDamage = (int)damageData["atkCAL_DAMAGE"];
            int attrDAMAGE = (int)damageData["pureCAL_DAMAGE"];
            double P1 = 0.10, P2 = 0.10, Param2 = 0;
            Param2 = 7.30*Math.Pow(2.718, 0.043 * level);
            // Example: attack 200, attribute 100 and level 10 give 20 + 10 + 7.30 * 1.537 ≈ 41.22,
            // floored to 41.
            double damage = (atkCalDamage * P1) + (attrDAMAGE * P2) + Param2;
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
                    // A multiplier of 1000 leaves the damage as it is; 1500 turns 41 into 61.5,
                    // floored to 61.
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
