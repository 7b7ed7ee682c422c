// Stand-in additions for part 002 (settlement): members of Ats.Model.Settlement classes its code and the settlement/cash servers use, and the ATS user server
using System.Collections.Generic;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Model.Settlement
{
    /// <summary>Code: the posting's result in a batch.</summary>
    public partial class Data
    {
        public decimal Code { get; set; }
    }

    /// <summary>Several postings sent at once; Code is 1 when every one was posted, else the first other code.</summary>
    public partial class postingBatch
    {
        public decimal Code { get; set; }
        public List<Data> Data { get; set; }
        public Extra Extra { get; set; }
    }

    public partial class Back
    {
        public string msg { get; set; }
    }

    public partial class YmStlTaskControl
    {
        public decimal StlBatchId { get; set; }
        public string TradeDate { get; set; }
    }
}

namespace Ats.Server
{
    /// <summary>ATS_USER; selectByShortName gives the users with that short name.</summary>
    public partial class AtsuserDALServer : DALServer<Ats.Model.ATSUser>, Ats.DAL.Interface.StaticData.IAtsuserDALServer
    {
        public AtsMsg<List<Ats.Model.ATSUser>> selectByShortName(string shortName)
        {
            var c = new Condition { TableName = "AtsUser" };
            c.AndCondition("Shortname", shortName);
            return Select(c);
        }
    }
}
