/*
 * On each "onHitted" event, rolls RAND.Range(0, 100), and when the roll is 20 or less makes the
 * caster cast skill 9046 through this buff. onUpdate is empty, so the buff acts only on events.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    ///  MC020
    /// </summary>
    public class MCDerivebyHitted : DefaultBuff, IBuffWrapper
    {
        public MCDerivebyHitted(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {

        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onHitted":
                    MCDrvByHed();
                    break;
            }
        }

        public void MCDrvByHed()
        {
            double Pot;
            Pot = RAND.Range(0, 100);


            //技能所附加的功能
            if (Pot <= 20)
            {
                // SkillId is set on the buff's Memory before that buff is passed to BuffCastSkill.
                buff.Memory.SkillId = 9046;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
