/*
 * Each update while keepTime is below durationTime, emits a PKS record of buff.Damage from the
 * caster against the owner. The buff removes itself once the duration is reached.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ZhuoShao : DefaultBuff, IBuffWrapper
    {
        public ZhuoShao(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                // Time and hits advance per update, not per tick, so the hit count follows the
                // update rate.
                keepTime += deltaTime;
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, (int)buff.Damage, buff.Id);
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
