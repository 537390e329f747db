/*
 * Adds buff.Damage, cast to int, to the owner's flat attack in onFirst and subtracts it in
 * onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class GongJiZH : DefaultBuff, IBuffWrapper
    {
        private double ATK = 0;
        public GongJiZH(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            // The value is kept in ATK, so removal takes back the amount that was added.
            ATK = buff.Damage;
            owner.Nature.EFF_ATK_VALUE += (int) ATK;
        }

        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE -= (int) ATK;
        }
    }
}
