/*
 * Raises the owner's flat crit value for the whole life of the buff. Each "onCritical" event
 * passed to onApply adds a stack of attack and crit multiple, until the stack limit is passed.
 * onRemove takes back the crit bonus and every stack, multiplying by keepCounts.
 */
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class CriticalAddATK : DefaultBuff, IBuffWrapper
    {
        public CriticalAddATK(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            owner.Nature.EFF_CRIT_VALUE += buff.Parameter;
        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onCritical":
                    onCriticalAfter();
                    break;
            }
        }

        private void onCriticalAfter()
        {
            // Criticals stack until keepCounts exceeds counts. With counts 3, keepCounts goes 0 to
            // 4 over four criticals, and the fifth removes the buff.
            if (keepCounts > counts)
            {
                owner.BuffRemove(buff);
            }
            else
            {
                keepCounts++;
                owner.Nature.EFF_ATK_VALUE += buff.ATK;
                owner.Nature.EFF_ATK_VALUE += buff.ATK;
                owner.Nature.EFF_CRIT_MULTIPLE_VALUE += (int)buff.Damage;
            }
        }

        public void onRemove()
        {
            owner.Nature.EFF_CRIT_VALUE -= buff.Parameter;
            // buff.ATK is added twice per stack and subtracted twice per stack here, so the totals
            // stay in step.
            owner.Nature.EFF_ATK_VALUE -= buff.ATK * keepCounts;
            owner.Nature.EFF_ATK_VALUE -= buff.ATK * keepCounts;
            owner.Nature.EFF_CRIT_MULTIPLE_VALUE -= ((int)buff.Damage * keepCounts);
        }
    }
}
