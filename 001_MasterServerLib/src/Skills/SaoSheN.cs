/*
 * Special puts a target-less "CastSkill" buff on the attacker. MakeBuff, for any key, sets it to
 * cast skill 32010 at the caster's aim point with Split_Count 3 and Split_Tick 0.3 over a 9999
 * duration.
 */
using MasterServerLib.Interface;
using System;
using Util;

namespace MasterServerLib.Skills
{
    public class SaoSheN : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 3;
            buff.Split_Tick = 0.3;
            buff.DurationTime = 9999f;

            //根据新定义 计算Buff对象的读取内容
            buff.BuffCastSkillNum = 32010;//持续时间内反复施放的技能（ID表）
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);//持续时间内 反复施放的技能的瞄点
            buff.BuffCastSkillTargetID = 0;//持续时间内 反复施放的技能的瞄准对象ID
            buff.Memory.TargetType = -1;//传出对象类型
        }
    }
}
