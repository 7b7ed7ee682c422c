// Stand-in for the Ats data-access interface IHistoricalvolsettingDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IHistoricalvolsettingDALServer : IDALServer<Ats.Model.DX.Historicalvolsetting> { }
}

namespace Ats.Server { public partial class HistoricalvolsettingDALServer : DALServer<Ats.Model.DX.Historicalvolsetting>, Ats.DAL.Interface.DX.IHistoricalvolsettingDALServer { } }
