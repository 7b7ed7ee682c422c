// Stand-in for the Ats data-access interface IYgBkCashApproveDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgBkCashApproveDALServer : IDALServer<Ats.Model.YG.YgBkCashApprove> { }
}

namespace Ats.Server { public partial class YgBkCashApproveDALServer : DALServer<Ats.Model.YG.YgBkCashApprove>, Ats.DAL.Interface.YG.IYgBkCashApproveDALServer { } }
