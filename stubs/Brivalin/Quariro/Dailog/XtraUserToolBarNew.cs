// Stand-in for the platform's record toolbar with a sixth button, Sync (customer information)
using DevExpress.XtraBars;

namespace Brivalin.Quariro.Utils.UI.Dailog
{
    /// <summary>The record toolbar (Insert, Update, Delete, Search, Refresh) plus m_barSyncCustInfo, the sixth character of the show/enable strings.</summary>
    public partial class XtraUserToolBarNew : XtraUserToolBar
    {
        public BarButtonItem m_barSyncCustInfo = new BarButtonItem { Caption = "Sync" };

        public XtraUserToolBarNew() { AddItem(m_barSyncCustInfo); }
    }
}
