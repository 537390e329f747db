// Stand-in for the game server: an NPC with its script, chosen by class name and built with its
// configured argument, and its data tables. The real server is not rebuilt here.
using System;
using System.Collections.Generic;
using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace GameServer
{
    public class Npc : FieldObject, INPC
    {
        public Npc(string scriptName, object config, string instanceName, Data zoneData)
            : base(TYPE.NPC, new Data(), 1)
        {
            Type script = typeof(INpcWrapper).Assembly.GetType("MasterServerLib.Npcs." + scriptName, true);
            Script = (INpcWrapper)Activator.CreateInstance(script, config == null ? new object[0] : new object[] { config });
            InstanceName = instanceName;
            ZoneData = zoneData;
        }

        public INpcWrapper Script { get; private set; }
        public string InstanceName { get; private set; }
        public Data ZoneData { get; private set; }
        /// <summary>The NPC's tables by id space, such as WARP.</summary>
        public readonly Dictionary<string, DataList> Tables = new Dictionary<string, DataList>();

        public Data GetData(string idspace, int id)
        {
            return Tables[idspace].Get(id);
        }

        public void MoveZone(IPlayerChar pc, int zoneID, double x, double z, int angle)
        {
            FieldObject player = (FieldObject)pc;
            player.CurrentMapId = zoneID;
            player.Position = new Vec2((float)x, (float)z);
        }

        public void Click(IPlayerChar pc)
        {
            Script.onClick(this, pc);
        }

        public override void BindStat()
        {
        }
    }
}
