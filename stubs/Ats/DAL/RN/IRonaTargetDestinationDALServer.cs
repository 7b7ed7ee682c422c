// Stand-in for the server's data-access service of RonaTargetDestination and its in-memory implementation
using Ats.DAL.Interface;
using Ats.Model.RN;

namespace Ats.DAL.Interface.RN
{
    public partial interface IRonaTargetDestinationDALServer : IDALServer<RonaTargetDestination> { }
}

namespace Ats.Server
{
    public partial class RonaTargetDestinationDALServer : DALServer<RonaTargetDestination>, Ats.DAL.Interface.RN.IRonaTargetDestinationDALServer { }
}
