/*
 * Gives owner.Owner flat hit and dodge, each a level-scaled share, in units of 1/10000, of the
 * owner's PRO_HIT and PRO_DODGE. onRemove subtracts both saved amounts.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class OwnerHaD : DefaultBuff, IBuffWrapper
    {
        private double Hit = 0;
        private double Dodge = 0;
        public OwnerHaD(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Both stats use the same factor. Example: param1 1000, param2 200 and level 2 give
            // 1200, so PRO_HIT 150 yields 18.
            Hit = (owner.Nature.PRO_HIT * (param1 + param2 * (lv - 1)))/10000;
            Dodge = (owner.Nature.PRO_DODGE * (param1 + param2 * (lv - 1)))/10000;
            owner.Owner.Nature.EFF_HIT_VALUE += (int) Hit;
            owner.Owner.Nature.EFF_DODGE_VALUE += (int)Dodge;
        }

        public void onRemove()
        {
            owner.Owner.Nature.EFF_HIT_VALUE -= (int) Hit;
            owner.Owner.Nature.EFF_DODGE_VALUE -= (int)Dodge;
        }
    }
}
