/*
 * Lowers the owner's flat defence by a share of its base defence when the buff starts, and gives
 * that same amount back when it is removed.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SChaoFengDDEF : DefaultBuff, IBuffWrapper
    {
        double DEF = 0;
        
        public SChaoFengDDEF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }
        #region IBuffWrapper Members
        public void onFirst()
        {
    		// Damage is read in ten-thousandths, so base defence 400 with Damage 2500 gives 100.
    		this.DEF = owner.Nature.PRO_DEF * buff.Damage / 10000f ;
            owner.Nature.EFF_DEF_VALUE -= (int)this.DEF;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE += (int)this.DEF;
        }
        #endregion
    }
}
