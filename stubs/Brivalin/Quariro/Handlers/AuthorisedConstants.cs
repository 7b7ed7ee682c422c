// Stand-in for the platform's permission lookup: an action is authorised when the host settings grant the module/action pair
using Brivalin.Common.Permission;

namespace Brivalin.Quariro.Utils.Handlers
{
    public partial class AuthorisedConstants
    {
        static readonly AuthorisedConstants instance = new AuthorisedConstants();
        public static AuthorisedConstants Instance() { return instance; }

        public bool IsActionAuthorised(string module, string action) { return ModuleActionPermission.Granted(module, action); }
    }
}
