// Stand-in for the Ats data-access interface IYgCltFlowFeeDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgCltFlowFeeDALServer : IDALServer<Ats.Model.YG.YgCltFlowFee> { }
}

namespace Ats.Server { public partial class YgCltFlowFeeDALServer : DALServer<Ats.Model.YG.YgCltFlowFee>, Ats.DAL.Interface.YG.IYgCltFlowFeeDALServer { } }
