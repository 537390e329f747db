/*
 * Buff that listens for events passed to onApply. On "onCritical" it rolls a random number and,
 * when the roll is at or below 20, has its caster cast skill 9044 through this buff. onUpdate does
 * nothing.
 */
using System;
using MasterServerLib.Interface;
using Util;
using System.Timers;

namespace MasterServerLib.Buffs
{
    public class MCSilencebyCRIT : DefaultBuff, IBuffWrapper
    {

        public MCSilencebyCRIT(IBuff buff, IFieldObject owner)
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
                case "onCritical":
                    {

                        Silence();
                        break;
                    }

            }
        }

        public void Silence()
        {
            // For example, a roll of 12.5 passes the check below and triggers the cast, while a
            // roll of 57 does nothing.
            double status = Util.RAND.Range(0, 100);
            if (status <= 20)
            {
                // The id is written into the buff's memory before the buff is handed to
                // BuffCastSkill.
                buff.Memory.SkillId = 9044;
                buff.Caster.BuffCastSkill(buff);
            }
        }

    }
}
