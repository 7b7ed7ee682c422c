// Stand-in for the Ats data-access interface IYmAnnouncementDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IYmAnnouncementDALServer : IDALServer<Ats.Model.DataManager.StaticData.YmAnnouncement> { }
}

namespace Ats.Server { public partial class YmAnnouncementDALServer : DALServer<Ats.Model.DataManager.StaticData.YmAnnouncement>, Ats.DAL.Interface.DataManager.StaticData.IYmAnnouncementDALServer { } }
