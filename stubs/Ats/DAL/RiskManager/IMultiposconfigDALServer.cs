// Stand-in for the Ats data-access interface IMultiposconfigDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IMultiposconfigDALServer : IDALServer<Ats.Model.RiskManager.Multiposconfig> { }
}

namespace Ats.Server { public partial class MultiposconfigDALServer : DALServer<Ats.Model.RiskManager.Multiposconfig>, Ats.DAL.Interface.RiskManager.IMultiposconfigDALServer { } }
