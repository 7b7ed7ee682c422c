namespace Brivalin.YG.Plugin.DataManager.Properties
{
    /// <summary>
    /// 强类型资源类（Properties/Resources.resx）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Brivalin.YG.Plugin.DataManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap _00162
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_00162", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap _00268
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_00268", resourceCulture))); }
        }
    }
}
