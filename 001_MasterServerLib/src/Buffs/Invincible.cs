/*
 * On first apply, calls Dissipate with Damage rounded up and Switches1, then starts an
 * invincibility timer. ResetKeepTime restarts only the timer.
 */
using System;
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class Invincible : DefaultBuff, IBuffWrapper
    {
        public Invincible(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            // Math.Ceiling turns a Damage of 2.1 into 3 before the int cast.
            owner.Dissipate((int)Math.Ceiling((double)buff.Damage), buff.Switches1);
            // 무적 타이머 시작
            owner.SetInvincible(buff.DurationTime);
        }

        public new void ResetKeepTime()
        {
            keepTime = 0;

            // 무적 타이머 재시작
            owner.SetInvincible(buff.DurationTime);
        }
    }
}
