/*
 * Lowers the owner's Speed by the buff's Damage, truncated to int, on first apply and adds the
 * same amount back on removal.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class SPD : DefaultBuff, IBuffWrapper
    {
        public SPD(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            owner.Nature.Speed -= (int)buff.Damage;
        }

        public new void onRemove()
        {
            owner.Nature.Speed += (int)buff.Damage;
        }
    }
}
