/*
 * Roots a living owner. It is set IDLE, a stop is broadcast, and it is barred from attacking,
 * using skills, moving and using items for the buff's duration. ResetKeepTime renews all four bars
 * without changing state. Removal sets a still-living owner's enemy to the caster.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class DingShen : DefaultBuff, IBuffWrapper
    {
        public DingShen(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.IDLE, true);
                owner.BroadCastStop();
                owner.SetNotAttack(buff.DurationTime);
                owner.SetNotSkill(buff.DurationTime);
                owner.SetNotMove(buff.DurationTime);
                owner.SetNotUseItem(buff.DurationTime);
            }
        }

        public new void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetNotAttack(buff.DurationTime);
            owner.SetNotSkill(buff.DurationTime);
            owner.SetNotMove(buff.DurationTime);
            owner.SetNotUseItem(buff.DurationTime);
        }

        public new void onRemove()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
            }
        }
    }
}
