/*
 * On each "onSkillHitting" event, rolls RAND.Range(0, 100), and when the roll is 30 or less makes
 * the caster cast skill 9039 through this buff. onUpdate is empty, so the buff acts only on
 * events.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    ///  MC016
    /// </summary>
    public class MCDerivebySkillRand : DefaultBuff, IBuffWrapper
    {
        public MCDerivebySkillRand(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {
            
        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onSkillHitting":
                    MCDrvByS();
                    break;
            }
        }

        public void MCDrvByS()
        {
            double Pot;
            Pot = RAND.Range(0, 100);

          
            //技能所附加的功能
            if (Pot <= 30)
            {
                // SkillId is set on the buff's Memory before that buff is passed to BuffCastSkill.
                buff.Memory.SkillId = 9039;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
