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
    }
}
