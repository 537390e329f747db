/*
 * On hit, Damage first adds a ZhuoShao buff to the target. It then computes the hit at the
 * midpoint level from the shared battle result, the skill's multipliers and the target's
 * reductions, with a small knockback on each hit that is not dodged. MakeBuff sets up ZhuoShao:
 * its duration comes from SkillParam1, and its Damage is SkillParam2 scaled by the midpoint level
 * and reduced by the buff owner's damage reductions.
 */
using System;
using System.Collections.Generic;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class HuoYanMC : DefaultSkill, ISkillWrapper
    {
        public void Before(IFieldObject attacker, IFieldObject target, ISkill skill,
            int levelFirst, int levelLast, double ratio)
        {
            attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
        }
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("ZhuoShao", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> vOutput = new Dictionary<string, object>();
            // Integer division truncates the midpoint, so levels 3 and 6 give 4.
            int corrLevel = (levelFirst + levelLast) / 2;
            vOutput = HuoYanMaiChong_Damage_Value(attacker, target, skill, corrLevel);
            return vOutput;
        }
        // 攻击者，受击者，技能，等级
        public Dictionary<string, object> HuoYanMaiChong_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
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
                if ((bool)result["is_critical"])
                    result["damage"] = (int)Math.Floor((Damage_DOUBLE * attacker.Nature.REG_CRIT_MULTIPLE) / 1000);
                else result["damage"] = (int)Damage_DOUBLE;

                float pixel = 0.15f;
                target.KnockFlyTime = 0.05f;
                attacker.KnockFly(target, pixel);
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
				// Recomputes the midpoint from the buff's own levels, so the buff uses the same
				// level as the hit that added it.
				int Level = (buff.LevelFirst + buff.LevelLast) / 2;
				double skillDamage = buff.Skill.SkillParam2;
				double DamageBase = skillDamage * ((0.31764 * 
				(0.3 * Math.Pow(Level, 2.85) + 50 * Level) + 300) / 1000);
				// Reductions come from buff.Owner. For example, SkillParam2 1000 at level 1 scales
				// to 315.98; with ratio 2000 and value 50 it becomes floor(252.78−50) = 202.
				DamageBase = ((DamageBase * (1 - (buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.0))
							- buff.Owner.Nature.EFF_DDAMAGE_VALUE));
				DamageBase = Math.Floor(DamageBase);
				buff.Damage = (float)DamageBase;
			}
		}
    }
}
