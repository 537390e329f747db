/*
 * Raises the owner's hit ratio by twice the truncated level parameter when the buff starts, and
 * subtracts the same amount when it is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCHIT : DefaultBuff, IBuffWrapper
    {
        double PhyHIT = 0;
        double MgcHIT = 0;

        public MCHIT(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            // Level 1 reads ParamList[0], so the list needs at least LevelLast entries.
            int Param = buff.LevelLast - 1 ;
            PhyHIT = PL[Param];
            MgcHIT = PL[Param];
            owner.Nature.EFF_HIT_RATIO += (int)PhyHIT;
            owner.Nature.EFF_HIT_RATIO += (int)MgcHIT;
        }
        public void onRemove()
        {
            owner.Nature.EFF_HIT_RATIO -= (int)PhyHIT;
            owner.Nature.EFF_HIT_RATIO -= (int)MgcHIT;
        }
        #endregion

    }
}
