/*
 * Gives owner.Owner flat crit and tenacity, each a level-scaled share, in units of 1/10000, of the
 * owner's own PRO_CRIT and PRO_TENACITY. onRemove subtracts both saved amounts.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class OwnerCaT : DefaultBuff, IBuffWrapper
    {
        private double Crit = 0;
        private double Tenacity = 0;
        public OwnerCaT(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {
            
        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 2000, param2 500 and level 2 give 2500, so PRO_CRIT 80 yields 80 ×
            // 2500 / 10000 = 20.
            Crit = (owner.Nature.PRO_CRIT * (param1 + param2 * (lv - 1)))/10000;
            Tenacity = (owner.Nature.PRO_TENACITY * (param1 + param2 * (lv - 1)))/10000;
            owner.Owner.Nature.EFF_CRIT_VALUE += (int) Crit;
            owner.Owner.Nature.EFF_TENACITY_VALUE += (int)Tenacity;
        }

        public void onRemove()
        {
            owner.Owner.Nature.EFF_CRIT_VALUE -= (int) Crit;
            owner.Owner.Nature.EFF_TENACITY_VALUE -= (int)Tenacity;
        }
    }
}
