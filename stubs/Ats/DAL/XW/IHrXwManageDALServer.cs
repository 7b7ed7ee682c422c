// Stand-in for the Ats data-access interface IHrXwManageDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.XW
{
    public partial interface IHrXwManageDALServer : IDALServer<Ats.Model.XW.HrXwManage> { }
}

namespace Ats.Server { public partial class HrXwManageDALServer : DALServer<Ats.Model.XW.HrXwManage>, Ats.DAL.Interface.XW.IHrXwManageDALServer { } }
