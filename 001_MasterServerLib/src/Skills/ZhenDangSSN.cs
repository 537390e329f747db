/*
 * Puts a "XuanYun" buff on the target, then computes damage with the same steep level curve as
 * JiZhongSJ at levelLast. That damage is reduced by the target's damage reduction and rescaled on
 * a crit, with no knock-fly. MakeBuff takes the duration from the skill's SkillParam1, sets
 * Split_Count 9999 and zeroes the buff damage, whatever the buff's key.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using Util;

namespace MasterServerLib.Skills
{
    public class ZhenDangSSN : DefaultSkill, Interface.ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target,
            ISkill skill, int levelFirst, int levelLast, double ratio) 
        {
            // The buff goes on before the damage is calculated, so the target already carries it
            // when SCP_BATTLE_DAMAGE is called.
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            
            // levelLast is used as it is, without averaging: levels 3 and 9 give 9.
            damageData = ZhenDangSSN_Damage_Value(attacker, target, skill, levelLast);
            return damageData;
        }
        public Dictionary<string, object> ZhenDangSSN_Damage_Value(IFieldObject attacker, 
            IFieldObject target, ISkill skill, int level){
            Dictionary<string, object> damageData = new Dictionary<string, object>();
            damageData = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCalDamage = (int)damageData["atkCAL_DAMAGE"];
            double Param1 = skill.AtkParam;
            double Param2 = skill.DamageParam;
            double Param3 = 0.00;
            Param3 = Param2 * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
            // At level 0 the curve gives 2 * DamageParam against 0 + DamageParam, so a positive
            // DamageParam keeps the curve value.
            Param3 = Math.Max(Param3, level + Param2);
           
            double damage = (atkCalDamage*Param1)+Param3;
            damage = damage * ( 1.0 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.0) ) - target.Nature.EFF_DDAMAGE_VALUE;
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
                    // The multiplier is per thousand: 200 at 1250 gives 250.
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
            // The duration comes from skill data, so a SkillParam1 of 0 gives a buff duration of
            // 0.
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.Split_Count = 9999;
            buff.Damage = 0;
        }
        
    }
}
