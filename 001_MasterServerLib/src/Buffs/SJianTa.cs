/*
 * Lowers the owner's flat defence by a tenth of its PRO_DEF in onFirst and adds the saved amount
 * back in onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SJianTa : DefaultBuff, IBuffWrapper
    {
        private double DEF = 0;
        public SJianTa(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            // Example: PRO_DEF 95 gives 9.5, applied as 9.
            DEF = owner.Nature.PRO_DEF*0.1;
            owner.Nature.EFF_DEF_VALUE -= (int)DEF;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE += (int) DEF;
        }
    }
}
