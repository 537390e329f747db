/*
 * Raises the owner's critical ratio by a per-level amount for each stack while keepTime is below
 * durationTime, then removes the buff. tempCount tracks the stacks already applied, so onUpdate
 * adds only for new stacks and onRemove subtracts for all of them.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// 暴击增加暴击
    /// </summary>
    public class MCCbyC : DefaultBuff, IBuffWrapper
    {
        private double CRIT = 0;
        private int tempCount = 0;

        public MCCbyC(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            CRIT = ParamList[lvPos];
        }


        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;

                if (tempCount < buff.StackCount)
                {
                    // With tempCount 2 and StackCount 3, this adds (int)CRIT × 1; a CRIT of 4.9
                    // adds 4.
                    owner.Nature.EFF_CRIT_RATIO += (int)CRIT * (buff.StackCount - tempCount);

                    tempCount = buff.StackCount;
                }

            }
            else
            {
                owner.BuffRemove(buff);
            }
        }


        public void onRemove()
        {
            owner.Nature.EFF_CRIT_RATIO -= (int)CRIT * tempCount;
        }
    }

}
