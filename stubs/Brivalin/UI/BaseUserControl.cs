// Stand-in for the platform's base of docked user controls
namespace Brivalin.UI
{
    /// <summary>Base of the platform's docked user controls (position screens).</summary>
    public partial class BaseUserControl : DevExpress.XtraEditors.XtraUserControl
    {
    }
}
