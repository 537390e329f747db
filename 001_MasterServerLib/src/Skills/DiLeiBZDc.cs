/*
 * Resolves a mine blast. Damage combines base attack damage and pure damage from the shared
 * calculation, each scaled by the skill's coefficients, plus a bonus that grows with the level.
 * After the hit is computed, the attacking object's life is set to zero and a skill icon change is
 * sent for its owner.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
using MasterServerLib.Skills;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class DiLeiBZDc : DefaultSkill, ISkillWrapper
    {
        /// <summary>
        /// The damage level is levelLast. The attacker is only touched afterwards, once the damage
        /// map exists.
        /// </summary>
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> damageParam = new Dictionary<string, object>();
            damageParam = DiLeiBaoZha_Damage_Value(attacker, target, skill, levelLast);
            if (attacker != null)
            {
              // Runs after the damage map is built, so the attacker's values are read before its
              // life is zeroed.
              attacker.SetLife(0);
              attacker.ChangeSkillIcon(22042, attacker.Owner.Uid);
            }
            return damageParam;
        }
        public Dictionary<string, object> DiLeiBaoZha_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
          Dictionary<string, object> damageParam = new Dictionary<string, object>();
          damageParam = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

          int atk16CAL_DAMAGE = (int)damageParam["atkCAL_DAMAGE"];
          int pure16CAL_DAMAGE = (int)damageParam["pureCAL_DAMAGE"];

          double atk16Param = skill.AtkParam;
          double pureAtk16Param = skill.PureAtkParam;
          double damageParam1 = skill.DamageParam;
          double temp = 0;

          // The level bonus is scaled by DamageParam and divided by 1000. Level 10 gives (0.31764
          // × (0.3 × 10^2.85 + 500) + 300) / 1000 ≈ 0.526, so a DamageParam of 1000 adds about
          // 526.
          temp += damageParam1 * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;

          double dmg = atk16CAL_DAMAGE * atk16Param + pure16CAL_DAMAGE * pureAtk16Param + temp;

          // The reduction ratio is in ten-thousandths and is applied before the flat amount is
          // subtracted.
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
              // The critical multiplier is in thousandths and is applied to the already floored
              // value.
              damageParam["damage"] = (int)Math.Floor(dmg * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
            }
            else
            {
              damageParam["damage"] = (int)dmg;
            }
          }

          return damageParam;
        }
    }
}
