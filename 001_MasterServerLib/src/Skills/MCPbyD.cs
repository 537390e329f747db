/*
 * Damage-over-time skill. Damage deals nothing directly and instead puts an "MCPbyD" buff on the
 * target. MakeBuff gives that buff a duration of 5 and a damage value from MCFbyA_Value. That
 * value is twice the caster's effective dodge, raised by the target's damage-taken modifiers and
 * lowered by its damage-reduction modifiers.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;


namespace MasterServerLib.Skills
{
    public class MCPbyD : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("MCPbyD", attacker, target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> Args = new Dictionary<string, object>();

            Args["is_block"] = false;
            Args["is_dodge"] = false;
            Args["is_critical"] = false;

            Args["damage"] = 0;

            return Args;
        }

        public Dictionary<string, object> MCFbyA_Value(IFieldObject attacker, IFieldObject target)
        {
            Dictionary<string, object> Args = new Dictionary<string, object>();

            
            // The battle result supplies the dictionary, and its "damage" entry is overwritten
            // below.
            Args = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // For example, an effective dodge of 200 gives 400. A taken-ratio of 0.5 raises this
            // to 600. A reduction ratio of 0.25 lowers it to 450, and a reduction value of 10
            // leaves 440.
            double dmg = attacker.Nature.PRO_DODGE * (1 + attacker.Nature.EFF_DODGE_RATIO) + attacker.Nature.EFF_DODGE_VALUE + (attacker.Nature.PRO_DODGE * (1 + attacker.Nature.EFF_DODGE_RATIO) + attacker.Nature.EFF_DODGE_VALUE);
            dmg = dmg * (1 + target.Nature.EFF_DAMAGEOT_RATIO) + target.Nature.EFF_DAMAGEOT_VALUE;
            dmg = dmg * (1 - target.Nature.EFF_DDAMAGE_RATIO) -
                                        target.Nature.EFF_DDAMAGE_VALUE;

            // Like a landed hit, the tick deals at least 1, however strong the damage reduction.
            Args["damage"] = (int)System.Math.Max(dmg, 1);

            return Args;
        }

        public void MakeBuff(IBuff buff)
        {
            Dictionary<string, object> Args = MCFbyA_Value(buff.Caster, buff.Owner);

            buff.DurationTime = 5;

            buff.Damage = (int)Args["damage"];
        }
    }
}
