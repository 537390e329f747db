/*
 * Repeats a cast from the caster while the caster stays put. onFirst records the caster's X and Y.
 * Each update first ends the buff if the skill breaks on silence and the owner cannot use skills,
 * or breaks on displacement and the caster has moved. Otherwise, once per tick it has the caster
 * cast until counts casts are made, and removal is also requested when durationTime is reached.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class HuoYanHuTi : DefaultBuff, IBuffWrapper
    {
        public HuoYanHuTi(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            // 버프 당시 시전자의 위치 기록
            firstX = buff.Caster.Position.X;
            firstY = buff.Caster.Position.Y;
        }

        public new void onUpdate(float deltaTime)
        {
            // 대상 버프 탈퇴 조건 검증
            if (buff.Skill.NotSkillBreakType == 1 && owner.isNotSkill)
            {
                owner.BuffRemove(buff);
                return;
            }
            else if (buff.Skill.KnockFlyBreakType == 1 &&
                     (firstX != buff.Caster.Position.X || firstY != buff.Caster.Position.Y))
            {
                owner.BuffRemove(buff);
                return;
            }

            elaspedTime += deltaTime;
            if (elaspedTime >= tick)
            {
                if (keepCounts < counts)
                {
                    keepCounts++;

                    SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);
                }
                // This check follows the increment, so removal is requested on the same tick as
                // the last cast; with counts 3 that is the third tick.
                if (keepCounts >= counts)
                {
                    owner.BuffRemove(buff);
                }

                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;
                }
                else
                {
                    owner.BuffRemove(buff);
                }
                elaspedTime = 0;
            }
        }

        public new void onRemove()
        {
            // 추가 대기상태 탈퇴 버프
            if (buff.Skill.Id == 3134)
            {
                // Only skill id 3134 changes an icon on removal; the icon goes to the caster, not
                // the owner.
                buff.Caster.ChangeSkillIcon(31342, buff.Caster.Uid);
            }
        }
    }
}
