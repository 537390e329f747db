/*
 * Sends damage back based on the owner's maximum HP. onFirst fixes an amount reduced by the
 * current target's damage reduction. After a hit or skill event where the owner's HIT_DAMAGE or
 * SKILL_DAMAGE value is positive, it sends that amount to the owner's recorded attacker.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCRehitByHPSingle : DefaultBuff, IBuffWrapper
    {
        private double Damage = 0;

        public MCRehitByHPSingle(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }
        #region IBuffWrapper Members
        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            int mHp = owner.Nature.PRO_MAX_HP;
            // Max HP 5000 with parameter 200 gives 100.
            Damage = (PL[Param] / 10000d) * mHp;
            IFieldObject target = owner.GetTarget();
            // With no target, the unreduced amount is kept.
            if (target != null)
            {
                // The reduction ratio is read in ten-thousandths, so a ratio of 1000 with value 10
                // turns 100 into 100 * 0.9 - 10 = 80.
                Damage = Damage * (1d - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            }

        }
        public void onUpdate(float deltaTime)
        {
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onSkill_After":
                    onSkillAfter();
                    break;
                case "onHit_After":
                    onHitAfter();
                    break;
            }
        }
        #endregion
        public void onHitAfter()
        {
            if (owner.GetInt("HIT_DAMAGE") > 0)
            {
                //封包1234  buff owner 攻擊者 目標 造成Damage次數 buff id
                owner.CreatPKS(1234, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id, (int)Damage, buff.Id);
            }
        }
        public void onSkillAfter()
        {
            if (owner.GetInt("SKILL_DAMAGE") > 0)
            {
                // The amount is truncated when sent and stays as it was computed in onFirst.
                owner.CreatPKS(1234, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id, (int)Damage, buff.Id); //1234為封包號碼
            }
        }
    }
}
