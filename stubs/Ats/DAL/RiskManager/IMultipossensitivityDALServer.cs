// Stand-in for the Ats data-access interface IMultipossensitivityDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IMultipossensitivityDALServer : IDALServer<Ats.Model.RiskManager.Multipossensitivity> { }
}

namespace Ats.Server { public partial class MultipossensitivityDALServer : DALServer<Ats.Model.RiskManager.Multipossensitivity>, Ats.DAL.Interface.RiskManager.IMultipossensitivityDALServer { } }
