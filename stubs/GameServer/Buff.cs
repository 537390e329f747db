// Stand-in for the game server: a buff made from its buff data, and the memory of the skill it
// casts. The real server is not rebuilt here.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace GameServer
{
    public class Buff : IBuff
    {
        private static uint nextUid = 1;

        public Buff(string key, Data data, IFieldObject caster, IFieldObject owner, IFieldObject target, ISkill skill, int levelFirst, int levelLast)
        {
            uid = nextUid++;
            Key = key;
            Id = data.GetInt("Id");
            DurationTime = data.GetFloat("Duration");
            Split_Count = data.GetInt("SplitCount");
            Split_Tick = data.GetFloat("SplitTick");
            Damage = data.GetFloat("Damage");
            IsDebuff = data.GetInt("IsDebuff") != 0;
            Param1 = data.GetInt("Param1");
            Param2 = data.GetInt("Param2");
            ParamList = data.GetString("Params").Split('|').Where(p => p != "")
                .Select(p => float.Parse(p, CultureInfo.InvariantCulture)).ToList();
            Caster = caster;
            Owner = owner;
            Target = target;
            Skill = skill;
            LevelFirst = levelFirst;
            LevelLast = levelLast;
            Memory = new BuffMemory();
        }

        /// <summary>The script BuffControl picked for this buff.</summary>
        public IBuffWrapper Handler { get; set; }

        public int Id { get; private set; }
        public uint uid { get; private set; }
        public string Key { get; private set; }
        public int Split_Count { get; set; }
        public double Split_Tick { get; set; }
        public float DurationTime { get; set; }
        public int BuffCastSkillNum { get; set; }
        public Vec2 BuffCastSkillInput { get; set; }
        public int BuffCastSkillTargetID { get; set; }
        public IFieldObject Caster { get; private set; }
        public IBuffMemory Memory { get; set; }
        public ISkill Skill { get; private set; }
        public int BuffCastSkillNum2 { get; set; }
        public int LevelFirst { get; private set; }
        public int LevelLast { get; private set; }
        public List<float> ParamList { get; set; }
        public float Damage { get; set; }
        public int Parameter { get; set; }
        public IFieldObject Owner { get; private set; }
        public bool Switches1 { get; set; }
        public IFieldObject Target { get; set; }
        public int ATK { get; set; }
        public int StackCount { get; set; }
        public bool IsDebuff { get; set; }
        public int DEF { get; set; }
        public int Param1 { get; private set; }
        public int Param2 { get; private set; }
    }

    public class BuffMemory : IBuffMemory
    {
        public int SkillId { get; set; }
        public float InputX { get; set; }
        public float InputY { get; set; }
        public int CasterId { get; set; }
        public int TargetId { get; set; }
        public int TargetType { get; set; }
    }
}
