/*
 * On each "onCritical" event, rolls RAND.Range(0, 100), and when the roll is 50 or less makes the
 * caster cast skill 9042 through this buff. onUpdate does nothing.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    ///  MC015
    /// </summary>
    public class MCDerivebyCRIT : DefaultBuff, IBuffWrapper
    {
        public MCDerivebyCRIT(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {

        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onCritical":
                    MCDrvByC();
                    break;
            }
        }

        public void MCDrvByC()
        {
            double Pot;
            Pot = RAND.Range(0, 100);


            //技能所附加的功能
            if (Pot <= 50)
            {
                // The id must be in Memory before BuffCastSkill is handed the same buff.
                buff.Memory.SkillId = 9042;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
