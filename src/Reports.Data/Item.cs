/*
 * Answers item lookups by number from an in-memory dictionary that holds every row of ew$vare. The
 * dictionary is loaded on the first call, and this class never reloads it.
 */
using Dapper;
using Misadex.DataConn;
using System.Collections.Generic;
using System.Linq;

namespace Reports.Data
{
    public class Item
    {
        static Dictionary<string, Item> _cache;
        
        const string sqlCache = @"select Nummer ItemNo, Statistikgruppe StatisticsGroup, Varetype ItemType
from ew$vare v";

        public string ItemNo { get; set; }
        public int StatisticsGroup { get; set; }
        public string ItemType { get; set; }

        public static Item GetSingle(string no)
        {
            if (_cache == null)
            {
                using (var cnn = Connection.DB)
                {
                    // ToDictionary throws if two rows share an item number.
                    _cache = cnn.Query<Item>(sqlCache).ToDictionary(p => p.ItemNo, p=> p);
                }
            }
            // Unknown numbers return null instead of throwing.
            if (!_cache.ContainsKey(no))
                return null;
            return _cache[no];
        }
    }
}
