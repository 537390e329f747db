/*
 * Gives owner.Owner flat attack equal to a level-scaled share, in units of 1/10000, of the owner's
 * PRO_ATK. onRemove takes it away again.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class OwnerATK : DefaultBuff, IBuffWrapper
    {
        private double ATK = 0;
        public OwnerATK(IBuff buff,IFieldObject owner)
            :base(buff,owner)
        {

        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 1000, param2 100 and level 3 give 1200, so PRO_ATK 500 yields 500 ×
            // 1200 / 10000 = 60. At level 1 only param1 counts.
            ATK = (owner.Nature.PRO_ATK * (param1 + param2*(lv-1)))/10000;
            owner.Owner.Nature.EFF_ATK_VALUE += (int)ATK;
        }

        public void onRemove()
        {
            owner.Owner.Nature.EFF_ATK_VALUE -= (int) ATK;
        }
    }
}
