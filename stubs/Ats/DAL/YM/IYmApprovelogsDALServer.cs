// Stand-in for the Ats data-access interface IYmApprovelogsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmApprovelogsDALServer : IDALServer<Ats.Model.YM.YmApprovelogs> { }
}

namespace Ats.Server { public partial class YmApprovelogsDALServer : DALServer<Ats.Model.YM.YmApprovelogs>, Ats.DAL.Interface.YM.IYmApprovelogsDALServer { } }
