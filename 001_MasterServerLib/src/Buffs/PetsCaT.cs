/*
 * Adds param1 + param2 × (level − 1) to both the crit ratio and the tenacity ratio of the owner,
 * and subtracts both in onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsCaT : DefaultBuff, IBuffWrapper
    {
        private double Param = 0;
        public PetsCaT(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            int param = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 30, param2 5 and level 3 give 40, which goes to both ratios.
            Param = param + param2*(lv - 1);
            owner.Nature.EFF_CRIT_RATIO += (int)Param;
            owner.Nature.EFF_TENACITY_RATIO += (int)Param;
        }

        public void onRemove()
        {
            owner.Nature.EFF_CRIT_RATIO -= (int) Param;
            owner.Nature.EFF_TENACITY_RATIO -= (int)Param;
        }
    }
}
