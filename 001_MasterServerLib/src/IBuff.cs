/*
 * Declares what an applied buff exposes: its identity, caster, owner and target, and the skill and
 * level range it came from. It also exposes timing, split ticks, stacking and a float parameter
 * list, and Memory holds a swappable IBuffMemory record.
 */
using System.Collections.Generic;
using MasterServerLib;
using Util;

namespace MasterServerLib
{
    public interface IBuff
    {
        int Id { get; }
        uint uid { get; }
        string Key { get;}
        int Split_Count { set; get; }
        double Split_Tick { set; get; }
        float DurationTime { set; get; }
        int BuffCastSkillNum { set; get; }
        Vec2 BuffCastSkillInput { set; get; }
        int BuffCastSkillTargetID { set; get; }
        IFieldObject Caster { get; }
        IBuffMemory Memory { get; set; }
        ISkill Skill { get; }
        int BuffCastSkillNum2 { set; get; }
        int LevelFirst { get; }
        int LevelLast { get; }
        List<float> ParamList { get; set; }
        float Damage { get; set; }
        int Parameter { set; get; }
        IFieldObject Owner { get; }
        bool Switches1 { set; get; }
        /// <summary>
        /// Unlike Caster and Owner, Target has a setter, so holders can repoint it after the buff
        /// exists.
        /// </summary>
        IFieldObject Target { set; get; }
        int ATK { set; get; }
        int StackCount { get; set; }
        bool IsDebuff { get; set; }
        int DEF { set; get; }
        int Param1 { get; }
        int Param2 { get; }
    }
}
