/*
 * Special puts a "CastSkill" buff on the attacker with no target. MakeBuff sets a buff to 6 splits
 * at a 0.1 tick and to cast skill 22250 toward the caster's input for this skill, with target id 0
 * and target type -1.
 */
using System;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ChuanTouLS : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 6;
            buff.Split_Tick = 0.1;
            buff.DurationTime = 9999f;
            buff.BuffCastSkillNum = 22250;
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
