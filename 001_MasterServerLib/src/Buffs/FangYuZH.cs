/*
 * Adds buff.Damage, cast to int, to the owner's flat defence in onFirst and subtracts it in
 * onRemove.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class FangYuZH : DefaultBuff, IBuffWrapper
    {
        private double DEF = 0;
        public FangYuZH(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            // The value is kept in DEF, so removal takes back the amount that was added.
            DEF = buff.Damage;
            owner.Nature.EFF_DEF_VALUE += (int)DEF;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE -= (int) DEF;
        }
    }
}
