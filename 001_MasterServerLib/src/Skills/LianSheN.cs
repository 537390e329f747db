/*
 * Damage puts a "CastSkill" buff aimed at the struck target on the attacker and returns a zero hit
 * with every flag false. MakeBuff sets the buff to cast skill 32020 with Split_Count 6 and
 * Split_Tick 0.1.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class LianSheN : DefaultSkill, ISkillWrapper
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
            // There is no check on buff.Key, so any buff built here is configured this way and
            // must have a non-null Target, which it reads below.
            buff.Split_Count = 6;
            buff.Split_Tick = 0.1;
            buff.DurationTime = 9999f;

            //根据新定义 计算Buff对象的读取内容
            buff.BuffCastSkillNum = 32020;//持续时间内反复施放的技能（ID表）
            // The aim point is the caster's Position rather than GetInput, unlike the other
            // repeating casts.
            buff.BuffCastSkillInput = buff.Caster.Position;//持续时间内 反复施放的技能的瞄点
            buff.BuffCastSkillTargetID = buff.Target.Instance_id;//持续时间内 反复施放的技能的瞄准对象ID
            buff.Memory.TargetType = (int)buff.Target.type;//传出对象类型
        }
    }
}
