// Stand-in for the server's data-access service of RonaTargetdestAlgo and its in-memory implementation
using Ats.DAL.Interface;
using Ats.Model.RN;

namespace Ats.DAL.Interface.RN
{
    public partial interface IRonaTargetdestAlgoDALServer : IDALServer<RonaTargetdestAlgo> { }
}

namespace Ats.Server
{
    public partial class RonaTargetdestAlgoDALServer : DALServer<RonaTargetdestAlgo>, Ats.DAL.Interface.RN.IRonaTargetdestAlgoDALServer { }
}
