/*
 * Adds flat attack equal to a share of the owner's maximum HP, counted twice, when the buff
 * starts, and removes the same amount when it ends.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATKbyHP : DefaultBuff, IBuffWrapper
    {
        double PhyATK = 0;
        double MgcATK = 0;

        public MCATKbyHP(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            //先取HP
            int mHP = owner.Nature.PRO_MAX_HP;
            // The parameter is in ten-thousandths of max HP, so 200 with max HP 5000 gives 100 per
            // field and flat attack rises by 200.
            PhyATK = (PL[Param] / 10000d) * mHP;
            MgcATK = (PL[Param] / 10000d) * mHP;

            owner.Nature.EFF_ATK_VALUE += (int)PhyATK;
            owner.Nature.EFF_ATK_VALUE += (int)MgcATK;
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE -= (int)PhyATK;
            owner.Nature.EFF_ATK_VALUE -= (int)MgcATK;
        }
        #endregion

    }
}
