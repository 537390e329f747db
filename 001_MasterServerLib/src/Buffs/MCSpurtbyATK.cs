using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    ///  MC006 40%普攻暴击附带持续伤害
    /// </summary>
    public class MCSpurtbyATK : DefaultBuff, IBuffWrapper
    {
        public MCSpurtbyATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        /// <summary>
        /// The work happens only through onApply.
        /// </summary>
        public void onUpdate(float deltaTime)
        {
            
        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onNormalHitting":
                    Spurt();
                    break;
            }
        }

        /// <summary>
        /// Casts on "onNormalHitting" when Pot is 40 or less, about 40% of the time. SkillId must
        /// be set in Memory before BuffCastSkill.
        /// </summary>
        public void Spurt()
        {
            double Pot;
            Pot = RAND.Range(0, 100);

            if (Pot <= 40)
            {
                buff.Memory.SkillId = 9032;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
