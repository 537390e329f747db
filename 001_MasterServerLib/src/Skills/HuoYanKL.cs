/*
 * Casting spawns a HuoYanKL derive at the input point, passing 2 where HYKuiLei passes 0.
 * CreateDerive gives it a life of 15, attack range 10, the owner's PRO_HIT and an AutoAttack buff
 * on its target. MakeBuff gives that buff a 999 duration and the skill's Range as its Damage.
 */
using System;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class HuoYanKL : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("HuoYanKL", input, attacker, null, skill, levelFirst, levelLast, ratio, 2, true);
        }
        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(15);
            derive.Nature.AttackRange = 10;
			float SkillDamageBase = derive.Skill.DamageParam;
			double DamageBase = SkillDamageBase * ((0.31764 * 
				(0.3 * Math.Pow(derive.LevelLast, 2.85) + 50 * derive.LevelLast) + 300) / 1000);
			DamageBase = Math.Floor(DamageBase);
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
