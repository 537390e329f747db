/*
 * Deals damage over time. onFirst fixes a per-stack amount from the buff's Damage. Every update
 * until the duration runs out sends a damage packet scaled by the current stack count.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCBbyC : DefaultBuff, IBuffWrapper
    {
        private int Damage;

        public MCBbyC(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }
        #region IBuffWrapper Members
        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            // A parameter of 500 with Damage 2000 gives 2000 * 0.05 = 100, and any result under 1
            // becomes 1.
            Damage = (int)((PL[Param] / 10000d) * buff.Damage);
            if (Damage < 1) Damage = 1;
        }
        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                owner.CreatPKS(1234, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, Damage*buff.StackCount, buff.Id); //1234為封包號碼
            }
            else
            {
                owner.BuffRemove( buff);
            }
        }
        #endregion
    }
}
