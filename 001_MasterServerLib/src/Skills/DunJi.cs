/*
 * Adds an "XuanYun" buff to the target, then computes the hit's damage from levelLast.
 * DunJi_Damage_Value combines SCP_BATTLE_DAMAGE's attack figures with a level-scaled term, the
 * target's reduction and a possible critical multiplier. MakeBuff sets the duration of buffs built
 * from this skill to SkillParam1.
 */
using System;
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
	//ダメージ定数
	public class DunJi : DefaultSkill, ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			// The buff is added on every call, before the damage is computed and whatever that
			// damage turns out to be.
			target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> damageDic = new Dictionary<string, object>();
            damageDic = DunJi_Damage_Value(attacker, target, skill, levelLast);
            return damageDic;
		}

		//ダメージ定数
		public Dictionary<string, object> DunJi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
		{
            Dictionary<string, object> damageDic = new Dictionary<string, object>();
            damageDic = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // Unboxing with (int) needs these entries to be stored as int; any other boxed numeric
            // type throws InvalidCastException.
            int atkdamage = (int)damageDic["atkCAL_DAMAGE"];
            int pureAtkdamage = (int)damageDic["pureCAL_DAMAGE"];
            double atkAtkParam = skill.AtkParam;
            double pureAtkParam = skill.PureAtkParam;
            double damageParam = skill.DamageParam;
            double damage = 0;

			damage = damageParam*(0.31764*(0.3*Math.Pow(level, 2.85)+50*level)+300)/1000;

			double damageCal = (atkdamage*atkAtkParam + pureAtkdamage*pureAtkParam + damage);

            // EFF_DDAMAGE_RATIO is in ten-thousandths and is applied before the flat
            // EFF_DDAMAGE_VALUE: 1000 with ratio 2000 and value 50 gives 1000*0.8 - 50 = 750.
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
