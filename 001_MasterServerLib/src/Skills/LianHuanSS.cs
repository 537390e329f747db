/*
 * Special puts a "CastSkill" buff on the attacker. Damage puts a "SaoSheLianShe" buff on the
 * attacker, carrying the struck target, and reports zero damage with all flags false. MakeBuff
 * branches on buff.Key and leaves other keys unchanged.
 */
using System;
using System.Collections.Generic;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class LianHuanSS : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // Added on every Damage call, to the attacker rather than the target.
            attacker.AddBuff("SaoSheLianShe", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> damageResult = new Dictionary<string, object>();
            damageResult["is_block"] = false;
            damageResult["is_dodge"] = false;
            damageResult["is_critical"] = false;
            damageResult["damage"] = 0;

            return damageResult;
        }

        public void MakeBuff(IBuff buff)
        {
            //释放挂载感知buff
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 5;
                buff.Split_Tick = 0.3;
                buff.DurationTime = 9999f;
                buff.BuffCastSkillNum = 22010;
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
            if (buff.Key == "SaoSheLianShe")
            {
                buff.Split_Count = 9999;
                // A DurationTime of 2.1 is three times this 0.7 tick, while Split_Count 9999 is
                // far above three.
                buff.Split_Tick = 0.7;
                buff.DurationTime = 2.1f;
            }

        }
    }
}
