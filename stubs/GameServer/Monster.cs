// Stand-in for the game server: a monster bound from its monster data. The real server is not
// rebuilt here.
using DataProperty;
using MasterServerLib;
using Util;

namespace GameServer
{
    public class Monster : FieldObject, IMonster
    {
        public Monster(Data monsterData, int level)
            : base(TYPE.MONSTER, monsterData, level)
        {
        }

        public Data MonsterData { get { return Data; } }

        public override void BindStat()
        {
            IntegrationManager.SCP_MON_BIND_STAT(this);
        }
    }
}
