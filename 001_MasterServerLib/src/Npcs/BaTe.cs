/*
 * When a non-null player clicks, calls that player's Interact with this NPC, "NPC_QuestInfo", an
 * empty string and 16.
 */
using Util;
using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    public class BaTe : DefaultNpc, INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (null != pc)
            {
                pc.Interact(npc, "NPC_QuestInfo", "", 16);
            }
        }
    }
}
