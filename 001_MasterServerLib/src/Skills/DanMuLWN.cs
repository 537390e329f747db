/*
 * Turns a cast of this skill into a repeating cast: Special puts a "CastSkill" buff on the
 * attacker with no target, MakeBuff sets that buff to cast skill 32050 at the caster's aim point,
 * and Damage reports an empty hit.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class DanMuLWN:DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // Every outcome flag is false and damage is 0, so this skill's effect comes only
            // through the buff.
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
                buff.Split_Tick = 0.2;
                buff.DurationTime = 3;
                buff.BuffCastSkillNum = 32050;
                // Nothing here reads buff.Target, which Special leaves null, so the target ID is
                // set to 0 and the type to -1 instead.
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
    }
}
