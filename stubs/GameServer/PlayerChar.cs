// Stand-in for the game server: a player, with money, rewards, equipment and what its client is
// shown. The real server is not rebuilt here.
using System.Collections.Generic;
using DataProperty;
using MasterServerLib;
using Util;

namespace GameServer
{
    public class PlayerChar : FieldObject, IPlayerChar
    {
        private Npc responser;

        public PlayerChar(string jobId, int level, Data data, DataList playerProperty)
            : base(TYPE.PC, data, level)
        {
            JobID = jobId;
            PlayerProperty = playerProperty;
        }

        public string JobID { get; private set; }
        public DataList PlayerProperty { get; private set; }
        public int Gold { get; set; }
        public int Diamond { get; set; }
        public int Exp { get; set; }
        /// <summary>Rewards of every other type, amount by type.</summary>
        public readonly Dictionary<int, int> Items = new Dictionary<int, int>();
        public readonly List<IItems> Equipment = new List<IItems>();
        public readonly Dictionary<int, int> FamilyPractice = new Dictionary<int, int>();
        /// <summary>What the client was shown: message, argString, argInt, argFloat.</summary>
        public readonly List<(string message, string argString, int argInt, float argFloat)> Shown = new List<(string, string, int, float)>();

        public int GetGold() { return Gold; }
        public int GetDiamond() { return Diamond; }

        /// <summary>Type 1 is exp, 3 gold and 4 diamond; other types are held as items.</summary>
        public List<int[]> AddRewards(List<int[]> rewards, int infoType = 1, bool isSendEmail = true)
        {
            foreach (int[] reward in rewards)
            {
                switch (reward[0])
                {
                    case 1: Exp += reward[1]; break;
                    case 3: Gold += reward[1]; break;
                    case 4: Diamond += reward[1]; break;
                    default:
                        int held;
                        Items.TryGetValue(reward[0], out held);
                        Items[reward[0]] = held + reward[1];
                        break;
                }
            }
            return rewards;
        }

        public void Interact(IFieldObject sender, string message, string argString, int argInt = 0, float argFloat = 0f)
        {
            Shown.Add((message, argString, argInt, argFloat));
        }

        public void Interact(string message, string argString = "", int argInt = 0, float argFloat = 0f)
        {
            Interact(null, message, argString, argInt, argFloat);
        }

        public void InteractResponser(string instance_name, string funcName, IFieldObject responser)
        {
            this.responser = responser as Npc;
        }

        /// <summary>The client's reply reaches the script of the NPC that waits for it, once.</summary>
        public void Reply(string message, string argString, int argInt, float argFloat)
        {
            Npc npc = responser;
            responser = null;
            if (npc != null)
                npc.Script.onResponse(npc, this, message, argString, argInt, argFloat);
        }

        public void BindPcItemNatures()
        {
            foreach (IItems item in Equipment)
            {
                IntegrationManager.SCP_PC_BINDSTAT_ITEM(this, item);
            }
        }

        public override void BindStat()
        {
            IntegrationManager.SCP_PC_BINDSTAT(this, FamilyPractice);
        }

        public override void Update(float deltaTime)
        {
            base.Update(deltaTime);
            IntegrationManager.SCP_PC_TICK(this, deltaTime);
        }
    }
}
