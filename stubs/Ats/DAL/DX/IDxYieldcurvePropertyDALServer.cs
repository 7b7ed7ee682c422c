// Stand-in for the Ats data-access interface IDxYieldcurvePropertyDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IDxYieldcurvePropertyDALServer : IDALServer<Ats.Model.DX.DxYieldcurveProperty> { }
}

namespace Ats.Server { public partial class DxYieldcurvePropertyDALServer : DALServer<Ats.Model.DX.DxYieldcurveProperty>, Ats.DAL.Interface.DX.IDxYieldcurvePropertyDALServer { } }
