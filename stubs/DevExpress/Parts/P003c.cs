// Stand-in additions for 003's price screens: a label's font is its appearance font when that is in use
using System.Drawing;

namespace DevExpress.XtraEditors
{
    public partial class LabelControl
    {
        /// <summary>The appearance font when Appearance.Options.UseFont is set (so a label never asks its parent, whose Font may read the label's); setting it sets both.</summary>
        public override Font Font
        {
            get { return Appearance.Options.UseFont && Appearance.Font != null ? Appearance.Font : base.Font; }
            set { base.Font = value; if (Appearance.Options.UseFont) Appearance.Font = value; }
        }
    }
}
