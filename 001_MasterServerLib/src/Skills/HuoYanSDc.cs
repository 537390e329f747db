/*
 * Computes one hit's damage at the last level. The shared battle calculation supplies the
 * attacker's physical and pure damage and the critical flag. This method rescales them by the
 * skill's multipliers, adds a DamageParam level bonus and applies the target's ratio and flat
 * reductions. Unlike HuoYanHTDc it adds no buff and no knockback.
 */
using System;
using System.Collections.Generic;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class HuoYanSDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> vOutput = new Dictionary<string, object>();
            vOutput = HuoYanShuDanCi_Damage_Value(attacker, target, skill, levelLast);
            return vOutput;
        }
        // 攻击者，受击者，技能，等级
        public Dictionary<string, object> HuoYanShuDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            // 基础物理伤害
            // General_Cal
            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // 拿出攻击者的物理、魔法攻击
            int PHY_INT = (int)result["atkCAL_DAMAGE"];
            // Unboxing needs these entries stored as boxed int, or the cast throws
            // InvalidCastException.
            int MAG_INT = (int)result["pureCAL_DAMAGE"];

            // 拿出映射倍率
            double PHY_double = skill.AtkParam;
            double MAG_double = skill.PureAtkParam;

            // 等级补正
            double SHUN_double = 0;
            double corrDmg = skill.DamageParam;
            SHUN_double = ((corrDmg * (0.31764 * 
                (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300)) / 1000);

            double Damage_DOUBLE = ((PHY_INT * PHY_double) + (MAG_INT * MAG_double) + SHUN_double);
            // Example: 800 with EFF_DDAMAGE_RATIO 2500 and EFF_DDAMAGE_VALUE 20 gives 800×0.75−20
            // = 580 before flooring.
            Damage_DOUBLE = ((Damage_DOUBLE * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.0))
                            - target.Nature.EFF_DDAMAGE_VALUE));
            Damage_DOUBLE = Math.Floor(Damage_DOUBLE);
            // 不能miss
            result["is_dodge"] = false;
            if ((bool)result["is_dodge"]) result["damage"] = 0;
            else
            {
                // The critical step scales the reduced, floored value and floors again, so 580
                // with 1500 gives 870.
                if ((bool)result["is_critical"])
                    result["damage"] = (int)Math.Floor((Damage_DOUBLE * attacker.Nature.REG_CRIT_MULTIPLE) / 1000);
                else result["damage"] = (int)Damage_DOUBLE;
            }

            return result;
        }
    }
}
