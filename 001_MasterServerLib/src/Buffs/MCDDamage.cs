/*
 * Adds a per-level amount to the owner's EFF_DDAMAGE_RATIO when the buff starts and takes the same
 * amount off when it ends.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC009 -250增伤
    /// </summary>
    public class MCDDamage : DefaultBuff, IBuffWrapper
    {
        private double DRATIO = 0; //减伤

        public MCDDamage(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            // LevelLast must be from 1 to ParamList.Count; the truncated (int)DRATIO is used for
            // both add and subtract, so they cancel.
            DRATIO = ParamList[lvPos];
            owner.Nature.EFF_DDAMAGE_RATIO += (int)DRATIO;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DDAMAGE_RATIO -= (int)DRATIO;
        }

    }

}
