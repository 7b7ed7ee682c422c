namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    /// <summary>Makes a value safe as XML element text (null gives "").</summary>
    public static class XmlNodeReplace
    {
        public static string Replace(object value)
        {
            return System.Security.SecurityElement.Escape(System.Convert.ToString(value)) ?? "";
        }
    }
}
