/*
 * Adds param1 + param2 × (level − 1) to the owner's own attack ratio in onFirst and subtracts it
 * in onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsATk : DefaultBuff, IBuffWrapper
    {
        private double ATK = 0;
        public PetsATk(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 50, param2 10 and level 4 give 80. At level 1 only param1 counts.
            ATK = param1 + param2*(lv-1);
            owner.Nature.EFF_ATK_RATIO += (int)ATK;
        }

        public void onRemove()
        {
            owner.Nature.EFF_ATK_RATIO -= (int) ATK;
        }
    }
}
