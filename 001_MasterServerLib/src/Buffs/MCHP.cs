/*
 * Adds the truncated level parameter to the owner's maximum HP ratio when the buff starts, and
 * subtracts that stored amount when it is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCHP : DefaultBuff, IBuffWrapper
    {
        double HP = 0;

        public MCHP(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            // Level 1 reads ParamList[0], so the list needs at least LevelLast entries.
            int Param = buff.LevelLast - 1 ;
            HP = PL[Param];
            owner.Nature.EFF_MAX_HP_RATIO += (int)HP;
        }
        public void onRemove()
        {
            owner.Nature.EFF_MAX_HP_RATIO -= (int)HP;
        }
        #endregion

    }
}
