// Stand-in for the Ats server data classes of Ats.Model.QuotationAnalysis
using System;
using System.Collections.Generic;

namespace Ats.Model.QuotationAnalysis
{
    public partial class CedaObject
    {
        public string BlobMessage { get; set; }
    }
    public partial class ConditionParam
    {
        public string INR_DATA_IDF { get; set; }
        public string Instrument { get; set; }
        public string PriceType { get; set; }
        public string SymbolCode { get; set; }
        public string TEXT { get; set; }
    }
}
