/*
 * Holds two buffs. HuoPao runs the same tick-based follow-and-attack loop as AutoAttack. After
 * each attack event it has the caster's Owner cast skill 2914 at the current target, or at
 * owner.TempTarget when there is no living target. SaoSheLianShe raises EFF_CRIT_VALUE by 30% of
 * PRO_CRIT, rounded down, and takes the same stored amount off on removal.
 */
using System;
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class HuoPao : DefaultBuff, IBuffWrapper
    {
        public HuoPao(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onUpdate(float deltaTime)
        {
            elaspedTime += deltaTime;
            // Each tick adds the whole time built up since the last one to keepTime.
            if (elaspedTime >= tick)
            {
                // 몬스터의 타격주기 단위로 스킬발동
                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;

                    // 타겟에게로 이동
                    IFieldObject target = owner.GetTarget();
                    // With no target or a dead one, the owner is left to follow and auto-attack on
                    // its own instead of being given a fixed enemy.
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
                elaspedTime = 0;
            }
        }

        public new void onApply(string name)
        {
            switch (name)
            {
                // 여기에 예정된 스킬이펙트의 유무가 나열될 수 있습니다.
                // 원리자체는 간단합니다. 정보를 담아서 프로토 회신입니다.
                case "onAttack_After":

                    onAttackAfter();
                    break;
            }
        }

        public void onAttackAfter()
        {
            IFieldObject target = owner.GetTarget();
            // Falls back to TempTarget when GetTarget has nothing alive, so the follow-up still
            // gets a position and a target id.
            if (target == null || target.IsState_Dead)
            {
                SetMemoryInfo(2914, owner.TempTarget.Position, owner.TempTarget.Instance_id);
                buff.Caster.Owner.BuffCastSkill(buff);
            }
            else
            {
                SetMemoryInfo(2914, target.Position, target.Instance_id);
                buff.Caster.Owner.BuffCastSkill(buff);
            }
        }
    }

    public class SaoSheLianShe : DefaultBuff, IBuffWrapper
    {
        private int tempCRIT = 0;

        public SaoSheLianShe(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            // For example, a PRO_CRIT of 47 gives 14.1, which is floored to 14. Storing the value
            // keeps onRemove from subtracting a different amount if PRO_CRIT changes.
            tempCRIT = (int)Math.Floor(owner.Nature.PRO_CRIT * 0.3);
            owner.Nature.EFF_CRIT_VALUE += tempCRIT;
        }

        public new void onRemove()
        {
            owner.Nature.EFF_CRIT_VALUE -= tempCRIT;
        }
    }
}
