/*
 * Special gives the caster a "DEF" buff. MakeBuff sets that buff's duration from SkillParam1 and a
 * floored Damage from DamageParam scaled by the buff's LevelLast.
 */
using System;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
	//スペシャル処理
	public class GuangDun : DefaultSkill, ISkillWrapper
	{
		public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
		{
			attacker.AddBuff("DEF", attacker, null, skill, levelFirst, levelLast, ratio);
		}

		//Buffの変数設定
		public void MakeBuff(IBuff buff)
		{
			//持続時間
			buff.DurationTime = buff.Skill.SkillParam1;
			buff.Split_Count = 9999;

			double damage = buff.Skill.DamageParam;

			double damageCal = damage * (0.31764 * (0.3 * Math.Pow(buff.LevelLast, 2.85) + 50 * buff.LevelLast) + 300) / 1000;

			// Floor drops the fraction before the float store, so 526.28 becomes 526.
			damageCal = Math.Floor(damageCal);

			buff.Damage = (float)damageCal;
		}
	}
}
