// Stand-in for the Ats data-access interface IHrGuideRateDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.MarketData
{
    public partial interface IHrGuideRateDALServer : IDALServer<Ats.Model.DataManager.MarketData.HrGuideRate> { }
}

namespace Ats.Server { public partial class HrGuideRateDALServer : DALServer<Ats.Model.DataManager.MarketData.HrGuideRate>, Ats.DAL.Interface.DataManager.MarketData.IHrGuideRateDALServer { } }
