/*
 * Heals the owner when it dodges. onUpdate recomputes the heal amount on every call from the
 * owner's dodge and curing stats, and an "onDodge" event uses the latest value, so before the
 * first onUpdate Cure is still 0. The heal and its 9051 record are made only while CAL_HP is below
 * PRO_MAX_HP.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC003 闪避自疗
    /// </summary>
    public class MCCurebyDodge : DefaultBuff, IBuffWrapper
    {
        private double Cure = 0;

        public MCCurebyDodge(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            int NormalDamage = (int)(owner.Nature.PRO_DODGE * (1.0 + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE + (owner.Nature.PRO_DODGE * (1.0 + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE));

            // A param of 1000 with PRO_DODGE 100 and zero dodge ratio and value gives NormalDamage
            // 200 and Cure 0.1 × 200 = 20; zero curing ratio and value keep it at 20.
            Cure = (ParamList[lvPos] / 10000.0) * NormalDamage;
            Cure = Cure * (1 + buff.Owner.Nature.EFF_CURING_RATIO) + buff.Owner.Nature.EFF_CURING_VALUE;
        }

        public void onApply(string name)
        {
            switch (name)
            {
                    //格挡
                case "onDodge":
                    this.onDodge();
                    break;
            }
        }

        public void onDodge()
        {
            int MHP = owner.Nature.PRO_MAX_HP;


            if (owner.Nature.CAL_HP < MHP)
            {
                owner.AddHP((int)Cure);
                owner.CreatPKSAddHp(9051, owner.Instance_id, owner.Instance_id, (int)Cure, buff.Id);
            }

        }
    }
}
