/*
 * Reflects a fixed amount back at whoever hits the owner. After a hit or skill event, if the owner
 * recorded positive HIT_DAMAGE or SKILL_DAMAGE, it reports the buff's Damage from the owner to the
 * attacker through CreatPKS.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class FanShang : DefaultBuff, IBuffWrapper
    {
        public FanShang(IBuff buff, IFieldObject owner) : base(buff, owner)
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
            if (owner.GetInt("HIT_DAMAGE") > 0)
            {
                // Unlike BingJingHuJia, the reflected amount is buff.Damage, not the recorded
                // damage; the recorded value only decides whether to reflect at all.
                owner.CreatPKS(buff.Skill.Id, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id,
                               (int)buff.Damage, buff.Id);
            }
        }

        public void onSkillAfter()
        {
            if (owner.GetInt("SKILL_DAMAGE") > 0)
            {
                owner.CreatPKS(buff.Skill.Id, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id,
                               (int)buff.Damage, buff.Id);
            }
        }
    }
}
