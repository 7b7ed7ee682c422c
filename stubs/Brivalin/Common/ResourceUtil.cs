// Stand-in for the platform's message-code texts: the host settings' message elements (code, text); an unknown code gives the code itself
using System;
using System.Linq;

namespace Brivalin.Common
{
    public static partial class ResourceUtil
    {
        public static string GetValue(string code)
        {
            var e = LocalEnv.Entries("message").FirstOrDefault(x => string.Equals((string)x.Attribute("code"), code, StringComparison.OrdinalIgnoreCase));
            return e == null ? code : (string)e.Attribute("text");
        }
    }
}
