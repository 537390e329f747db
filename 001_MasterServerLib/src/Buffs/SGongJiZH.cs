/*
 * Adds buff.Damage, cast to int, to the owner's flat attack in onFirst and subtracts it in
 * onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SGongJiZH : DefaultBuff, IBuffWrapper
    {
        private double ATK = 0;
        public SGongJiZH(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            // Keeping the value in ATK makes removal match what was added.
            ATK = buff.Damage;
            owner.Nature.EFF_ATK_VALUE += (int) ATK;
        }

        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE -= (int) ATK;
        }
    }
}
