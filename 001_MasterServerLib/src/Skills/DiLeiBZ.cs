/*
 * Plants a stationary object. Special creates a DiLei derive at the input point. CreateDerive
 * gives the derive life, range and a near-permanent stop, then puts the DiLeiBaoZha buff on the
 * derive itself. MakeBuff sets that buff's ticking and the skill numbers it carries.
 */
using System;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 地雷爆炸
	/// </summary>
	public class DiLeiBZ : DefaultSkill, ISkillWrapper
	{
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("DiLei", input, attacker, null, skill, levelFirst, levelLast, ratio, 1, true);
        }

        public void CreateDerive(IDerive derive)
        {
            // CreateDerive runs on the new derive, so each setting here applies to that derive
            // rather than to the attacker.
            derive.SetLife(99);
            derive.Set("RANGE", derive.Skill.Range);
            derive.isNotMove = true;
            derive.timeNotMove = 100000000;
            // The derive is passed as the second AddBuff argument, the slot other skills fill with
            // the attacker, so buff.Caster.Position in MakeBuff refers to the derive.
            derive.AddBuff("DiLeiBaoZha", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }

        /// <summary>
        /// There is no Key check, so every buff built through this skill gets these values: 10
        /// splits 1 s apart within a 9999 s duration.
        /// </summary>
        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 10;
            buff.Split_Tick = 1;
            buff.DurationTime = 9999;
            buff.BuffCastSkillNum = 2904;
            buff.BuffCastSkillInput = buff.Caster.Position;
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;

            // A second skill number, 22040, is stored alongside the primary 2904; it matches the
            // number DiLeiDc and DiLeiYB cast.
            buff.BuffCastSkillNum2 = 22040;
        }


    }
}
