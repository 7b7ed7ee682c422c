// Stand-in for the Ats server data classes of Ats.Model.Report
using System;
using System.Collections.Generic;

namespace Ats.Model.Report
{
    public partial class YmAuditLog
    {
        public string ClosedBy { get; set; }
        public string ModuleShortname { get; set; }
        public string OperateResult { get; set; }
        public string OperateTime { get; set; }
        public string ParentCode { get; set; }
        public string TradeDate { get; set; }
    }
}
