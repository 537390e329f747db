/*
 * Special creates a "MuTongPao" derive at the input point. CreateDerive gives it life 6,
 * AttackRange 60, PRO_ATK 0 and EFF_HIT_RESULT_VALUE 1, holds it in place and adds a "HuoPao" buff
 * on it. MakeBuff sets a buff's duration from SkillParam1 with tick 1, and stores the skill's
 * Range in buff.Damage rather than a computed amount.
 */
using System;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MuTongP : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("MuTongPao", input, attacker, null, skill, levelFirst, levelLast, ratio, 1, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(6);
            derive.Nature.AttackRange = 60;
            derive.Nature.PRO_ATK = 0;
            derive.Nature.EFF_HIT_RESULT_VALUE = 1;
            derive.isNotMove = true;
            derive.timeNotMove = 99999;

            derive.AddBuff("HuoPao", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.Damage = buff.Skill.Range;
            buff.Split_Tick = 1;
        }
    }
}
