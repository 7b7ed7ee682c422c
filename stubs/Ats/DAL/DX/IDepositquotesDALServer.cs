// Stand-in for the Ats data-access interface IDepositquotesDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.DX
{
    public partial interface IDepositquotesDALServer : IDALServer<Ats.Model.DX.Depositquotes> { }
}

namespace Ats.Server { public partial class DepositquotesDALServer : DALServer<Ats.Model.DX.Depositquotes>, Ats.DAL.Interface.DX.IDepositquotesDALServer { } }
