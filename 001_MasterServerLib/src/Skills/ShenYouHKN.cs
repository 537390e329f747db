/*
 * Computes one hit's damage at levelLast from the attack figure alone; pureCAL_DAMAGE is not used.
 * Its level term grows as level to the 4.55 power and is raised to at least level plus
 * DamageParam. The target's reduction, a floor and any critical multiplier are then applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
	//ダメージ定数
	public class ShenYouHKN : DefaultSkill, ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			Dictionary<string,object> damageDic = new Dictionary<string, object>();
			damageDic = ShenYouHKN_Damage_Value(attacker, target, skill, levelLast);
            return damageDic;
		}

		//ダメージ定数
		public Dictionary<string, object> ShenYouHKN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
            Dictionary<string, object> damageDic = new Dictionary<string, object>();
            damageDic = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int atkdamage = (int)damageDic["atkCAL_DAMAGE"];
            double atkAtkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;
            double damage = 0;

			// At level 10: 10^4.55 is about 35481, times 0.001 is 35.48, plus 2000 is 2035.48,
			// times 0.03 is 61.06, plus 2 is 63.06, all multiplied by DamageParam.
			damage = damageParam*(0.03*(0.001*Math.Pow(level, 4.55)+200*level)+2);
            // This sets a lower bound on the term: with DamageParam 0 the formula gives 0, so
            // level 10 yields 10.
            damage = Math.Max(damage, (level + damageParam));

            double damageCal = (atkdamage * atkAtkParam + damage);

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
