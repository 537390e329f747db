/*
 * Summon skill. Special spawns an "MCDerivebyHed" derive at the input position. CreateDerive gives
 * it a life of 10, an attack range of 10, the owner's hit stat and an "AutoAttack" buff at its
 * target. MakeBuff sets a buff's duration to 999 and its damage to the skill's Range.
 */
using System;
using MasterServerLib.Interface;
using Util;



namespace MasterServerLib.Skills
{
    public class MCDerivebyHed : DefaultSkill, ISkillWrapper
    {
        private int level = 0;


        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            level = levelLast;
            attacker.CreateDerive("MCDerivebyHed", input, attacker, null, skill, levelFirst, levelLast, ratio, 2, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(10);

            derive.Nature.AttackRange = 10;

            double[] p1 = { 1.3, 2.5, 3.8, 6.3, 8.9, 11.4, 13.9, 16.4, 20.2, 25.3 };

            double AttackDouble = 0;

            // The value is twice the owner's effective defense, scaled by p1[LevelLast - 1] /
            // 10000, so levels must be 1 to 10. For example, level 5 with an effective defense of
            // 2000 gives 8.9 / 10000 × 4000 = 3.56.
            AttackDouble = p1[derive.LevelLast - 1] / 10000 * (derive.Owner.Nature.PRO_DEF * (1 + derive.Owner.Nature.EFF_DEF_RATIO) + derive.Owner.Nature.EFF_DEF_VALUE + 
                (derive.Owner.Nature.PRO_DEF * (1 + derive.Owner.Nature.EFF_DEF_RATIO) + derive.Owner.Nature.EFF_DEF_VALUE));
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
