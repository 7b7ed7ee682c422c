// Stand-in for the Ats data-access interface IAdbchoicesvaluesDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.Common
{
    public partial interface IAdbchoicesvaluesDALServer : IDALServer<Ats.Model.Common.Adbchoicesvalues> { }
}

namespace Ats.Server { public partial class AdbchoicesvaluesDALServer : DALServer<Ats.Model.Common.Adbchoicesvalues>, Ats.DAL.Interface.Common.IAdbchoicesvaluesDALServer { } }
