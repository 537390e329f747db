/*
 * Builds a dungeon entrance from a "|"-separated list of "key:value" pairs and reads the MapID,
 * Mode and TaskID keys from it. On each click by a non-null player, it sends those three values
 * through Interact with the "NPC_DungeonOpen" key. Unknown keys are skipped, and any key that is
 * missing keeps its default of 0.
 */
using System;
using System.Text;
using DataProperty;
using Util;
using MasterServerLib;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    /// <summary>
    /// 入口NPC，npc实现类可以参考此类．
    /// </summary>
    public class DungeonOpen : DefaultNpc, INpcWrapper
    {
        private int mDungeonMapID; //关卡zone id
        private int mMode;
        private int mTaskReq; //需要的主线任务进度

        /// <summary>
        /// npc实现类也可以有构造方法
        /// </summary>
        /// <param name="str"></param>
        public DungeonOpen(string str)
        {
            // Empty entries are dropped, so "||" is harmless. For example,
            // "MapID:5|Mode:1|TaskID:3" gives map 5, mode 1 and task 3, and a repeated key
            // overwrites the earlier value. A pair with no value after ":", or with a value that
            // is not an integer, makes construction throw.
            string[] split_1 = str.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in split_1)
            {
                string[] split_2 = item.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (split_2[0] == "MapID")
                    mDungeonMapID = Int32.Parse(split_2[1]);
                else if (split_2[0] == "Mode")
                    mMode = Int32.Parse(split_2[1]);
                else if (split_2[0] == "TaskID")
                    mTaskReq = Int32.Parse(split_2[1]);
            }

        }
        /// <summary>
        /// 当玩家点击入口Npc时执行，向客户端发送入口信息。
        /// </summary>
        /// <param name="npc">npc对象</param>
        /// <param name="pc">点击此npc的角色</param>
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (null != pc)
            {
                string mDungeonInfo = npc.ZoneData.GetString(""); //Zone表Map_Info
                // The task requirement goes out as a string, while the map id and the mode go as
                // numbers.
                pc.Interact(npc, "NPC_DungeonOpen", mTaskReq.ToString(), mDungeonMapID, mMode);
            }
        }

    }
}
