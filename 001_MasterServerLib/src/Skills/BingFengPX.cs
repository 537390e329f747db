/*
 * Applies a "DongShangBaoZha" buff to the target, then returns the shared battle result with its
 * damage replaced by a curve of the averaged skill level. The attack and attribute terms are
 * weighted by zero, so only the level and the crit flag from IntegrationManager.SCP_BATTLE_DAMAGE
 * shape the number. MakeBuff gives any buff it receives a duration of 1 and a Damage scaled by
 * LevelLast.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

//冰封咆哮
namespace MasterServerLib.Skills
{
    public class BingFengPX : DefaultSkill, Interface.ISkillWrapper
    {

        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target,
            ISkill skill, int levelFirst, int levelLast, double ratio) 
        {
            target.AddBuff("DongShangBaoZha", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            // Integer division drops the remainder: levels 3 and 6 give 4.
            int level = (levelFirst + levelLast) / 2;
            damageData = BingFengPaoXiao_Damage_Value(attacker, target, level);
            return damageData;
        }
        public Dictionary<string, object> BingFengPaoXiao_Damage_Value(IFieldObject attacker, 
            IFieldObject target,int level) {
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            damageData = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
            // Unboxing needs boxed int values under these keys; a missing key throws
            // KeyNotFoundException and any other boxed type throws InvalidCastException.
            int atkCalDamage = (int)damageData["atkCAL_DAMAGE"];
            int attrDAMAGE = (int)damageData["pureCAL_DAMAGE"];
            double P1 = 0.00, P2 = 0.00, Param2 = 0.00;
            // Level 10 gives 10.20 * 2.718^0.43 ≈ 10.20 * 1.537 ≈ 15.68, which is floored to 15
            // below.
            Param2 = 10.20 * Math.Pow(2.718, 0.043 * level);
            double damage = (atkCalDamage * P1) + (attrDAMAGE * P2) + Param2;
            damage = Math.Floor(damage);
            // Overwrites the dodge flag from the shared result, so a damage value is always
            // written below.
            damageData["is_dodge"] = false;
            if ((bool)damageData["is_dodge"])
            {
                damageData["damage"] = 0;
            }
            else
            {
                if ((bool)damageData["is_critical"])
                {
                    // REG_CRIT_MULTIPLE is read per thousand: 15 damage at 1500 gives 22.5,
                    // floored to 22.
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
            // The int cast truncates: LevelLast 10 gives about 149.9, stored as 149.
            buff.Damage = (int)(97.50 * Math.Pow(2.718, 0.043 * buff.LevelLast));
        }
    }
}
