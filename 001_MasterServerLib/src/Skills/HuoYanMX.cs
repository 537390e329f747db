/*
 * Casting spawns a HuoYanMX derive at the input point. CreateDerive makes it stationary for 999
 * and gives it a life of 15, attack range 50, the owner's PRO_HIT and a HuoYanMoXiang buff on its
 * target. MakeBuff sets any buff it builds to a 999 duration with the skill's Range as Damage.
 */
using System;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class HuoYanMX : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("HuoYanMX", input, attacker, null, skill, levelFirst, levelLast, ratio, 2, true);
        }
        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(15);
            derive.Nature.AttackRange = 50;
            derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;
            derive.isNotMove = true;
            derive.timeNotMove = 999;
            derive.AddBuff("HuoYanMoXiang", derive, derive.Target, derive.Skill,
                derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }
        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 999.0f;
            buff.Damage = buff.Skill.Range;
        }
    }
}
