// Stand-in for the server's data-access service of RonaTargetdestAccout and its in-memory implementation
using Ats.DAL.Interface;
using Ats.Model.RN;

namespace Ats.DAL.Interface.RN
{
    public partial interface IRonaTargetdestAccoutDALServer : IDALServer<RonaTargetdestAccout> { }
}

namespace Ats.Server
{
    public partial class RonaTargetdestAccoutDALServer : DALServer<RonaTargetdestAccout>, Ats.DAL.Interface.RN.IRonaTargetdestAccoutDALServer { }
}
