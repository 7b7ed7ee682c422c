// Stand-in for the Ats server data classes of Ats.Model.Definition
using System;
using System.Collections.Generic;

namespace Ats.Model.Definition
{
    public partial class DataParm
    {
        public string CcypairEngshtnm { get; set; }
        public string GroupId { get; set; }
    }
}
