/*
 * Lowers the owner's flat attack by a share of its base attack when the buff starts, and gives
 * that same amount back when it is removed.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ChaoFengDATK : DefaultBuff, IBuffWrapper
    {
        double ATK = 0;
        
        public ChaoFengDATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }
        #region IBuffWrapper Members
        public void onFirst()
        {
            // Damage is read in ten-thousandths, so base attack 500 with Damage 2000 gives 100.
            ATK = owner.Nature.PRO_ATK * buff.Damage / 10000f ;
            owner.Nature.EFF_ATK_VALUE -= (int)ATK;
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE += (int)ATK;
        }
        #endregion

    }
}
