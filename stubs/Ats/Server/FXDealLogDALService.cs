// Stand-in for the Ats FX deal-log service: deals (table FXDealLog) queried by a field-value dictionary, by page, their children and their count
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.DealLog;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.DalreTor;

namespace Ats.Server
{
    /// <summary>
    /// A key of the dictionary that names an FXDealLog field (ignoring case and underscores) filters on it; "DEALID" is
    /// the deal's EXECID (as the callers pass it); other keys (ROLETYPE) only tell the caller which side it shows.
    /// </summary>
    public partial class FXDealLogDALService : DALServer<FXDealLog>, IFXDealLogDALService
    {
        Condition ConditionOf(Dictionary<string, string> cond, params string[] skip)
        {
            var c = new Condition { TableName = "FXDealLog" };
            var fields = typeof(FXDealLog).GetProperties().ToDictionary(p => Store.Key(p.Name), p => p.Name);
            foreach (var kv in cond ?? new Dictionary<string, string>())
            {
                if (string.IsNullOrEmpty(kv.Value) || skip.Contains(kv.Key)) continue;
                string key = Store.Key(kv.Key) == "dealid" ? "execid" : Store.Key(kv.Key);
                string field;
                if (fields.TryGetValue(key, out field)) c.AndCondition(field, kv.Value, ConditionOperator.Equal);
            }
            return c;
        }

        /// <summary>The deals whose FATHEREXECID is the EXECID (or DEALID) given.</summary>
        public AtsMsg<List<FXDealLog>> SelectChild(Dictionary<string, string> cond)
        {
            return Run(() =>
            {
                string father;
                if (cond == null || !(cond.TryGetValue("EXECID", out father) || cond.TryGetValue("DEALID", out father)))
                    return Ok(new List<FXDealLog>());
                var c = ConditionOf(cond, "EXECID", "DEALID");
                c.AndCondition("FATHEREXECID", father, ConditionOperator.Equal);
                return Ok(SelectOf<FXDealLog>(c));
            });
        }

        /// <summary>Page pageNumber (1-based) of pageSize matching deals.</summary>
        public AtsMsg<List<FXDealLog>> SelectByPage(Dictionary<string, string> cond, int pageNumber, int pageSize)
        {
            return Run(() =>
            {
                var rows = SelectOf<FXDealLog>(ConditionOf(cond));
                if (pageSize > 0) rows = rows.Skip((System.Math.Max(pageNumber, 1) - 1) * pageSize).Take(pageSize).ToList();
                return Ok(rows);
            });
        }

        /// <summary>The number of matching deals, under "PAGESIZE".</summary>
        public AtsMsg<Dictionary<string, int>> SelectPageSize(Dictionary<string, string> cond)
        {
            return Run(() => Ok(new Dictionary<string, int> { { "PAGESIZE", SelectOf<FXDealLog>(ConditionOf(cond)).Count } }));
        }
    }
}
