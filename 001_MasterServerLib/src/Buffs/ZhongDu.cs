using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// Poison over time, dealt once per tick. With skill 21340 the caster also heals 20% of each
    /// tick's damage, truncated.
    /// </summary>
    public class ZhongDu : DefaultBuff, IBuffWrapper
    {
        public ZhongDu(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                // 진행되는 시간 카운트
                keepTime += deltaTime;

                // The poison and its lifesteal land once per tick, not every frame.
                elaspedTime += deltaTime;
                if (elaspedTime < tick)
                {
                    return;
                }
                elaspedTime = 0;

                int hp = (int)buff.Damage;
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id,
                               hp, buff.Id);

                if (buff.Skill.Id == 21340)
                {
                    int limitMaxHp = buff.Caster.Nature.PRO_MAX_HP;
                    if (buff.Caster.Nature.CAL_HP < limitMaxHp)
                    {
                        // 흡혈 효과
                        hp = (int)(hp * 0.2);
                        buff.Caster.AddHP(hp);
                        buff.Caster.CreatPKSAddHp(buff.Skill.Id, buff.Caster.Instance_id, buff.Caster.Instance_id, hp, 154);
                    }
                }
            }
            else
            {
                // 동적 버프 삭제
                owner.BuffRemove(buff);
            }
        }
    }
}
