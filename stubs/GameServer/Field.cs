// Stand-in for the game server: one map holding its field objects and the game data the scripts
// read. It only holds state and calls the scripts; the real server is not rebuilt here.
using System.Collections.Generic;
using DataProperty;
using Util;

namespace GameServer
{
    public class Field
    {
        public readonly int MapId;
        /// <summary>Skill data by skill id.</summary>
        public readonly Dictionary<int, Data> SkillData = new Dictionary<int, Data>();
        /// <summary>Buff data by buff key.</summary>
        public readonly Dictionary<string, Data> BuffData = new Dictionary<string, Data>();
        /// <summary>Derive data by derive name.</summary>
        public readonly Dictionary<string, Data> DeriveData = new Dictionary<string, Data>();
        /// <summary>What the server would send to the clients, one line a packet.</summary>
        public readonly List<string> Sent = new List<string>();

        private readonly List<FieldObject> objects = new List<FieldObject>();
        private int nextInstanceId = 1;

        public Field(int mapId)
        {
            MapId = mapId;
        }

        public IEnumerable<FieldObject> Objects
        {
            get { return objects; }
        }

        /// <summary>
        /// Puts the object on this map, binds its stats and lets it enter at full HP.
        /// </summary>
        public T Add<T>(T obj) where T : FieldObject
        {
            obj.Enter(this, nextInstanceId++);
            objects.Add(obj);
            obj.BindStat();
            if (obj.Nature.CAL_HP == 0)
                obj.Nature.CAL_HP = obj.Nature.PRO_MAX_HP;
            return obj;
        }

        public FieldObject Find(int instanceId)
        {
            return objects.Find(o => o.Instance_id == instanceId);
        }

        public FieldObject Find(TYPE type, int instanceId)
        {
            return objects.Find(o => o.type == type && o.Instance_id == instanceId);
        }

        /// <summary>
        /// One server tick: every object updates its timers, buffs and regeneration, and objects
        /// whose life ran out leave the map.
        /// </summary>
        public void Update(float deltaTime)
        {
            foreach (FieldObject obj in objects.ToArray())
            {
                obj.Update(deltaTime);
            }
            objects.RemoveAll(o => o.LifeOver);
        }
    }
}
