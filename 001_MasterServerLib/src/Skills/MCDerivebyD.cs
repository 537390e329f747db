/*
 * Summon skill. Special spawns an "MCDerivebyD" derive at the input position. CreateDerive gives
 * it a life of 10, an attack range of 10, the owner's hit stat and an "AutoAttack" buff at its
 * target. MakeBuff sets a buff's duration to 999 and its damage to the skill's Range.
 */
using System;
using MasterServerLib.Interface;
using Util;



namespace MasterServerLib.Skills
{
    public class MCDerivebyD : DefaultSkill, ISkillWrapper
    {

        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("MCDerivebyD", input, attacker, null, skill, levelFirst, levelLast, ratio, 2, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(10);

            derive.Nature.AttackRange = 10;

            double[] p1 = { 0.4, 0.9, 1.3, 2.1, 3.0, 3.9, 4.7, 5.6, 6.9, 8.6 };

            double AttackDouble = 0;

            // The value is twice the owner's effective dodge, scaled by p1[LevelLast - 1] / 10000,
            // so levels must be 1 to 10. For example, level 10 with an effective dodge of 500
            // gives 8.6 / 10000 × 1000 = 0.86, which is raised to 1.
            AttackDouble = p1[derive.LevelLast - 1] / 10000 * (derive.Owner.Nature.PRO_DODGE * (1 + derive.Owner.Nature.EFF_DODGE_RATIO) + derive.Owner.Nature.EFF_DODGE_VALUE
                + (derive.Owner.Nature.PRO_DODGE * (1 + derive.Owner.Nature.EFF_DODGE_RATIO) + derive.Owner.Nature.EFF_DODGE_VALUE));
            if (AttackDouble < 1)
                AttackDouble = 1;

            derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;      // 攻击命中
            derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;

            derive.AddBuff("AutoAttack", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 999;
            buff.Damage = buff.Skill.Range;
        }
    }
}
