// Stand-in for the Ats data-access interface IYmBkCashControlDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmBkCashControlDALServer : IDALServer<Ats.Model.YM.YmBkCashControl> { }
}

namespace Ats.Server { public partial class YmBkCashControlDALServer : DALServer<Ats.Model.YM.YmBkCashControl>, Ats.DAL.Interface.YM.IYmBkCashControlDALServer { } }
