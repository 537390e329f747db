/*
 * Adds param1 + param2 × (level − 1) to both the hit ratio and the dodge ratio of the owner, and
 * subtracts both in onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsHaD : DefaultBuff, IBuffWrapper
    {
        private double Param = 0;
        public PetsHaD(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 20, param2 4 and level 5 give 36, which goes to both ratios.
            Param = param1 + param2*(lv-1);
            owner.Nature.EFF_HIT_RATIO += (int)Param;
            owner.Nature.EFF_DODGE_RATIO += (int)Param;
        }

        public void onRemove()
        {
            owner.Nature.EFF_HIT_RATIO -= (int) Param;
            owner.Nature.EFF_DODGE_RATIO -= (int)Param;
        }
    }
}
