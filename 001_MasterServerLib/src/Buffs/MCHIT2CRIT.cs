/*
 * Trades hit ratio for critical ratio. On start it adds a negative hit cost twice and adds the
 * level parameter once to critical, and removal subtracts the same three changes.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCHIT2CRIT : DefaultBuff, IBuffWrapper
    {
        double CRIT = 0;
        double HITCost = 0;

        public MCHIT2CRIT(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }
        #region IBuffWrapper Members
        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1;
            // This reads ParamList[10]. A value of 0.5 at level 2 gives -10, so the hit ratio
            // falls by 20.
            HITCost = -PL[10] * 100 * buff.LevelLast / 10d;
            CRIT = PL[Param];
            owner.Nature.EFF_HIT_RATIO += (int)HITCost;
            owner.Nature.EFF_HIT_RATIO += (int)HITCost;
            owner.Nature.EFF_CRIT_RATIO += (int)CRIT;
        }
        public void onRemove()
        {
            owner.Nature.EFF_HIT_RATIO -= (int)HITCost;
            owner.Nature.EFF_HIT_RATIO -= (int)HITCost;
            owner.Nature.EFF_CRIT_RATIO -= (int)CRIT;
        }
        #endregion
    }
}
