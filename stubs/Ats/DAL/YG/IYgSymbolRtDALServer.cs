// Stand-in for the Ats data-access interface IYgSymbolRtDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgSymbolRtDALServer : IDALServer<Ats.Model.YG.YgSymbolRt> { }
}

namespace Ats.Server { public partial class YgSymbolRtDALServer : DALServer<Ats.Model.YG.YgSymbolRt>, Ats.DAL.Interface.YG.IYgSymbolRtDALServer { } }
