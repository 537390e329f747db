/*
 * Gives owner.Owner extra max HP equal to a level-scaled share, in units of 1/10000, of the
 * owner's PRO_MAX_HP. onRemove takes it back.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class OwnerHP : DefaultBuff, IBuffWrapper
    {
        private double HP = 0;
        public OwnerHP(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 1000, param2 0 and any level give 1000, so PRO_MAX_HP 3000 yields
            // 3000 × 1000 / 10000 = 300.
            HP = (owner.Nature.PRO_MAX_HP * (param1 + param2 * (lv - 1)))/10000;
            owner.Owner.Nature.EFF_MAX_HP_VALUE += (int) HP;
        }

        public void onRemove()
        {
            owner.Owner.Nature.EFF_MAX_HP_VALUE -= (int) HP;
        }
    }
}
