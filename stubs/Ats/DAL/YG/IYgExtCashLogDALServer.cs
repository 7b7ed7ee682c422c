// Stand-in for the Ats data-access interface IYgExtCashLogDALServer
namespace Ats.DAL.Interface.YG
{
    public partial interface IYgExtCashLogDALServer : IDALServer<Ats.Model.YG.YgExtCashLog> { }
}

namespace Ats.Server { public partial class YgExtCashLogDALServer : DALServer<Ats.Model.YG.YgExtCashLog>, Ats.DAL.Interface.YG.IYgExtCashLogDALServer { } }
