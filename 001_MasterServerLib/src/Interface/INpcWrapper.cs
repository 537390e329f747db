/*
 * Declares NPC click and response handlers taking message, string, int and float arguments.
 */
namespace MasterServerLib.Interface
{
    public interface INpcWrapper
    {
        void onClick(INPC npc, IPlayerChar pc);
        void onResponse(INPC npc, IPlayerChar pc, string message, string argString, int argInt, float argFloat);
    }
}
