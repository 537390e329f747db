/*
 * Adds param1 + param2 × (level − 1) to the owner's PRO_ABSORB_LEVEL in onFirst and subtracts it
 * in onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
     public class PetsSuck : DefaultBuff, IBuffWrapper
    {
        private double Suck = 0;
        public PetsSuck(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 5, param2 2 and level 3 give 9. At level 1 only param1 counts.
            Suck = param1 + param2*(lv-1);
            owner.Nature.PRO_ABSORB_LEVEL += (int)Suck;
        }

        public void onRemove()
        {
            owner.Nature.PRO_ABSORB_LEVEL -= (int)Suck;
        }
    }
}
