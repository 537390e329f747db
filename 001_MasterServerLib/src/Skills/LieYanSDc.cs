/*
 * Each hit first puts a DingShen buff on the target, then computes damage with the same formula as
 * BaoLieJ, at the average of the two levels. MakeBuff sets only a duration of 1, for any key.
 */
using MasterServerLib.Interface;
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Skills
{
    public class LieYanSDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff goes on the target, with the attacker as caster, and it is added before the
            // damage is computed.
            target.AddBuff("DingShen", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> damageResult = new Dictionary<string, object>();
            // Integer division truncates, so levels 3 and 6 give 4.
            int level = (levelFirst + levelLast) / 2;
            damageResult = this.LieYanShuDanCi_Damage_Value(attacker, target, skill, level);
            return damageResult;
        }

        public Dictionary<string, object> LieYanShuDanCi_Damage_Value(IFieldObject attacker, IFieldObject target,
                                   ISkill skill, int level)
        {
            Dictionary<string, object> damageResult = new Dictionary<string, object>();
            damageResult = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int atkDamage = (int)damageResult["atkCAL_DAMAGE"];
            int pureDamage = (int)damageResult["pureCAL_DAMAGE"];

            Double atkRatio = skill.AtkParam;
            Double pureRatio = skill.PureAtkParam;
            Double baseDamage = skill.DamageParam;

            Double cutDamage = 0;
            // Worked example at level 4: 4 to the power 2.85 is about 51.98, times 0.3 plus 200 is
            // about 215.59, times 0.31764 plus 300 is about 368.48, and over 1000 that is about
            // 0.368 times DamageParam.
            cutDamage = baseDamage * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;
            Double damage = atkDamage * atkRatio + pureDamage * pureRatio + cutDamage;

            // The percentage cut in ten-thousandths comes before the flat subtraction, and the
            // floor comes last, before crit is applied.
            damage = damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            damage = Math.Floor(damage);

            // Forces no dodge, so only the is_critical flag from SCP_BATTLE_DAMAGE changes the
            // damage.
            damageResult["is_dodge"] = false;
            if ((bool)damageResult["is_dodge"])
            {
                damageResult["damage"] = 0;
            }
            else
            {
                if ((bool)damageResult["is_critical"])
                {
                    // REG_CRIT_MULTIPLE is in thousandths, so 1500 turns a floored 200 into 300.
                    damageResult["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE / 1000);
                }
                else
                {
                    damageResult["damage"] = (int)damage;
                }
            }

            return damageResult;
        }

        public void MakeBuff(IBuff buff)
        {
            // Only the duration is set here; split count and the recast fields are not touched for
            // DingShen or any other key.
            buff.DurationTime = 1f;
        }
    }
}
