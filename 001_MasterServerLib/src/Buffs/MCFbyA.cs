/*
 * Deals damage over time per stack. onFirst fixes the amount from the buff's Damage. Each update
 * until the duration ends sends a packet under the buff's skill id, and after that the owner
 * removes the buff.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCFbyA : DefaultBuff, IBuffWrapper
    {
        private int Damage;

        public MCFbyA(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }
        #region IBuffWrapper Members
        public void onFirst()
        {
            List<float> PL = buff.ParamList;
            int Param = buff.LevelLast - 1 ;
            // A parameter of 300 with Damage 1000 gives 30, and any result below 1 is raised to 1.
            Damage = (int)((PL[Param] / 10000d) * buff.Damage);
            if (Damage < 1) Damage = 1;
        }
        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, Damage * buff.StackCount, buff.Id);
                
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
        #endregion
    }
}
