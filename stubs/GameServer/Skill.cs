// Stand-in for the game server: one skill's data as the scripts read it. The real server is not
// rebuilt here.
using DataProperty;
using MasterServerLib;

namespace GameServer
{
    public class Skill : ISkill
    {
        private readonly Data data;

        public Skill(int id, Data data, int level)
        {
            Id = id;
            Level = level;
            this.data = data;
            SkillParam1 = data.GetFloat("SkillParam1");
            SkillParam2 = data.GetFloat("SkillParam2");
        }

        public int Id { get; private set; }
        public int Level { get; private set; }
        public float AtkParam { get { return data.GetFloat("AtkParam"); } }
        public float PureAtkParam { get { return data.GetFloat("PureAtkParam"); } }
        public float DamageParam { get { return data.GetFloat("DamageParam"); } }
        public float SkillParam1 { get; set; }
        public float SkillParam2 { get; set; }
        public float Range { get { return data.GetFloat("Range"); } }
        public int NotSkillBreakType { get { return data.GetInt("NotSkillBreakType"); } }
        public int KnockFlyBreakType { get { return data.GetInt("KnockFlyBreakType"); } }

        public int GetInt(string key)
        {
            return data.GetInt(key);
        }
    }
}
