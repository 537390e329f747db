/*
 * On first apply, raises the owner's EFF_DEF_VALUE by two shares of 20% of PRO_DEF. If the owner
 * is alive, it also sets it IDLE and bars attack, skills, movement and items for the buff's
 * duration. When keepTime reaches durationTime, it deals Damage from the caster once and requests
 * removal. Removal subtracts both stored shares and sets a living owner's enemy to the caster.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class DongJie : DefaultBuff, IBuffWrapper
    {
        private double phyDDEF = 0;
        private double mgcDDEF = 0;

        public DongJie(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            phyDDEF = owner.Nature.PRO_DEF * 0.2;
            mgcDDEF = owner.Nature.PRO_DEF * 0.2;

            // Each share is truncated separately: a PRO_DEF of 58 gives 11.6 twice, so
            // EFF_DEF_VALUE rises by 22 rather than 23.
            owner.Nature.EFF_DEF_VALUE += (int)phyDDEF;
            owner.Nature.EFF_DEF_VALUE += (int)mgcDDEF;

            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.IDLE, true);
                owner.SetNotAttack(buff.DurationTime);
                owner.SetNotSkill(buff.DurationTime);
                owner.SetNotMove(buff.DurationTime);
                owner.SetNotUseItem(buff.DurationTime);
            }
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
                // 정신파괴 추가 피해
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id,
                               (int)buff.Damage, buff.Id);

                // 동적 버프 삭제
                owner.BuffRemove(buff);
            }
        }

        public new void onRemove()
        {
            // The stored shares, not a fresh PRO_DEF, are subtracted, so the net change after
            // removal is zero even if PRO_DEF has moved.
            owner.Nature.EFF_DEF_VALUE -= (int)phyDDEF;
            owner.Nature.EFF_DEF_VALUE -= (int)mgcDDEF;

            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
            }
        }
    }
}
