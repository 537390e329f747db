/*
 * Base class holding the shared state and default hooks that every buff here builds on. The
 * constructor copies Split_Count, Split_Tick and DurationTime from the IBuff into counts, tick and
 * durationTime. Subclasses hide onFirst, onUpdate, onRemove, onApply and ResetKeepTime with their
 * own versions. The default onUpdate adds frame time to keepTime until it reaches durationTime and
 * then asks the owner to remove the buff.
 */
using System;
using MasterServerLib.Interface;
using Util;
using DataProperty;

namespace MasterServerLib.Buffs
{
    public class DefaultBuff
    {
        public IBuff buff;
        public IFieldObject owner;
        public int counts = 0;
        public double tick = 0;

        // Over time Time
        public float durationTime = 0;

        // BaseKeeper
        public int keepCounts = 0;

        // BaseTimeKeeper
        public float keepTime = 0;

        // 버프 경과 시간
        public float elaspedTime = 0;

        public float firstX = 0;
        public float firstY = 0;

        public bool isActivate = true;

        #region 기본 구조

        /// <summary>
        /// The timing values are copied once here, so later changes to the IBuff's Split_Count,
        /// Split_Tick or DurationTime do not reach counts, tick or durationTime.
        /// </summary>
        public DefaultBuff(IBuff buff, IFieldObject owner)
        {
            this.buff = buff;
            this.owner = owner;
            counts = buff.Split_Count;
            tick = buff.Split_Tick;
            durationTime = buff.DurationTime;
        }

        // SkillId, InputX, InputY
        public void SetMemoryInfo(int skillId, Vec2 input, int targetId)
        {
            buff.Memory.SkillId = skillId;
            buff.Memory.InputX = input.X;
            buff.Memory.InputY = input.Y;
            // CasterId always comes from buff.Caster; only the skill id, position and target vary
            // by caller.
            buff.Memory.CasterId = buff.Caster.Instance_id;
            buff.Memory.TargetId = targetId;
        }

        public void ResetKeepTime()
        {
            keepTime = 0;
        }

        public void onFirst()
        {
        }

        public void onUpdate(float deltaTime)
        {
            // Removal is requested on the first update after keepTime reaches durationTime. For
            // example, with duration 1.0 and frames of 0.4, keepTime goes 0.4, 0.8, 1.2, and the
            // fourth update removes the buff.
            if (keepTime < durationTime)
            {
                // 진행되는 시간 카운트
                keepTime += deltaTime;
            }
            else
            {
                // 동적 버프 삭제
                owner.BuffRemove(buff);
            }
        }

        public void onRemove()
        {
        }

        public void onApply(string name)
        {
        }
        #endregion 기본 구조
    }
}
