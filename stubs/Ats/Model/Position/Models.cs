// Stand-in for the Ats server data classes of Ats.Model.Position
using System;
using System.Collections.Generic;

namespace Ats.Model.Position
{
    public partial class PositionMonitorEntity
    {
        public bool IsNew { get; set; }
        public string action { get; set; }
        public decimal currentOpenPosition { get; set; }
        public string id { get; set; }
        public decimal minDiffOpenPosition { get; set; }
        public string name { get; set; }
        public string folder { get; set; }
        public string positionType { get; set; }
        public string ccyPair { get; set; }
        public string positionCcy { get; set; }
        public string warnTime { get; set; }
        public string isWarning { get; set; }
    }
}
