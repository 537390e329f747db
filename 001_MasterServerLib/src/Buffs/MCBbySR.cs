/*
 * Deals repeated damage from the caster to the owner, scaled by stacks, until keepTime reaches
 * durationTime and the buff removes itself.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// 技能概率附带伤害叠加
    /// </summary>
    public class MCBbySR : DefaultBuff, IBuffWrapper
    {
        private int Damage;

        public MCBbySR(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            // A param of 2000 and buff.Damage 350 give 0.2 × 350 = 70; any result below 1,
            // including zero or negative, becomes 1.
            Damage = (int)((ParamList[lvPos] / 10000.0) * buff.Damage);
            if (Damage < 1)
                Damage = 1;

        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                // One hit goes out per onUpdate call, not per second, each carrying Damage ×
                // StackCount.
                owner.CreatPKS(1234, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, Damage * buff.StackCount, buff.Id);

            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
