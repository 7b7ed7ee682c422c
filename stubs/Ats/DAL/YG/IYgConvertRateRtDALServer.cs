// Stand-in for the Ats data-access interface IYgConvertRateRtDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgConvertRateRtDALServer : IDALServer<Ats.Model.YG.YgConvertRateRt> { }
}

namespace Ats.Server { public partial class YgConvertRateRtDALServer : DALServer<Ats.Model.YG.YgConvertRateRt>, Ats.DAL.Interface.YG.IYgConvertRateRtDALServer { } }
