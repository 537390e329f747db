/*
 * Trades dodge ratio for critical ratio. On start it adds a negative dodge cost and adds the level
 * parameter to critical, once each, and removal subtracts both.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDODGE2CRIT : DefaultBuff, IBuffWrapper
    {
        double CRIT = 0;
        double DODGECost = 0;

        public MCDODGE2CRIT(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }
        #region IBuffWrapper Members
        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            // The cost reads ParamList[10], so 0.3 at level 2 gives -0.3 * 100 * 2 / 10 = -6.
            DODGECost = -PL[10] * 100 * buff.LevelLast / 10d;
            CRIT = PL[Param];
            owner.Nature.EFF_DODGE_RATIO += (int)DODGECost;
            owner.Nature.EFF_CRIT_RATIO += (int)CRIT;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DODGE_RATIO -= (int)DODGECost;
            owner.Nature.EFF_CRIT_RATIO -= (int)CRIT;
        }
        #endregion
    }
}
