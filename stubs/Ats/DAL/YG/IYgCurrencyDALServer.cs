// Stand-in for the Ats data-access interface IYgCurrencyDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgCurrencyDALServer : IDALServer<Ats.Model.YG.YgCurrency> { }
}

namespace Ats.Server { public partial class YgCurrencyDALServer : DALServer<Ats.Model.YG.YgCurrency>, Ats.DAL.Interface.YG.IYgCurrencyDALServer { } }
