/*
 * Lowers EFF_DEF_VALUE by the owner's full PRO_DEF on first apply and adds the stored amount back
 * on removal.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class PoJia : DefaultBuff, IBuffWrapper
    {
        int phyDDEF = 0;
        int mgcDDEF = 0;

        public PoJia(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            phyDDEF = owner.Nature.PRO_DEF;
            owner.Nature.EFF_DEF_VALUE -= phyDDEF;
        }

        public new void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE += phyDDEF;
        }
    }
}
