/*
 * Lets only the first hit after Special fire the follow-up. Special rearms a one-shot counter.
 * While that counter is positive, Damage spends it, casts skill 22340 from the attacker's position
 * at the target, and removes the "DiLeiBaoZha" buff. Every call returns zero damage with all flags
 * false.
 */
using System.Collections.Generic;

using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ELingDLDc : DefaultSkill, ISkillWrapper
    {
        /// <summary>
        /// Lives on this wrapper instance, so all Damage calls on it share the count until Special
        /// resets it.
        /// </summary>
        private int dilei_bullet_count = 1;

        /// <param name="skill">打击的技能</param>
        public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            dilei_bullet_count = 1;
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            if (dilei_bullet_count > 0)
            {
                dilei_bullet_count -= 1;
                //发射附带二灵用于计算伤害
                attacker.CastSkill(22340, levelFirst, (int)target.type, attacker.Position.X, attacker.Position.Y, attacker.Instance_id, target.Instance_id, 1, true);
                //删除感知buff
                attacker.BuffRemove("DiLeiBaoZha", attacker);
            }

            Dictionary<string, object> damageResult = new Dictionary<string, object>();
            damageResult["is_block"] = false;
            damageResult["is_dodge"] = false;
            damageResult["is_critical"] = false;
            damageResult["damage"] = 0;

            return damageResult;
        }
    }
}
