// Stand-in for the Ats settlement batch server (YM_STL_BATCH) with its SelectMax query
using System.Collections.Generic;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    /// <summary>YM_STL_BATCH; SelectMax gives the batch with the highest BatchId among those matching.</summary>
    public partial class YmStlBatchDALServer : DALServer<Ats.Model.Settlement.YmStlBatch>, Ats.DAL.Interface.Settlement.IYmStlBatchDALServer
    {
        public AtsMsg<List<Ats.Model.Settlement.YmStlBatch>> SelectMax(Condition condition)
        {
            return Run(() =>
            {
                var max = new List<Ats.Model.Settlement.YmStlBatch>();
                foreach (var b in Store.Select<Ats.Model.Settlement.YmStlBatch>(TableOf(condition), condition))
                    if (max.Count == 0 || b.BatchId > max[0].BatchId) { max.Clear(); max.Add(b); }
                return Ok(max, max.Count + " row(s)");
            });
        }
    }
}
