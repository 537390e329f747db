/*
 * On each "onHitted" event, rolls RAND.Range(0, 100), and when the roll is 30 or less makes the
 * caster cast skill 9038 through this buff. onUpdate is empty, so the buff acts only on events.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC013 30%受击触发石化
    /// </summary>
    public class MCRehitByHP : DefaultBuff, IBuffWrapper
    {
        public MCRehitByHP(IBuff buff, IFieldObject owner)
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


            //技能所附加的功能
            if (Pot <= 30)
            {
                // SkillId is set on the buff's Memory before that buff is passed to BuffCastSkill.
                buff.Memory.SkillId = 9038;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
