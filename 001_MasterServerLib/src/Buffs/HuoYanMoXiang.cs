/*
 * Steers the owner's attacks once per tick until the duration ends. After each attack, the
 * caster's owner casts skill 31150, aimed at the current target or, when there is none or it is
 * dead, at owner.TempTarget. Time builds up in elaspedTime and is moved into keepTime only when a
 * tick fires.
 */
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class HuoYanMoXiang : DefaultBuff, IBuffWrapper
    {
        public HuoYanMoXiang(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {           
            elaspedTime += deltaTime;
            // Example: with tick 1 and frames of 0.4 s, elaspedTime goes 0.4, 0.8, 1.2. On the
            // third frame keepTime gains 1.2 and elaspedTime resets to 0.
            if (elaspedTime >= tick)
            {
                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;
                    IFieldObject target = owner.GetTarget();
                    // With no live target the owner goes back to following and auto-attacking;
                    // otherwise it is pointed back at its current target.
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

        public void onApply(string name)
        {
            switch (name)
            {
                case "onAttack_After":
                    onAttackAfter();
                    break;
            }
        }

        public void onAttackAfter()
        {
            // Both branches cast the same skill and differ only in whose position and id are
            // stored.
            IFieldObject target = owner.GetTarget();
            if (target == null || target.IsState_Dead)
            {
                SetMemoryInfo(31150, owner.TempTarget.Position, owner.TempTarget.Instance_id);
                buff.Caster.Owner.BuffCastSkill(buff);
            }
            else
            {
                SetMemoryInfo(31150, target.Position, target.Instance_id);
                buff.Caster.Owner.BuffCastSkill(buff);
            }
        }
    }
}
