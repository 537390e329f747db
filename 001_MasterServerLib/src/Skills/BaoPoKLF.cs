/*
 * Spawns HuoYanKL derives at two points. StillRun places one at the input point. After, once the
 * hit has resolved, copies the target's SKILL_DAMAGE into the attacker's ATK_DAMAGE, fires the
 * after-cast and after-hit buff hooks, then places a second derive at the target's position, aimed
 * at that target. CreateDerive and MakeBuff give each derive a life of 15, range 10, the owner's
 * hit stat, and a 999-duration AutoAttack buff whose damage is the skill's Range.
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
    public class BaoPoKLF : DefaultSkill, ISkillWrapper
    {
        public override void StillRun(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("HuoYanKL", input, attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public override void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            int skillDam = target.GetInt("SKILL_DAMAGE");
            // The value is set before BuffApply runs, so it is already in place when the hooks
            // fire.
            attacker.Set("ATK_DAMAGE", skillDam);

            attacker.BuffApply("onCastSkill_After");
            target.BuffApply("onSkill_After");
            attacker.CreateDerive("HuoYanKL", target.Position, attacker, target, skill, levelFirst, levelLast, ratio);

        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(15);
            derive.Nature.AttackRange = 10;
            int lcLevel = (derive.LevelFirst + derive.LevelLast) / 2;
            float lcDam = derive.Skill.SkillParam2;
            double lcBaseDam = lcDam * (0.31764 * (0.3 * Math.Pow(lcLevel, 2.85) + 50 * lcLevel) + 300) / 1000.0;
            derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;
            derive.AddBuff("AutoAttack", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 999;
            buff.Damage = buff.Skill.Range;

        }
    }//Baopokl
}//MasterServer
