/*
 * Two buffs that raise the owner's attack while active and, on start, send a hit sized at a tenth
 * of the owner's current HP. ReXue adds to EFF_ATK_VALUE and reduces the hit by the owner's
 * damage-reduction stats. DingShenReXue adds to PRO_ATK and also makes the caster cast a stored
 * skill on every "onAttack_After" event. Each onRemove subtracts what its onFirst added, as long
 * as buff.Damage is unchanged.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// 特殊buff，持续固定时间[ 已处理 ]
    /// 状态ID 8081101~8081103
    /// </summary>
    public class ReXue : DefaultBuff, IBuffWrapper
    {
        public ReXue(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            //给自己加攻击力 buff
            owner.Nature.EFF_ATK_VALUE = owner.Nature.EFF_ATK_VALUE + (int)this.buff.Damage;
            // onRemove has the same two subtractions, so EFF_ATK_VALUE returns to its start value.
            owner.Nature.EFF_ATK_VALUE = owner.Nature.EFF_ATK_VALUE + (int)this.buff.Damage;

            //伤害黑洞
            double ChangeHP = 0;
            // CAL_HP 1234 gives Floor(123.4) = 123. The next step scales this by the owner's
            // EFF_DDAMAGE_RATIO and subtracts EFF_DDAMAGE_VALUE, so a ratio and value of 0 keep it
            // at 123. Both source and target of the hit are the caster.
            ChangeHP = System.Math.Floor(owner.Nature.CAL_HP * 0.1);
            //固定伤害
            ChangeHP = ChangeHP * (1 - buff.Owner.Nature.EFF_DDAMAGE_RATIO / 100) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;
            //执行伤害
            owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, buff.Caster.type, buff.Caster.Instance_id, (int)ChangeHP, buff.Id);


        }

        public void onRemove()
        {
            //移除buff
            owner.Nature.EFF_ATK_VALUE = owner.Nature.EFF_ATK_VALUE - (int)this.buff.Damage;
            owner.Nature.EFF_ATK_VALUE = owner.Nature.EFF_ATK_VALUE - (int)this.buff.Damage;
        }
    }

    /// <summary>
    ///  SC018暂用buff ID
    /// </summary>
    public class DingShenReXue : DefaultBuff, IBuffWrapper
    {
        public DingShenReXue(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            //增加物理攻击
            owner.Nature.PRO_ATK = owner.Nature.PRO_ATK + (int)buff.Damage;
            owner.Nature.PRO_ATK = owner.Nature.PRO_ATK + (int)buff.Damage;

            //伤害黑洞
            double ChangeHP = 0;
            ChangeHP = System.Math.Floor(owner.Nature.CAL_HP * 0.1);
            // Unlike ReXue, no damage reduction is applied here; the hit goes from the caster's
            // AttackerType and Attacker_Id to the caster itself.
            owner.CreatPKS(buff.Skill.Id, buff.Caster.AttackerType, buff.Caster.Attacker_Id, buff.Caster.type, buff.Caster.Instance_id, (int)ChangeHP, buff.Id);
        }

        
        public void onApply(string name)
        {
            switch (name)
            {
                case "onAttack_After":
                    this.onAttackAfter();
                    break;
            }
        }

        /// <summary>
        /// 受击时
        /// </summary>
        public void onAttackAfter()
        {
            // The stored cast is aimed at the caster's TargetId as it is at each event, not as it
            // was when the buff started.
            this.SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, buff.Caster.TargetId);
            buff.Caster.BuffCastSkill(buff);
        }

        public void onRemove()
        {
            //移除增加的物理攻击
            owner.Nature.PRO_ATK = owner.Nature.PRO_ATK - (int)this.buff.Damage;
            // Two subtractions match the two additions in onFirst, so PRO_ATK returns to its start
            // value.
            owner.Nature.PRO_ATK = owner.Nature.PRO_ATK - (int)this.buff.Damage;
        }

    }

}
