/*
 * Computes one hit's damage from the average of the two levels. ShenPanBanYueDanCiN_Damage_Value
 * weights the SCP_BATTLE_DAMAGE attack value by AtkParam. It adds a level curve with a floor of
 * level plus DamageParam, applies the target's reduction and any critical multiple, and stores the
 * result as "damage".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class ShenPanZJDcN : DefaultSkill , ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> attackResult = new Dictionary<string, object>();
            // Integer division: levels 1 and 2 give 1.
            int level = (levelFirst + levelLast) / 2;
            attackResult = this.ShenPanBanYueDanCiN_Damage_Value(attacker, target, skill, level);
            return attackResult;
        }
        public Dictionary<string, object> ShenPanBanYueDanCiN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> BattleVal = new Dictionary<string, object>();
            BattleVal = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // Unboxing cast: the entry must be a boxed int.
            int CAL_DAMAGE = (int)BattleVal["atkCAL_DAMAGE"];
            
            double atkdamage = skill.AtkParam;
            double spadamage = skill.DamageParam;

            double spaval = 0;
            // At level 1 the curve is about 8.0 per DamageParam.
            spaval = spadamage * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
            // With DamageParam 1 at level 1, the larger of 8.0 and 2 is kept, giving 8.0.
            spaval = Math.Max(spaval, (level + spadamage));

            double DamageVal = CAL_DAMAGE * atkdamage + spaval;
            DamageVal = DamageVal * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;

            DamageVal = Math.Floor(DamageVal);
            // is_dodge is forced to false, so the critical check always decides the damage.
            BattleVal["is_dodge"] = false;
            if ((bool)BattleVal["is_dodge"])
            {
                BattleVal["damage"] = 0;
            }
            else
            {
                if ((bool)BattleVal["is_critical"])
                {
                    // Multiple in thousandths: 1500 makes 200 into 300.
                    BattleVal["damage"] = (int)Math.Floor(DamageVal * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    BattleVal["damage"] = (int)DamageVal;
                }
            }
            return BattleVal;
        }
	}
}
