/*
 * Summon skill. Special spawns an "MCDerivebySR" derive at the input position. CreateDerive gives
 * it a life of 10, an attack range of 10, the owner's hit stat and an "AutoAttack" buff at its
 * target. MakeBuff sets a buff's duration to 999 and its damage to the skill's Range.
 */
using System;
using System.Linq;
using MasterServerLib.Interface;
using Util;



namespace MasterServerLib.Skills
{
    public class MCDerivebySR : DefaultSkill, ISkillWrapper
    {
        private int level=0;

        
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            level = levelLast;
            attacker.CreateDerive("MCDerivebySR", input, attacker, null, skill, levelFirst, levelLast, ratio, 2, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(10);

            derive.Nature.AttackRange = 10;

            double[] p1 = { 1.1, 2.3, 3.4, 5.7, 8.0, 10.3, 12.6, 14.9, 18.4, 23 };

            double AttackDouble = 0;

            // This is the same formula as the other attack-based derive, but with a larger table.
            // Levels must be 1 to 10. For example, level 10 with an effective attack of 5000 gives
            // 5000 × 23 / 10000 = 11.5, which truncates to 11.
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
