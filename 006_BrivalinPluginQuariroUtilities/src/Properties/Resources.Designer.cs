namespace Brivalin.Plugin.Quariro.Utilities.Properties
{
    /// <summary>
    /// 强类型资源类（界面文字）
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
                    resourceMan = new global::System.Resources.ResourceManager("Brivalin.Plugin.Quariro.Utilities.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string SsiGUI_Insti_Address
        {
            get { return ResourceManager.GetString("SsiGUI_Insti_Address"); }
        }

        internal static string SsiGUI_Institution
        {
            get { return ResourceManager.GetString("SsiGUI_Institution"); }
        }

        internal static string SsiGUI_CodtType
        {
            get { return ResourceManager.GetString("SsiGUI_CodtType"); }
        }

        internal static string SsiGUI_CodeValue
        {
            get { return ResourceManager.GetString("SsiGUI_CodeValue"); }
        }

        internal static string SsiGUI_Name
        {
            get { return ResourceManager.GetString("SsiGUI_Name"); }
        }

        internal static string Ssi_GUI_Account
        {
            get { return ResourceManager.GetString("Ssi_GUI_Account"); }
        }

        internal static string SsiGUI_Pay
        {
            get { return ResourceManager.GetString("SsiGUI_Pay"); }
        }

        internal static string SsiGUI_Receive
        {
            get { return ResourceManager.GetString("SsiGUI_Receive"); }
        }

        internal static string SsiGUI_Yes
        {
            get { return ResourceManager.GetString("SsiGUI_Yes"); }
        }

        internal static string SsiGUI_NO
        {
            get { return ResourceManager.GetString("SsiGUI_NO"); }
        }

        internal static string SsiGUI_CptyNameNullError
        {
            get { return ResourceManager.GetString("SsiGUI_CptyNameNullError"); }
        }

        internal static string SsiGUI_MsgTypeNullError
        {
            get { return ResourceManager.GetString("SsiGUI_MsgTypeNullError"); }
        }

        internal static string SsiGUI_DateValueNullError
        {
            get { return ResourceManager.GetString("SsiGUI_DateValueNullError"); }
        }

        internal static string SsiGUI_CurrencyNullError
        {
            get { return ResourceManager.GetString("SsiGUI_CurrencyNullError"); }
        }
    }
}
