/*
 * Lowers the owner's AttackSpeed by the buff's Damage, truncated to int, when the buff first
 * applies, and adds the same amount back on removal.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class ASPD : DefaultBuff, IBuffWrapper
    {
        public ASPD(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            owner.Nature.AttackSpeed -= (int)buff.Damage;
        }

        public new void onRemove()
        {
            owner.Nature.AttackSpeed += (int)buff.Damage;
        }
    }
}
