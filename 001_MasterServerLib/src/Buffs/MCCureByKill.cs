/*
 * Adds a per-level amount to the owner's EFF_CUREBK_RATIO in onFirst and subtracts it in onRemove.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC025 杀敌回血
    /// </summary>
    public class MCCureByKill : DefaultBuff, IBuffWrapper
    {
        private double Ratio = 0;

        public MCCureByKill(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            Ratio = ParamList[lvPos];
            // (int) truncates, so 15.9 adds 15; onRemove subtracts the same 15 because Ratio is
            // not changed in between.
            owner.Nature.EFF_CUREBK_RATIO += (int)Ratio;
        }

        public void onRemove()
        {
            owner.Nature.EFF_CUREBK_RATIO -= (int)Ratio;
        }
    }
}
