/*
 * Lowers EFF_HIT_VALUE by 20% of PRO_HIT, truncated, on first apply and restores it on removal
 * from the stored phyHit. A PRO_HIT of 83 moves it by 16 each way.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class JianMingZhong : DefaultBuff, IBuffWrapper
    {
        double phyHit = 0;
        double mgcHit = 0;

        public JianMingZhong(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            phyHit = owner.Nature.PRO_HIT * 0.2;

            owner.Nature.EFF_HIT_VALUE -= (int)phyHit;
        }

        public new void onRemove()
        {
            owner.Nature.EFF_HIT_VALUE += (int)phyHit;
        }
    }
}
