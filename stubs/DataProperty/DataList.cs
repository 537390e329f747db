// Stand-in for the game server's data library: a table of records by id. The game server itself
// is not rebuilt here.
using System.Collections.Generic;

namespace DataProperty
{
    public class DataList
    {
        private readonly Dictionary<int, Data> rows = new Dictionary<int, Data>();

        public DataList Add(int id, Data row)
        {
            rows[id] = row;
            return this;
        }

        public Data Get(int id)
        {
            Data row;
            return rows.TryGetValue(id, out row) ? row : null;
        }
    }
}
