/*
 * Reads the level parameter into two fields when the buff starts. It changes no owner stat, and
 * removal has nothing to take back.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCPureATK : DefaultBuff, IBuffWrapper
    {
        double PhyPureATK = 0;
        double MgcPureATK = 0;

        public MCPureATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            // Level 1 reads ParamList[0], so LevelLast must not exceed the list length.
            int Param = buff.LevelLast - 1 ;
            PhyPureATK = PL[Param];
            MgcPureATK = PL[Param];
        }
        public void onRemove()
        {
        }
        #endregion

    }
}
