// Stand-in for the Ats data-access interface IVarposSourceDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IVarposSourceDALServer : IDALServer<Ats.Model.RiskManager.VarposSource> { }
}

namespace Ats.Server { public partial class VarposSourceDALServer : DALServer<Ats.Model.RiskManager.VarposSource>, Ats.DAL.Interface.RiskManager.IVarposSourceDALServer { } }
