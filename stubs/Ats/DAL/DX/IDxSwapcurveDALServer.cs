// Stand-in for the Ats data-access interface IDxSwapcurveDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IDxSwapcurveDALServer : IDALServer<Ats.Model.DX.DxSwapcurve> { }
}

namespace Ats.Server { public partial class DxSwapcurveDALServer : DALServer<Ats.Model.DX.DxSwapcurve>, Ats.DAL.Interface.DX.IDxSwapcurveDALServer { } }
