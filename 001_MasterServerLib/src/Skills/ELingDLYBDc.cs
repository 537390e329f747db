/*
 * Resolves a blast that first puts a XuanYun buff on the target, then deals damage from base
 * attack, pure damage and a level bonus. The bonus is taken at the mean of the two levels. After
 * the hit, the attacker's life is set to zero and a skill icon change is sent for its owner.
 * MakeBuff sets a buff's duration from its skill's SkillParam1.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using MasterServerLib.Skills;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class ELingDLYBDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff is added before damage is computed, and it receives the full level range
            // and ratio.
            target.AddBuff("XuanYun", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> damageParam = new Dictionary<string, object>();
            // The integer mean truncates: levels 3 and 6 give 4.
            int i_damage_Level = ((levelLast + levelFirst) / 2);
            damageParam = DiLeiELingBaoZha_Damage_Value(attacker, target, skill, i_damage_Level);
            if (attacker != null)
            {
              // The attacker's life is zeroed only after the damage map is built.
              attacker.SetLife(0);
              attacker.ChangeSkillIcon(22342, attacker.Owner.Uid);
            }
            return damageParam;
        }
        public Dictionary<string, object> DiLeiELingBaoZha_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
          Dictionary<string, object> damageParam = new Dictionary<string, object>();
          damageParam = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

          int atkCAL_DAMAGE = (int)damageParam["atkCAL_DAMAGE"];
          int pureCAL_DAMAGE = (int)damageParam["pureCAL_DAMAGE"];

          double atkParam = skill.AtkParam;
          double pureAtkParam = skill.PureAtkParam;
          double damageParam1 = skill.DamageParam;
          double temp = 0;

          // Level bonus in thousandths of DamageParam: level 1 gives (0.31764 × 50.3 + 300) / 1000
          // ≈ 0.316 times DamageParam.
          temp += damageParam1 * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;

          double dmg = atkCAL_DAMAGE * atkParam + pureCAL_DAMAGE * pureAtkParam + temp;

          // The ratio is in ten-thousandths; the flat reduction is subtracted after it.
          dmg = dmg * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
          dmg = Math.Floor(dmg);

          damageParam["is_dodge"] = false;
          if ((bool)damageParam["is_dodge"])
          {
            damageParam["damage"] = 0;
          }
          else
          {
            if ((bool)damageParam["is_critical"])
            {
              damageParam["damage"] = (int)Math.Floor(dmg * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
            }
            else
            {
              damageParam["damage"] = (int)dmg;
            }
          }

          return damageParam;
        }
        /// <summary>
        /// Copies SkillParam1 of the buff's own skill into its duration.
        /// </summary>
        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = buff.Skill.SkillParam1;
        }
    }
}
