/*
 * Puts a "XuanYun" buff on the target and returns damage from a level curve with a coefficient of
 * 3.4. The attack and attribute figures are weighted by zero. MakeBuff sets a duration of 1 on
 * whatever buff it is given, whatever its key.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

namespace MasterServerLib.Skills
{
    public class HanBingJSDc : DefaultSkill, Interface.ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target,
            ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff is added first, so the target already carries it when the damage
            // calculation is called.
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            int level = (levelFirst + levelLast) / 2;
            damageData = HanBingJiaSuoDanCi_Damage_Value(attacker, target, level);
            return damageData;
        }
        public Dictionary<string, object> HanBingJiaSuoDanCi_Damage_Value(IFieldObject attacker,
            IFieldObject target, int level){
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            damageData = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
            // Both entries must be boxed ints in the shared result, or the unboxing throws.
            int atkCalDamage = (int)damageData["atkCAL_DAMAGE"];
            int attrDAMAGE = (int)damageData["pureCAL_DAMAGE"];
            double P1 = 0.00, P2 = 0.00, Param2 = 0.00;
            // Level 10 gives 3.4 * 1.537 ≈ 5.23, floored to 5; level 0 gives 3.4, floored to 3.
            Param2 = 3.4 * Math.Pow(2.718, 0.043 * level);
            double damage = (atkCalDamage * P1) + (attrDAMAGE * P2) + Param2;
            damage = Math.Floor(damage);
            // The dodge result from the shared calculation is replaced with false before the
            // branch reads it.
            damageData["is_dodge"] = false;
            if ((bool)damageData["is_dodge"])
            {
                damageData["damage"] = 0;
            }
            else
            {
                if ((bool)damageData["is_critical"])
                {
                    // Small values lose much to flooring after a crit: 5 at 1500 gives 7.5, stored
                    // as 7.
                    damageData["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    damageData["damage"] = (int)damage;
                }
            }

            return damageData;
        }

        public override void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 1f;
        }
    }
}
