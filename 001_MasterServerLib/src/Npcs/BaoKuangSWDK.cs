/*
 * When a player clicks, opens the "NPC_QuestInfo" interaction with value 233; clicks without a
 * player do nothing.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    public class BaoKuangSWDK : DefaultNpc, INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "NPC_QuestInfo", "", 233, 0.0f); // NPC任务
            }
        }
    }
}
