/*
 * Starts a burst of repeated casts against one chosen enemy. Damage adds a CastSkill buff to the
 * attacker that carries the hit target and returns a zero-damage result. MakeBuff points the buff
 * at that target's id and type.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 幻影连射I
	/// 每0.1秒对指定敌方释放1次连射I
	/// </summary>
	public class LianShe : DefaultSkill, ISkillWrapper
	{
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // Unlike the Special-driven skills, the buff is added here with the real target, which
            // MakeBuff relies on.
            attacker.AddBuff("CastSkill", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> results = new Dictionary<string, object>();
            results["is_block"] = false;
            results["is_dodge"] = false;
            results["is_critical"] = false;
            results["damage"] = 0;
            return results;
        }

        /// <summary>
        /// There is no Key check. Six splits 0.1 s apart span 0.6 s of a 9999 s duration.
        /// </summary>
        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 6;
            buff.Split_Tick = 0.1;
            buff.DurationTime = 9999;
            buff.BuffCastSkillNum = 22050;
            buff.BuffCastSkillInput = buff.Caster.Position;
            // buff.Target is read directly; it is set from the target passed to AddBuff in Damage.
            buff.BuffCastSkillTargetID = buff.Target.Instance_id;
            buff.Memory.TargetType = (int)buff.Target.type;
        }

    }
}
