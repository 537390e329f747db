/*
 * Holds three buffs. DongShangAttacker answers the owner's after-skill and after-hit events by
 * storing BuffCastSkillNum, the cast input and the attacker's id in Memory, then having the caster
 * cast. BingJingHuJia raises defence, heals on every update while the owner is below max HP,
 * reflects the recorded hit or skill damage to the attacker, and ends with one Damage hit from its
 * caster. DongShangBaoZha locks a living owner, damages it on every update, and on removal has the
 * caster cast skill 3934 at the buff target's position.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class DongShangAttacker : DefaultBuff, IBuffWrapper
    {
        public DongShangAttacker(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onApply(string name)
        {
            switch (name)
            {
                // 여기에 예정된 스킬이펙트의 유무가 나열될 수 있습니다.
                // 원리자체는 간단합니다. 정보를 담아서 프로토 회신입니다.
                case "onSkill_After":

                    onSkillAfter();
                    break;

                case "onHit_After":

                    onHitAfter();
                    break;
            }
        }

        public void onHitAfter()
        {
            // Both handlers do the same thing: the cast is aimed at owner.Attacker_Id rather than
            // at BuffCastSkillTargetID.
            SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, owner.Attacker_Id);
            buff.Caster.BuffCastSkill(buff);
        }

        public void onSkillAfter()
        {
            SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, owner.Attacker_Id);
            buff.Caster.BuffCastSkill(buff);
        }
    }

    /// <summary>
    /// Combines a defence rise, a heal over time and damage reflection through onApply. Its Damage
    /// is used both as the per-update heal and as the final hit when the duration runs out.
    /// </summary>
    public class BingJingHuJia : DefaultBuff, IBuffWrapper
    {
        private double phyDDEF = 0;
        private double mgcDDEF = 0;

        public BingJingHuJia(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            // Two shares of 20% of PRO_DEF are each truncated and stored, so onRemove takes back
            // exactly what was added; for example, a PRO_DEF of 58 adds 22.
            phyDDEF = owner.Nature.PRO_DEF * 0.2;
            mgcDDEF = owner.Nature.PRO_DEF * 0.2;

            owner.Nature.EFF_DEF_VALUE += (int)phyDDEF;
            owner.Nature.EFF_DEF_VALUE += (int)mgcDDEF;
        }

        public new void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                // 진행되는 시간 카운트
                keepTime += deltaTime;

                // Heals by the full Damage whenever CAL_HP is below PRO_MAX_HP. An owner at full
                // HP skips both the heal and its report for that update.
                int limitMaxHp = owner.Nature.PRO_MAX_HP;
                if (owner.Nature.CAL_HP < limitMaxHp)
                {
                    owner.AddHP((int)buff.Damage);
                    owner.CreatPKSAddHp(buff.Skill.Id, owner.Instance_id, owner.Instance_id, (int)buff.Damage, buff.Id);
                }
            }
            else
            {
                // 구조상의 한계 존재
                // 정신파괴 추가 피해 , 단일 스킬에 대한 빙정현갑 범위공격시 정신파괴 추가 피해 미적용
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id,
                               (int)buff.Damage, buff.Id);

                // 동적 버프 삭제
                owner.BuffRemove(buff);
            }
        }

        public new void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE -= (int)phyDDEF;
            owner.Nature.EFF_DEF_VALUE -= (int)mgcDDEF;
        }

        public new void onApply(string name)
        {
            switch (name)
            {
                // 여기에 예정된 스킬이펙트의 유무가 나열될 수 있습니다.
                // 원리자체는 간단합니다. 정보를 담아서 프로토 회신입니다.
                case "onSkill_After":

                    onSkillAfter();
                    break;

                case "onHit_After":

                    onHitAfter();
                    break;
            }
        }

        public void onHitAfter()
        {
            // Reflects the recorded HIT_DAMAGE value itself back to AttackerType/Attacker_Id; zero
            // or negative recorded damage reflects nothing.
            if (owner.GetInt("HIT_DAMAGE") > 0)
            {
                owner.CreatPKS(buff.Skill.Id, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id,
                               owner.GetInt("HIT_DAMAGE"), buff.Id);
            }
        }

        /// <summary>
        /// A skill hit reflects the SKILL_DAMAGE that skill stored on the owner.
        /// </summary>
        public void onSkillAfter()
        {
            if (owner.GetInt("SKILL_DAMAGE") > 0)
            {
                // The owner is the source and the attacker the target here, the reverse of the
                // caster-to-owner order used for the buff's own damage.
                owner.CreatPKS(buff.Skill.Id, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id,
                               owner.GetInt("SKILL_DAMAGE"), buff.Id);
            }
        }
    }

    /// <summary>
    /// Locks a living owner and damages it on every update for the duration. On removal, a living
    /// owner targets the caster, and the caster then casts a follow-up skill.
    /// </summary>
    public class DongShangBaoZha : DefaultBuff, IBuffWrapper
    {
        public DongShangBaoZha(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            // Skipped for a dead owner, but ResetKeepTime renews the bars without this alive
            // check.
            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.IDLE, true);
                owner.SetNotAttack(buff.DurationTime);
                owner.SetNotSkill(buff.DurationTime);
                owner.SetNotMove(buff.DurationTime);
                owner.SetNotUseItem(buff.DurationTime);
            }
        }

        public new void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetNotAttack(buff.DurationTime);
            owner.SetNotSkill(buff.DurationTime);
            owner.SetNotMove(buff.DurationTime);
            owner.SetNotUseItem(buff.DurationTime);
        }

        public new void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                // 진행되는 시간 카운트
                keepTime += deltaTime;

                // Like the other damage-over-time buffs, this reports Damage on every update, not
                // once per tick.
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id,
                               (int)buff.Damage, buff.Id);
            }
            else
            {
                // 동적 버프 삭제
                owner.BuffRemove(buff);
            }
        }

        public new void onRemove()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
            }

            // BuffCastSkillNum and BuffCastSkillInput are overwritten on the IBuff before
            // SetMemoryInfo reads them. The input is buff.Target's position at the moment of
            // removal.
            buff.BuffCastSkillNum = 3934;
            buff.BuffCastSkillInput = buff.Target.Position;
            SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, owner.Attacker_Id);
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
