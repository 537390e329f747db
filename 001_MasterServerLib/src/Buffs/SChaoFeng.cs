/*
 * Each update until durationTime, makes every living enemy within a radius taken from
 * buff.Split_Tick target the owner, passing on the time still left. When the duration ends, the
 * buff removes itself. Separately, onFirst adds a tenth of the owner's PRO_DEF to its defence
 * ratio, and onRemove subtracts the saved amount.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SChaoFeng : DefaultBuff, IBuffWrapper
    {
        List<IFieldObject> targetList = new List<IFieldObject>();
        double DEF = 0;
        public SChaoFeng(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {
            
        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                // The list is rebuilt every update, so enemies that enter range later are also
                // pulled in.
                targetList = owner.GetEnemyInRange(owner.Position, (float)buff.Split_Tick, -1, 15, true);
                for (int i = 0; i < targetList.Count; i++)
                {

                    IFieldObject target = targetList[i];
                    if (target.Nature.CAL_HP > 0)
                    {
                        target.SetEnemy(owner.type, owner.Instance_id);
                        target.SetSarcasmTime(durationTime - keepTime);
                    }
                }
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }

        public void onFirst()
        {
            // Example: PRO_DEF 250 gives 25. Storing it means onRemove takes back 25 even if
            // PRO_DEF has changed since.
            DEF = owner.Nature.PRO_DEF * 0.1;
            owner.Nature.EFF_DEF_RATIO += (int)DEF;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DEF_RATIO -= (int)DEF;
        }
    }
}
