/*
 * Each update while keepTime is below durationTime, collects enemies within a radius taken from
 * buff.Split_Tick around the owner and makes every one with HP above zero target the owner. Each
 * of them is given the time still left on the buff. Once keepTime reaches durationTime, the buff
 * removes itself from the owner.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ChaoFeng : DefaultBuff, IBuffWrapper
    {
        List<IFieldObject> targetList = new List<IFieldObject>();
        public ChaoFeng(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                // The list is rebuilt on every update, so enemies that step into range later are
                // caught as well.
                targetList = owner.GetEnemyInRange(owner.Position, (float) buff.Split_Tick, -1, 15, true);
                for (int i = 0; i < targetList.Count; i++)
                {
                    
                    IFieldObject target = targetList[i];
                    if (target.Nature.CAL_HP > 0)
                    {
                        target.SetEnemy(owner.type, owner.Instance_id);
                        // Passing the remaining time means a target caught late is held only until
                        // this buff ends, not for the full duration.
                        target.SetSarcasmTime(durationTime - keepTime);
                    }
                }
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
