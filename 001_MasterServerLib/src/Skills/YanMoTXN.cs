/*
 * Sets up the fire-demon skill as a timed repeat cast rather than a direct hit. Special attaches a
 * "CastSkill" buff to the attacker. MakeBuff configures it to recast skill number 21050 at the
 * caster's input over a fixed duration and tick. Damage returns an all-false, zero-damage result.
 */
using System;
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    // 炎魔天悬斩
    public class YanMoTXN : DefaultSkill, ISkillWrapper
    {
        /*攻击前上状态*/
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            // The buff is placed on the attacker with no target.
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

       
        //伤害计算
        public Dictionary<string, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, Object> dic = new Dictionary<string, Object>();
            dic["is_block"] = false;
            dic["is_dodge"] = false;
            dic["is_critical"] = false;
            dic["damage"] = 0;
            return dic;
        }

        /* 制作BUFF */
        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 6;
                buff.Split_Tick = 0.3;
                buff.DurationTime =3.0f;
                buff.BuffCastSkillNum = 21050;
                // The input is taken from the caster when the buff is configured.
                buff.BuffCastSkillInput =buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
    }
}
