/*
 * Heals the owner every third update by a share of its maximum HP, boosted by the buff owner's
 * curing stats. Each heal also sends a heal packet.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCuring : DefaultBuff, IBuffWrapper
    {
        double Cure = 0;
        List<float> PL =new List<float>();
        int Param = 0;

        public MCCuring(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            PL= buff.ParamList;
            Param = buff.LevelLast - 1;
        }
        public void onUpdate(float deltaTime)
        {
            // This counts calls, not time: deltaTime is ignored, so the heal rate follows the
            // update rate.
            elaspedTime++;
            if (elaspedTime >= 3)
            {
                int mHp = owner.Nature.PRO_MAX_HP;
                // At full HP no heal happens, but the counter still resets.
                if (owner.Nature.CAL_HP < mHp)
                {
                    // Max HP 2000 with parameter 100 gives 20. With curing ratio 0 and value 5 the
                    // heal is 25, and it is never below 1.
                    Cure = (PL[Param] / 10000d) * mHp;
                    Cure = Cure * (1 + buff.Owner.Nature.EFF_CURING_RATIO) + buff.Owner.Nature.EFF_CURING_VALUE;
                    if (Cure < 1) Cure = 1;
                    owner.AddHP((int)Cure);
                    owner.CreatPKSAddHp(1000, owner.Instance_id, owner.Instance_id, (int)Cure, buff.Id);
                }
                elaspedTime = 0;
            }
        }

        #endregion
    }
}
