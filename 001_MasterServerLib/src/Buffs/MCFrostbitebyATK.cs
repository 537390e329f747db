/*
 * On each normal-hit event the buff's caster casts skill 9032 through this buff. Other event names
 * are ignored, and updates do nothing.
 */
using System;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCFrostbitebyATK : DefaultBuff, IBuffWrapper
    {
        public MCFrostbitebyATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }
        #region IBuffWrapper Members
        public void onUpdate(float deltaTime)
        {
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onNormalHitting":
                    Frostbite();
                    break;
            }
        }
        #endregion
        public void Frostbite()
        {
            // The id is stored on the buff's memory before the buff is handed to the cast call.
            buff.Memory.SkillId = 9032;
            buff.Caster.BuffCastSkill(buff); 
        }
    }
}
