// Stand-in for the Ats data-access interface ICustrolelinkDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface ICustrolelinkDALServer : IDALServer<Ats.Model.DataManager.StaticData.Custrolelink> { }
}

namespace Ats.Server { public partial class CustrolelinkDALServer : DALServer<Ats.Model.DataManager.StaticData.Custrolelink>, Ats.DAL.Interface.DataManager.StaticData.ICustrolelinkDALServer { } }
