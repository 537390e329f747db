/*
 * Damage puts a "CastSkill" buff on the attacker aimed at the struck target and reports an empty
 * hit; MakeBuff then sets the buff to cast skill 59010 with Split_Count 3 and Split_Tick 0.1 over
 * a 9999 duration.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class DuoChongGJ : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> Damage_Data_Dictionary = new Dictionary<string, object>();

            Damage_Data_Dictionary["is_block"] = false;
            Damage_Data_Dictionary["is_dodge"] = false;
            Damage_Data_Dictionary["is_critical"] = false;
            Damage_Data_Dictionary["damage"] = 0;

            return Damage_Data_Dictionary;
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 3;
                buff.Split_Tick = 0.1;
                buff.DurationTime = 9999f;
                buff.BuffCastSkillNum = 59010;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                // This reads buff.Target, so the buff must be created with a non-null target, as
                // Damage does. Its ID and type are stored so the repeated cast stays aimed at that
                // object.
                buff.BuffCastSkillTargetID = buff.Target.Instance_id;
                buff.Memory.TargetType = (int)buff.Target.type;
            }
        }
    }
}
