/*
 * Raises the owner's defence ratio by twice the truncated level parameter when the buff starts,
 * and subtracts the same amount when it is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDEF : DefaultBuff, IBuffWrapper
    {
        double PhyDEF = 0;
        double MgcDEF = 0;

        public MCDEF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            PhyDEF = PL[Param];
            MgcDEF = PL[Param];
            // Both fields hold the same parameter, so a value of 12.7 adds 12 twice, 24 in all.
            owner.Nature.EFF_DEF_RATIO += (int)PhyDEF;
            owner.Nature.EFF_DEF_RATIO += (int)MgcDEF;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_RATIO -= (int)PhyDEF;
            owner.Nature.EFF_DEF_RATIO -= (int)MgcDEF;
        }
        #endregion

    }
}
