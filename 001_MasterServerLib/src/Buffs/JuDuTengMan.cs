/*
 * Steers the owner's attacks once per tick until the duration ends. After an attack with a target,
 * owner.Owner casts skill 21030 at that target and the owner's life is set to 0. Time builds up in
 * elaspedTime and is added to keepTime only when a tick fires.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class JuDuTengMan : DefaultBuff, IBuffWrapper
    {
        public JuDuTengMan(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {
            elaspedTime += deltaTime;
            if (elaspedTime >= tick)
            {
                // Example: with tick 0.5 and frames of 0.2 s, the third frame (0.6) adds 0.6 to
                // keepTime and resets the build-up.
                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;
                    IFieldObject target = owner.GetTarget();
                    // A dead or missing target sends the owner back to following and
                    // auto-attacking; a live one is set again as its enemy.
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
            IFieldObject target = owner.GetTarget();
            // Only a null target is skipped here; a dead but non-null target still gets the cast.
            if (target != null)
            {
                SetMemoryInfo(21030, target.Position, target.Instance_id);
                owner.Owner.BuffCastSkill(buff);
                // Life is set to 0 only after the cast has been requested.
                owner.SetLife(0);
            }
        }
    }
}
