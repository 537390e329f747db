/*
 * Special puts an "MCAbyC" buff on the attacker itself, with a null target. MakeBuff sets that
 * buff's duration to 2.
 */
using MasterServerLib.Interface;
using Util;



namespace MasterServerLib.Skills
{
    public class MCAbyC : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("MCAbyC", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 2;
        }
    }
}
