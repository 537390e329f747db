/*
 * Applies a DingShen buff to the target and computes the hit's damage. Damage adds the buff first,
 * then averages the levels and calls XuanFengChongFengDanCi_Damage_Value. That method combines the
 * SCP_BATTLE_DAMAGE base values with the skill's attack, pure attack and level-curve terms, then
 * applies reduction and any critical multiple. MakeBuff gives any buff built for this class a
 * duration of 1.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class BaoFengWJDc : DefaultSkill , ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff is added before the damage is computed, so it is attached even though the
            // damage is worked out afterwards.
            target.AddBuff("DingShen", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> attackResult = new Dictionary<string, object>();
            // Integer division: levels 9 and 10 give 9.
            int level = (levelFirst + levelLast) / 2;
            attackResult = this.XuanFengChongFengDanCi_Damage_Value(attacker, target, skill, level);
            return attackResult;
        }
        public Dictionary<string, object> XuanFengChongFengDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> BattleVal = new Dictionary<string, object>();
            BattleVal = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // Unboxing casts: the entries must be boxed ints.
            int CAL_DAMAGE = (int)BattleVal["atkCAL_DAMAGE"];
            int pureCAL_DAMAGE = (int)BattleVal["pureCAL_DAMAGE"];

            double atkdamage = skill.AtkParam;
            double puredmage = skill.PureAtkParam;
            double spadamage = skill.DamageParam;

            double spaval = 0;
            // At level 1 the bracket is about 316, so a DamageParam of 2000 adds about 632.
            spaval = spadamage * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;

            double DamageVal = CAL_DAMAGE * atkdamage + pureCAL_DAMAGE * puredmage + spaval;
            // EFF_DDAMAGE_RATIO is in parts of 10000: 2500 removes 25%.
            DamageVal = DamageVal * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;

            DamageVal = Math.Floor(DamageVal);
            // With is_dodge cleared, damage always comes from the critical branch below.
            BattleVal["is_dodge"] = false;
            if ((bool)BattleVal["is_dodge"])
            {
                BattleVal["damage"] = 0;
            }
            else
            {
                if ((bool)BattleVal["is_critical"])
                {
                    // Thousandths multiple: 1200 turns 500 into 600.
                    BattleVal["damage"] = (int)Math.Floor(DamageVal * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    BattleVal["damage"] = (int)DamageVal;
                }
            }
            return BattleVal;
        }

        public void MakeBuff(IBuff buff)
        {
            // Every buff gets a duration of 1, whatever its key.
            buff.DurationTime = 1;
        }
	}
}
