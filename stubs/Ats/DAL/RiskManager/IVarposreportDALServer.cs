// Stand-in for the Ats data-access interface IVarposreportDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IVarposreportDALServer : IDALServer<Ats.Model.RiskManager.Varposreport> { }
}

namespace Ats.Server { public partial class VarposreportDALServer : DALServer<Ats.Model.RiskManager.Varposreport>, Ats.DAL.Interface.RiskManager.IVarposreportDALServer { } }
