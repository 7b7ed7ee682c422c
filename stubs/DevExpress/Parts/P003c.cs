// Stand-in additions for 003's price screens: a label's font is its appearance font when that is in use
using System.Drawing;

namespace DevExpress.XtraEditors
{
    public partial class LabelControl
    {
        /// <summary>The appearance font when Appearance.Options.UseFont is set (so a label never asks its parent, whose Font may read the label's); setting it sets both.</summary>
        bool askingParent;

        public override Font Font
        {
            get
            {
                if (Appearance.Options.UseFont && Appearance.Font != null) return Appearance.Font;
                // a parent whose Font reads this label's (RateCellEdit) asks back: then the default font, as DevExpress labels keep their own
                if (askingParent) return DefaultFont;
                askingParent = true;
                try { return base.Font; } finally { askingParent = false; }
            }
            set { base.Font = value; if (Appearance.Options.UseFont) Appearance.Font = value; }
        }
    }
}
