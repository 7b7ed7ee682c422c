// Stand-in for the Ats data-access interface IDxYieldcurveDatakeysDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IDxYieldcurveDatakeysDALServer : IDALServer<Ats.Model.DX.DxYieldcurveDatakeys> { }
}

namespace Ats.Server { public partial class DxYieldcurveDatakeysDALServer : DALServer<Ats.Model.DX.DxYieldcurveDatakeys>, Ats.DAL.Interface.DX.IDxYieldcurveDatakeysDALServer { } }
