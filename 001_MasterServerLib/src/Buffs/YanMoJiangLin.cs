/*
 * onFirst calls Dissipate(999, true) on the owner and makes it immune to debuffs for the buff's
 * DurationTime. After that, each tick heals the caster by buff.Damage rounded up, until counts
 * heals have been done or the duration ends. Each update first checks two break conditions from
 * the skill, and either one removes the buff at once.
 */
using System;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class YanMoJiangLin : DefaultBuff, IBuffWrapper
    {
        public YanMoJiangLin(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {
            
        }

        public void onFirst()
        {
            owner.Dissipate(999, true);
            owner.SetImmunityDebuff(buff.DurationTime);
        }

        public void onUpdate(float deltaTime)
        {
            // Either break condition removes the buff and ends this update.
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

            // Each tick adds the whole time built up since the last one to keepTime.
            elaspedTime += deltaTime;
            if (elaspedTime >= tick)
            {
                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;
                }
                else
                {
                    owner.BuffRemove(buff);
                }
                // Each tick before keepCounts reaches counts uses one count; the first tick after
                // that removes the buff.
                if (keepCounts < counts)
                {
                    keepCounts++;
                    double maxhp = buff.Caster.Nature.PRO_MAX_HP;
                    // At full HP the count is still used up, but no heal and no record are
                    // produced.
                    if (buff.Caster.Nature.CAL_HP < maxhp)
                    {
                        // Math.Ceiling rounds any fraction up: Damage 12.1 heals 13.
                        int tempInt1 = (int)Math.Ceiling(buff.Damage);
                        buff.Caster.AddHP(tempInt1);
                        buff.Caster.CreatPKSAddHp(buff.Skill.Id, buff.Caster.Instance_id, buff.Caster.Instance_id, tempInt1, buff.Id);
                    }
                }
                else
                {
                    owner.BuffRemove(buff);
                }

                elaspedTime = 0;
            }                        
        }
    }
}
