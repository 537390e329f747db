/*
 * Special puts a "CastSkill" buff with no target on the attacker. MakeBuff sets that buff to cast
 * skill 59070 at the caster's aim point with Split_Count 10 and Split_Tick 0.5 over a 9999
 * duration. Damage reports a hit with zero damage and every flag false.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class JuFeng : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Damage_Data_Dictionary = new Dictionary<string, object>();

            Damage_Data_Dictionary["is_block"] = false;
            Damage_Data_Dictionary["is_dodge"] = false;
            Damage_Data_Dictionary["is_critical"] = false;
            Damage_Data_Dictionary["damage"] = 0;

            return Damage_Data_Dictionary;
        }

        public void MakeBuff(IBuff buff)
        {
            // Only a buff keyed "CastSkill" is configured; any other key passes through MakeBuff
            // untouched.
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 10;
                buff.Split_Tick = 0.5;
                buff.DurationTime = 9999;

                //根据新定义 计算Buff对象的读取内容
                buff.BuffCastSkillNum = 59070;//持续时间内反复施放的技能（ID表）
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);//持续时间内 反复施放的技能的瞄点
                // The ID is 0 because Special passes a null target, and nothing here reads
                // buff.Target.
                buff.BuffCastSkillTargetID = 0;//持续时间内 反复施放的技能的瞄准对象ID
                buff.Memory.TargetType = -1;//传出对象类型
            }
        }
    }
}
