/*
 * Turns a hit into a follow-up cast. Damage adds a "CastSkill" buff on the attacker that carries
 * the struck target, and returns zero damage with every flag false. MakeBuff sets a buff to 6
 * splits at a 0.2 tick with DurationTime 9999. It aims skill 22350 at the caster's position and at
 * the target's instance id and type, so it needs a non-null Target.
 */
using System;
using System.Collections.Generic;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class LianHuanJJ : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> damageResult = new Dictionary<string, object>();
            damageResult["is_block"] = false;
            damageResult["is_dodge"] = false;
            damageResult["is_critical"] = false;
            damageResult["damage"] = 0;

            return damageResult;
        }

        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 6;
            buff.Split_Tick = 0.2;
            buff.DurationTime = 9999f;
            buff.BuffCastSkillNum = 22350;
            buff.BuffCastSkillInput = buff.Caster.Position;
            buff.BuffCastSkillTargetID = buff.Target.Instance_id;
            buff.Memory.TargetType = (int)buff.Target.type;
        }
    }
}
