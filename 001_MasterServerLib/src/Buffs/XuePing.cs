/*
 * Heal over time with the same flow as HuiXue: each update until keepTime reaches durationTime, an
 * owner below PRO_MAX_HP gains the truncated Damage, and a heal report names the owner as both
 * source and target. After that, removal is requested.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class XuePing : DefaultBuff, IBuffWrapper
    {
        public XuePing(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                // 진행되는 시간 카운트
                keepTime += deltaTime;

                int limitMaxHp = owner.Nature.PRO_MAX_HP;
                if (owner.Nature.CAL_HP < limitMaxHp)
                {
                    owner.AddHP((int)buff.Damage);
                    owner.CreatPKSAddHp(buff.Skill.Id, owner.Instance_id, owner.Instance_id, (int)buff.Damage, buff.Id);
                }
            }
            else
            {
                // 동적 버프 삭제
                owner.BuffRemove(buff);
            }
        }
    }
}
