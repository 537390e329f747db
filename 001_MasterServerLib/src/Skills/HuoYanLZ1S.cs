/*
 * Damage deals nothing directly: it adds a "CastSkill" buff and then a "BOSS4SF" buff on the
 * attacker, both aimed at the target. It returns a dictionary whose block, dodge and critical
 * flags are false and whose damage is 0. MakeBuff configures a buff according to its Key.
 */
using System;
using System.Collections.Generic;

using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class HuoYanLZ1S : DefaultSkill, ISkillWrapper
    {
        public Dictionary< string , object > Damage ( IFieldObject attacker , IFieldObject target , ISkill skill , int levelFirst , int levelLast , double ratio )
        {
            attacker.AddBuff("CastSkill", attacker, target, skill, levelFirst, levelLast , ratio);
            attacker.AddBuff("BOSS4SF", attacker, target, skill, levelFirst, levelLast , ratio);
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict["is_block"] = false;
            dict["is_dodge"] = false;
            dict["is_critical"] = false;
            dict["damage"] = 0;
            return(dict); 
		}
        public void MakeBuff ( IBuff buff )
        {
            // "CastSkill" gets two splits 0.4 apart within DurationTime 5, casting skill 4161.
            if ( buff.Key == "CastSkill" )
            {
                buff.Split_Count = 2;
                buff.Split_Tick = 0.4;
                buff.DurationTime = 5.0f;
                buff.BuffCastSkillNum = 4161;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
            if ( buff.Key == "BOSS4SF" )
            {
                // "BOSS4SF" gets Split_Count 999 with the same 0.4 tick inside DurationTime 3,
                // casting 4162; a Key matching neither name leaves the buff unchanged.
                buff.Split_Count = 999;
                buff.Split_Tick = 0.4;
                buff.DurationTime = 3.0f;
                buff.BuffCastSkillNum = 4162;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
    }
}
