// Stand-in for the Ats data-access interface IForecastrateDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IForecastrateDALServer : IDALServer<Ats.Model.RiskManager.Forecastrate> { }
}

namespace Ats.Server { public partial class ForecastrateDALServer : DALServer<Ats.Model.RiskManager.Forecastrate>, Ats.DAL.Interface.RiskManager.IForecastrateDALServer { } }
