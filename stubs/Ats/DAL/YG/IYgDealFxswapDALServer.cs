// Stand-in for the Ats data-access interface IYgDealFxswapDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgDealFxswapDALServer : IDALServer<Ats.Model.YG.YgDealFxswap> { }
}

namespace Ats.Server { public partial class YgDealFxswapDALServer : DALServer<Ats.Model.YG.YgDealFxswap>, Ats.DAL.Interface.YG.IYgDealFxswapDALServer { } }
