/*
 * Builds a teleport NPC whose zone, x, z and angle are parsed from the string forms of the first
 * four constructor arguments. Each click by a non-null player passes those stored values to
 * MoveZone.
 */
using System;
using DataProperty;
using Util;
using MasterServerLib;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    /// <summary>
    /// 在场景之间移动的传送NPC
    /// </summary>
    public class ZoneMove : DefaultNpc, INpcWrapper
    {
        private int zoneID = 0; //地图id
        private float x = 0;    //x坐标
        private float z = 0;    //z坐标
        private float angle = 0; //angle坐标

        public ZoneMove(Object[] args)
        {
            // args needs at least four entries, each of whose ToString parses as a number;
            // otherwise construction throws.
            zoneID = Int32.Parse(args[0].ToString());
            x = float.Parse(args[1].ToString());
            z = float.Parse(args[2].ToString());
            angle = float.Parse(args[3].ToString());
        }

        /// <summary>
        /// Npc被点击时执行
        /// </summary>
        /// <param name="npc">被点击的Npc</param>
        /// <param name="pc">点击Npc的角色</param>
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (null != pc)
            {
                Vec2 playerPos = pc.Position;
                Vec2 npcPos = npc.Position;
                // The angle is kept as a float but cast to int here, which truncates it; for
                // example, 90.7 becomes 90.
                npc.MoveZone(pc, zoneID, x, z, (int)angle);
            }
        }
    }
}
