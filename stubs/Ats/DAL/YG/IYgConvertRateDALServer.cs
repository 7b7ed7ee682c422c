// Stand-in for the Ats data-access interface IYgConvertRateDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgConvertRateDALServer : IDALServer<Ats.Model.YG.YgConvertRate> { }
}

namespace Ats.Server { public partial class YgConvertRateDALServer : DALServer<Ats.Model.YG.YgConvertRate>, Ats.DAL.Interface.YG.IYgConvertRateDALServer { } }
