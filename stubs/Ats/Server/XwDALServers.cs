// Stand-in for the Ats server's XW (small and micro enterprise) data-access servers on the in-memory store
namespace Ats.Server
{
    public partial class HrCustomerExtendDALServer : DALServer<Ats.Model.XW.HrCustomerExtend>, Ats.DAL.Interface.XW.IHrCustomerExtendDALServer { }
    public partial class HrEmailConfigDALServer : DALServer<Ats.Model.XW.HrEmailConfig>, Ats.DAL.Interface.XW.IHrEmailConfigDALServer { }
    public partial class HrEmailPersionDALServer : DALServer<Ats.Model.XW.HrEmailPersion>, Ats.DAL.Interface.XW.IHrEmailPersionDALServer { }
    public partial class HrTemplateinfoDALServer : DALServer<Ats.Model.XW.HrTemplateinfo>, Ats.DAL.Interface.XW.IHrTemplateinfoDALServer { }
}
