// Stand-in for the Ats data-access interface IHrEmailPersionDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.XW
{
    public partial interface IHrEmailPersionDALServer : IDALServer<Ats.Model.XW.HrEmailPersion> { }
}
