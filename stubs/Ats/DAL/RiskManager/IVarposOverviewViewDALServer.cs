// Stand-in for the Ats data-access interface IVarposOverviewViewDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IVarposOverviewViewDALServer : IDALServer<Ats.Model.RiskManager.VarposOverviewView> { }
}

namespace Ats.Server { public partial class VarposOverviewViewDALServer : DALServer<Ats.Model.RiskManager.VarposOverviewView>, Ats.DAL.Interface.RiskManager.IVarposOverviewViewDALServer { } }
