// Stand-in for the Ats server data classes of Ats.Model.Organization
using System;
using System.Collections.Generic;

namespace Ats.Model.Organization
{
    public partial class AccountMsg
    {
        public List<string> acctList { get; set; }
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
}
