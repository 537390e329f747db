/*
 * Runs a paid warp NPC. A click by a non-null player sends a "Chat" comment and a "Warp"
 * interaction, then names this class's onResponse as the responder for the NPC instance.
 * onResponse treats argInt as a row of the NPC's WARP data, which supplies the cost and the
 * destination. It either charges the cost and moves the player, or sends a NOTENOUGH_GOLD message
 * line.
 */
using System.Collections.Generic;
using Util;
using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    public class Transmitter : INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (null != pc)
            {
                pc.Interact(npc, "NPC_Comment", "Chat");
                pc.Interact("Warp");
                pc.InteractResponser(npc.InstanceName, "onResponse", npc);
            }
        }

        public void onResponse(INPC npc, IPlayerChar pc, string message, string argString, int argInt, float argFloat)
        {
            Data warpTable = npc.GetData("WARP", argInt);

            int Gold = warpTable.GetInt("Gold");
            int targetZone = warpTable.GetInt("TargetZone");
            float x = warpTable.GetFloat("TargetX");
            float z = warpTable.GetFloat("TargetZ");
            int angle = warpTable.GetInt("TargetAngle");

            int curGold = pc.GetGold();
            // Gold exactly equal to the cost is enough. The charge is applied before the move, as
            // a reward entry that pairs 3 with the negated cost; for example, a cost of 50 gives
            // {3, -50}.
            if (curGold >= Gold)
            {
                List<int[]> tribeRewards = new List<int[]>();
                tribeRewards.Add(new int[2] { 3, -Gold });
                pc.AddRewards(tribeRewards, 1, true);

                npc.MoveZone(pc, targetZone, x, z, angle);
            }
            else
            {
                //金钱不够，发送提示窗
                pc.Interact(npc, "MessageLine", "NOTENOUGH_GOLD");
            }
        }
    }
}
