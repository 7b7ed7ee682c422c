// Stand-in for DevExpress members the risk plug-in (005) uses (added by p005)
namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        /// <summary>Fits the columns to their contents (the flag only asks the real control to keep them within its width).</summary>
        public void BestFitColumns(bool applyAutoWidth) { BestFitColumns(); }
    }
}

namespace DevExpress.Utils
{
    /// <summary>Designers bracket their image collections with BeginInit/EndInit.</summary>
    public partial class ImageCollection : System.ComponentModel.ISupportInitialize
    {
    }
}
