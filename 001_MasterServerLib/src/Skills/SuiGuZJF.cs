/*
 * Runs buff hooks before the skill and computes hit damage with a knockback. Before applies the
 * attacker's "onCastSkill_Before" buffs, then the target's "onSkill_Before" buffs. Damage averages
 * the levels, and DunJiShenPan_Damage_Value computes the floored, reduced and possibly critical
 * damage. It then sets the target's KnockFlyTime and calls the attacker's KnockFly with power
 * 0.15.
 */
using System;
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
	//スキル前処理
	public class SuiGuZJF : DefaultSkill, ISkillWrapper
	{
		public void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			attacker.BuffApply("onCastSkill_Before");

			target.BuffApply("onSkill_Before");
		}

		//ダメージ定数
		public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			Dictionary<string, object> damageDic = new Dictionary<string, object>();

            // Integer average: levels 9 and 12 give 10.
            int level = (levelFirst + levelLast) / 2;

			damageDic = DunJiShenPan_Damage_Value(attacker, target, skill, level);

            return damageDic;
		}

		//ダメージ定数
		public Dictionary<string, object> DunJiShenPan_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
            Dictionary<string, object> damageDic = new Dictionary<string, object>();
            damageDic = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int atkdamage = (int)damageDic["atkCAL_DAMAGE"];
            int pureAtkdamage = (int)damageDic["pureCAL_DAMAGE"];
            double atkAtkParam = skill.AtkParam;
            double pureAtkParam = skill.PureAtkParam;
            double damageParam = skill.DamageParam;
            double damage = 0;

			damage = damageParam*(0.31764*(0.3*Math.Pow(level, 2.85)+50*level)+300)/1000;

			// Weighted sum example: 400*1.2 + 100*0.8 + 315.98 = 875.98 before the reduction.
			double damageCal = (atkdamage*atkAtkParam + pureAtkdamage*pureAtkParam + damage);

            damageCal = damageCal * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;

            damageCal = Math.Floor(damageCal);

            damageDic["is_dodge"] = false;

            if ((bool)damageDic["is_dodge"])
            {
                damageDic["damage"] = 0;
            }
            else
            {
                if ((bool)damageDic["is_critical"])
                {
                    damageDic["damage"] = (int)Math.Floor(damageCal * (attacker.Nature.REG_CRIT_MULTIPLE / 1000.0));
                }
                else
                {
                    // The value was already floored, so the cast does not change it.
                    damageDic["damage"] = (int)damageCal;
                }
				//ノックバックpower
				float power = 0.15f;

				//ノックバック効果時間
                target.KnockFlyTime = 0.05f;

				// KnockFlyTime is set just above, so KnockFly runs with 0.05 already on the
				// target; the knockback follows both critical and normal hits.
				attacker.KnockFly(target,power);
            }
            return damageDic;
		}
	}
}
