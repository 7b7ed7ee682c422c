// Stand-in for the server's data-access service of RonaTargetdestVenue and its in-memory implementation
using Ats.DAL.Interface;
using Ats.Model.RN;

namespace Ats.DAL.Interface.RN
{
    public partial interface IRonaTargetdestVenueDALServer : IDALServer<RonaTargetdestVenue> { }
}

namespace Ats.Server
{
    public partial class RonaTargetdestVenueDALServer : DALServer<RonaTargetdestVenue>, Ats.DAL.Interface.RN.IRonaTargetdestVenueDALServer { }
}
