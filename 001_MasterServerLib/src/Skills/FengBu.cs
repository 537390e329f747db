/*
 * Casting puts a FengBu buff on the caster, set up to last 10 with 99999 splits, damage 20 and a
 * parameter of 2000.
 */
using MasterServerLib;
using MasterServerLib.Interface;
using MasterServerLib.Skills;
using Util;


namespace MasterServerLib.Skills
{
    public class FengBu : DefaultSkill, ISkillWrapper
    {

		public override void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("FengBu", attacker, null, skill, levelFirst, levelLast, ratio);
        }
		public void MakeBuff(IBuff buff)
        {
                buff.DurationTime = 10;
                buff.Split_Count = 99999;
                buff.Damage = 20;
                buff.Parameter = 2000;
        }
    }
}
