/*
 * Computes one hit of damage for the target. Damage hands levelLast to BanYueZhan_Damage_Value.
 * That method starts from the attack figures returned by IntegrationManager.SCP_BATTLE_DAMAGE,
 * adds a term that grows with level, subtracts the target's damage reduction and, when that same
 * result flags a critical, applies the attacker's critical multiplier. The dictionary from
 * SCP_BATTLE_DAMAGE is returned with its "damage" entry filled in.
 */
using System;
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
	//ダメージ定数
	public class BanYueZ : DefaultSkill, ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			Dictionary<string,object> damageDic = new Dictionary<string, object>();
			damageDic = BanYueZhan_Damage_Value(attacker, target, skill, levelLast);
            return damageDic;
		}

		//ダメージ定数
		public Dictionary<string, object> BanYueZhan_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
            Dictionary<string, object> damageDic = new Dictionary<string, object>();
            damageDic = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int atkdamage = (int)damageDic["atkCAL_DAMAGE"];
            int pureAtkdamage = (int)damageDic["pureCAL_DAMAGE"];
            double atkAtkParam = skill.AtkParam;
            double pureAtkParam = skill.PureAtkParam;
            double damageParam = skill.DamageParam;
            double damage = 0;

			// At level 10 with DamageParam 1000: 0.3*707.95 + 50*10 = 712.38, times 0.31764 is
			// 226.28, plus 300 is 526.28, and *1000/1000 leaves 526.28.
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
                    damageDic["damage"] = (int)Math.Floor(damageCal * (attacker.Nature.REG_CRIT_MULTIPLE / 1000.0));
                }
                else
                {
                    damageDic["damage"] = (int)damageCal;
                }
            }
            return damageDic;
		}
	}
}
