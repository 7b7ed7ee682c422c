/*
 * Strongly typed access to four bitmaps embedded in this assembly. A single ResourceManager is
 * created on first use. Each property looks its image up by name and casts it to Bitmap.
 */
namespace Brivalin.YG.Plugin.Trading.Properties
{
    /// <summary>
    /// 强类型资源类（按钮与日期图片）
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource's full name, or every lookup
                    // fails.
                    resourceMan = new global::System.Resources.ResourceManager("Brivalin.YG.Plugin.Trading.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap date
        {
            // GetObject returns null for a name absent from the resources, so the property then
            // yields null.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("date"); }
        }

        internal static global::System.Drawing.Bitmap refresh
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("refresh"); }
        }

        internal static global::System.Drawing.Bitmap refresh2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("refresh2"); }
        }

        internal static global::System.Drawing.Bitmap export
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("export"); }
        }
    }
}
