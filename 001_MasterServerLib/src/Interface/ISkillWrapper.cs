/*
 * Declares per-skill hooks. StillRun and Special take an attacker and an input vector, while
 * Before, Damage, Hit and After take an attacker and a target, and each of these six carries the
 * skill, level range and ratio. Damage returns a string-keyed dictionary and Hit receives an
 * integer damage. CreateDerive and MakeBuff receive the spawned IDerive or IBuff.
 */
using System.Collections.Generic;

namespace MasterServerLib.Interface
{
    public interface ISkillWrapper
    {
        void StillRun(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio);
        void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio);
        void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio);
        Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio);
        void Hit(IFieldObject attacker, IFieldObject target, int damage, ISkill skill, int levelFirst, int levelLast, double ratio);
        void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio);
        void CreateDerive(IDerive derive);
        void MakeBuff(IBuff buff);
    }
}
