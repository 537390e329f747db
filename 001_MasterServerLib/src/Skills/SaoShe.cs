/*
 * Special puts a "CastSkill" buff on the attacker with no target. MakeBuff sets a buff to 3 splits
 * at a 0.3 tick, casting skill 22010 toward the caster's input for this skill, with target id 0
 * and target type -1.
 */
using System;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class SaoShe : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            //释放挂载感知buff
            buff.Split_Count = 3;
            buff.Split_Tick = 0.3;
            buff.DurationTime = 9999f;
            buff.BuffCastSkillNum = 22010;
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
