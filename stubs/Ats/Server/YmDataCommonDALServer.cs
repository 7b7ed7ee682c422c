// Stand-in for the Ats common-data server: the codes of the DataCommon rows a condition picks (e.g. a parent's children)
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.Common;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    /// <summary>DataCommon rows: Code, Name, ParentCode. Select answers the Code of each matching row.</summary>
    public partial class YmDataCommonDALServer : DALServer<YmDataCommonDALServer.DataCommon>, IYmDataCommonDALServer
    {
        public partial class DataCommon
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string ParentCode { get; set; }
        }

        public new AtsMsg<List<string>> Select(Condition condition)
        {
            return Run(() =>
            {
                var l = Store.Select<DataCommon>(TableOf(condition), condition).Select(r => r.Code).ToList();
                return Ok(l, l.Count + " row(s)");
            });
        }
    }
}
