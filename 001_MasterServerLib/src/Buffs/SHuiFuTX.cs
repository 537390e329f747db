/*
 * Adds a tenth of the owner's PRO_DEF to its flat defence in onFirst and subtracts the saved
 * amount in onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SHuiFuTX : DefaultBuff, IBuffWrapper
    {
        private double DEF = 0;
        public SHuiFuTX(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            // Example: PRO_DEF 123 gives 12.3, applied as 12.
            DEF = owner.Nature.PRO_DEF*0.1;
            owner.Nature.EFF_DEF_VALUE += (int) DEF;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE -= (int) DEF;
        }
    }
}
