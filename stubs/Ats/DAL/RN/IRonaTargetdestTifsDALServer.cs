// Stand-in for the server's data-access service of RonaTargetdestTifs and its in-memory implementation
using Ats.DAL.Interface;
using Ats.Model.RN;

namespace Ats.DAL.Interface.RN
{
    public partial interface IRonaTargetdestTifsDALServer : IDALServer<RonaTargetdestTifs> { }
}

namespace Ats.Server
{
    public partial class RonaTargetdestTifsDALServer : DALServer<RonaTargetdestTifs>, Ats.DAL.Interface.RN.IRonaTargetdestTifsDALServer { }
}
