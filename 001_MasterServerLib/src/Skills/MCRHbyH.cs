/*
 * Damage returns MCRHbyH_Value. That value keeps the entries from SCP_BATTLE_DAMAGE but replaces
 * "damage" with the attacker's PRO_MAX_HP. The result is lowered by the target's damage-reduction
 * ratio and value, floored, and held at a minimum of 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;


namespace MasterServerLib.Skills
{
    public class MCRHbyH : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Args = new Dictionary<string, object>();

            Args = MCRHbyH_Value(attacker, target, levelLast);

            return Args;
        }

        public Dictionary<string, object> MCRHbyH_Value(IFieldObject attacker, IFieldObject target, int levelLast)
        {
            Dictionary<string, object> Args = new Dictionary<string, object>();
            Args = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            
            int AtkPhysicalDmg = (int)Args["atkCAL_DAMAGE"];
            int AtkPureDmg = (int)Args["pureCAL_DAMAGE"];

            double[] ratio = { 0.05, 0.1, 0.15, 0.25, 0.36, 0.46, 0.56, 0.66, 0.81, 1.02 };

            // For example, 2000 max HP with a reduction ratio of 0.1 and a reduction value of 50
            // gives 1750. A reduction ratio of 1 or more drives the value to zero or below, so it
            // becomes 1.
            double dmg = attacker.Nature.PRO_MAX_HP;
            dmg = dmg * (1 - target.Nature.EFF_DDAMAGE_RATIO) - target.Nature.EFF_DDAMAGE_VALUE;
            dmg = Math.Floor(dmg);
            dmg = Math.Max(dmg, 1);
            Args["damage"] = (int)dmg;

            return Args;
        }
    }
}
