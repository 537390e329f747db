/*
 * Summon skill. Special spawns an "MCDerivebyC" derive at the input position. CreateDerive gives
 * it a life of 10, an attack range of 10, the owner's hit stat and an "AutoAttack" buff aimed at
 * its target. MakeBuff sets a buff's duration to 999 and its damage to the skill's Range.
 */
using System;
using System.Linq;
using MasterServerLib.Interface;
using Util;



namespace MasterServerLib.Skills
{
    public class MCDerivebyC : DefaultSkill, ISkillWrapper
    {
        private int level=0;

        
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            level = levelLast;
            attacker.CreateDerive("MCDerivebyC", input, attacker, null, skill, levelFirst, levelLast, ratio, 2, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(10);

            derive.Nature.AttackRange = 10;

            double[] p1 = { 0.4, 0.9, 1.3, 2.1, 3.0, 3.9, 4.7, 5.6, 6.9, 8.6 };

            double AttackDouble = 0;

            // p1 is indexed by LevelLast - 1, so only levels 1 to 10 are valid and any other level
            // throws. For example, level 3 with an effective attack of 1000 gives 1000 × 1.3 /
            // 10000 = 0.13, which truncates to 0 and is raised to 1 below.
            int attackFirst = (int)((derive.Owner.Nature.PRO_ATK * (1 + derive.Owner.Nature.EFF_ATK_RATIO) + derive.Owner.Nature.EFF_ATK_VALUE) * p1[derive.LevelLast - 1] / 10000);
            int attackSecond = (int)((derive.Owner.Nature.PRO_ATK * (1 + derive.Owner.Nature.EFF_ATK_RATIO) + derive.Owner.Nature.EFF_ATK_VALUE) * p1[derive.LevelLast - 1] / 10000);
            AttackDouble = Math.Max(attackFirst, attackSecond);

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
