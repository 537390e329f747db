/*
 * Damage returns MCSbyA_Value. That value sums the battle result's physical and pure damage,
 * multiplies the sum by a level factor, then applies the target's damage reduction, floors the
 * result and keeps it at least 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;


namespace MasterServerLib.Skills
{
    public class MCSbyA : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Args = new Dictionary<string, object>();

            Args = MCSbyA_Value(attacker, target, levelLast);

            return Args;
        }

        public Dictionary<string, object> MCSbyA_Value(IFieldObject attacker, IFieldObject target, int levelLast)
        {
            Dictionary<string, object> Args = new Dictionary<string, object>();
            Args = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);

            int AtkPhysicalDmg = (int)Args["atkCAL_DAMAGE"];
            int AtkPureDmg = (int)Args["pureCAL_DAMAGE"];

            double skillatkRatio = 1;
            double skillmatRatio = 1;
            double dmg = 0;
            double[] ratio = { 1, 2, 3, 5, 7, 9, 11, 13, 16, 20 };

            // ratio is indexed by levelLast - 1, so only levels 1 to 10 are valid. For example,
            // level 4 with 120 physical and 30 pure damage gives 150 × 5 = 750. A reduction ratio
            // of 0.2 then leaves 600.
            dmg = (AtkPhysicalDmg * skillatkRatio + AtkPureDmg * skillmatRatio + dmg) * ratio[levelLast - 1];
            dmg = dmg * (1 - target.Nature.EFF_DDAMAGE_RATIO) - target.Nature.EFF_DDAMAGE_VALUE;
            dmg = Math.Floor(dmg);
            dmg = Math.Max(dmg, 1);
            
            Args["damage"] = (int)dmg;

            return Args;
        }
    }
}
