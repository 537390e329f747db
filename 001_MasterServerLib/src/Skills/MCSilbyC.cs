/*
 * Damage deals no direct damage and reports no block, dodge or critical. Its effect comes from
 * putting a "ChenMo" buff on the target. MakeBuff sets that buff's duration to 2.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;


namespace MasterServerLib.Skills
{
    public class MCSilbyC : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("ChenMo", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> Args = new Dictionary<string, object>();

            Args["is_block"] = false;
            Args["is_dodge"] = false;
            Args["is_critical"] = false;

            Args["damage"] = 0;

            return Args;
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 2;
        }
    }
}
