/*
 * Lets the owner detonate their placed object. Special looks up the derive owned by the attacker,
 * casts 22040 from that derive's position and removes its DiLeiBaoZha buff. After sets the
 * derive's life to 0, copies the target's SKILL_DAMAGE to the attacker and applies the after-cast
 * buff hooks.
 */
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
	/// <summary>
	/// 地雷引爆
	/// </summary>
	public class DiLeiYB : DefaultSkill, ISkillWrapper
	{
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            // The cast goes through object, so a null result stays null; with no derive found,
            // Special does nothing.
            IDerive derive = (IDerive)(object)attacker.GetDeriveByOwnerId(attacker.Instance_id);
            if (derive != null)
            {
                // Target type -1 and target id 0 are passed, so no specific target is given; the
                // attacker's Instance_id is given as the attacker.
                derive.CastSkill(22040, levelFirst, -1, derive.Position.X, derive.Position.Y, attacker.Instance_id, 0, 1, true);
                derive.BuffRemove("DiLeiBaoZha", attacker);
            }
        }

        public void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            IDerive derive = (IDerive)(object)attacker.GetDeriveByOwnerId(attacker.Instance_id);
            if (derive != null)
            {
                // Setting life to 0 happens in After, after Special has already fired skill 22040
                // and removed the buff.
                derive.SetLife(0);
            }

            // The target's SKILL_DAMAGE is copied into ATK_DAMAGE before the hooks run, so
            // onCastSkill_After on the attacker can read it.
            int damage = target.GetInt("SKILL_DAMAGE");
            attacker.Set("ATK_DAMAGE", damage);
            attacker.BuffApply("onCastSkill_After");
            target.BuffApply("onSkill_After");
        }
    }
}
