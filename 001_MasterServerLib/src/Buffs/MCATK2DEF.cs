/*
 * Trades attack ratio for defence ratio. On start it adds a negative attack cost twice and adds
 * the level parameter twice to defence, and removal subtracts each of these four changes.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATK2DEF : DefaultBuff, IBuffWrapper
    {
        double PhyDEF = 0;
        double MgcDEF = 0;
        double ATKCost = 0;

        public MCATK2DEF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            // The cost always reads ParamList[10], so the list needs at least eleven entries. A
            // value of 0.5 at level 3 gives -0.5 * 100 * 3 / 10 = -15, which is applied twice for
            // -30.
            ATKCost = -PL[10] * 100 * buff.LevelLast / 10d;
            PhyDEF = PL[Param];
            MgcDEF = PL[Param];
            owner.Nature.EFF_ATK_RATIO += (int)ATKCost;
            owner.Nature.EFF_ATK_RATIO += (int)ATKCost;
            owner.Nature.EFF_DEF_RATIO += (int)PhyDEF;
            owner.Nature.EFF_DEF_RATIO += (int)MgcDEF;
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_RATIO -= (int)ATKCost;
            owner.Nature.EFF_ATK_RATIO -= (int)ATKCost;
            owner.Nature.EFF_DEF_RATIO -= (int)PhyDEF;
            owner.Nature.EFF_DEF_RATIO -= (int)MgcDEF;
        }
        #endregion

    }
}
