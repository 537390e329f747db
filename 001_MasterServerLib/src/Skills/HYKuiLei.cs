/*
 * Casting this skill spawns a HuoYanKL derive at the input point, and CreateDerive sets it up with
 * a life of 15, attack range 2, the owner's PRO_HIT and an AutoAttack buff aimed at the derive's
 * target. MakeBuff gives that buff a 999 duration and copies the skill's Range into the buff's
 * Damage.
 */
using System;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class HYKuiLei : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("HuoYanKL", input, attacker, null, skill, levelFirst, levelLast, ratio, 0, true);
        }
        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(15);
            derive.Nature.AttackRange = 2;
			double SkillDamageBase = derive.Skill.SkillParam2;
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
