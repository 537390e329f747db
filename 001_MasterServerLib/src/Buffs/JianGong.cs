/*
 * Lowers EFF_ATK_VALUE by 20% of PRO_ATK on first apply and adds it back on removal, truncating to
 * int both times from the same stored DATK.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class JianGong : DefaultBuff, IBuffWrapper
    {
        double DATK = 0;

        public JianGong(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            DATK = owner.Nature.PRO_ATK * 0.2;

            owner.Nature.EFF_ATK_VALUE -= (int)DATK;
        }

        public new void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE += (int)DATK;
        }
    }
}
