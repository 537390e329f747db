/*
 * On each "onHitted" event, rolls RAND.Range(0, 100), and when the roll is 30 or less makes the
 * caster cast skill 9037 through this buff. onUpdate does nothing.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    ///  MC012 30%受击触发冰冻
    /// </summary>
    public class MCRehitByDEF : DefaultBuff, IBuffWrapper
    {
        public MCRehitByDEF(IBuff buff, IFieldObject owner)
            : base(buff, owner)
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
                    MCRhitByHed();
                    break;
            }
        }

        public void MCRhitByHed()
        {
            double Pot;
            Pot = RAND.Range(0, 100);

            if (Pot <= 30)
            {
                // SkillId is set on the buff's Memory before that buff is passed to BuffCastSkill.
                buff.Memory.SkillId = 9037;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
