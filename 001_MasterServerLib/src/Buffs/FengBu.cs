/*
 * onFirst adds the owner's PRO_DODGE to EFF_DODGE_VALUE twice and works out a fixed heal from the
 * buff level. Each "onDodge" event passed to onApply heals the owner by that amount when it is
 * below max HP, and emits an HP-add record. onRemove subtracts both saved dodge amounts.
 */
using MasterServerLib.Interface;
using System;

namespace MasterServerLib.Buffs
{
    public class FengBu : DefaultBuff, IBuffWrapper
    {
        private int phyDodge = 0;
        private int mgcDodge = 0;
        private int tempHP = 0;
        public FengBu(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            phyDodge = owner.Nature.PRO_DODGE;
            mgcDodge = owner.Nature.PRO_DODGE;
            // The heal grows exponentially with level: LevelLast 10 gives 18.3 × 2.718^0.43 ≈
            // 28.1, truncated to 28.
            tempHP = (int) (18.3 * Math.Pow(2.718, 0.043 * buff.LevelLast));
            owner.Nature.EFF_DODGE_VALUE += phyDodge;
            owner.Nature.EFF_DODGE_VALUE += mgcDodge;
        }


        public void onApply(string name)
        {
            switch (name)
            {
                case "onDodge":
                    onDodgeAfter();
                    break;
            }
        }

        public void onDodgeAfter()
        {
            double maxhp = owner.Nature.PRO_MAX_HP;
            // A full-HP owner gets no heal and no record.
            if (owner.Nature.CAL_HP < maxhp)
            {
                owner.AddHP(tempHP);
                owner.CreatPKSAddHp(buff.Skill.Id, owner.Instance_id, owner.Instance_id, tempHP, buff.Id);
            }
        }

        public void onRemove()
        {
            owner.Nature.EFF_DODGE_VALUE -= phyDodge;
            owner.Nature.EFF_DODGE_VALUE -= mgcDodge;
        }
    }
}
