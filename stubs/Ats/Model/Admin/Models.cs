// Stand-in for the Ats server data classes of Ats.Model.Admin
using System;
using System.Collections.Generic;

namespace Ats.Model.Admin
{
    public partial class ManualServiceBatchRequest
    {
        public string PARAMETER { get; set; }
        public string SERVICENAME { get; set; }
        public string UPDATEDATE { get; set; }
    }
}
