/*
 * Adds a per-level amount to the owner's EFF_CURING_RATIO when the buff starts and subtracts it
 * when it ends.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC010 20%增疗
    /// </summary>
    public class MCUCure : DefaultBuff, IBuffWrapper
    {
        private double DRATIO = 0; //增疗

        public MCUCure(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            DRATIO = ParamList[lvPos];
            // The truncated value is used for both the add and the subtract, so 20.6 adds and
            // removes 20.
            owner.Nature.EFF_CURING_RATIO += (int)DRATIO;
        }

        public void onRemove()
        {
            owner.Nature.EFF_CURING_RATIO -= (int)DRATIO;
        }
    }
}
