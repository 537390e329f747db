/*
 * When a player clicks, opens the "NPC_QuestInfo" interaction with value 4; clicks without a
 * player do nothing.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    public class KapulaCSY1 : DefaultNpc, INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "NPC_QuestInfo", "", 4, 0.0f); // NPC任务
            }
        }
    }
}
