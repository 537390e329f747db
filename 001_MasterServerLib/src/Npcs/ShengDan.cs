/*
 * When a non-null player clicks, calls that player's Interact with this NPC, the "SantaClaus" key
 * and an empty string, with no number.
 */
using Util;
using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    /// <summary>
    /// 圣诞Npc
    /// </summary>
    public class ShengDan : DefaultNpc, INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (null != pc)
            {
                pc.Interact(npc, "SantaClaus", "");
            }
        }
    }
}
