/*
 * On each normal-hit event the buff's caster casts skill 9023 through this buff. Other event names
 * are ignored, and updates do nothing.
 */
using System;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATKbyCombo : DefaultBuff, IBuffWrapper
    {
        public MCATKbyCombo(IBuff buff, IFieldObject owner) : base(buff, owner)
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
                    MakeBuff();
                    break;
            }
        }
        #endregion
        public void MakeBuff()
        {
            // The id is stored on the buff's memory before the buff is handed to the cast call.
            buff.Memory.SkillId = 9023;
            buff.Caster.BuffCastSkill(buff); 
        }
    }
}
