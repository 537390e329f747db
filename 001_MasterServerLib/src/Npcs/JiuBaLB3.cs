/*
 * When a player clicks, opens the "NPC_QuestInfo" interaction with value 211; clicks without a
 * player do nothing.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    public class JiuBaLB3 : DefaultNpc, INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "NPC_QuestInfo", "", 211, 0.0f); // NPC任务
            }
        }
    }
}
