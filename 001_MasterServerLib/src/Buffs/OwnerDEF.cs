/*
 * Gives owner.Owner flat defence equal to a level-scaled share, in units of 1/10000, of the
 * owner's PRO_DEF. onRemove takes it back.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class OwnerDEF : DefaultBuff, IBuffWrapper
    {
        double DEF = 0;
        public OwnerDEF(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 500, param2 250 and level 5 give 1500, so PRO_DEF 400 yields 400 ×
            // 1500 / 10000 = 60.
            DEF = (owner.Nature.PRO_DEF * (param1 + param2 * (lv - 1)))/10000;
            owner.Owner.Nature.EFF_DEF_VALUE += (int)DEF;
        }

        public void onRemove()
        {
            owner.Owner.Nature.EFF_DEF_VALUE -= (int) DEF;
        }


        
    }


}
