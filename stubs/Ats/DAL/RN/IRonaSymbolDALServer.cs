// Stand-in for the server's data-access service of RonaSymbol and its in-memory implementation
using Ats.DAL.Interface;
using Ats.Model.RN;

namespace Ats.DAL.Interface.RN
{
    public partial interface IRonaSymbolDALServer : IDALServer<RonaSymbol> { }
}

namespace Ats.Server
{
    public partial class RonaSymbolDALServer : DALServer<RonaSymbol>, Ats.DAL.Interface.RN.IRonaSymbolDALServer { }
}
