// Stand-in for the game server's data library: one record of game data, named values read back
// by type. The game server itself is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DataProperty
{
    public class Data
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public Data Set(string key, object value)
        {
            values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
            return this;
        }

        public string GetString(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : "";
        }

        public int GetInt(string key)
        {
            int value;
            return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public float GetFloat(string key)
        {
            float value;
            return float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0f;
        }
    }
}
