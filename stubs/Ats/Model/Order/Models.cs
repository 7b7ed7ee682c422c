// Stand-in for the Ats server data classes of Ats.Model.Order
using System;
using System.Collections.Generic;

namespace Ats.Model.Order
{
    public partial class Institution
    {
        public string Account { get; set; }
        public List<Ats.Model.Order.YmAccount> List { get; set; }
    }
    public partial class StructureprdPackage
    {
        public string Packageid { get; set; }
        public string Packagename { get; set; }
    }
    public partial class StructureprdUnderlying
    {
        public string Assetclass { get; set; }
        public string Ccy { get; set; }
        public string Underlying { get; set; }
    }
    public partial class YmAccount
    {
        public string Account { get; set; }
        public string AccountName { get; set; }
        public string PrentCN { get; set; }
        public string AccountType { get; set; }
        public string ParentCode { get; set; }
    }
    public partial class YmClientRt
    {
        public string Account { get; set; }
        public string AccountName { get; set; }
    }
    public partial class YmMemberRt
    {
        public string Account { get; set; }
        public string AccountName { get; set; }
    }
    public partial class YmOpenorders { }
}
