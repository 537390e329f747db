/*
 * Adds a per-level amount to the owner's EFF_TENACITY_RATIO when the buff starts and subtracts it
 * when it ends.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC024 猎人之眼   坚韧
    /// </summary>
    public class MCTENACITY : DefaultBuff, IBuffWrapper
    {     
        private double TENACITY = 0;

        public MCTENACITY(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            TENACITY = ParamList[lvPos];
            // (int) truncates, so 9.9 adds 9, and onRemove takes off the same 9.
            owner.Nature.EFF_TENACITY_RATIO += (int)TENACITY;
        }

        public void onRemove()
        {
            owner.Nature.EFF_TENACITY_RATIO -= (int)TENACITY;
        }
    }
}
