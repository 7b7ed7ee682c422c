// Stand-in for the Ats data-access interface IHistoricalvolDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IHistoricalvolDALServer : IDALServer<Ats.Model.DX.Historicalvol> { }
}

namespace Ats.Server { public partial class HistoricalvolDALServer : DALServer<Ats.Model.DX.Historicalvol>, Ats.DAL.Interface.DX.IHistoricalvolDALServer { } }
