/*
 * Adds param1 + param2 × (level − 1) to the owner's max-HP ratio in onFirst and subtracts it in
 * onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsHP : DefaultBuff, IBuffWrapper
    {
        private double HP = 0;
        public PetsHP(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 40, param2 10 and level 6 give 90. At level 1 only param1 counts.
            HP = param1 + param2*(lv-1);
            owner.Nature.EFF_MAX_HP_RATIO += (int)HP;
        }

        public void onRemove()
        {
            owner.Nature.EFF_MAX_HP_RATIO -= (int) HP;
        }


        
    }
}
