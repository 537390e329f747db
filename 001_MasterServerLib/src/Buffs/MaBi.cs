/*
 * On first apply, stores PRO_DEF twice and, if the owner is alive, locks it in IDLE with attack,
 * skills, movement and items barred for the buff's duration. It then lowers EFF_DEF_VALUE by both
 * stored values, twice PRO_DEF in all. Removal adds both back and sets a living owner's enemy to
 * the caster.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class MaBi : DefaultBuff, IBuffWrapper
    {
        int phyDDEF = 0;
        int mgcDDEF = 0;

        public MaBi(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            phyDDEF = owner.Nature.PRO_DEF;
            mgcDDEF = owner.Nature.PRO_DEF;

            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.IDLE, true);
                owner.SetNotAttack(buff.DurationTime);
                owner.SetNotSkill(buff.DurationTime);
                owner.SetNotMove(buff.DurationTime);
                owner.SetNotUseItem(buff.DurationTime);
            }

            // The defence drop applies even to a dead owner, matching onRemove, which restores it
            // without an alive check.
            owner.Nature.EFF_DEF_VALUE -= phyDDEF;
            owner.Nature.EFF_DEF_VALUE -= mgcDDEF;
        }

        public new void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE += phyDDEF;
            owner.Nature.EFF_DEF_VALUE += mgcDDEF;

            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
            }
        }
    }
}
