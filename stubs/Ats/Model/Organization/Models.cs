// Stand-in for the Ats server data classes of Ats.Model.Organization
using System;
using System.Collections.Generic;

namespace Ats.Model.Organization
{
    public partial class AccountMsg
    {
        public List<AcctInfo> acctList { get; set; }
    }
    public partial class AcctInfo
    {
        public string acctSts2 { get; set; }
        public decimal avlbal { get; set; }
        public string currCd1 { get; set; }
        public string currentblnc { get; set; }
        public string custAcctno1 { get; set; }
        public string dpKd { get; set; }
        public string prodcd1 { get; set; }
        public string sysAcctno { get; set; }
    }
    public partial class CustInfo
    {
        public string custChnNm { get; set; }
        public string custEnglNm { get; set; }
        public string custTyp { get; set; }
        public string custno { get; set; }
        public string idKd { get; set; }
        public string idno { get; set; }
        public string isBlackList { get; set; }
        public string rgsAddr { get; set; }
        public string status { get; set; }
    }

    /// <summary>The branches the deal imports accept as business units (table PI_BRANCH).</summary>
    public partial class PiBranch
    {
        public string Shortname { get; set; }
        public string Location { get; set; }
    }
    /// <summary>The pairs the deal imports accept (table PI_PAIR): points digits and quotation.</summary>
    public partial class PiPair
    {
        public string Shortname { get; set; }
        public string Pointsdigit { get; set; }
        public string Quotation { get; set; }
    }
    /// <summary>The currencies the deal imports accept (table PI_CURRENCY) with their decimals.</summary>
    public partial class PiCurrency
    {
        public string Shortname { get; set; }
        public string Nodecimal { get; set; }
    }
}
