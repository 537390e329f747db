/*
 * Sets up a timed series of casts. Special adds a CastSkill buff to the attacker with a null
 * target. Damage returns all zeros, so the skill's own hit does nothing. MakeBuff sets the buff's
 * timing and skill number 22010.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 梦魇链拥Ⅰ
	/// 对目标及其周围一圈敌人施放一颗4次暗影箭
	/// </summary>
	public class MengYanLYN : DefaultSkill, ISkillWrapper
	{
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> results = new Dictionary<string, object>();
            results["is_block"] = false;
            results["is_dodge"] = false;
            results["is_critical"] = false;
            results["damage"] = 0;
            return results;
        }
        /// <summary>
        /// Only the CastSkill key is handled; other buff keys are left as they are.
        /// </summary>
        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "CastSkill")
            {
                // Eight splits 0.3 s apart span 2.4 s, within the 3 s duration.
                buff.Split_Count = 8;
                buff.Split_Tick = 0.3;
                buff.DurationTime = 3;
                buff.BuffCastSkillNum = 22010;
                // There is no target, so the input comes from GetInput and the target id is 0 with
                // type -1.
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }

    }
}
