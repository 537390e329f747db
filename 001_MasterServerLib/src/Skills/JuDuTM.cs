/*
 * Casting places a JiDuTengMan derive at the input point. The derive lives 10, stores the skill's
 * Range under RANGE, and is held still for 100000000. It carries a JuDuTengMan buff lasting 990
 * whose damage is that Range.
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
    public class JuDuTM : DefaultSkill, ISkillWrapper
    {
        public override void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("JiDuTengMan", input, attacker, null, skill, levelFirst, levelLast, ratio);
        }
        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(10);
            derive.Set("RANGE", derive.Skill.Range);
            // Both flags are set together, and timeNotMove is far longer than the derive's life of
            // 10.
            derive.isNotMove = true;
            derive.timeNotMove = 100000000;
            derive.AddBuff("JuDuTengMan", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }
        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 990;
            buff.Damage = buff.Skill.Range;
        }
    }//JuDuTM
}//MasterServerLib
