// Stand-in for the platform's cache of the symbols configured centrally per panel type
using System.Collections.Generic;

namespace Brivalin.YG.Common.BrwaConfig
{
    using Brivalin.YG.Common.Model;

    /// <summary>Symbols configured centrally per panel type ("C" = crossing); null when none are configured.</summary>
    public partial interface IBrwaConfigCache
    {
        List<Symbol> Get(string type);
        void Put(string type, List<Symbol> symbols);
    }

    public partial class BrwaConfigCache : IBrwaConfigCache
    {
        private readonly Dictionary<string, List<Symbol>> cache = new Dictionary<string, List<Symbol>>();

        public List<Symbol> Get(string type)
        {
            lock (cache)
            {
                List<Symbol> list;
                return cache.TryGetValue(type ?? "", out list) ? new List<Symbol>(list) : null;
            }
        }

        public void Put(string type, List<Symbol> symbols)
        {
            lock (cache) cache[type ?? ""] = symbols == null ? new List<Symbol>() : new List<Symbol>(symbols);
        }
    }
}
