using Util;
using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    /// <summary>
    /// world boss npc．
    /// </summary>
    public class WorldBoss : DefaultNpc, INpcWrapper
    {        
        /// <summary>
        /// 当玩家点击入口Npc时执行，打开世界boss界面．
        /// </summary>
        /// <param name="npc">npc对象</param>
        /// <param name="pc">点击此npc的角色</param>
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (null != pc)
            {
                // Opens the world boss screen with an empty argument; null players are ignored.
                pc.Interact(npc, "WorldBoss", "");
            }
        }
    }
}
