// Stand-in for the Ats server data classes of Brivalin.Model
using System;
using System.Collections.Generic;

namespace Brivalin.Model
{
    public partial class BlenderRateset : IComparable
    {
        /// <summary>Rate sets sort by DisplayIndex (RateSetupUI.SetDisplayOrder).</summary>
        public int CompareTo(object obj) { return DisplayIndex.CompareTo(((BlenderRateset)obj).DisplayIndex); }
        public string DealType { get; set; }
        public int DisplayIndex { get; set; }
        public string DisplaySymbol { get; set; }
        public string OfrGrpgId { get; set; }
        public string RatesetShortName { get; set; }
        public string Symbol { get; set; }
        public string Tenors { get; set; }
    }
}
