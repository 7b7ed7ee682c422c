// Stand-in for the platform's module/action permissions: granted exactly when the host settings list the pair
using System;
using System.Linq;

namespace Brivalin.Common.Permission
{
    public partial interface IModuleActionPermission
    {
        bool IsActionAuthorised(string module, string action);
    }

    public partial class ModuleActionPermission : IModuleActionPermission
    {
        public bool IsActionAuthorised(string module, string action) { return Granted(module, action); }

        static System.Xml.Linq.XElement Grant(string module, string action)
        {
            return LocalEnv.Entries("permission").FirstOrDefault(p => string.Equals((string)p.Attribute("module"), module, StringComparison.OrdinalIgnoreCase)
                && string.Equals((string)p.Attribute("action"), action, StringComparison.OrdinalIgnoreCase));
        }

        public static bool Granted(string module, string action) { return Grant(module, action) != null; }

        /// <summary>The condition attribute of the grant (a data filter), null when not granted or unconditioned.</summary>
        public static string Condition(string module, string action) { var g = Grant(module, action); return g == null ? null : (string)g.Attribute("condition"); }
    }
}
