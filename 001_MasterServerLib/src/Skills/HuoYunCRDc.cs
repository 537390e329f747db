/*
 * Resolves one hit. Before fires the caster's before-cast hook and the target's before-hit hook.
 * Damage computes the skill-weighted damage with a level term, then applies the target's
 * reductions and the crit multiple. Every non-dodged hit also knocks the target back. Only
 * levelLast is used as the level.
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
    public class HuoYunCRDc : DefaultSkill, ISkillWrapper
    {
        public override void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
        }

        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            lc_damage = HuoYunCRDc_Damage_Value(attacker, target, skill, levelLast);
            return lc_damage;

        }



        public Dictionary<string, object> HuoYunCRDc_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            // The entries are unboxed as int, so a different boxed type makes the cast throw.
            lc_damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int pCAL_DAMAGE = (int)lc_damage["atkCAL_DAMAGE"];
            int PureCAL_DAMAGE = (int)lc_damage["pureCAL_DAMAGE"];

            double AtkParam = skill.AtkParam;
            double PureAtkParam = skill.PureAtkParam;
            double DamageParam = skill.DamageParam;

            double damage = 0;
            // About 0.526 × DamageParam at level 10.
            damage = DamageParam * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000.0;
            double Damage = pCAL_DAMAGE * AtkParam + PureCAL_DAMAGE * PureAtkParam + damage;
            // For example, 300 with a ratio of 1000 and a flat value of 20 becomes 300 × 0.9 − 20
            // = 250.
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
                // The 0.05 KnockFlyTime is set on the target before KnockFly is called. This block
                // runs for crits and non-crits alike.
                float knockDelta = 0.15f;
                target.KnockFlyTime = 0.05f;

                attacker.KnockFly(target, knockDelta);
            }
            return lc_damage;
        }
    }
}
