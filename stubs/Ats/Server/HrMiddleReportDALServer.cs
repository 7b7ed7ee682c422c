// Stand-in for the Ats middle-office report server: the reports, their limit parameters (LIMIT_AMOUNT, SIMULATION_RATIO ...) and close-out ratios
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.RiskManager;
using Ats.Foundation.Message;
using Ats.Model.RiskManager;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class HrMiddleReportDALServer : DALServer<HrMiddleReport>, IHrMiddleReportDALServer
    {
        /// <summary>Stores the parameters: those of each Name in the batch replace every stored one of that Name (rows of HrMiddleParameter; a name may hold several, e.g. SIMULATION_RATIO).</summary>
        public AtsMsg<HrMiddleParameter> InsertBatchHrMiddleParameter(List<HrMiddleParameter> list)
        {
            return Run(() =>
            {
                lock (Store.SyncRoot)
                {
                    foreach (var name in (list ?? new List<HrMiddleParameter>()).Select(p => p.Name).Distinct())
                        Store.Delete("HrMiddleParameter", new Condition().AndCondition("Name", name), typeof(HrMiddleParameter));
                    foreach (var p in list ?? new List<HrMiddleParameter>())
                        Store.Insert("HrMiddleParameter", p);
                }
                return Ok(list == null ? null : list.LastOrDefault(), (list == null ? 0 : list.Count) + " parameter(s) saved");
            });
        }

        public AtsMsg<List<HrMiddleParameter>> selectHrMiddleParameter()
        {
            return Run(() => Ok(SelectOf<HrMiddleParameter>(new Condition { TableName = "HrMiddleParameter" })));
        }

        public AtsMsg<List<HrCloseMaxRatio>> selectHrCloseMaxRatio()
        {
            return Run(() => Ok(SelectOf<HrCloseMaxRatio>(new Condition { TableName = "HrCloseMaxRatio" })));
        }
    }
}
