/*
 * On each critical event the buff's caster casts skill 9025 through this buff. Other event names
 * are ignored, and updates do nothing.
 */
using System;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCRITbyCRIT : DefaultBuff, IBuffWrapper
    {
        public MCCRITbyCRIT(IBuff buff, IFieldObject owner) : base(buff, owner)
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
                case "onCritical":
                    CbyC();
                    break;
            }
        }
        #endregion
        public void CbyC()
        {
            // The id is stored on the buff's memory before the buff is handed to the cast call.
            buff.Memory.SkillId = 9025;
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
