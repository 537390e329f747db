/*
 * Adds param1 + param2 × (level − 1) to the owner's defence ratio in onFirst and subtracts it in
 * onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsDEF : DefaultBuff, IBuffWrapper
    {
        double DEF = 0;
        public PetsDEF(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 100, param2 20 and level 2 give 120. At level 1 only param1 counts.
            DEF = param1 + param2*(lv-1);
            owner.Nature.EFF_DEF_RATIO += (int)DEF;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DEF_RATIO -= (int) DEF;
        }


        
    }


}
