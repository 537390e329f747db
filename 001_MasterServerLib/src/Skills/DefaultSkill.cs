/*
 * Base skill with virtual hooks that the skill classes replace. By default, Damage reports no
 * block, dodge or critical and zero damage, and MakeBuff, CreateDerive, StillRun and Special do
 * nothing. Before and After raise buff events on the attacker and the target. Hit stores the
 * damage on the target as "SKILL_DAMAGE", and After copies that value to the attacker as
 * "ATK_DAMAGE". Hit must run before After for the copied value to belong to the current hit.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;


namespace MasterServerLib.Skills
{
    public class DefaultSkill
    {
        public virtual Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Args = new Dictionary<string, object>();

            Args["is_block"] = false;
            Args["is_dodge"] = false;
            Args["is_critical"] = false;

            Args["damage"] = 0;

            return Args;
        }

        public virtual void MakeBuff(IBuff buff)
        {

        }

        public virtual void CreateDerive(IDerive derive)
        {

        }

        public virtual void StillRun(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {

        }

        public virtual void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {

        }

        public virtual void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
        }

        public virtual void Hit(IFieldObject attacker, IFieldObject target, int damage, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // An attacker that is dead, or whose calculated HP is zero or less, deals nothing. In
            // that case the target is not hit and "SKILL_DAMAGE" keeps whatever value it held
            // before.
            if (attacker.State == CharacterState.DEAD)
            {
                return;
            }
            if (attacker.Nature.CAL_HP <= 0)
            {
                return;
            }

            target.SetInt("SKILL_DAMAGE", damage);
            target.OnHit(attacker, damage, 1);
        }

        public virtual void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            int damage = target.GetInt("SKILL_DAMAGE");

            attacker.Set("ATK_DAMAGE", damage);

            attacker.BuffApply("onCastSkill_After");
            target.BuffApply("onSkill_After");
        }
    }
}
