/*
 * When a player clicks, opens the "NPC_QuestInfo" interaction with value 10; clicks without a
 * player do nothing.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    public class JiuBaLB1 : DefaultNpc, INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "NPC_QuestInfo", "", 10, 0.0f); // NPC任务
            }
        }
    }
}
