/*
 * Damage puts a XuanYun buff on the target and returns a result with zero damage and every flag
 * false. MakeBuff gives any buff built here a duration of 0.2.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class RanShaoZXDc : DefaultSkill , ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> attackResult = new Dictionary<string, object>();
            // Every key is filled in so the hit reads as unblocked, not dodged, not critical and
            // for 0.
            attackResult["is_block"] = false;
            attackResult["is_dodge"] = false;
            attackResult["is_critical"] = false;
            attackResult["damage"] = 0;
            return attackResult;
        }
        public void MakeBuff(IBuff buff)
        {            
            buff.DurationTime = 0.2f;
        }        
	}
}
