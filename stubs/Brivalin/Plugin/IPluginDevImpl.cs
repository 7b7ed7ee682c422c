// Stand-in for the platform's plug-in screen base (a user control with the platform's menus and the host's refresh/save/copy/stop calls)
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin
{
    /// <summary>Whether a screen follows the selection of linked screens.</summary>
    public enum LinkStatus { Unlink = 0, NONE = Unlink, not = Unlink, Unknown = Unlink, Link = 1 }
}

namespace Brivalin.Plugin.Imp
{
    public partial class IPluginDevImpl : XtraUserControl
    {
        /// <summary>The platform's File/Edit/View/Tab menus of the screen (captions come from the screen's resources).</summary>
        protected BarSubItem mnFile = new BarSubItem(), mnEdit = new BarSubItem(), mnView = new BarSubItem(), mnTab = new BarSubItem();
        /// <summary>The platform's Close command of the screen.</summary>
        protected BarButtonItem mnClose = new BarButtonItem();

        /// <summary>The host frame the screen is shown in (set by BasePlugin).</summary>
        [Browsable(false)] public BasePlugin BasePlugin { get; set; }
        public LinkStatus LinkStatus { get; set; }
        public bool MenuVisible { get; set; } = true;
        public bool TitleVisible { get; set; } = true;
        public bool ToolbarVisible { get; set; } = true;

        /// <summary>The screen's parameter text (XML), given by the host.</summary>
        public virtual string Parameter { get; set; }

        /// <summary>The host's Refresh command.</summary>
        public virtual void RefreshPlugin() { }
        /// <summary>The host's Save As (export) command.</summary>
        public virtual void SaveAs() { }
        /// <summary>The host's Copy command.</summary>
        public virtual void Copy() { }
        /// <summary>Called by the host when the screen closes.</summary>
        public virtual void Stop() { }
    }

    /// <summary>The host's format request handed to a screen's SetFormat.</summary>
    public partial class FormateObject { }
}
