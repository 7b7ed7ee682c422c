// Stand-in for the Ats data-access interface IMultiposscenariogroupDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IMultiposscenariogroupDALServer : IDALServer<Ats.Model.RiskManager.Multiposscenariogroup> { }
}

namespace Ats.Server { public partial class MultiposscenariogroupDALServer : DALServer<Ats.Model.RiskManager.Multiposscenariogroup>, Ats.DAL.Interface.RiskManager.IMultiposscenariogroupDALServer { } }
