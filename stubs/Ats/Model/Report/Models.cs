// Stand-in for the Ats server data classes of Ats.Model.Report
using System;
using System.Collections.Generic;

namespace Ats.Model.Report
{
    public partial class YmAuditLog { }
}
