// Stand-in for the Ats data-access interface IYmBkCashStatusDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmBkCashStatusDALServer : IDALServer<Ats.Model.YM.YmBkCashStatus> { }
}

namespace Ats.Server { public partial class YmBkCashStatusDALServer : DALServer<Ats.Model.YM.YmBkCashStatus>, Ats.DAL.Interface.YM.IYmBkCashStatusDALServer { } }
