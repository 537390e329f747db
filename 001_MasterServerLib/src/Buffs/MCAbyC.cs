/*
 * Raises the owner's attack ratio by a per-level amount for each stack while keepTime is below
 * durationTime, then removes the buff. tempCount holds how many stacks are already applied, so
 * onUpdate adds only for new stacks and onRemove subtracts for all of them.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// 暴击增加攻击力
    /// </summary>
    public class MCAbyC : DefaultBuff, IBuffWrapper
    {
        private double PhyATK = 0;
        private double MgcATK = 0;
        private int tempCount = 0;

        public MCAbyC(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            PhyATK = ParamList[lvPos];
            MgcATK = ParamList[lvPos];
        }

  
        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;

                // With tempCount 1 and StackCount 3, each line adds param × 2; the cast runs
                // before the multiply, so a param of 5.8 gives 5 × 2 = 10.
                if(tempCount < buff.StackCount)
                {
                    owner.Nature.EFF_ATK_RATIO += (int)PhyATK * (buff.StackCount - tempCount);
                    owner.Nature.EFF_ATK_RATIO += (int)MgcATK * (buff.StackCount - tempCount);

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
            // Subtracts the same truncated amount times tempCount that the update steps added in
            // total.
            owner.Nature.EFF_ATK_RATIO -= (int)PhyATK * tempCount;
            owner.Nature.EFF_ATK_RATIO -= (int)MgcATK * tempCount;
        }
    }

}
