// Stand-in additions for 003's YG FX deal panels: symbols of a symbol group by its text id, the injection marker attribute
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Model.YG;

namespace Brivalin.Common.YG.BaseData
{
    public partial interface IYGSymbolRtCache
    {
        /// <summary>The symbols of a symbol group, the id as the symbol rows hold it (text).</summary>
        List<YgSymbolRt> selectSymbolListBySymbolGroupId(string symbolGroupId);
    }

    public partial class YGSymbolRtCache
    {
        public List<YgSymbolRt> selectSymbolListBySymbolGroupId(string symbolGroupId)
        {
            return selectAllSymbol().Where(s => s.SymbolGroupId != null && s.SymbolGroupId.Trim() == (symbolGroupId ?? "").Trim()).ToList();
        }
    }
}

namespace Brivalin.Common
{
    /// <summary>Marks a property the container fills (it fills every public settable property by name anyway).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class DependencyComponentAttribute : Attribute { }
}
