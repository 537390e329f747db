/*
 * Stacks an attack ratio bonus for a limited time. Each update adds the bonus for any stacks
 * gained since the last update. Once the duration runs out, the buff asks its owner to remove it,
 * and that removal takes back every applied stack.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCAbyR : DefaultBuff, IBuffWrapper
    {
        double PhyATK = 0;
        double MgcATK = 0;
        /// <summary>
        /// Number of stacks whose bonus is currently added to EFF_ATK_RATIO.
        /// </summary>
        int tempCount = 0;

        public MCAbyR(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast-1 ;
            PhyATK = PL[Param];
            MgcATK = PL[Param];
        }
        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;

                // Only growth is applied: stacks going from 1 to 3 add twice the truncated
                // parameter per field, while a drop in StackCount changes nothing here.
                if (tempCount < buff.StackCount)
                {
                   owner.Nature.EFF_ATK_RATIO += (int)PhyATK* (buff.StackCount-tempCount);
                   owner.Nature.EFF_ATK_RATIO += (int)MgcATK * (buff.StackCount - tempCount);
                   tempCount = buff.StackCount;
                }
            }
            else
            {
                owner.BuffRemove( buff);
            }
        }

        public void onRemove()
        {
            owner.Nature.EFF_ATK_RATIO -= (int)PhyATK * tempCount;
            owner.Nature.EFF_ATK_RATIO -= (int)MgcATK * tempCount;
        }
        #endregion
    }
}
