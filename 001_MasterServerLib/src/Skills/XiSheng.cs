/*
 * Computes hit damage at levelLast: SCP_BATTLE_DAMAGE attack figures weighted by the skill, a
 * level term, the target's reduction, a floor and any critical multiplier. After copies the
 * target's SKILL_DAMAGE into the attacker's ATK_DAMAGE and runs the attacker's after-cast hooks,
 * then the target's after-skill hooks. Finally it calls CreatPKS with a tenth of the attacker's
 * CAL_HP, reduced by the attacker's own damage reduction, under REASON.BUFF_OT_HEAL.
 */
using System;
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
	//ダメージ定数
	public class XiSheng : DefaultSkill, ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			Dictionary<string,object> damageDic = new Dictionary<string, object>();
			damageDic = XiSheng_Damage_Value(attacker, target, skill, levelLast);
            return damageDic;
		}

		//ダメージ定数
		public Dictionary<string, object> XiSheng_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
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
                    // Dividing by 1000.0 keeps the fraction, so a multiplier of 1500 gives 1.5.
                    damageDic["damage"] = (int)Math.Floor(damageCal * ((double)attacker.Nature.REG_CRIT_MULTIPLE / 1000.0));
                }
                else
                {
                    damageDic["damage"] = (int)damageCal;
                }
            }
            return damageDic;
		}

		//スキル後処理
        public void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
            int effDamage = target.GetInt("SKILL_DAMAGE");

			// ATK_DAMAGE is set before the buff hooks below run, so it is already in place when
			// they are applied.
			attacker.Set("ATK_DAMAGE", effDamage);

			attacker.BuffApply("onCastSkill_After");

			target.BuffApply("onSkill_After");

			// A tenth of CAL_HP: 5000 gives 500; with the attacker's ratio 1000 and value 20 it
			// becomes 500*0.9 - 20 = 430.
			double clacHp = attacker.Nature.CAL_HP * 0.1;

            clacHp = clacHp * (1 - attacker.Nature.EFF_DDAMAGE_RATIO / 10000.0) - attacker.Nature.EFF_DDAMAGE_VALUE;

            // (int) truncates toward zero, so 430.7 is sent as 430.
            attacker.CreatPKS(skill.Id, target.type, target.Instance_id,
																attacker.type, attacker.Instance_id, 
                                                                 (int) clacHp, REASON.BUFF_OT_HEAL);
		}
	}
}
