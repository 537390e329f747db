/*
 * Raises the owner's EFF_DEF_VALUE by the buff's Damage, truncated to int, on first apply, and
 * removes the same stored amount on removal.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class DEF : DefaultBuff, IBuffWrapper
    {
        double phyDDEF = 0;
        double mgcDDEF = 0;

        public DEF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            phyDDEF = buff.Damage;
            mgcDDEF = buff.Damage;

            owner.Nature.EFF_DEF_VALUE += (int)phyDDEF;
        }

        public new void onRemove()
        {
            // Uses the stored phyDDEF, so the amount taken back matches what onFirst added even if
            // buff.Damage has changed since.
            owner.Nature.EFF_DEF_VALUE -= (int)phyDDEF;
        }
    }
}
