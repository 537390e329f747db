/*
 * Fires a follow-up skill from the caster at fixed intervals, then ends both itself and the owner
 * object. Every tick it stores BuffCastSkillNum2, the cast input and the target id in Memory and
 * has the caster cast. After counts casts, the next tick casts once more and requests removal.
 * Removal swaps a skill icon for the owner's Owner when BuffCastSkillNum is 2904 or 2934, then
 * sets the owner's life to zero.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class DiLeiBaoZha : DefaultBuff, IBuffWrapper
    {
        public DiLeiBaoZha(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onUpdate(float deltaTime)
        {
            elaspedTime += deltaTime;
            if (elaspedTime >= tick)
            {
                // With counts 2 the caster casts on three ticks in total: two counted casts, then
                // one more alongside removal.
                if (keepCounts < counts)
                {
                    keepCounts++;

                    SetMemoryInfo(buff.BuffCastSkillNum2, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);
                }
                else
                {
                    // 클라이언트와 틱의 텀 차이로 인해 타이밍이 맞지 않는 문제 발생, 맞추기 위해 만드는 임시 버프
                    SetMemoryInfo(buff.BuffCastSkillNum2, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);
                    owner.BuffRemove(buff);
                }

                elaspedTime = 0;
            }
        }

        public new void onRemove()
        {
            if (buff.BuffCastSkillNum == 2904)
            {
                owner.ChangeSkillIcon(2204, owner.Owner.Uid);
            }
            else if (buff.BuffCastSkillNum == 2934)
            {
                owner.ChangeSkillIcon(2234, owner.Owner.Uid);
            }
            owner.SetLife(0);
        }
    }
}
