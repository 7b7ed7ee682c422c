// Stand-in for the Ats data-access interface IYgDealDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgDealDALServer : IDALServer<Ats.Model.YG.YgDeal> { }
}

namespace Ats.Server { public partial class YgDealDALServer : DALServer<Ats.Model.YG.YgDeal>, Ats.DAL.Interface.YG.IYgDealDALServer { } }
