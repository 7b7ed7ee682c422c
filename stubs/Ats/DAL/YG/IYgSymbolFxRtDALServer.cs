// Stand-in for the Ats data-access interface IYgSymbolFxRtDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgSymbolFxRtDALServer : IDALServer<Ats.Model.YG.YgSymbolFxRt> { }
}

namespace Ats.Server { public partial class YgSymbolFxRtDALServer : DALServer<Ats.Model.YG.YgSymbolFxRt>, Ats.DAL.Interface.YG.IYgSymbolFxRtDALServer { } }
