/*
 * Puts a living owner into the DUTIAO state on first apply. On removal it returns the owner to
 * IDLE only if it is still alive and still in DUTIAO, so a state set elsewhere in the meantime is
 * left alone.
 */
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class DuTiao : DefaultBuff, IBuffWrapper
    {
        public DuTiao(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.DUTIAO, true);
            }
        }

        public new void onRemove()
        {
            if (owner.Nature.CAL_HP > 0 && owner.State == CharacterState.DUTIAO)
            {
                owner.ChangeState(CharacterState.IDLE, true);
            }
        }
    }
}
