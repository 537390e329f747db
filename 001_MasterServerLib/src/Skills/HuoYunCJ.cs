/*
 * On hit, strips the caster's HuoYanHuTi buff and stuns the target with a XuanYun buff lasting
 * SkillParam1. It then computes damage from the skill-weighted attack and pure damage plus a
 * level-scaled DamageParam term, less the target's ratio and flat reductions, floored and
 * crit-scaled. MakeBuff sets only the duration, whatever buff this skill creates.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using MasterServerLib.Skills;
using Array = System.Array;
using String = System.String;
using Util;

namespace MasterServerLib.Skills
{
    public class HuoYunCJ : DefaultSkill, ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // This is the buff HuoYunCR adds, so it ends as soon as this strike lands.
            attacker.BuffRemove("HuoYanHuTi", attacker);
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            // Averaged levels, so 5 and 8 give 6.
            int level = (levelFirst + levelLast) / 2;
            lc_damage = HuoYunChuJi_Damage_Value(attacker, target, skill, level);
            return lc_damage;
        }

        public Dictionary<string, object> HuoYunChuJi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();
            lc_damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int pCAL_DAMAGE = (int)lc_damage["atkCAL_DAMAGE"];
            int PureCAL_DAMAGE = (int)lc_damage["pureCAL_DAMAGE"];

            double AtkParam = skill.AtkParam;
            double PureAtkParam = skill.PureAtkParam;
            double DamageParam = skill.DamageParam;

            double damage = 0;
            // At level 1 the bracket is 0.31764 × 50.3 + 300 ≈ 316.0, so a DamageParam of 1000
            // adds about 316.
            damage = DamageParam * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;
            double Damage = pCAL_DAMAGE * AtkParam + PureCAL_DAMAGE * PureAtkParam + damage;
            // The ratio is per ten thousand and the flat value is subtracted after it. The result
            // can drop below zero.
            Damage = Damage * (1.0 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            Damage = Math.Floor(Damage);

            // Set to false before the test, so the zero-damage branch is not taken.
            lc_damage["is_dodge"] = false;
            if ((bool)lc_damage["is_dodge"])
            {
                lc_damage["damage"] = 0;
            }
            else
            {

                // crit
                if ((bool)lc_damage["is_critical"])
                {
                    lc_damage["damage"] = (int)Math.Floor(Damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
                }
                else
                {
                    lc_damage["damage"] = (int)Damage;
                }
            }
            return lc_damage;
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = buff.Skill.SkillParam1;
        }
    }//HuoYunCJ
}//MasterServerLib
