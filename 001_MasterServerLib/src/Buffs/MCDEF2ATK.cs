/*
 * Trades defence ratio for attack ratio. On start it adds a negative defence cost twice and adds
 * the level parameter twice to attack, and removal subtracts each of these four changes.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDEF2ATK : DefaultBuff, IBuffWrapper
    {
        double PhyATK = 0;
        double MgcATK = 0;
        double DEFCost = 0;

        public MCDEF2ATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            // This always reads ParamList[10]. A value of 0.4 at level 5 gives -0.4 * 100 * 5 / 10
            // = -20, so the defence ratio falls by 40 in all.
            DEFCost = -PL[10] * 100 * buff.LevelLast / 10f;
            PhyATK = PL[Param];
            MgcATK = PL[Param];
            owner.Nature.EFF_DEF_RATIO += (int)(DEFCost);
            owner.Nature.EFF_DEF_RATIO += (int)(DEFCost);
            owner.Nature.EFF_ATK_RATIO += (int)PhyATK;
            owner.Nature.EFF_ATK_RATIO += (int)MgcATK;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_RATIO -= (int)(DEFCost);
            owner.Nature.EFF_DEF_RATIO -= (int)(DEFCost);
            owner.Nature.EFF_ATK_RATIO -= (int)PhyATK;
            owner.Nature.EFF_ATK_RATIO -= (int)MgcATK;
        }
        #endregion

    }
}
