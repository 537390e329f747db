/*
 * Lowers the owner's flat attack by a tenth of its PRO_ATK in onFirst and adds the saved amount
 * back in onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SQianKunYZ : DefaultBuff, IBuffWrapper
    {
        private double ATK = 0;
        public SQianKunYZ(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            // Example: PRO_ATK 330 gives 33, both removed and later restored.
            ATK = owner.Nature.PRO_ATK*0.1;
            owner.Nature.EFF_ATK_VALUE -= (int)ATK;
        }

        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE += (int) ATK;
        }
    }
}
