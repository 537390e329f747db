/*
 * On each dodge event it rolls Util.RAND.Range(0, 100). When the roll is 50 or less, the buff's
 * caster casts skill 9047 through this buff.
 */
using System;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDerivebyDodge : DefaultBuff, IBuffWrapper
    {
        public MCDerivebyDodge(IBuff buff, IFieldObject owner) : base(buff, owner)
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
                    MCDrvByD();
                    break;
            }
        }
        #endregion
        public void MCDrvByD()
        {
            double rand1 = Util.RAND.Range(0, 100);
            // Higher rolls and other event names change nothing, and updates do nothing.
            if (rand1 <= 50)
            {
                buff.Memory.SkillId = 9047;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
