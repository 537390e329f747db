/*
 * Damage produces no damage itself: it puts a "CastSkill" buff and then a "BOSS4SF" buff on the
 * attacker, both with the target, and returns zeroed results with block, dodge and critical false.
 * MakeBuff configures a buff according to its Key, so only those two names get settings.
 */
using System;
using System.Collections.Generic;

using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class LangWang1S : DefaultSkill, ISkillWrapper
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
            // Two splits 0.4 apart, DurationTime 5 and cast skill 4041, aimed at the caster's
            // GetInput for the buff's skill.
            if ( buff.Key == "CastSkill" )
            {
                buff.Split_Count = 2;
                buff.Split_Tick = 0.4;
                buff.DurationTime = 5.0f;
                buff.BuffCastSkillNum = 4041;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
            if ( buff.Key == "BOSS4SF" )
            {
                // Split_Count 999 is paired with DurationTime 1.2 and tick 0.4; the buff casts
                // skill 4042 with target ID 0.
                buff.Split_Count = 999;
                buff.Split_Tick = 0.4;
                buff.DurationTime = 1.2f;
                buff.BuffCastSkillNum = 4042;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
    }
}
