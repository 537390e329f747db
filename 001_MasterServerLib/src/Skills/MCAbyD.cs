/*
 * Special puts an "MCAbyD" buff on the attacker itself, with a null target. MakeBuff sets that
 * buff's duration to 5.
 */
using MasterServerLib.Interface;
using Util;



namespace MasterServerLib.Skills
{
    public class MCAbyD : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("MCAbyD", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 5;
        }
    }
}
