/*
 * Adds param1 + param2 × (level − 1) to the owner's PRO_REBOUND_LEVEL in onFirst and subtracts it
 * in onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
 public class PetsRehit : DefaultBuff, IBuffWrapper
    {
        private double Rehit = 0;
        public PetsRehit(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            int param1 = buff.Param1;
            int param2 = buff.Param2;
            int lv = buff.LevelLast;
            // Example: param1 10, param2 3 and level 4 give 19. At level 1 only param1 counts.
            Rehit = param1 + param2*(lv-1);
            owner.Nature.PRO_REBOUND_LEVEL += (int)Rehit;
        }

        public void onRemove()
        {
            owner.Nature.PRO_REBOUND_LEVEL -= (int)Rehit;
        }
    }
}
