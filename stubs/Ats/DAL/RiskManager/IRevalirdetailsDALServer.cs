// Stand-in for the Ats data-access interface IRevalirdetailsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IRevalirdetailsDALServer : IDALServer<Ats.Model.RiskManager.Revalirdetails> { }
}

namespace Ats.Server { public partial class RevalirdetailsDALServer : DALServer<Ats.Model.RiskManager.Revalirdetails>, Ats.DAL.Interface.RiskManager.IRevalirdetailsDALServer { } }
