// Stand-in for the server's data-access service of RonaTargetdestSymbol and its in-memory implementation
using Ats.DAL.Interface;
using Ats.Model.RN;

namespace Ats.DAL.Interface.RN
{
    public partial interface IRonaTargetdestSymbolDALServer : IDALServer<RonaTargetdestSymbol> { }
}

namespace Ats.Server
{
    public partial class RonaTargetdestSymbolDALServer : DALServer<RonaTargetdestSymbol>, Ats.DAL.Interface.RN.IRonaTargetdestSymbolDALServer { }
}
