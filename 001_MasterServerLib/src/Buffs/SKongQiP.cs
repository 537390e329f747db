/*
 * Lowers the owner's flat attack by a tenth of its PRO_ATK in onFirst and adds the saved amount
 * back in onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SKongQiP : DefaultBuff, IBuffWrapper
    {
        private double ATK = 0;
        public SKongQiP(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            // Example: PRO_ATK 157 gives 15.7, applied as 15.
            ATK = owner.Nature.PRO_ATK * 0.1;
            owner.Nature.EFF_ATK_VALUE -= (int)ATK;
        }

        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE += (int)ATK;
        }
    }
}
