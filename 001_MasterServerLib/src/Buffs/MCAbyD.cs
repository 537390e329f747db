/*
 * Adds flat attack per stack, sized from the owner's dodge at the moment onFirst runs, while
 * keepTime is below durationTime, then removes the buff. onUpdate adds only for stacks beyond
 * tempCount, and onRemove subtracts PhyATK and MgcATK times tempCount, which undoes the total as
 * long as those two values are unchanged.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// 格挡触发加攻击
    /// </summary>
    public class MCAbyD : DefaultBuff, IBuffWrapper
    {
        private double PhyATK = 0;
        private double MgcATK = 0;
        private int tempCount = 0;

        public MCAbyD(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            // The param is read as ten-thousandths of the dodge expression: param 500 with
            // PRO_DODGE 100, EFF_DODGE_RATIO 0 and EFF_DODGE_VALUE 0 gives 0.05 × (100 + 100) =
            // 10. Later dodge changes do not alter this value.
            PhyATK = ((ParamList[lvPos] / 10000.0) * (owner.Nature.PRO_DODGE * (1.0 + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE + (owner.Nature.PRO_DODGE * (1.0 + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE)));
            MgcATK = ((ParamList[lvPos] / 10000.0) * (owner.Nature.PRO_DODGE * (1.0 + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE + (owner.Nature.PRO_DODGE * (1.0 + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE)));
        }


        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;

                if (tempCount < buff.StackCount)
                {
                    // With tempCount 0 and StackCount 2, each line adds (int)PhyATK × 2 to
                    // EFF_ATK_VALUE.
                    owner.Nature.EFF_ATK_VALUE += (int)PhyATK * (buff.StackCount-tempCount);
                    owner.Nature.EFF_ATK_VALUE += (int)MgcATK * (buff.StackCount - tempCount);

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
            owner.Nature.EFF_ATK_VALUE -= (int)PhyATK * tempCount;
            owner.Nature.EFF_ATK_VALUE -= (int)MgcATK * tempCount;
        }
    }

}
