/*
 * Each hit stuns the target with a XuanYun buff lasting 5, then computes damage from the skill's
 * weights and a DamageParam level term, floored and crit-scaled, with no target reduction. Special
 * spawns a HuoYanKL derive at the input point. CreateDerive gives that derive a life of 15, range
 * 10 and the owner's hit stat, plus an AutoAttack buff lasting 999 with the skill's Range as
 * damage. MakeBuff picks these settings by Key, and any other key is left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib;
using MasterServerLib.Interface;
using MasterServerLib.Skills;
using Array = System.Array;
using String = System.String;
using Util;

namespace MasterServerLib.Skills
{
    public class YunShiKL : DefaultSkill, ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            // Integer average, so levels 2 and 5 give 3.
            int level = (levelFirst + levelLast) / 2;
            lc_damage = YunShiKuiLei_Damage_Value(attacker, target, skill, level);
            return lc_damage;

        }

        public Dictionary<string, object> YunShiKuiLei_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {

            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            // Both CAL_DAMAGE entries must be boxed ints for the casts below.
            lc_damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int pCAL_DAMAGE = (int)lc_damage["atkCAL_DAMAGE"];
            int PureCAL_DAMAGE = (int)lc_damage["pureCAL_DAMAGE"];


            double AtkParam = skill.AtkParam;
            double PureAtkParam = skill.PureAtkParam;
            double DamageParam = skill.DamageParam;

            double damage = 0;
            // About 0.316 × DamageParam at level 1.
            damage = DamageParam * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;

            double Damage = pCAL_DAMAGE * AtkParam + PureCAL_DAMAGE * PureAtkParam + damage;
            Damage = Math.Floor(Damage);

            // Forced to false, so the dodge branch never runs.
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

        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("HuoYanKL", input, attacker, null, skill, levelFirst, levelLast, ratio);
        }
        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(15);
            derive.Nature.AttackRange = 10;
            int lcLevel = (derive.LevelFirst + derive.LevelLast) / 2;
            double lcDam = derive.Skill.SkillParam2;
            double lcBaseDam = lcDam * (0.31764 * (0.3 * Math.Pow(lcLevel, 2.85) + 50 * lcLevel) + 300) / 1000.0;
            lcBaseDam = Math.Floor(lcBaseDam);
            // Takes the larger of the floored curve value and the level plus SkillParam2: level 1
            // with 100 gives max(31, 101) = 101.
            lcBaseDam = Math.Max(lcBaseDam, lcLevel + lcDam);
            derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;
            derive.AddBuff("AutoAttack", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);

        }

        public void MakeBuff(IBuff buff)
        {
            // XuanYun lasts 5 here, not the SkillParam1 that HuoYunCJ uses for the same key.
            if (buff.Key == "XuanYun")
            {
                buff.DurationTime = 5;
            }
            if (buff.Key == "AutoAttack")
            {
                buff.DurationTime = 999;
                buff.Damage = buff.Skill.Range;
            }
        }

    }
}//MasterServerLib
