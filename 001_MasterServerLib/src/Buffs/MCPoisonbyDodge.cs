/*
 * Makes the caster cast skill 9049 through this buff on every "onDodge" event, with no random
 * roll. onUpdate does nothing.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    ///  MC019   --   2017-10-23    简易化
    /// </summary>
    public class MCPoisonbyDodge : DefaultBuff, IBuffWrapper
    {
        public MCPoisonbyDodge(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {

        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onDodge":
                    this.MCPbyD();
                    break;
            }
        }

        public void MCPbyD()
        {
            // SkillId must be written to Memory before BuffCastSkill reads this buff.
            buff.Memory.SkillId = 9049;
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
