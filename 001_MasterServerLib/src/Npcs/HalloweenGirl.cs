/*
 * On click, a non-null player interacts with this NPC under key "HalloweenGirl" with fixed
 * arguments.
 */
using MasterServerLib.Interface;
using System.Runtime.CompilerServices;

namespace MasterServerLib.Npcs
{
	public class HalloweenGirl : DefaultNpc, INpcWrapper
	{
		public void onClick(INPC npc, IPlayerChar pc)
		{
			if (pc != null)
			{
				pc.Interact(npc, "HalloweenGirl", "", 248, 0f);
			}
		}
	}
}
