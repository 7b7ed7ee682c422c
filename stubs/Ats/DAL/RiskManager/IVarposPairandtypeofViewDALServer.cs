// Stand-in for the Ats data-access interface IVarposPairandtypeofViewDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IVarposPairandtypeofViewDALServer : IDALServer<Ats.Model.RiskManager.VarposPairandtypeofView> { }
}

namespace Ats.Server { public partial class VarposPairandtypeofViewDALServer : DALServer<Ats.Model.RiskManager.VarposPairandtypeofView>, Ats.DAL.Interface.RiskManager.IVarposPairandtypeofViewDALServer { } }
