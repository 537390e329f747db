/*
 * Adds a per-level amount to the owner's EFF_SUCK_RATIO when the buff starts and subtracts it when
 * it ends.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC026 伤害吸血
    /// </summary>
    public class MCSuckByHit : DefaultBuff, IBuffWrapper
    {
        private double Ratio = 0;

        public MCSuckByHit(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {
            
        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            Ratio = ParamList[lvPos];
            // LevelLast must be from 1 to ParamList.Count; the same truncated value is added here
            // and subtracted in onRemove.
            owner.Nature.EFF_SUCK_RATIO += (int)Ratio;
        }

        public void onRemove()
        {
            owner.Nature.EFF_SUCK_RATIO -= (int)Ratio;
        }
    }
}
