/*
 * Trades tenacity for dodge. onFirst lowers EFF_TENACITY_RATIO by a cost that grows with level and
 * adds the per-level dodge amounts to EFF_DODGE_RATIO; onRemove reverses each change with the same
 * truncated values.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC025  --法师抗 减 闪避
    /// </summary>
    public class MCTenacity2Dodge : DefaultBuff, IBuffWrapper
    {
        private double PhyDODGE = 0;
        private double MgcDODGE = 0;
        private double TenacityCost = 0;

        public MCTenacity2Dodge(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;
            
            // The cost is read from entry 10 at every level, so ParamList needs at least 11
            // entries. ParamList[10] of 0.5 at level 3 gives −0.5 × 100 × 3 / 10 = −15, which
            // lowers tenacity by 15.
            TenacityCost = -ParamList[10]*100 * buff.LevelLast/10.0;

            PhyDODGE = ParamList[lvPos];
            MgcDODGE = ParamList[lvPos];

            owner.Nature.EFF_TENACITY_RATIO += (int)TenacityCost;

            owner.Nature.EFF_DODGE_RATIO += (int)PhyDODGE;
            owner.Nature.EFF_DODGE_RATIO += (int)MgcDODGE;
        }

        public void onRemove()
        {
            owner.Nature.EFF_TENACITY_RATIO -= (int)TenacityCost;

            owner.Nature.EFF_DODGE_RATIO -= (int)PhyDODGE;
            owner.Nature.EFF_DODGE_RATIO -= (int)MgcDODGE;
        }
    }
}
