/*
 * Computes per-hit damage for a skill. Before fires the caster's and the target's pre-skill buff
 * hooks, then Damage runs HuoYanHTDc_Damage_Value at the last level. That method starts from the
 * shared battle-damage result and rebuilds the amount from its physical and pure parts, a level
 * bonus and the target's reductions. Each hit that is not dodged also knocks the target back with
 * KnockFlyTime 0.05 and a distance of 0.15.
 */
using System;
using System.Collections.Generic;

using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class HuoYanHTDc : DefaultSkill, ISkillWrapper
    {

        public void Before(IFieldObject attacker, IFieldObject target, ISkill skill,
            int levelFirst, int levelLast, double ratio)
        {
            attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> vOutput = new Dictionary<string, object>();
            // Only levelLast feeds the level bonus; levelFirst and ratio are not used.
            vOutput = HuoYanHTDc_Damage_Value(attacker, target, skill, levelLast);
            return vOutput;
        }
        // 攻击者，受击者，技能，等级
        public Dictionary<string, object> HuoYanHTDc_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            // 基础物理伤害
            // General_Cal
            result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // 拿出攻击者的物理、魔法攻击
            int PHY_INT = (int)result["atkCAL_DAMAGE"];
            int MAG_INT = (int)result["pureCAL_DAMAGE"];

            // 拿出映射倍率
            double PHY_double = skill.AtkParam;
            double MAG_double = skill.PureAtkParam;

            // 等级补正
            double SHUN_double = 0;
            double corrDmg = skill.DamageParam;
            // Level bonus is DamageParam × (0.31764 × (0.3·L^2.85 + 50·L) + 300) / 1000. The
            // factor is about 0.316 at L=1 and about 0.526 at L=10.
            SHUN_double = ((corrDmg * (0.31764 * 
                (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300)) / 1000);

            double Damage_DOUBLE = ((PHY_INT * PHY_double) + (MAG_INT * MAG_double) + SHUN_double);
            // EFF_DDAMAGE_RATIO is in ten-thousandths and EFF_DDAMAGE_VALUE is subtracted flat
            // after it. For example, 1000 with ratio 2000 and value 50 gives 1000×0.8−50 = 750.
            Damage_DOUBLE = ((Damage_DOUBLE * (1 - (target.Nature.EFF_DDAMAGE_RATIO / 10000.0))
                            - target.Nature.EFF_DDAMAGE_VALUE));
            Damage_DOUBLE = Math.Floor(Damage_DOUBLE);
            // 不能miss
            result["is_dodge"] = false;
            if ((bool)result["is_dodge"]) result["damage"] = 0;
            else
            {
                if ((bool)result["is_critical"])
                    result["damage"] = (int)Math.Floor((Damage_DOUBLE * attacker.Nature.REG_CRIT_MULTIPLE) / 1000);
                else result["damage"] = (int)Damage_DOUBLE;

                float pixel = 0.15f;
                target.KnockFlyTime = 0.05f;
                attacker.KnockFly(target, pixel);
            }
            return result;
        }
    }
}
