/*
 * Counts down a buff in ticks and then makes the caster cast a stored skill, unless the buff is
 * cut short first. onFirst saves the caster's start position. onUpdate removes the buff early when
 * the owner is flagged isNotSkill, or when the caster has moved from that position, each depending
 * on a break setting of the skill. Otherwise deltaTime is gathered into ticks, and once keepCounts
 * has reached counts the next tick casts the skill and removes the buff.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// BOSS芯片相关buff
    /// </summary>
    public class BOSS4SF : DefaultBuff, IBuffWrapper
    {
        public BOSS4SF(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            //记录一下起始XY，给击飞用
            firstX = buff.Caster.Position.X;
            // onFirst must run before onUpdate so the knock-fly check compares against the real
            // start position; any change at all, even a tiny one, counts as moved.
            firstY = buff.Caster.Position.Y;
        }

        public void onUpdate(float deltaTime)
        {
            //提前打断
            if (buff.Skill.NotSkillBreakType == 1 && owner.isNotSkill)
            {
                owner.BuffRemove(buff);
                return;
            }
            else if (buff.Skill.KnockFlyBreakType == 1 && (firstX != buff.Caster.Position.X || firstY != buff.Caster.Position.Y))
            {
                owner.BuffRemove(buff);
                return;
            }

            //调用技能
            elaspedTime += deltaTime;
            if (elaspedTime >= tick)
            {
                // keepTime grows by the whole gathered interval once per tick, not per frame, so
                // the duration is measured in tick steps.
                if (keepTime < durationTime)
                    keepTime += elaspedTime;
                else
                {
                    owner.BuffRemove(buff);
                }

                // With tick 1, counts 2 and keepCounts starting at 0, the first two ticks raise
                // keepCounts to 2 and the third tick casts the skill.
                if (keepCounts < counts)
                    keepCounts++;
                else
                {
                    //调用技能
                    this.SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);
                    owner.BuffRemove(buff);
                }
                elaspedTime = 0;
            }
        }
    }
}
