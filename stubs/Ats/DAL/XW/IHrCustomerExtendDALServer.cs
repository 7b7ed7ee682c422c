// Stand-in for the Ats data-access interface IHrCustomerExtendDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.XW
{
    public partial interface IHrCustomerExtendDALServer : IDALServer<Ats.Model.XW.HrCustomerExtend> { }
}
