/*
 * Sets up a buff that carries repeated casts. Special adds a CastSkill buff to the attacker with
 * no target. MakeBuff gives it three splits 0.3 s apart within a 9999 s duration and skill number
 * 22120. MakeBuff has no Key check, so any buff built through this skill gets these values.
 * Because there is no target, the cast input comes from GetInput.
 */
using System;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 噬血
	/// </summary>
	public class ShiXueSS : DefaultSkill, ISkillWrapper
	{
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }
        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 3;
            buff.Split_Tick = 0.3;
            buff.DurationTime = 9999;
            buff.BuffCastSkillNum = 22120;
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }


    }
}
