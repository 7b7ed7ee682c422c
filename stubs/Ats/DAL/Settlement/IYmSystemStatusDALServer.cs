// Stand-in for the Ats data-access interface IYmSystemStatusDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.Settlement
{
    public partial interface IYmSystemStatusDALServer : IDALServer<Ats.Model.Settlement.YmSystemStatus> { }
}

namespace Ats.Server { public partial class YmSystemStatusDALServer : DALServer<Ats.Model.Settlement.YmSystemStatus>, Ats.DAL.Interface.Settlement.IYmSystemStatusDALServer { } }
