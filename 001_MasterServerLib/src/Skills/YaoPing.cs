/*
 * Gives the user a control-immunity buff at cast; its duration is read from the skill's first
 * parameter.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    // 药瓶技能
    public class YaoPing : DefaultSkill, ISkillWrapper
    {
        /*战斗开始时*/
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            // The buff goes on the user with no target.
            attacker.AddBuff("ImmuneControl", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        /* 制作BUFF */
        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "ImmuneControl")
            {
                //持续回合
                buff.DurationTime = buff.Skill.SkillParam1;
            }
        }
    }
}
