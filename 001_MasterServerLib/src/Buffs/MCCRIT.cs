/*
 * Adds the truncated level parameter to the owner's critical ratio when the buff starts, and
 * subtracts that same stored amount when it is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCRIT : DefaultBuff, IBuffWrapper
    {
        double CRIT = 0;

        public MCCRIT(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            // ParamList is indexed by LevelLast - 1, so level 1 uses the first entry.
            CRIT = PL[Param];
            owner.Nature.EFF_CRIT_RATIO += (int)CRIT;
        }
        public void onRemove()
        {
            owner.Nature.EFF_CRIT_RATIO -= (int)CRIT;
        }
        #endregion
    }
}
