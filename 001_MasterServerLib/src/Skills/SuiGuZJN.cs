/*
 * Adds an "XuanYun" buff to the target and computes hit damage at the averaged level from the
 * attack figure alone, without pureCAL_DAMAGE. DunJiShenPanN_Damage_Value uses a level term that
 * grows as level to the 4.55 power and is raised to at least level plus DamageParam. It then
 * applies the target's reduction, a floor and any critical multiplier. MakeBuff sets the buff's
 * duration from SkillParam1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
	//ダメージ定数
	public class SuiGuZJN : DefaultSkill, ISkillWrapper
	{
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> damageDic = new Dictionary<string, object>();

            int level = (levelFirst + levelLast) / 2;

            damageDic = DunJiShenPanN_Damage_Value(attacker, target, skill, level);

            return damageDic;
		}

		//ダメージ定数
        public Dictionary<string, object> DunJiShenPanN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
            Dictionary<string, object> damageDic = new Dictionary<string, object>();
            damageDic = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int atkdamage = (int)damageDic["atkCAL_DAMAGE"];
            double atkAtkParam = skill.AtkParam;
            double damageParam = skill.DamageParam;
            double damage = 0;

            // At level 1: 1^4.55 = 1, so 0.03*(0.001 + 200) + 2 = 8.00003, times DamageParam.
            damage = damageParam * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
            // With DamageParam 0.1 at level 1 the formula gives 0.8, but this bound lifts it to
            // 1.1.
            damage = Math.Max(damage, (level + damageParam));

            // Only atkCAL_DAMAGE is weighted; there is no PureAtkParam term.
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
		//Buffの変数設定
		public void MakeBuff(IBuff buff)
		{
			//持続時間
			buff.DurationTime = buff.Skill.SkillParam1;
		}
	}
}
