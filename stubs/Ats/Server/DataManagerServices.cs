// Stand-in for the Ats server's web services 001's data manager calls directly: the ATS user list
using Ats.Foundation.Message;
using Ats.Model;

namespace Ats.Server
{
    public static partial class DataManagerServices
    {
        /// <summary>Runs when Ats loads: the web services are served.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            ServersHelper.Register("IUserManagementService", "selectAtsUser", a => Store.Instance.Select<ATSUser>("ATSUser", null));
        }
    }
}
