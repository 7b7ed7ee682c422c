namespace Brivalin.YG.Plugin.Settlement.Properties
{
    /// <summary>
    /// 强类型资源类（按钮图片）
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
                    resourceMan = new global::System.Resources.ResourceManager("Brivalin.YG.Plugin.Settlement.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap save
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("save"); }
        }

        internal static global::System.Drawing.Bitmap search
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("search"); }
        }

        internal static global::System.Drawing.Bitmap export
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("export"); }
        }
    }
}
