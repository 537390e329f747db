// Stand-in for the game server: an item a player holds, with its stats by NATURE key. The real
// server is not rebuilt here.
using System.Collections.Generic;
using MasterServerLib;

namespace GameServer
{
    public class Item : IItems
    {
        public Dictionary<int, int> Nature { get; set; } = new Dictionary<int, int>();
    }
}
