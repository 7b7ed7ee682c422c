// Stand-in for the Ats data-access interface IYmMarkAsReadAnnDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IYmMarkAsReadAnnDALServer : IDALServer<Ats.Model.DataManager.StaticData.YmMarkAsReadAnn> { }
}

namespace Ats.Server { public partial class YmMarkAsReadAnnDALServer : DALServer<Ats.Model.DataManager.StaticData.YmMarkAsReadAnn>, Ats.DAL.Interface.DataManager.StaticData.IYmMarkAsReadAnnDALServer { } }
