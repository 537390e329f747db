/*
 * Special gives the caster a "FanShang" buff. MakeBuff sets its duration from SkillParam1 and a
 * floored Damage from SkillParam2 scaled at the averaged level.
 */
using System;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
	//スペシャル処理
	public class JingJiZD : DefaultSkill, ISkillWrapper
	{
		public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
		{
			attacker.AddBuff("FanShang", attacker, null, skill, levelFirst, levelLast, ratio);
		}

		//Buffの変数設定
		public void MakeBuff(IBuff buff)
		{
			//持続時間
			buff.DurationTime = buff.Skill.SkillParam1;
			buff.Split_Count = 9999;

			// The integer average rounds down: levels 4 and 7 give 5.
			int level = (buff.LevelFirst + buff.LevelLast) / 2;

			double damage = buff.Skill.SkillParam2;

			double damageCal = damage * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;

			damageCal = Math.Floor(damageCal);

			buff.Damage = (float)damageCal;
		}
	}
}
