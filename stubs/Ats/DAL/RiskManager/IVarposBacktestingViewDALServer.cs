// Stand-in for the Ats data-access interface IVarposBacktestingViewDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IVarposBacktestingViewDALServer : IDALServer<Ats.Model.RiskManager.VarposBacktestingView> { }
}

namespace Ats.Server { public partial class VarposBacktestingViewDALServer : DALServer<Ats.Model.RiskManager.VarposBacktestingView>, Ats.DAL.Interface.RiskManager.IVarposBacktestingViewDALServer { } }
