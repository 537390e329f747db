/*
 * Raises the owner's dodge ratio by the truncated level parameter when the buff starts, and
 * subtracts that same amount when it is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDODGE : DefaultBuff, IBuffWrapper
    {
        double PhyDODGE = 0;
        double MgcDODGE = 0;

        public MCDODGE(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            PhyDODGE =  PL[Param];
            MgcDODGE = PL[Param];
            // The change is made once, unlike the attack and defence buffs that add their
            // parameter twice.
            owner.Nature.EFF_DODGE_RATIO += (int)PhyDODGE;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DODGE_RATIO -= (int)PhyDODGE;
        }
        #endregion

    }
}
