/*
 * Each hit fires the before hooks and puts a ZhuoShao burn on the target. It then computes direct
 * damage with fixed 20% weights plus an exponential level bonus, less the target's reductions,
 * floored, crit-scaled and followed by a knockback. MakeBuff works out the burn per split by
 * calling the same damage routine for the buff's caster and target at levelLast. That call makes
 * another battle-damage computation and another knockback when the burn is set up.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using MasterServerLib.Skills;
using Array = System.Array;
using String = System.String;

namespace MasterServerLib.Skills
{
    public class LianYuZHDc : DefaultSkill, ISkillWrapper
    {
        public override void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
        }

        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("ZhuoShao", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            // The direct hit uses the averaged level, while the burn setup uses levelLast.
            int level = (levelFirst + levelLast) / 2;
            lc_damage = LianYuZhiHuoDanCi_Damage_Value(attacker, target, level);
            return lc_damage;

        }



        public Dictionary<string, object> LianYuZhiHuoDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
        {
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();

            lc_damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);

            int pCAL_DAMAGE = (int)lc_damage["atkCAL_DAMAGE"];
            int PureCAL_DAMAGE = (int)lc_damage["pureCAL_DAMAGE"];

            double AtkParam = 0.2;
            double PureAtkParam = 0.2;
            double IntAdd = 0;


            // Adds 18 at level 0 (30 − 12) and about 32.8 at level 10.
            IntAdd = 30 * Math.Pow(2.718, 0.04 * level) - 12;
            double Damage = pCAL_DAMAGE * AtkParam + PureCAL_DAMAGE * PureAtkParam + IntAdd;
            Damage = Damage * (1.0 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            Damage = Math.Floor(Damage);

            // Forced to false, so the crit branch always decides the result.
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
                buff.DurationTime = 5f;
                float count = 1;
                float shareTick = buff.DurationTime * count;
                Dictionary<string, object> lc_damage = new Dictionary<string, object>();
                // This is a second call, separate from the hit that added the burn, so it also
                // performs the knockback.
                lc_damage = LianYuZhiHuoDanCi_Damage_Value(buff.Caster, buff.Target, buff.LevelLast);
                int damag = (int)lc_damage["damage"];
                double atkParam = 0.2;
                // Adds 20% and spreads the result over shareTick, which is 5 × 1, so a 100 result
                // gives 100 × 1.2 / 5 = 24.
                damag = (int)(damag * (1.0 + atkParam) / shareTick);
                buff.Damage = damag;
            }
        }
    }
}
