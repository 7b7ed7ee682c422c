// Stand-in for the Ats data-access interface IYgFlowFeeDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgFlowFeeDALServer : IDALServer<Ats.Model.YG.YgFlowFee> { }
}

namespace Ats.Server { public partial class YgFlowFeeDALServer : DALServer<Ats.Model.YG.YgFlowFee>, Ats.DAL.Interface.YG.IYgFlowFeeDALServer { } }
