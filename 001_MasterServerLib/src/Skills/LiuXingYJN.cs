/*
 * Special adds two buffs, "CastSkill" and "BOSS4SF", to the attacker with no target. MakeBuff
 * configures each by Key to cast skill 11050 at the input the caster reports for this skill. The
 * two differ only in split count, tick and duration.
 */
using System;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class LiuXingYJN : DefaultSkill, ISkillWrapper
    {
        public new void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            // Both buffs get a null target; their casts use BuffCastSkillTargetID 0 and
            // Memory.TargetType -1 instead.
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
            attacker.AddBuff("BOSS4SF", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 1;
                buff.Split_Tick = 1.6f;
                buff.DurationTime = 9999;
                buff.BuffCastSkillNum = 11050;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;

                buff.Memory.TargetType = -1;
            }

            if (buff.Key == "BOSS4SF")
            {
                // Split_Count 0 here versus 1 above, with a 0.5 duration that is shorter than the
                // 1.8 tick.
                buff.Split_Count = 0;
                buff.Split_Tick = 1.8f;
                buff.DurationTime = 0.5f;
                buff.BuffCastSkillNum = 11050;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;

                buff.Memory.TargetType = -1;
            }
        }
    }
}
