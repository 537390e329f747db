/*
 * Special creates a "DaoCaoRen" derive at the input point and adds an "Invincible" buff to the
 * attacker. CreateDerive gives the derive life 999, stores the skill range, holds it in place and
 * adds a "DaoCaoRen" buff on it. MakeBuff branches on buff.Key, and both branches take their
 * duration from SkillParam1.
 */
using System;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ShiXueDCR : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("DaoCaoRen", input, attacker, null, skill, levelFirst, levelLast, ratio, 1, true);
            attacker.AddBuff("Invincible", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(999);
            derive.Set("RANGE", derive.Skill.Range);
            derive.isNotMove = true;
            derive.timeNotMove = 100000000;

            derive.AddBuff("DaoCaoRen", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "DaoCaoRen")
            {
                buff.DurationTime = buff.Skill.SkillParam1;
                int lvl = (buff.LevelFirst + buff.LevelLast) / 2;
                double dp = buff.Skill.DamageParam;
                double DChurt = dp * (0.31764 * (0.3 * Math.Pow(lvl, 2.85) + 50 * lvl) + 300) / 1000.0;
                // Scaled by the caster's curing stats, not the owner's. DamageParam 200 at level
                // 10 gives 105.26, and a ratio of 500 with value 5 gives 115.52, floored to 115.
                DChurt = DChurt * (1 + (buff.Caster.Nature.EFF_CURING_RATIO / 10000.0)) + buff.Caster.Nature.EFF_CURING_VALUE;
                DChurt = Math.Floor(DChurt);
                buff.Damage = (float)DChurt;
                buff.Split_Tick = 6;
                buff.Split_Count = 9999;
            }
            if (buff.Key == "Invincible")
            {
                buff.DurationTime = buff.Skill.SkillParam1;
                buff.Split_Count = 9999;
            }
        }
    }
}
