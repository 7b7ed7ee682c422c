// Stand-in for the platform's shared images
namespace Brivalin.Quariro.Utils.Resources
{
    /// <summary>The platform's shared images; a blank placeholder of the kind asked for.</summary>
    public static partial class ResourcesMg
    {
        public enum Type { BK_Image1, BK_Image2 }
        public static System.Drawing.Bitmap GetBitmap(Type type) { return new System.Drawing.Bitmap(16, 16); }
    }
}
