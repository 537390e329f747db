/*
 * On each normal-hit event it rolls Util.RAND.Range(0, 100). When the roll is 10 or less, the
 * buff's caster casts skill 9024 through this buff. Updates do nothing.
 */
using System;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATKbyRand : DefaultBuff, IBuffWrapper
    {
        public MCATKbyRand(IBuff buff, IFieldObject owner) : base(buff, owner)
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
                    AbyR();
                    break;
            }
        }
        #endregion
        public void AbyR()
        {
            double rand1 = Util.RAND.Range(0, 100);
            // The roll is held as a double, and a roll of exactly 10 still triggers.
            if (rand1 <= 10)
            {
                buff.Memory.SkillId = 9024;
                buff.Caster.BuffCastSkill(buff); 
            }
        }
    }
}
