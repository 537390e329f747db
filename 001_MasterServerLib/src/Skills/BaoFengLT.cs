/*
 * Special puts a CastSkill buff with no target on the caster. MakeBuff sets it up for skill 11251
 * at the caster's position, with target id 0 and target type -1 because no target exists.
 */
using System;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class BaoFengLT : DefaultSkill , ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }
        /// <summary>
        /// No key check here: any buff passed in gets these values.
        /// </summary>
        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 9;
            buff.Split_Tick = 0.5;
            buff.DurationTime = 5;
            buff.BuffCastSkillNum = 11251;
            buff.BuffCastSkillInput = buff.Caster.Position;
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
	}
}
