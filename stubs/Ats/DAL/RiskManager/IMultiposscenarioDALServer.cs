// Stand-in for the Ats data-access interface IMultiposscenarioDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IMultiposscenarioDALServer : IDALServer<Ats.Model.RiskManager.Multiposscenario> { }
}

namespace Ats.Server { public partial class MultiposscenarioDALServer : DALServer<Ats.Model.RiskManager.Multiposscenario>, Ats.DAL.Interface.RiskManager.IMultiposscenarioDALServer { } }
