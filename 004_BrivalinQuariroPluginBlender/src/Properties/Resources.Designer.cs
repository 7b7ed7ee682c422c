namespace Brivalin.Quariro.Plugin.Blender.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("Brivalin.Quariro.Plugin.Blender.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ValidateHelper_Greater
        {
            get { return ResourceManager.GetString("ValidateHelper_Greater", resourceCulture); }
        }

        internal static string ValidateHelper_Equal
        {
            get { return ResourceManager.GetString("ValidateHelper_Equal", resourceCulture); }
        }

        internal static string ValidateHelper_NotEmpty
        {
            get { return ResourceManager.GetString("ValidateHelper_NotEmpty", resourceCulture); }
        }

        internal static string ValidateHelper_NotSelect
        {
            get { return ResourceManager.GetString("ValidateHelper_NotSelect", resourceCulture); }
        }

        internal static string ValidateHelper_NotEmptyZero
        {
            get { return ResourceManager.GetString("ValidateHelper_NotEmptyZero", resourceCulture); }
        }

        internal static string ValidateHelper_AfterEqual
        {
            get { return ResourceManager.GetString("ValidateHelper_AfterEqual", resourceCulture); }
        }

        internal static string ValidateHelper_LessEqual
        {
            get { return ResourceManager.GetString("ValidateHelper_LessEqual", resourceCulture); }
        }

        internal static string ValidateHelper_BeforeEqual
        {
            get { return ResourceManager.GetString("ValidateHelper_BeforeEqual", resourceCulture); }
        }

        internal static string ValidateHelper_NotEqual
        {
            get { return ResourceManager.GetString("ValidateHelper_NotEqual", resourceCulture); }
        }

        internal static string ValidateHelper_AbsNotEqual
        {
            get { return ResourceManager.GetString("ValidateHelper_AbsNotEqual", resourceCulture); }
        }

        internal static string ValidateHelper_NotEmptyZeroSameTime
        {
            get { return ResourceManager.GetString("ValidateHelper_NotEmptyZeroSameTime", resourceCulture); }
        }
    }
}
