// Stand-in for the Ats data-access interface IYmCalenderDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IYmCalenderDALServer : IDALServer<Ats.Model.DataManager.StaticData.YmCalender> { }
}

namespace Ats.Server { public partial class YmCalenderDALServer : DALServer<Ats.Model.DataManager.StaticData.YmCalender>, Ats.DAL.Interface.DataManager.StaticData.IYmCalenderDALServer { } }
