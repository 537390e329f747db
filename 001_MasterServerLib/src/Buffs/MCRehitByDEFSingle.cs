/*
 * Sends damage back based on the owner's defence. onFirst fixes an amount from effective defence,
 * reduced by the current target's damage reduction. After a hit or skill event where the owner's
 * HIT_DAMAGE or SKILL_DAMAGE value is positive, it sends that amount to the owner's recorded
 * attacker.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCRehitByDEFSingle : DefaultBuff, IBuffWrapper
    {
        private double Damage = 0;

        public MCRehitByDEFSingle(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            // The bracketed effective defence is added twice, so base 100 with ratio 0 and value
            // 20 gives 120 + 120 = 240.
            int mDef = (int)(owner.Nature.PRO_DEF * (1d + owner.Nature.EFF_DEF_RATIO) + owner.Nature.EFF_DEF_VALUE + (owner.Nature.PRO_DEF * (1d + owner.Nature.EFF_DEF_RATIO) + owner.Nature.EFF_DEF_VALUE));
            // A parameter of 2000 with defence 240 gives 48.
            Damage = (PL[Param] / 10000d) * mDef;
            IFieldObject target = owner.GetTarget();
            if (target != null)
            {
                // The target's ratio is applied as a plain fraction: 0.2 with value 10 turns 48
                // into 48 * 0.8 - 10 = 28.4.
                Damage = Damage * (1 - target.Nature.EFF_DDAMAGE_RATIO) - target.Nature.EFF_DDAMAGE_VALUE;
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
                // Damage is fixed in onFirst, so later changes to defence or to the target do not
                // alter it.
                owner.CreatPKS(1234, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id, (int)Damage, buff.Id); //1234為封包號碼
            }
        }
        public void onSkillAfter()
        {
            if (owner.GetInt("SKILL_DAMAGE") > 0)
            {
                owner.CreatPKS(1234, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id, (int)Damage, buff.Id); //1234為封包號碼
            }
        }
    }
}
