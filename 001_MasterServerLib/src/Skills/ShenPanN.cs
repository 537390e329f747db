/*
 * Computes one hit's damage from the last level alone and knocks the target into the air.
 * ShenPanN_Damage_Value adds the SCP_BATTLE_DAMAGE attack value, weighted by AtkParam, to a steep
 * level curve with a floor of level plus DamageParam. It then applies the target's reduction and
 * any critical multiple. No pure-attack term is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Skills
{
    public class ShenPanN : DefaultSkill , ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> attackResult = new Dictionary<string, object>();
            // Only levelLast is used; levelFirst is not averaged in here.
            attackResult = this.ShenPanN_Damage_Value(attacker, target, skill, levelLast);
            return attackResult;
        }
        public Dictionary<string, object> ShenPanN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> BattleVal = new Dictionary<string, object>();
            BattleVal = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            // The cast unboxes, so atkCAL_DAMAGE must be a boxed int.
            int CAL_DAMAGE = (int)BattleVal["atkCAL_DAMAGE"];
            
            double atkdamage = skill.AtkParam;
            double spadamage = skill.DamageParam;

            double spaval = 0;
            // At level 10 the curve is about 63.06 per DamageParam.
            spaval = spadamage * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
            // The floor is level plus DamageParam: with DamageParam 0 the curve gives 0, so level
            // 10 still adds 10.
            spaval = Math.Max(spaval, (level + spadamage));

            double DamageVal = CAL_DAMAGE * atkdamage + spaval;
            DamageVal = DamageVal * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;

            DamageVal = Math.Floor(DamageVal);
            // With is_dodge cleared, the else branch and the knock-up always run.
            BattleVal["is_dodge"] = false;
            if ((bool)BattleVal["is_dodge"])
            {
                BattleVal["damage"] = 0;
            }
            else
            {
                if ((bool)BattleVal["is_critical"])
                {
                    BattleVal["damage"] = (int)Math.Floor(DamageVal * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    BattleVal["damage"] = (int)DamageVal;
                }
                //攻击浮空
                float skillParam = 0.3f;
                // KnockFlyTime is set on the target before KnockFly is called with the 0.3
                // parameter.
                target.KnockFlyTime = 0.15f;
                attacker.KnockFly(target, skillParam);
            }
            return BattleVal;
        }          
	}
}
