// Stand-in for the Ats data-access interface IVarposDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IVarposDALServer : IDALServer<Ats.Model.RiskManager.Varpos> { }
}

namespace Ats.Server { public partial class VarposDALServer : DALServer<Ats.Model.RiskManager.Varpos>, Ats.DAL.Interface.RiskManager.IVarposDALServer { } }
