/*
 * Adds a per-level amount to the owner's EFF_CRIT_SUCK_RATIO when the buff starts and subtracts it
 * when it ends.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC027  暴击吸血
    /// </summary>
    public class MCSuckByCrit : DefaultBuff, IBuffWrapper
    {
        private double Ratio = 0;

        public MCSuckByCrit(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            Ratio = ParamList[lvPos];
            // (int) truncates, so 7.5 adds 7; onRemove subtracts the same 7, keeping the field
            // balanced.
            owner.Nature.EFF_CRIT_SUCK_RATIO += (int)Ratio;
        }

        public void onRemove()
        {
            owner.Nature.EFF_CRIT_SUCK_RATIO -= (int)Ratio;
        }
    }
}
