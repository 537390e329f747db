/*
 * Casting gives the caster a HuoYanHuTi buff that lasts SkillParam1 and splits into 3 ticks 1.6
 * apart. The buff is set to cast skill number 31340 with the caster's input for this skill, target
 * ID 0 and target type -1. HuoYunCJ removes this buff when it strikes.
 */
using System;
using MasterServerLib;
using MasterServerLib.Interface;
using MasterServerLib.Skills;
using Array = System.Array;
using String = System.String;
using Util;

namespace MasterServerLib.Skills
{
    public class HuoYunCR : DefaultSkill, ISkillWrapper
    {
        public override void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("HuoYanHuTi", attacker, null, skill, levelFirst, levelLast, ratio);
        }
        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 3;
            buff.Split_Tick = 1.6;
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.BuffCastSkillNum = 31340; // BuffCastSkill
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill); // BuffCastSkill
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }//HuoYunCR
}//MasterServerLib
