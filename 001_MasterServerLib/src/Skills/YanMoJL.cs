/*
 * Casting gives the caster two buffs that MakeBuff tells apart by Key. CastSkill re-casts skill
 * number 31450 at the caster's position over 5 splits, one apart. YanMoJiangLin ticks every 1 for
 * SkillParam1, with an amount built from SkillParam2 and the level curve.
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
    public class YanMoJL : DefaultSkill, ISkillWrapper
    {

        public override void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
            attacker.AddBuff("YanMoJiangLin", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "YanMoJiangLin")
            {
                buff.DurationTime = buff.Skill.SkillParam1;
                buff.Split_Count = 9999;
                buff.Split_Tick = 1;

                int lcLevel = (buff.LevelFirst + buff.LevelLast) / 2;
                double lcDam = buff.Skill.SkillParam2;
                double lcBaseDam = lcDam * (0.31764 * (0.3 * Math.Pow(lcLevel, 2.85) + 50 * lcLevel) + 300) / 1000.0;

                // The caster's curing stats raise the amount rather than reduce it: 263 with a
                // ratio of 1000 and a flat value of 5 gives 263 × 1.1 + 5 = 294.3, floored to 294.
                lcBaseDam = lcBaseDam * (1.0 + buff.Caster.Nature.EFF_CURING_RATIO / 10000.0) + buff.Caster.Nature.EFF_CURING_VALUE;
                lcBaseDam = Math.Floor(lcBaseDam);
                buff.Damage = (float)lcBaseDam;
            }


            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 5;
                buff.Split_Tick = 1;
                buff.DurationTime = buff.Skill.SkillParam1;
                buff.BuffCastSkillNum = 31450; // BuffCastSkill
                buff.BuffCastSkillInput = buff.Caster.Position; // BuffCastSkill
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
    }//YanMoJL
}//MasterServerLib
