/*
 * onFirst picks a follow-up skill from the buff's cast skill number and records the caster's start
 * coordinates, a position from GetNewInputPosition and the cast range of the buff's skill. While
 * the caster stays put, it searches once per second for the nearest PC within that range of
 * BuffCastSkillInput. If one is found, it casts the buff's skill at it and removes the buff. If
 * the caster moves or the duration runs out, it casts the follow-up skill at the stored position
 * instead.
 */
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class ZhaoHuan : DefaultBuff, IBuffWrapper
    {
        private Vec2 position;
        private int kuiLeiSkillId = 0; 
        private int range = 0;
        public ZhaoHuan(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {
            
        }

        public void onFirst()
        {
            // Only cast skill numbers 31253 and 31050 map to a follow-up; any other number leaves
            // kuiLeiSkillId at 0.
            if (buff.BuffCastSkillNum == 31253)
            {
                kuiLeiSkillId = 31251;
            }
            if (buff.BuffCastSkillNum == 31050)
            {
                kuiLeiSkillId = 31051;
            }
            
            // These start coordinates are what onUpdate compares against to detect movement.
            firstX = buff.Caster.Position.X;
            firstY = buff.Caster.Position.Y;
            position = buff.BuffCastSkillInput;
            position = buff.Caster.GetNewInputPosition(buff.Caster.Position, buff.Caster, 1, true, false);
            ISkill skill = buff.Caster.GetSkillInfo(buff.BuffCastSkillNum);
            // The search radius is read once here and reused on every search.
            range = skill.GetInt("CastRange");
        }

        public void onUpdate(float deltaTime)
        {
            // A change of either coordinate counts as moving.
            if (firstX != buff.Caster.Position.X || firstY != buff.Caster.Position.Y)
            {
                SetMemoryInfo(kuiLeiSkillId, position, buff.BuffCastSkillTargetID);
                buff.Caster.BuffCastSkill(buff);
                owner.BuffRemove(buff);
            }
            else
            {
                elaspedTime += deltaTime;
                // This step uses a fixed one second rather than tick. Example: frames of 0.3 s
                // search on the fourth frame, at 1.2 s.
                if (elaspedTime >= 1f)
                {
                    if (keepTime < durationTime)
                    {
                        keepTime += elaspedTime;
                        // The search is centred on BuffCastSkillInput, but the cast below uses the
                        // caster's current position.
                        IFieldObject target = owner.GetNearestFieldObjectInRange(buff.BuffCastSkillInput, range,TYPE.PC);
                        if (target != null)
                        {
                            SetMemoryInfo(buff.BuffCastSkillNum, buff.Caster.Position, target.Instance_id);
                            buff.Caster.BuffCastSkill(buff);
                            owner.BuffRemove(buff);
                            // For 31253, a second cast of skill 31250 at the same target follows,
                            // after BuffRemove.
                            if (buff.BuffCastSkillNum == 31253)
                            {
                                SetMemoryInfo(31250, buff.Caster.Position, target.Instance_id);
                                buff.Caster.BuffCastSkill(buff);
                            }
                        }                        
                    }
                    else
                    {
                        // If the duration ends with no PC found, the follow-up fires at the stored
                        // position, as it does when the caster moves.
                        SetMemoryInfo(kuiLeiSkillId, position, buff.BuffCastSkillTargetID);
                        buff.Caster.BuffCastSkill(buff);
                        owner.BuffRemove(buff);
                    }
                    elaspedTime = 0f;
                }
            }
        }
    }
}
