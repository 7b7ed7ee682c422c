// Stand-in types 003 (YG rate panels and rate tables) uses from the platform's YG common library, added by helper p003b (the lead folds them into the owners' files)
using System.Collections.Generic;

namespace Brivalin.YG.Common.Model
{
    /// <summary>A symbol a user shows on a rate panel or rate table.</summary>
    public partial class Symbol
    {
        public string Account { get; set; }
        public string TradingStyle { get; set; }
        public string Shortname { get; set; }
        public string Tenor { get; set; }
        public string Order { get; set; }
        public string SymbolGroupId { get; set; }
        public bool IsBrwaConfig { get; set; }
    }
}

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

namespace Brivalin.UI
{
    /// <summary>Base of the platform's docked user controls (position screens).</summary>
    public partial class BaseUserControl : DevExpress.XtraEditors.XtraUserControl
    {
    }
}

namespace Brivalin.UI.CRateControl
{
    /// <summary>Rate tile fields the 003 crossing rate panel also sets: quote time, English name, bid/ask direction marks.</summary>
    public partial class CRateEntity
    {
        public string Time { get; set; }
        public string SymbolEn { get; set; }
        public string BIndicator { get; set; }
        public string AIndicator { get; set; }
    }
}

namespace Brivalin.Quariro.Utils.Public.Objects
{
    /// <summary>Settings of one grid column a screen builds from its objects file: field, captions, order, format, width, and whether live prices refresh it.</summary>
    public partial class DisplayFieldName
    {
        public string FieldName { get; set; }
        public string NameCN { get; set; }
        public string NameEN { get; set; }
        public int Index { get; set; }
        public string FormatString { get; set; }
        public DevExpress.Utils.FormatType FormatType { get; set; }
        public DevExpress.Utils.HorzAlignment HorzAlignment { get; set; }
        public bool Visable { get; set; } = true;
        public bool AllowEdit { get; set; }
        public int Width { get; set; }
        public bool NoUpdate { get; set; }
    }
}
