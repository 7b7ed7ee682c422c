// Stand-in for the Ats data-access interface IHrTemplateinfoDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.XW
{
    public partial interface IHrTemplateinfoDALServer : IDALServer<Ats.Model.XW.HrTemplateinfo> { }
}
