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

        public static bool Granted(string module, string action)
        {
            return LocalEnv.Entries("permission").Any(p => string.Equals((string)p.Attribute("module"), module, StringComparison.OrdinalIgnoreCase)
                && string.Equals((string)p.Attribute("action"), action, StringComparison.OrdinalIgnoreCase));
        }
    }
}
