// Stand-in for the server's data-access service of RonaCustomer and its in-memory implementation
using Ats.DAL.Interface;
using Ats.Model.RN;

namespace Ats.DAL.Interface.RN
{
    public partial interface IRonaCustomerDALServer : IDALServer<RonaCustomer> { }
}

namespace Ats.Server
{
    public partial class RonaCustomerDALServer : DALServer<RonaCustomer>, Ats.DAL.Interface.RN.IRonaCustomerDALServer { }
}
