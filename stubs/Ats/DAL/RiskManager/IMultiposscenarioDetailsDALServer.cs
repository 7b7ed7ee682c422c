// Stand-in for the Ats data-access interface IMultiposscenarioDetailsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IMultiposscenarioDetailsDALServer : IDALServer<Ats.Model.RiskManager.MultiposscenarioDetails> { }
}

namespace Ats.Server { public partial class MultiposscenarioDetailsDALServer : DALServer<Ats.Model.RiskManager.MultiposscenarioDetails>, Ats.DAL.Interface.RiskManager.IMultiposscenarioDetailsDALServer { } }
