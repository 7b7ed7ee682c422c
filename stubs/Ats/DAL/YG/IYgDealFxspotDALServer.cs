// Stand-in for the Ats data-access interface IYgDealFxspotDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgDealFxspotDALServer : IDALServer<Ats.Model.YG.YgDealFxspot> { }
}

namespace Ats.Server { public partial class YgDealFxspotDALServer : DALServer<Ats.Model.YG.YgDealFxspot>, Ats.DAL.Interface.YG.IYgDealFxspotDALServer { } }
