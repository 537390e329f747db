/*
 * Adds a "LiuXue" buff to the target and computes hit damage at the averaged level. The hit uses
 * weighted SCP_BATTLE_DAMAGE attack figures, a level term from DamageParam, the target's
 * reduction, a floor and any critical multiplier. MakeBuff sets the buff's duration from
 * SkillParam1 and its Split_Count to 9999. It also sets a Damage value from SkillParam2 at the
 * averaged level, adjusted by the buff owner's own modifiers.
 */
using System;
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
	//ダメージ定数
	public class XueYueZ : DefaultSkill, ISkillWrapper
	{
		public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
		{
			// The buff is added on every call, before the damage is computed.
			target.AddBuff("LiuXue", attacker, target, skill, levelFirst, levelLast, ratio);

			Dictionary<string, object> damageDic = new Dictionary<string, object>();

            int level = (levelFirst + levelLast) / 2;

			damageDic = BanYueXiSheng_Damage_Value(attacker, target, skill, level);

            return damageDic;
		}

		//ダメージ定数
		public Dictionary<string, object> BanYueXiSheng_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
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
			buff.Split_Count = 9999;

            int level = (buff.LevelFirst + buff.LevelLast) / 2;

			double damage = buff.Skill.SkillParam2;

			// At level 10 with SkillParam2 1000 this is 526.28 before the owner's modifiers.
			double damageCal = damage * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;

            // EFF_DAMAGEOT_RATIO raises the value by ten-thousandths and EFF_DAMAGEOT_VALUE adds a
            // flat amount: 526.28 with 1000 and 10 gives 578.91 + 10 = 588.91.
            damageCal = damageCal * (1 + buff.Owner.Nature.EFF_DAMAGEOT_RATIO / 10000.0) + buff.Owner.Nature.EFF_DAMAGEOT_VALUE;

            // The owner's reduction is then applied the same way the hit applies the target's, but
            // it is read from buff.Owner.
            damageCal = damageCal * (1 - buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000.0) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;

			damageCal = Math.Floor(damageCal);

			buff.Damage = (float)damageCal;
		}
	}
}
