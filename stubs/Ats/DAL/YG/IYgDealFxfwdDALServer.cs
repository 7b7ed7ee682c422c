// Stand-in for the Ats data-access interface IYgDealFxfwdDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgDealFxfwdDALServer : IDALServer<Ats.Model.YG.YgDealFxfwd> { }
}

namespace Ats.Server { public partial class YgDealFxfwdDALServer : DALServer<Ats.Model.YG.YgDealFxfwd>, Ats.DAL.Interface.YG.IYgDealFxfwdDALServer { } }
