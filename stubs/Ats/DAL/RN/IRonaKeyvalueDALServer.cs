// Stand-in for the server's data-access service of RonaKeyvalue and its in-memory implementation
using Ats.DAL.Interface;
using Ats.Model.RN;

namespace Ats.DAL.Interface.RN
{
    public partial interface IRonaKeyvalueDALServer : IDALServer<RonaKeyvalue> { }
}

namespace Ats.Server
{
    public partial class RonaKeyvalueDALServer : DALServer<RonaKeyvalue>, Ats.DAL.Interface.RN.IRonaKeyvalueDALServer { }
}
