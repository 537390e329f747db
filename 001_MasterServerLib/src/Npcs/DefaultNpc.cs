/*
 * Base class for the NPC classes, providing an onResponse that ignores every input.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    public class DefaultNpc
    {
        public void onResponse(INPC npc, IPlayerChar pc, string message, string argString, int argInt, float argFloat)
        {

        }
    }
}
