/*
 * Damage-over-time skill. Damage deals nothing directly and instead puts an "MCBbySR" buff on the
 * target. MakeBuff gives that buff a duration of 5 and a damage value from MCBbyC_Value. That
 * value is the caster's effective attack, raised by the target's damage-taken modifiers and
 * lowered by its damage-reduction modifiers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;


namespace MasterServerLib.Skills
{
    public class MCBbySR : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("MCBbySR", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> Args = new Dictionary<string, object>();

            Args["is_block"] = false;
            Args["is_dodge"] = false;
            Args["is_critical"] = false;

            Args["damage"] = 0;

            return Args;
        }

        public Dictionary<string, object> MCBbyC_Value(IFieldObject attacker, IFieldObject target)
        {
            Dictionary<string, object> Args = new Dictionary<string, object>();

            
            // The battle result supplies the dictionary, and its "damage" entry is overwritten
            // below.
            Args = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, false);

            // For example, PRO_ATK 100, EFF_ATK_RATIO 0.2 and EFF_ATK_VALUE 10 give 130. With a
            // target taken-ratio of 0.1, a reduction ratio of 0.3 and both values at 0, this
            // becomes 130 × 1.1 × 0.7 = 100.1, stored as 100.
            double dmg = Math.Max(attacker.Nature.PRO_ATK * (1 + attacker.Nature.EFF_ATK_RATIO) + attacker.Nature.EFF_ATK_VALUE, attacker.Nature.PRO_ATK * (1 + attacker.Nature.EFF_ATK_RATIO) + attacker.Nature.EFF_ATK_VALUE);
            dmg = dmg * (1 + target.Nature.EFF_DAMAGEOT_RATIO) + target.Nature.EFF_DAMAGEOT_VALUE;
            dmg = dmg * (1 - target.Nature.EFF_DDAMAGE_RATIO) -
                                        target.Nature.EFF_DDAMAGE_VALUE;

            // Like a landed hit, the tick deals at least 1, however strong the damage reduction.
            Args["damage"] = (int)Math.Max(dmg, 1);

            return Args;
        }

        public void MakeBuff(IBuff buff)
        {
            // The damage is computed once from the caster and the owner at the moment the buff is
            // made.
            Dictionary<string, object> Args = MCBbyC_Value(buff.Caster, buff.Owner);

            buff.DurationTime = 5;

            buff.Damage = (int)Args["damage"];
        }
    }
}
