/*
 * Special puts a CastSkill buff with no target on the caster. MakeBuff, whatever the key, sets it
 * up for skill 11231 at the caster's position, with 9 splits 0.5 apart and a duration taken from
 * SkillParam1.
 */
using MasterServerLib.Interface;

using DataProperty;
using Util;

namespace MasterServerLib.Skills
{
    public class BaoFengWJ : DefaultSkill , ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }
        
        /// <summary>
        /// Target id and target type are not set here.
        /// </summary>
        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 9;
            buff.Split_Tick = 0.5;
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.BuffCastSkillNum = 11231;
            buff.BuffCastSkillInput = buff.Caster.Position;
        }
	}
}
