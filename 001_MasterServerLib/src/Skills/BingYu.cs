/*
 * Special puts a "CastSkill" buff on the attacker with no target. MakeBuff sets that buff to
 * Split_Count 5, Split_Tick 0.5, duration 3 and cast skill number 32250.
 */
using System;
using MasterServerLib;
using Util;

//冰雨攻击
namespace MasterServerLib.Skills
{
    public class BingYu : DefaultSkill, Interface.ISkillWrapper
    {
        public override void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public override void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 5;
            buff.Split_Tick = 0.5;
            buff.DurationTime = 3f;
            buff.BuffCastSkillNum = 32250;
            // The caster's input for this skill is read when the buff is built, so buff.Caster
            // must already be set or this throws NullReferenceException.
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
