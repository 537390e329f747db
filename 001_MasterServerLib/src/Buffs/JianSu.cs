/*
 * Sets a living owner IDLE, bars movement for the buff's duration and broadcasts a stop.
 * ResetKeepTime renews only the movement bar, and attacks and skills stay available.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class JianSu : DefaultBuff, IBuffWrapper
    {
        public JianSu(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.IDLE, true);
                owner.SetNotMove(buff.DurationTime);
                owner.BroadCastStop();
            }
        }

        public new void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetNotMove(buff.DurationTime);
        }
    }
}
