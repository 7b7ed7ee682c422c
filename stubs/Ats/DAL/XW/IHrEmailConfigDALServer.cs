// Stand-in for the Ats data-access interface IHrEmailConfigDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.XW
{
    public partial interface IHrEmailConfigDALServer : IDALServer<Ats.Model.XW.HrEmailConfig> { }
}
