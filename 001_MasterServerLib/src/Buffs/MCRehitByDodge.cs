/*
 * Strikes back at the attacker whenever the owner dodges. onUpdate recomputes the return damage on
 * every call from the owner's dodge stats and, when owner.GetTarget() is not null, from that
 * target's damage reduction. "onDodge" then sends the latest value from the owner to AttackerType
 * and Attacker_Id.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC004 闪避反伤
    /// </summary>
    public class MCRehitByDodge : DefaultBuff, IBuffWrapper
    {
        private double Damage = 0;

        public MCRehitByDodge(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            int NormalDamage = (int)(owner.Nature.PRO_DODGE * (1.0 + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE + (owner.Nature.PRO_DODGE * (1.0 + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE));

            Damage = (ParamList[lvPos] / 10000.0) * NormalDamage;

            IFieldObject target = owner.GetTarget();
            if (target != null)
            {
                // A param of 1000 and a dodge sum of 200 give 20; a target ratio of 0 and value of
                // 5 turn that into 20 × 1 − 5 = 15. With no target the unreduced 20 stays.
                Damage = Damage * (1 - target.Nature.EFF_DDAMAGE_RATIO) - target.Nature.EFF_DDAMAGE_VALUE;
            }
        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onDodge":
                    this.onDodge();
                    break;
            }
        }

        public void onDodge()
        {
            // (int) truncates the double; Damage stays 0 until onUpdate has run once.
            owner.CreatPKS(1234, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id, (int)Damage, buff.Id);
        }
    }
}
