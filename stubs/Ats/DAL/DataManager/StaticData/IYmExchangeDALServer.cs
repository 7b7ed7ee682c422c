// Stand-in for the Ats data-access interface IYmExchangeDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IYmExchangeDALServer : IDALServer<Ats.Model.DataManager.StaticData.YmExchange> { }
}

namespace Ats.Server { public partial class YmExchangeDALServer : DALServer<Ats.Model.DataManager.StaticData.YmExchange>, Ats.DAL.Interface.DataManager.StaticData.IYmExchangeDALServer { } }
