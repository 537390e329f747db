/*
 * On each dodge event the buff's caster casts skill 9027 through this buff. Other event names are
 * ignored, and updates do nothing.
 */
using System;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATKbyDODGE : DefaultBuff, IBuffWrapper
    {
        public MCATKbyDODGE(IBuff buff, IFieldObject owner) : base(buff, owner)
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
                case "onDodge":
                    MCAbyD();
                    break;
            }
        }
        #endregion
        public void MCAbyD()
        {
            // The id is stored on the buff's memory before the buff is handed to the cast call.
            buff.Memory.SkillId = 9027;
            buff.Caster.BuffCastSkill(buff); 
        }
    }
}
