/*
 * Adds a per-level amount to the owner's EFF_DAMAGEOT_RATIO when the buff starts and subtracts it
 * when it ends.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC011 10%持续伤害减免
    /// </summary>
    public class MCUDamageOT : DefaultBuff, IBuffWrapper
    {
        private double DRATIO = 0; //减伤

        public MCUDamageOT(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;
            
            DRATIO = ParamList[lvPos];
            // LevelLast must be from 1 to ParamList.Count; (int) truncates, and onRemove subtracts
            // the same truncated value.
            owner.Nature.EFF_DAMAGEOT_RATIO += (int)DRATIO;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DAMAGEOT_RATIO -= (int)DRATIO;
        }
    }

}
