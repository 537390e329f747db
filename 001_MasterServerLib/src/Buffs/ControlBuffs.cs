/*
 * Holds per-tick buff behaviours. CastSkill makes the caster cast again at intervals until a count
 * or a duration runs out, and it ends itself through the owner's BuffRemove. XuanYun blocks the
 * owner's attack, skill, movement and item use for the buff's duration.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class CastSkill : DefaultBuff,IBuffWrapper
    {
        public CastSkill(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }
        public void onFirst()
        { 
            // The caster's position is saved so onUpdate can end the buff once the caster has
            // moved, when KnockFlyBreakType is 1.
            firstX = buff.Caster.Position.X;
            firstY = buff.Caster.Position.Y;
            // Adds Damage, truncated to int, and a flat 500. onRemove subtracts the same amounts,
            // so they only cancel if buff.Damage is unchanged at that time.
            if (buff.Skill.Id == 1115)
            {
                //神兵-狂刀 -暴击值增加
                buff.Caster.Nature.EFF_CRIT_VALUE += (int)buff.Damage;
                //神兵-狂刀 -暴击效果增加
                buff.Caster.Nature.EFF_CRIT_MULTIPLE_VALUE += 500;
            }
        }

        public void onUpdate(float deltaTime)
        {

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

            elaspedTime += deltaTime;

            // elaspedTime is reset to 0 rather than reduced by tick, so any overshoot is lost.
            // With tick 1 and steps of 0.4, a cast happens at 1.2 and the next count starts from
            // zero.
            if (elaspedTime >= tick)
            {
                if (keepTime < durationTime)
                    keepTime += elaspedTime;
                else
                    owner.BuffRemove(buff);

                // After counts casts the buff is removed instead of casting again.
                if (keepCounts < counts)
                {
                    keepCounts++;
                    SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);
                }
                else
                {
                    owner.BuffRemove(buff);
                }

                elaspedTime = 0;
            }
        }

        public void onRemove()
        {
            if (buff.Skill.Id == 3134)
            {
                buff.Caster.ChangeSkillIcon(31342, buff.Caster.Uid);
            }
            if (buff.Skill.Id == 1115)
            {
                //神兵-狂刀 -暴击值恢复
                buff.Caster.Nature.EFF_CRIT_VALUE -= (int)buff.Damage;
                //神兵-狂刀 -暴击效果恢复
                buff.Caster.Nature.EFF_CRIT_MULTIPLE_VALUE -= 500;
            }
        }

    }

    //眩晕
    public class XuanYun : DefaultBuff, IBuffWrapper
    {
        public XuanYun(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {
            
        }

        public void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.IDLE, true);
                owner.BroadCastStop();
                owner.SetNotAttack(buff.DurationTime);
                owner.SetNotSkill(buff.DurationTime);
                owner.SetNotMove(buff.DurationTime);
                owner.SetNotUseItem(buff.DurationTime);
            }
        }

        /// <summary>
        /// Zeroes keepTime and re-applies all four blocks for the full duration, which restarts the
        /// stun.
        /// </summary>
        public void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetNotAttack(buff.DurationTime);
            owner.SetNotSkill(buff.DurationTime);
            owner.SetNotMove(buff.DurationTime);
            owner.SetNotUseItem(buff.DurationTime);
        }

        public void onRemove()
        {
            // A dead owner gets no enemy. A caster of type OWNER_OBJECT is replaced by its Owner,
            // so the stunned object targets that owner.
            if (owner.Nature.CAL_HP > 0)
            {
                if (buff.Caster.type == TYPE.OWNER_OBJECT)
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
