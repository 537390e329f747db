/*
 * Adds buff.Damage, cast to int, to the owner's flat defence in onFirst and subtracts it in
 * onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SFangYuZH : DefaultBuff, IBuffWrapper
    {
        private double DEF = 0;
        public SFangYuZH(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            // Keeping the value in DEF makes removal match what was added.
            DEF = buff.Damage;
            owner.Nature.EFF_DEF_VALUE += (int) DEF;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE -= (int) DEF;
        }
    }
}
