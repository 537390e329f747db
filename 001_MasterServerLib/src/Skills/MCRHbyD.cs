/*
 * Damage returns MCRHbyD_Value. That value keeps the entries from SCP_BATTLE_DAMAGE but replaces
 * "damage" with twice the attacker's effective defense. The result is lowered by the target's
 * damage-reduction ratio and value, floored, and held at a minimum of 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;


namespace MasterServerLib.Skills
{
    public class MCRHbyD : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Args = new Dictionary<string, object>();

            Args = MCRHbyD_Value(attacker, target, levelLast);

            return Args;
        }

        public Dictionary<string, object> MCRHbyD_Value(IFieldObject attacker, IFieldObject target, int levelLast)
        {
            Dictionary<string, object> Args = new Dictionary<string, object>();
            Args = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            
            // These unboxing casts need both entries to be stored as int, or they throw.
            int AtkPhysicalDmg = (int)Args["atkCAL_DAMAGE"];
            int AtkPureDmg = (int)Args["pureCAL_DAMAGE"];


            double[] ratio = { 1.22, 2.44, 3.67, 6.11, 8.56, 11, 13.44, 15.89, 19.56, 24.44 };

            // For example, an effective defense of 300 gives 600. A reduction ratio of 0.2 lowers
            // it to 480, and a reduction value of 15 leaves 465.
            double dmg = attacker.Nature.PRO_DEF * (1 + attacker.Nature.EFF_DEF_RATIO) + attacker.Nature.EFF_DEF_VALUE +
                (attacker.Nature.PRO_DEF * (1 + attacker.Nature.EFF_DEF_RATIO) + attacker.Nature.EFF_DEF_VALUE);
            dmg = dmg * (1 - target.Nature.EFF_DDAMAGE_RATIO) - target.Nature.EFF_DDAMAGE_VALUE;
            dmg = Math.Floor(dmg);
            dmg = Math.Max(dmg, 1);
            Args["damage"] = (int)dmg;

            return Args;
        }
    }
}
