/*
 * Each hit first adds a ZhuoShao buff to the target, then computes damage at the midpoint level.
 * The amount comes from the shared battle result, the skill's multipliers and the target's
 * reductions. MakeBuff configures ZhuoShao: its duration is SkillParam1, and its Damage is
 * SkillParam2 scaled by the midpoint level and reduced by the buff owner's damage reductions.
 */
using System;
using System.Collections.Generic;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class LieYanFBDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff is added before damage is computed, so it is attached whatever amount the
            // hit comes to.
            target.AddBuff("ZhuoShao", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> vOutput = new Dictionary<string, object>();
            // The integer midpoint truncates, so levels 4 and 7 give 5.
            int corrLevel = (levelFirst + levelLast) / 2;
            vOutput = LieYanFengBaoDanCi_Damage_Value(attacker, target, skill, corrLevel);
            return vOutput;
        }
        // 攻击者，受击者，技能，等级
        public Dictionary<string, object> LieYanFengBaoDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            // 基础物理伤害
            // General_Cal
            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // 拿出攻击者的物理、魔法攻击
            int PHY_INT = (int)result["atkCAL_DAMAGE"];
            int MAG_INT = (int)result["pureCAL_DAMAGE"];

            // 拿出映射倍率
            double PHY_double = skill.AtkParam;
            double MAG_double = skill.PureAtkParam;

            // 等级补正
            double SHUN_double = 0;
			double corrDmg = skill.DamageParam;
            // At level 5, 5^2.85 ≈ 98.2, so 0.31764×(29.5+250)+300 ≈ 388.8, and DamageParam 1000
            // yields about 388.8.
            SHUN_double = ((corrDmg * (0.31764 * 
                (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300)) / 1000);

            double Damage_DOUBLE = ((PHY_INT * PHY_double) + (MAG_INT * MAG_double) + SHUN_double);
            Damage_DOUBLE = ((Damage_DOUBLE * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.0))
                            - target.Nature.EFF_DDAMAGE_VALUE));
            Damage_DOUBLE = Math.Floor(Damage_DOUBLE);
            // 不能miss
            result["is_dodge"] = false;
            if ((bool)result["is_dodge"]) result["damage"] = 0;
            else
            {
                // The critical path floors again after applying the per-mille multiplier, so 750
                // at 1500 gives 1125.
                if ((bool)result["is_critical"])
                    result["damage"] = (int)Math.Floor((Damage_DOUBLE * attacker.Nature.REG_CRIT_MULTIPLE) / 1000);
                else result["damage"] = (int)Damage_DOUBLE;
            }

            return result;
        }
        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "ZhuoShao")
            {
                buff.DurationTime = buff.Skill.SkillParam1;
                int TotalCount = 1;
                float DurationBase = buff.DurationTime / TotalCount;
                int Level = (buff.LevelFirst + buff.LevelLast) / 2;
                double skillDamage = buff.Skill.SkillParam2;
                double DamageBase = skillDamage * ((0.31764 * 
                (0.3 * Math.Pow(Level, 2.85) + 50 * Level) + 300) / 1000);
                // Example: SkillParam2 1000 at midpoint level 1 gives 315.98; with owner ratio
                // 2000 and value 50 it becomes 315.98×0.8−50 ≈ 202.78.
                DamageBase = ((DamageBase * (1 - (buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.0))
                            - buff.Owner.Nature.EFF_DDAMAGE_VALUE));
                buff.Damage = (float)DamageBase;
            }
        }
    }
}
