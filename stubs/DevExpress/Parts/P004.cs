// Stand-in for DevExpress members the blender setup screens use (added by p004)
using System.ComponentModel;

namespace DevExpress.Utils
{
    /// <summary>The designers wrap an image collection in BeginInit/EndInit.</summary>
    public partial class ImageCollection : ISupportInitialize
    {
    }
}
