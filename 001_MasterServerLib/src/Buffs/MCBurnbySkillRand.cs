/*
 * On each "onSkillHitting" event, rolls RAND.Range(0, 100), and when the roll is 50 or less makes
 * the caster cast skill 9040 through this buff. onUpdate does nothing.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    ///  MC017
    /// </summary>
    public class MCBurnbySkillRand : DefaultBuff, IBuffWrapper
    {
        public MCBurnbySkillRand(IBuff buff, IFieldObject owner)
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
                case "onSkillHitting":
                    Burn();
                    break;
            }
        }

        public void Burn()
        {
            double Pot;
            Pot = RAND.Range(0, 100);


            //技能所附加的功能
            if (Pot <= 50)
            {
                // SkillId is written into the buff's Memory before BuffCastSkill receives that
                // same buff object.
                buff.Memory.SkillId = 9040;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
