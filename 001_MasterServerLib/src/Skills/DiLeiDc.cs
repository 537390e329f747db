/*
 * Fires skill 22040 once per cast. A counter field on the instance gates it: Special resets it to
 * 1, and the first Damage call uses it up. Every Damage call returns a zero-damage result.
 */
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 地雷
	/// </summary>
	public class DiLeiDc : DefaultSkill, ISkillWrapper
	{
        /// <summary>
        /// This field is instance state, so Special must run before the first Damage call in order
        /// to re-arm the shot.
        /// </summary>
        int dilei_bullet_count = 1;
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            dilei_bullet_count = 1;
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // Only the first call after Special enters this branch. It casts 22040 from the
            // attacker's position at the target's type and id, then removes DiLeiBaoZha from the
            // attacker. Later calls skip straight to the zero result.
            if (dilei_bullet_count > 0)
            {
                dilei_bullet_count --;
                attacker.CastSkill(22040, levelFirst, (int)target.type, attacker.Position.X, attacker.Position.Y, attacker.Attacker_Id, target.Instance_id, 1, true);
                attacker.BuffRemove("DiLeiBaoZha", attacker);
            }

            Dictionary<string, object> results = new Dictionary<string, object>();
            results["is_block"] = false;
            results["is_dodge"] = false;
            results["is_critical"] = false;
            results["damage"] = 0;
            return results;
        }


    }
}
