/*
 * Raises the owner's flat critical multiple by ten times the level parameter when the buff starts,
 * and lowers it by the same stored amount when it is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCritMULTIPLE : DefaultBuff, IBuffWrapper
    {
        double CritMULTIPLE = 0;

        public MCCritMULTIPLE(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            // A parameter of 1.5 gives 15, because truncation happens after scaling and so keeps
            // one decimal place.
            CritMULTIPLE = PL[Param] * 10;
            owner.Nature.EFF_CRIT_MULTIPLE_VALUE += (int)CritMULTIPLE;
        }
        public void onRemove()
        {
            owner.Nature.EFF_CRIT_MULTIPLE_VALUE -= (int)CritMULTIPLE;
        }
        #endregion

    }
}
