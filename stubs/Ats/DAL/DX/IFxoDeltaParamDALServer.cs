// Stand-in for the Ats data-access interface IFxoDeltaParamDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.DX
{
    public partial interface IFxoDeltaParamDALServer : IDALServer<Ats.Model.DX.FxoDeltaParam> { }
}

namespace Ats.Server { public partial class FxoDeltaParamDALServer : DALServer<Ats.Model.DX.FxoDeltaParam>, Ats.DAL.Interface.DX.IFxoDeltaParamDALServer { } }
