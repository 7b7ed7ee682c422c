// Stand-in for the Ats data-access interface IServicebatchDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IServicebatchDALServer : IDALServer<Ats.Model.DataManager.StaticData.Servicebatch> { }
}

namespace Ats.Server { public partial class ServicebatchDALServer : DALServer<Ats.Model.DataManager.StaticData.Servicebatch>, Ats.DAL.Interface.DataManager.StaticData.IServicebatchDALServer { } }
