// Stand-in for the Ats data-access interface IYmPpCashLogDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmPpCashLogDALServer : IDALServer<Ats.Model.YM.YmPpCashLog> { }
}

namespace Ats.Server { public partial class YmPpCashLogDALServer : DALServer<Ats.Model.YM.YmPpCashLog>, Ats.DAL.Interface.YM.IYmPpCashLogDALServer { } }
