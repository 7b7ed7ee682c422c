// Stand-in members 001's designers use on the DevExpress stand-in, added by part 001 (the lead folds them into the owner's files)
namespace DevExpress.Utils
{
    /// <summary>The designers bracket an image collection's setup with BeginInit/EndInit; it needs nothing deferred.</summary>
    public partial class ImageCollection : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
