/*
 * Raises the owner's attack ratio by twice the truncated level parameter when the buff starts, and
 * subtracts the same amount when it is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATK : DefaultBuff, IBuffWrapper
    {
        double PhyATK = 0;
        double MgcATK = 0;

        public MCATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            // Level 1 reads ParamList[0] and level 2 reads ParamList[1], so the list needs at
            // least LevelLast entries.
            int Param = buff.LevelLast - 1 ;
            PhyATK = PL[Param];
            MgcATK = PL[Param];
            owner.Nature.EFF_ATK_RATIO += (int)PhyATK;
            owner.Nature.EFF_ATK_RATIO += (int)MgcATK;
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_RATIO -= (int)PhyATK;
            owner.Nature.EFF_ATK_RATIO -= (int)MgcATK;
        }
        #endregion

    }
}
