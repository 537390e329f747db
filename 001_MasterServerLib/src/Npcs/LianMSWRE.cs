/*
 * When a player clicks, opens the "NPC_QuestInfo" interaction with value 235; clicks without a
 * player do nothing.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    public class LianMSWRE : DefaultNpc, INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "NPC_QuestInfo", "", 235, 0.0f); // NPC任务
            }
        }
    }
}
