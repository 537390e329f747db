using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// Blocks skill use on a living owner for the buff's duration, and renews that block when
    /// keepTime is reset. On removal it points a still-living owner back at the caster, or at the
    /// caster's Owner when the caster is a building.
    /// </summary>
    public class ChenMo : DefaultBuff, IBuffWrapper
    {
        public ChenMo(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetNotSkill(buff.DurationTime);
            }
        }

        public new void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetNotSkill(buff.DurationTime);
        }

        public new void onRemove()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                if (buff.Caster.type == TYPE.BUILDING)
                {
                    owner.SetEnemy(buff.Caster.Owner.type, buff.Caster.Owner.Instance_id);
                }
                else
                {
                    owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
                }
            }
        }
    }
}
