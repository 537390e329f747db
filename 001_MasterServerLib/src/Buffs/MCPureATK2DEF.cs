/*
 * Raises the owner's defence ratio by twice the truncated level parameter when the buff starts,
 * and subtracts the same amount when it is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public  class MCPureATK2DEF : DefaultBuff, IBuffWrapper
    {
        double PhyDEF = 0;
        double MgcDEF = 0;
        double PureATKCost = 0;

        public MCPureATK2DEF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            // This reads ParamList[10], so the list must have at least eleven entries or onFirst
            // throws before any stat changes.
            PureATKCost =  -PL[10] * 100 * buff.LevelLast / 10d;
            PhyDEF = PL[Param];
            MgcDEF = PL[Param];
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
