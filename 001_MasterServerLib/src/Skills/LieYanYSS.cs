/*
 * Each hit adds a XuanYun buff to the target, and MakeBuff takes that buff's duration from
 * SkillParam1. Damage is then computed at the midpoint of levelFirst and levelLast. It starts from
 * the shared battle result's physical and pure parts, scales them by AtkParam and PureAtkParam,
 * adds a DamageParam level bonus, and applies the target's ratio and flat reductions.
 */
using System;
using System.Collections.Generic;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class LieYanYSS : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff goes on before the damage is worked out, so it applies regardless of the
            // hit's size.
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> vOutput = new Dictionary<string, object>();
            int corrLevel = (levelFirst + levelLast) / 2;
            vOutput = LieYanYunShiShu_Damage_Value(attacker, target, skill, corrLevel);
            return vOutput;
        }
        // 攻击者，受击者，技能，等级
        public Dictionary<string, object> LieYanYunShiShu_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            // 基础物理伤害
            // General_Cal
            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // 拿出攻击者的物理、魔法攻击
            int PHY_INT = (int)result["atkCAL_DAMAGE"];
            // Both entries must be boxed int for these unboxing casts to succeed.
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
            // Reduction example: 1200 with ratio 1000 and value 100 gives 1200×0.9−100 = 980.
            Damage_DOUBLE = ((Damage_DOUBLE * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.0))
                            - target.Nature.EFF_DDAMAGE_VALUE));
            Damage_DOUBLE = Math.Floor(Damage_DOUBLE);
            // 不能miss
            result["is_dodge"] = false;
            if ((bool)result["is_dodge"]) result["damage"] = 0;
            else
            {
                // The critical multiplier is per mille, so 980 at 2000 becomes 1960.
                if ((bool)result["is_critical"])
                    result["damage"] = (int)Math.Floor((Damage_DOUBLE * attacker.Nature.REG_CRIT_MULTIPLE) / 1000);
                else result["damage"] = (int)Damage_DOUBLE;
            }
            return result;
        }

        public void MakeBuff(IBuff buff)
        {
            // No key is checked, so every buff built through this class gets SkillParam1 as its
            // duration.
            buff.DurationTime = buff.Skill.SkillParam1;
        }
    }
}
