/*
 * Bars the owner from attacking for the buff's duration on first apply, without an alive check. It
 * counts keepTime up to durationTime before requesting removal, just as DefaultBuff's update does.
 * Removal changes nothing.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class JiFei2 : DefaultBuff, IBuffWrapper
    {
        public JiFei2(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            owner.SetNotAttack(buff.DurationTime);
        }

        public new void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                // 진행되는 시간 카운트
                keepTime += deltaTime;
            }
            else
            {
                // 동적 버프 삭제
                owner.BuffRemove(buff);
            }
        }

        public new void onRemove()
        {
            if (owner.Nature.CAL_HP > 0)
            {
            }
        }
    }
}
