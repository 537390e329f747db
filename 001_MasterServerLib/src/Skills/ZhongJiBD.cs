/*
 * Runs pre-hit hooks, puts a "DongShang" buff on the target and computes damage from a fifth of
 * the attack and attribute figures plus a level curve. Before calls BuffApply with
 * "onCastSkill_Before" on the attacker and then with "onSkill_Before" on the target. MakeBuff only
 * configures buffs keyed "DongShang", giving them duration 5 and a Damage scaled by LevelLast.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

namespace MasterServerLib.Skills
{
    public class ZhongJiBD : DefaultSkill, Interface.ISkillWrapper
    {
        public override void Before(IFieldObject attacker, IFieldObject target,
            ISkill skill, int levelFirst, int levelLast, double ratio) 
        {
            attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
        }

        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target,
            ISkill skill, int levelFirst, int levelLast, double ratio) 
        {
            // The buff is in place before the damage calculation is called.
            target.AddBuff("DongShang", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            int level = (levelFirst + levelLast) / 2;
            damageData = ZhongJiBingDong_Damage_Value(attacker, target, level);
            return damageData;
        }
        public Dictionary<string, object> ZhongJiBingDong_Damage_Value(IFieldObject attacker, 
            IFieldObject target, int level){
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            damageData = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
            int atkCalDamage = (int)damageData["atkCAL_DAMAGE"];
            // Both entries must be boxed ints in the shared result, or the unboxing throws.
            int attrDAMAGE = (int)damageData["pureCAL_DAMAGE"];
            double P1 = 0.20, P2 = 0.20, Param2 = 0.00;
            Param2 = 47.60 * Math.Pow(2.718, 0.043 * level);
            // At level 10, attack 100 and attribute 50 give 20 + 10 + 47.60 * 1.537 ≈ 103.17,
            // floored to 103.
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
                    // A crit at 1500 turns 103 into 154.5, floored to 154.
                    damageData["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    damageData["damage"] = (int)damage;
                }
            }

            return damageData;
        }
        public override void MakeBuff( IBuff buff ) {
            if (buff.Key == "DongShang")
            {
                buff.DurationTime = 5f;
                // LevelLast 10 gives 5.70 * 1.537 ≈ 8.76, truncated to 8; level 0 gives 5.
                buff.Damage = (int)(5.70 * Math.Pow(2.718, 0.043 * buff.LevelLast));
            }
        }
    }
}
