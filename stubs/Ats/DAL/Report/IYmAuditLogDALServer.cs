// Stand-in for the Ats data-access interface IYmAuditLogDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Report
{
    public partial interface IYmAuditLogDALServer : IDALServer<Ats.Model.Report.YmAuditLog> { }
}

namespace Ats.Server { public partial class YmAuditLogDALServer : DALServer<Ats.Model.Report.YmAuditLog>, Ats.DAL.Interface.Report.IYmAuditLogDALServer { } }
