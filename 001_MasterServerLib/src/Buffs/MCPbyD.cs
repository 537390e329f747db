/*
 * Deals repeated damage from the caster to the owner under the buff's own skill id, scaled by
 * stacks, until keepTime reaches durationTime and the buff removes itself.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// 技能概率附带持续伤害
    /// </summary>
    public class MCPbyD : DefaultBuff, IBuffWrapper
    {
        private int Damage; //小怪改动后 无法取得BUFF创建时的攻击，因此改用固定伤害

        public MCPbyD(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            // A param of 1500 and buff.Damage 200 give 0.15 × 200 = 30; anything below 1 becomes
            // 1, so each hit does at least StackCount damage.
            Damage = (int)((ParamList[lvPos] / 10000.0) * buff.Damage);
            if (Damage < 1)
                Damage = 1;
            
            
        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                // One hit is sent per onUpdate call, carrying Damage × StackCount and
                // buff.Skill.Id.
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, Damage * buff.StackCount, buff.Id);          

            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
