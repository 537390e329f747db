/*
 * Each hit fires the before-cast and before-hit buff hooks and puts a ZhuoShao burn on the target.
 * It then computes direct damage from the skill-weighted attack and pure damage plus a level term,
 * less the target's reductions, floored and crit-scaled, with a knockback on every non-dodged hit.
 * The burn's strength is computed separately from SkillParam2 and the same level curve, reduced by
 * the buff owner's ratio and flat reductions. The direct damage and the burn both use the integer
 * average of the two levels.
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
    public class LianYuZH : DefaultSkill, ISkillWrapper
    {
        public override void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
        }

        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // Added before the damage call, so the burn is applied even when the direct result is
            // zero.
            target.AddBuff("ZhuoShao", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            int level = (levelFirst + levelLast) / 2;
            lc_damage = LianYuZhiHuo_Damage_Value(attacker, target, skill, level);
            return lc_damage;

        }



        public Dictionary<string, object> LianYuZhiHuo_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();
            // The entries must be boxed ints for the unboxing casts below.
            lc_damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true); 
            int pCAL_DAMAGE = (int)lc_damage["atkCAL_DAMAGE"];
            int PureCAL_DAMAGE = (int)lc_damage["pureCAL_DAMAGE"];

            double AtkParam = skill.AtkParam;
            double PureAtkParam = skill.PureAtkParam;
            double DamageParam = skill.DamageParam;

            double damage = 0;
            // The bracket is about 316.0 at level 1 and about 526.3 at level 10, each multiplied
            // by DamageParam / 1000.
            damage = DamageParam * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;
            double Damage = pCAL_DAMAGE * AtkParam + PureCAL_DAMAGE * PureAtkParam + damage;
            // The per-ten-thousand ratio is applied first, then the flat value, and nothing floors
            // the result at zero.
            Damage = Damage * (1.0 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            Damage = Math.Floor(Damage);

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
                // KnockFlyTime is set before KnockFly is called, and crits and non-crits both
                // knock back.
                float knockDelta = 0.15f;
                target.KnockFlyTime = 0.05f;
                attacker.KnockFly(target, knockDelta);
            }

            return lc_damage;
        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "ZhuoShao")
            {
                buff.DurationTime = buff.Skill.SkillParam1;
                float count = 1;
                float shareTick = buff.DurationTime * count;
                int lcLevel = (buff.LevelFirst + buff.LevelLast) / 2;
                double lcDam = buff.Skill.SkillParam2;
                // Same curve as the direct hit but scaled by SkillParam2, so 500 at level 10 gives
                // about 263.1.
                double lcBaseDam = lcDam * (0.31764 * (0.3 * Math.Pow(lcLevel, 2.85) + 50 * lcLevel) + 300) / 1000.0;
                // Uses the buff owner's reductions, so 263.1 with a ratio of 1000 and a flat value
                // of 3 gives 233.8 before flooring.
                lcBaseDam = lcBaseDam * (1.0 - buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.0) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;
                lcBaseDam = Math.Floor(lcBaseDam);
                buff.Damage = (float)lcBaseDam;
            }
        }
    }
}
