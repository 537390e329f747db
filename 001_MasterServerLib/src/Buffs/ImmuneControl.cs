/*
 * Gives a living owner control immunity for the buff's duration on first apply. ResetKeepTime
 * restarts that immunity timer together with keepTime.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class ImmuneControl : DefaultBuff, IBuffWrapper
    {
        public ImmuneControl(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetImmuneControl(buff.DurationTime);
            }
        }

        public new void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetImmuneControl(buff.DurationTime);
        }
    }
}
