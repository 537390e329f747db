/*
 * Casts the buff's configured skill through the caster once in onFirst. After that it casts once
 * per tick, until counts casts have been made or the duration runs out, and then removes the buff.
 * Each cast first stores the skill number, input position and target id with SetMemoryInfo.
 */
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class LianYuZhiHuo : DefaultBuff, IBuffWrapper
    {
        public LianYuZhiHuo(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {
            
        }

        public void onFirst()
        {
            // onFirst counts as the first cast. With counts 3, the first two ticks cast again and
            // the third tick removes the buff.
            keepCounts++;
            SetMemoryInfo(buff.BuffCastSkillNum,buff.BuffCastSkillInput,buff.BuffCastSkillTargetID);
            buff.Caster.BuffCastSkill(buff);
        }

        public void onUpdate(float deltaTime)
        {
            elaspedTime += deltaTime;
            if (elaspedTime >= tick)
            {
                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;
                }
                else
                {
                    owner.BuffRemove(buff);
                }
                // The count check runs on every tick, apart from the duration check above it.
                if (keepCounts < counts)
                {
                    keepCounts++;
                    
                    SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);
                }
                else
                {
                    owner.BuffRemove(buff);
                }
                elaspedTime = 0;
               
            }
        }
    }
}
