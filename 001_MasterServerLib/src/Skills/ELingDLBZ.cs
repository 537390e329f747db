/*
 * Places a stationary derived object. Special creates a "DiLeiELing" derive at the input point.
 * CreateDerive gives it life 99, stores the skill range under "RANGE", keeps it from moving for
 * 999 and adds a "DiLeiBaoZha" buff on the derive itself. MakeBuff sets a buff to 10 splits at
 * tick 1, casting skill 2934 from the caster's position, with 22340 as BuffCastSkillNum2.
 */
using System;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ELingDLBZ : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("DiLeiELing", input, attacker, null, skill, levelFirst, levelLast, ratio, 1, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(99);
            derive.Set("RANGE", derive.Skill.Range);
            derive.isNotMove = true;
            derive.timeNotMove = 999;

            derive.AddBuff("DiLeiBaoZha", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 10;
            buff.Split_Tick = 1;
            buff.DurationTime = 9999f;
            //每秒施放
            buff.BuffCastSkillNum = 2934;
            buff.BuffCastSkillInput = buff.Caster.Position;
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
            buff.BuffCastSkillNum2 = 22340;
        }
    }
}
