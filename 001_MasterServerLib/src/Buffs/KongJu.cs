/*
 * Locks a living owner, damages it over time, and hands its aggro back on removal. onFirst sets
 * the owner IDLE, broadcasts a stop, and bars attack, skills, movement and items for the buff's
 * duration. Each update until keepTime reaches durationTime reports Damage from the caster, and
 * then removal is requested. On removal a living owner targets the caster, or the caster's Owner
 * when the caster is a building.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class KongJu : DefaultBuff, IBuffWrapper
    {
        public KongJu(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.IDLE, true);
                owner.BroadCastStop();
                // These lockouts use the buff's full duration, and ResetKeepTime renews them all.
                owner.SetNotAttack(buff.DurationTime);
                owner.SetNotSkill(buff.DurationTime);
                owner.SetNotMove(buff.DurationTime);
                owner.SetNotUseItem(buff.DurationTime);
            }
        }

        public new void ResetKeepTime()
        {
            // Clearing keepTime restarts the damage window as well as the lockout, so a refreshed
            // buff deals damage for another full duration.
            keepTime = 0;
            owner.SetNotAttack(buff.DurationTime);
            owner.SetNotSkill(buff.DurationTime);
            owner.SetNotMove(buff.DurationTime);
            owner.SetNotUseItem(buff.DurationTime);
        }

        public new void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                // 진행되는 시간 카운트
                keepTime += deltaTime;

                // Damage is reported on every update, so the total depends on how many updates fit
                // into durationTime.
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id,
                               (int)buff.Damage, buff.Id);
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
                if (buff.Caster.type == TYPE.BUILDING)
                {
                    owner.SetEnemy(buff.Caster.Owner.type, buff.Caster.Owner.Instance_id);
                }
                else
                {
                    owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
                }
            }
        }
    }
}
