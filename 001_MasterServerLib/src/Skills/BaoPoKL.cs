/*
 * Casting puts a ZhaoHuan buff on the caster that lasts SkillParam1. While it lasts, the buff is
 * set to cast skill number 31253 with the caster's input for this skill, target ID 0 and target
 * type -1.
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
    public class BaoPoKL : DefaultSkill, ISkillWrapper
    {
        public override void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("ZhaoHuan", attacker, null, skill, levelFirst, levelLast, ratio);
        }
        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.BuffCastSkillNum = 31253; // BuffCastSkill
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill); // BuffCastSkill
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;

        }
    }//BaoPoKL
}//MasterServerLib
