// Stand-in for the Ats data-access interface IYmStlBatchTaskDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Settlement
{
    public partial interface IYmStlBatchTaskDALServer : IDALServer<Ats.Model.Settlement.YmStlBatchTask> { }
}

namespace Ats.Server { public partial class YmStlBatchTaskDALServer : DALServer<Ats.Model.Settlement.YmStlBatchTask>, Ats.DAL.Interface.Settlement.IYmStlBatchTaskDALServer { } }
