/*
 * Puts a "LiuXue" buff on the target and deals hit damage at the average level.
 * BaoLieJiReXue_Damage_Value handles the hit using the attack and pure bases from
 * IntegrationManager.SCP_BATTLE_DAMAGE and a level curve. It then applies the target's reduction
 * and the critical multiplier. MakeBuff builds the buff's Damage from SkillParam2 on the same
 * curve, raised by the owner's damage-over-time stats and lowered by its reduction stats, with
 * SkillParam1 as the duration.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
    public class ShaLuSY : DefaultSkill, ISkillWrapper
    {
        public Dictionary<String, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("LiuXue", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<String, Object> result = new Dictionary<string, object>();

            // Levels 2 and 5 give 3.
            int level = (levelFirst + levelLast) / 2;

            result = BaoLieJiReXue_Damage_Value(attacker, target, skill, level);

            return result;
        }

        public Dictionary<String, Object> BaoLieJiReXue_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCAL_DAMAGE = (int)result["atkCAL_DAMAGE"];
            int pureCAL_DAMAGE = (int)result["pureCAL_DAMAGE"];

            //计算属性
            double atkParam = skill.AtkParam;
            double pureAtkParam = skill.PureAtkParam;
            double damageParam = skill.DamageParam;

            double pureDamage = 0;
            pureDamage = damageParam * ((0.3 * Math.Pow(level, 2.85) + 50 * level) * 0.31764 + 300) / 1000;


            double damage = atkCAL_DAMAGE * atkParam + pureCAL_DAMAGE * pureAtkParam + pureDamage;
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);

            result["is_dodge"] = false;

            if ((Boolean)result["is_dodge"])
            {
                result["damage"] = 0;
            }
            else
            {
                if ((Boolean)result["is_critical"])
                {

                    result["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    result["damage"] = (int)damage;
                }//End Else
            }//End Else

            return result;
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.Split_Count = 9999;

            // The same averaged level as the hit, computed again from the buff's own levels.
            int level = (buff.LevelFirst + buff.LevelLast) / 2;


            // SkillParam2 takes the place of DamageParam here: 1000 at level 1 gives about 315.98.
            double pureDamage = buff.Skill.SkillParam2 * ((0.3 * Math.Pow(level, 2.85) + 50 * level) * 0.31764 + 300) / 1000;

            // Both the boost and the reduction read buff.Owner: ratio 1000 turns 315.98 into
            // 347.57 before the flat value is added.
            double damage = pureDamage * (1 + buff.Owner.Nature.EFF_DAMAGEOT_RATIO / 10000.0) + buff.Owner.Nature.EFF_DAMAGEOT_VALUE;

            damage = damage * (1 - buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.0) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;

            damage = Math.Floor(damage);

            // No critical step and no call to SCP_BATTLE_DAMAGE; the value is stored as a float.
            buff.Damage = (float)damage;
        }
    }
}
