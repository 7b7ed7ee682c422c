// Stand-in for the Ats server's XW (small and micro enterprise) data-access servers on the in-memory store
namespace Ats.Server
{
    public partial class HrCustomerExtendDALServer : DALServer<Ats.Model.XW.HrCustomerExtend>, Ats.DAL.Interface.XW.IHrCustomerExtendDALServer { }
}
