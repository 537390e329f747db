/*
 * Raises the owner's dodge ratio by a per-level amount for each stack while keepTime is below
 * durationTime, then removes the buff. tempCount tracks the stacks already applied, so onUpdate
 * adds only for new stacks and onRemove subtracts both amounts for all of them.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// 闪避额外增加闪避
    /// </summary>
    public class MCDbyD : DefaultBuff, IBuffWrapper
    {
        private double PhyDODGE = 0;
        private double MgcDODGE = 0;
        private int tempCount = 0;

        public MCDbyD(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            PhyDODGE = ParamList[lvPos];
            MgcDODGE = ParamList[lvPos];
        }


        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;

                if (tempCount < buff.StackCount)
                {
                    // With tempCount 1 and StackCount 2, each line adds its truncated value × 1;
                    // PhyDODGE and MgcDODGE come from the same entry, so both lines add equal
                    // amounts.
                    owner.Nature.EFF_DODGE_RATIO += (int)PhyDODGE * (buff.StackCount - tempCount);
                    owner.Nature.EFF_DODGE_RATIO += (int)MgcDODGE * (buff.StackCount - tempCount);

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
            owner.Nature.EFF_DODGE_RATIO -= (int)PhyDODGE * tempCount;
            owner.Nature.EFF_DODGE_RATIO -= (int)MgcDODGE * tempCount;
        }
    }

}
