/*
 * Damage over time with the same flow as DongShang: every update until keepTime reaches
 * durationTime reports the buff's truncated Damage from the caster to the owner, then removal is
 * requested.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class LiuXue : DefaultBuff, IBuffWrapper
    {
        public LiuXue(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                // 진행되는 시간 카운트
                keepTime += deltaTime;

                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id,
                               (int)buff.Damage, buff.Id);
            }
            else
            {
                // 동적 버프 삭제
                owner.BuffRemove(buff);
            }
        }
    }
}
