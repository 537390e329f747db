/*
 * Special looks up the derive owned by the attacker and, if one exists, has it cast skill 22340
 * from its own position and drop its "DiLeiBaoZha" buff. After ends that derive by setting its
 * life to 0, copies the target's "SKILL_DAMAGE" into the attacker's "ATK_DAMAGE", then runs the
 * attacker's and then the target's after-triggers. With no derive, both methods skip the derive
 * steps.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class ELingDLYB : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            IDerive derive = attacker.GetDeriveByOwnerId(attacker.Instance_id);
            if (derive != null)
            {
                derive.CastSkill(22340, levelFirst, -1, derive.Position.X, derive.Position.Y, attacker.Instance_id, 0, 1, true);
                //删除感知buff
                derive.BuffRemove("DiLeiBaoZha", attacker);
            }
        }

        public void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            IDerive derive = attacker.GetDeriveByOwnerId(attacker.Instance_id);
            if (derive != null)
            {
                derive.SetLife(0);
            }

            int damage = target.GetInt("SKILL_DAMAGE");      // 获取技能伤害            
            attacker.Set("ATK_DAMAGE", damage);
            attacker.BuffApply("onCastSkill_After");
            target.BuffApply("onSkill_After");
        }
    }
}
