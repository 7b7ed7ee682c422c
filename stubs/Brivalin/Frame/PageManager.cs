// Stand-in for the host's page manager: saved workspace pages and the user's favourites
using System.Collections.Generic;

namespace Brivalin.Frame.Page
{
    /// <summary>A saved workspace page: its captions and its layout (plain, or zipped as base64).</summary>
    public partial class ItemObject : Brivalin.Quariro.Utils.Public.Objects.LanguageObject
    {
        public bool IsZip { get; set; }
        public string ZipContent { get; set; }
        public System.Xml.XmlElement Layout { get; set; }
        public override string ToString() { return DisplayCaption; }
    }

    /// <summary>A group of saved pages and subgroups.</summary>
    public partial class GroupObject : Brivalin.Quariro.Utils.Public.Objects.LanguageObject
    {
        public List<ItemObject> Items { get; set; } = new List<ItemObject>();
        public List<GroupObject> Groups { get; set; } = new List<GroupObject>();
    }

    /// <summary>The signed-in user's page settings: the favourite pages.</summary>
    public partial class UserConfig
    {
        public GroupObject FavGroup { get; set; } = new GroupObject();
    }

    /// <summary>Stand-in for the host's page manager: the user's page settings.</summary>
    public static partial class PageManager
    {
        public static UserConfig UserConfig { get; set; } = new UserConfig();
    }
}
