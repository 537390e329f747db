/*
 * Special puts a "CastSkill" buff on the attacker, with the attacker as caster and a null target.
 * MakeBuff sets a buff to three splits 0.3 apart, DurationTime 5 and cast skill 4031, with the
 * caster's GetInput for the buff's skill as its input.
 */
using System;

using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class DanGaoZ1S : DefaultSkill, ISkillWrapper
    {
        public void Special ( IFieldObject attacker , ISkill skill , Vec2 input , int levelFirst , int levelLast , double ratio )
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast , ratio );
        }
        public void MakeBuff ( IBuff buff )
        {
            buff.Split_Count = 3;
            buff.Split_Tick = 0.3;
            buff.DurationTime = 5.0f;
            buff.BuffCastSkillNum = 4031;
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
