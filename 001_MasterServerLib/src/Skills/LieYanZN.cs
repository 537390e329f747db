/*
 * Starts a repeating cast instead of dealing direct damage. Special puts a "CastSkill" buff on the
 * attacker. MakeBuff configures that buff to recast skill number 21030 at the attacker's input,
 * with a split count, tick interval and duration. Damage returns a zero-damage result with all
 * flags false.
 */
using System;
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;


namespace MasterServerLib.Skills {
    public class LieYanZN : DefaultSkill, ISkillWrapper {
        /*攻击前上状态*/
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio) {
            // The target is null because the buff belongs to the caster.
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        //伤害计算
        public Dictionary<string, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio) {
            Dictionary<string, Object> dic = new Dictionary<string, Object>();
            dic["is_block"] = false;
            dic["is_dodge"] = false;
            dic["is_critical"] = false;
            dic["damage"] = 0;
            return dic;
        }

        /* 制作BUFF */
        public void MakeBuff(IBuff buff) {
            if (buff.Key == "CastSkill") {
                buff.Split_Count = 5;
                buff.Split_Tick = 0.3;
                buff.DurationTime = 5f;
                buff.BuffCastSkillNum = 21030;
                // The input is captured when the buff is built, using the caster's input for this
                // skill.
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
    }
}
