/*
 * Special puts an "MCDbyD" buff on the attacker itself, with a null target. MakeBuff sets that
 * buff's duration to 5.
 */
using MasterServerLib.Interface;
using Util;



namespace MasterServerLib.Skills
{
    public class MCDbyD : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("MCDbyD", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 5;
        }
    }
}
