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
        /// <summary>Stores the parameters: each one replaces the parameter of the same Name and Type (rows of HrMiddleParameter).</summary>
        public AtsMsg<HrMiddleParameter> InsertBatchHrMiddleParameter(List<HrMiddleParameter> list)
        {
            return Run(() =>
            {
                lock (Store.SyncRoot)
                {
                    foreach (var p in list ?? new List<HrMiddleParameter>())
                    {
                        Store.Delete("HrMiddleParameter", new Condition().AndCondition("Name", p.Name).AndCondition("Type", p.Type), typeof(HrMiddleParameter));
                        Store.Insert("HrMiddleParameter", p);
                    }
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
