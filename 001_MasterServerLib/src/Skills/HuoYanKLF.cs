/*
 * Handles a hit that leaves a derive behind. Damage rescales the shared battle-damage result by
 * the skill's attack multipliers, adds a level bonus and applies the target's reductions. After
 * copies the target's SKILL_DAMAGE onto the attacker as ATK_DAMAGE, fires the post-skill hooks and
 * spawns a HuoYanKL derive at the target's position; StillRun spawns one at the input point
 * instead. CreateDerive and MakeBuff then configure that derive and its AutoAttack buff.
 */
using System;
using System.Collections.Generic;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class HuoYanKLF : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> vOutput = new Dictionary<string, object>();
            vOutput = HuoYanKuiLeiFu_Damage_Value(attacker, target, skill, levelLast);
            return vOutput;
        }
        // 攻击者，受击者，技能，等级
        public Dictionary<string, object> HuoYanKuiLeiFu_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            // 基础物理伤害
            // General_Cal
            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // 拿出攻击者的物理、魔法攻击
            int PHY_INT = (int)result["atkCAL_DAMAGE"];
            // Unboxing needs these entries stored as boxed int; any other numeric type throws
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

            // Each part is scaled by its own multiplier and summed with the level bonus before any
            // reduction. For example, AtkParam 1.2 on 500 plus PureAtkParam 0.5 on 200 plus a
            // bonus of 316 gives 600+100+316 = 1016.
            double Damage_DOUBLE = ((PHY_INT * PHY_double) + (MAG_INT * MAG_double) + SHUN_double);
            Damage_DOUBLE = ((Damage_DOUBLE * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.0))
                            - target.Nature.EFF_DDAMAGE_VALUE));
            Damage_DOUBLE = Math.Floor(Damage_DOUBLE);
            // 不能miss
            result["is_dodge"] = false;
            if ((bool)result["is_dodge"]) result["damage"] = 0;
            else
            {
                // REG_CRIT_MULTIPLE is per mille, so 1016 with 1500 becomes floor(1016×1.5) =
                // 1524.
                if ((bool)result["is_critical"])
                    result["damage"] = (int)Math.Floor((Damage_DOUBLE * attacker.Nature.REG_CRIT_MULTIPLE) / 1000);
                else result["damage"] = (int)Damage_DOUBLE;
            }

            return result;
        }
        public void StillRun(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("HuoYanKL", input, attacker, null, skill, levelFirst, levelLast, ratio);
        }
		// 战损派生，每个派生都不一样
		public void After(IFieldObject attacker, IFieldObject target, ISkill skill,
			int levelFirst, int levelLast, double ratio)
		{  
			// The target's SKILL_DAMAGE is copied to the attacker as ATK_DAMAGE before either buff
			// hook fires. A derive bound to that target is then created at the target's position.
			int SkillDamage = target.GetInt("SKILL_DAMAGE");

			attacker.Set("ATK_DAMAGE", SkillDamage);
			attacker.BuffApply("onCastSkill_After");
			target.BuffApply("onSkill_After");

			attacker.CreateDerive("HuoYanKL", target.Position, attacker, target,
				skill, levelFirst, levelLast, ratio);
		}
		// 这里写入一些派生的个性化属性(初始攻击速度，移动速度等等)
		public void CreateDerive(IDerive derive)
		{
			derive.SetLife(15);
			derive.Nature.AttackRange = 10;
			double SkillDamageBase = derive.Skill.SkillParam2;
			double DamageBase = SkillDamageBase * ((0.31764 * 
				(0.3 * Math.Pow(derive.LevelLast, 2.85) + 50 * derive.LevelLast) + 300) / 1000);
			DamageBase = Math.Floor(DamageBase);
			// Floors the scaled value, then raises it to at least LevelLast + SkillParam2. For
			// example, SkillParam2 10 at level 1 scales to floor(3.16) = 3, which is raised to 11.
			DamageBase = Math.Max(DamageBase, derive.LevelLast + SkillDamageBase);
			derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;
			derive.AddBuff("AutoAttack", derive, derive.Target, derive.Skill,
				derive.LevelFirst, derive.LevelLast, derive.Ratio);
		}
		public void MakeBuff(IBuff buff)
		{
			buff.DurationTime = 999.0f;
			buff.Damage = buff.Skill.Range;
		}
    }
}
