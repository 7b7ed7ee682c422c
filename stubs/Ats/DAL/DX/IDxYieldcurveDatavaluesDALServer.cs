// Stand-in for the Ats data-access interface IDxYieldcurveDatavaluesDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IDxYieldcurveDatavaluesDALServer : IDALServer<Ats.Model.DX.DxYieldcurveDatavalues> { }
}

namespace Ats.Server { public partial class DxYieldcurveDatavaluesDALServer : DALServer<Ats.Model.DX.DxYieldcurveDatavalues>, Ats.DAL.Interface.DX.IDxYieldcurveDatavaluesDALServer { } }
