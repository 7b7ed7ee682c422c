// Stand-in for the Ats data-access interface IYmBkCashTimeDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmBkCashTimeDALServer : IDALServer<Ats.Model.YM.YmBkCashTime> { }
}

namespace Ats.Server { public partial class YmBkCashTimeDALServer : DALServer<Ats.Model.YM.YmBkCashTime>, Ats.DAL.Interface.YM.IYmBkCashTimeDALServer { } }
