// Stand-in for the Ats server data classes of Ats.Model.Common
using System;
using System.Collections.Generic;

namespace Ats.Model.Common
{
    public partial class ADBCHOICESVALUES { }
    public partial class Adbchoicesvalues
    {
        public string Choiceorder { get; set; }
        public string Internalvalue { get; set; }
        public string Itemdisplayname { get; set; }
        public string Switchvalue { get; set; }
        public string Shortname { get; set; }
    }
    public partial class AtsGroupFiltersSet { }
    public partial class AtsUserFiltersSet { }
    public partial class AtsgroupParameters { }
    public partial class PboxInstrument
    {
        public string Instrumentgroup { get; set; }
    }
    /// <summary>A system code value: StmCd is the code list (the param of SelectByParam), Parval the value, ParmNm its name.</summary>
    public partial class StmCdParvalTbl
    {
        public string ParmNm { get; set; }
        public string Parval { get; set; }
        public string StmCd { get; set; }
    }
    public partial class YmAdbchoicesvalues { }
}
