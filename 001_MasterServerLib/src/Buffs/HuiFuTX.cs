/*
 * Heals the owner by buff.Damage on every update while keepTime is below durationTime, then
 * removes the buff.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class HuiFuTX : DefaultBuff, IBuffWrapper
    {
        public HuiFuTX(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                // Time is added per update, not per tick, so total healing depends on how often
                // updates arrive.
                keepTime += deltaTime;
                double maxhp = owner.Nature.PRO_MAX_HP;
                // Full-HP or dead owners are skipped; each heal also emits an HP-add record.
                if (owner.Nature.CAL_HP < maxhp && owner.Nature.CAL_HP > 0)
                {
                    owner.AddHP((int)buff.Damage);
                    owner.CreatPKSAddHp(buff.Skill.Id, owner.Instance_id, owner.Instance_id, (int)buff.Damage, buff.Id);
                }
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
