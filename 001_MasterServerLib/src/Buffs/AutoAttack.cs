/*
 * Drives a periodic follow-and-attack loop on the owner and reacts to attack events by skill id.
 * onUpdate collects frame time until a tick has passed. It then either points the owner at its
 * current target or, when there is no living target, sets the owner to follow and auto-attack.
 * Once keepTime reaches durationTime the buff requests its own removal. onApply routes the before-
 * and after-attack event names to handlers that either raise the target's DEF or store cast data
 * in buff.Memory and ask the owner's Owner to cast from it.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class AutoAttack : DefaultBuff, IBuffWrapper
    {
        public AutoAttack(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onUpdate(float deltaTime)
        {
            elaspedTime += deltaTime;
            if (elaspedTime >= tick)
            {
                // 몬스터의 타격주기 단위로 스킬발동
                if (keepTime < durationTime)
                {
                    // keepTime grows by the whole elapsed span, not by tick: with tick 0.5 and
                    // frames of 0.3, the second frame brings elaspedTime to 0.6 and keepTime
                    // advances by 0.6.
                    keepTime += elaspedTime;

                    // 타겟에게로 이동
                    IFieldObject target = owner.GetTarget();
                    if (target == null || target.IsState_Dead)
                    {
                        owner.isFollow = true;
                        owner.isAutoAttack = true;
                    }
                    else
                    {
                        owner.OnSetEnemy(target.type, target.Instance_id);
                    }
                }
                else
                {
                    owner.BuffRemove(buff);
                }
                // Clearing the accumulator here, after either branch, starts the next tick fresh
                // rather than carrying the overshoot forward.
                elaspedTime = 0;
            }
        }

        public new void onApply(string name)
        {
            switch (name)
            {
                // 여기에 예정된 스킬이펙트의 유무가 나열될 수 있습니다.
                // 원리자체는 간단합니다. 정보를 담아서 프로토 회신입니다.
                case "onAttack_Before":

                    onAttackBefore();
                    break;

                case "onAttack_After":

                    onAttackAfter();
                    break;
            }
        }

        public void onAttackBefore()
        {
            if (buff.Skill.Id == 2151)
            {
                IFieldObject target = owner.GetTarget();
                if (target != null)
                {
                    // Adds buff.DEF on top of whatever DEF the target holds, each time the event
                    // fires for skill id 2151.
                    target.Set("DEF", target.GetInt("DEF") + buff.DEF);
                }
            }
        }

        public void onAttackAfter()
        {
            IFieldObject target = owner.GetTarget();
            if (target != null)
            {
                if (buff.Skill.Id == 2103)
                {
                    SetMemoryInfo(7835, target.Position, target.Instance_id);
                    owner.Owner.BuffCastSkill(buff);
                }
                if (buff.Skill.Id == 3115)
                {
                    SetMemoryInfo(7835, target.Position, target.Instance_id);
                    owner.Owner.BuffCastSkill(buff);
                }
            }
        }
    }
}
