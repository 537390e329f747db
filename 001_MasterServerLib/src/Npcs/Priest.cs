/*
 * On click, a non-null player interacts with this NPC under key "Priest" with fixed arguments.
 */
using MasterServerLib.Interface;
using System.Runtime.CompilerServices;

namespace MasterServerLib.Npcs
{
	public class Priest : DefaultNpc, INpcWrapper
	{
		public void onClick(INPC npc, IPlayerChar pc)
		{
			if (pc != null)
			{
				pc.Interact(npc, "Priest", "", 249, 0f);
			}
		}
	}
}
