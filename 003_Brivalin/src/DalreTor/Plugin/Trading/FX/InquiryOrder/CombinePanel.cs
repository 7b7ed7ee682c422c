using DevExpress.XtraEditors;

namespace Brivalin.DalreTor.Plugin.Trading.FX.InquiryOrder
{
    /// <summary>
    /// Panel that CombineForm docks to fill its window; a plain user control holding whatever is
    /// added to it.
    /// </summary>
    public class CombinePanel : XtraUserControl
    {
    }
}
