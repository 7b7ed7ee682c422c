// Stand-in for the platform's local parameters and shared colours
using System.Drawing;
using Brivalin.Common;

namespace Brivalin.Quariro.Utils.Constants
{
    /// <summary>Values of the host settings' param elements.</summary>
    public static partial class LocalParams
    {
        /// <summary>The location every data query is scoped to.</summary>
        public static string LOCATION_PARAM { get { return LocalEnv.Value("param", "LOCATION_PARAM"); } }

        /// <summary>Server clock minus local clock, in ticks.</summary>
        public static long ADD_ServerTimeTicks { get { long.TryParse(LocalEnv.Value("param", "ADD_ServerTimeTicks"), out long t); return t; } }

        /// <summary>The host settings' param values.</summary>
        public static PluginsParam PLUGINS_PARAM { get { return new PluginsParam(); } }
    }

    public partial class PluginsParam
    {
        /// <summary>&lt;params&gt;&lt;param name=".." value=".." /&gt;...&lt;/params&gt;</summary>
        public string ToXML()
        {
            return new System.Xml.Linq.XElement("params", Brivalin.Common.LocalEnv.Entries("param")).ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
        }
    }

    public static partial class PublicConsts
    {
        public static Color EngagingBaseColor { get; set; } = Color.FromArgb(0, 122, 204);
        public static Color BlushfulBaseColor { get; set; } = Color.FromArgb(214, 69, 65);
    }
}
