/*
 * Casting spawns a HuoYanKL derive at the input point. The derive setup gives it a life of 15, an
 * attack range of 10 and the owner's hit stat, and attaches an AutoAttack buff. The buff setup
 * below gives that buff a duration of 999 and the skill's Range as its damage.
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
    public class BPKuiLei : DefaultSkill, ISkillWrapper
    {

        public override void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("HuoYanKL", input, attacker, null, skill, levelFirst, levelLast, ratio, 0, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(15);
            derive.Nature.AttackRange = 10;
            // Integer average of the two levels, so levels 3 and 6 give 4.
            int lcLevel = (derive.LevelFirst + derive.LevelLast) / 2;
            double lcDam = derive.Skill.SkillParam2;
            double lcBaseDam = lcDam * (0.31764 * (0.3 * Math.Pow(lcLevel, 2.85) + 50 * lcLevel) + 300) / 1000.0;
            lcBaseDam = Math.Floor(lcBaseDam);
            derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;
            derive.AddBuff("AutoAttack", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 999;
            buff.Damage = buff.Skill.Range;
        }
    }//Bp
}//MasterServerLib
