namespace Brivalin.YG.Plugin.Trading.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("Brivalin.YG.Plugin.Trading.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }


        internal static global::System.Drawing.Bitmap date
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("date", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap refresh
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("refresh", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap refresh2
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("refresh2", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap export
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("export", resourceCulture))); }
        }
    }
}
