// Stand-in for the Ats revaluation details server: deal-level revaluation rows of positions, scenarios (SCEN_ANAL) and sensitivities (SENS_ANAL)
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.RiskManager;
using Ats.Foundation.Message;
using Ats.Model.RiskManager;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class RevalfxdetailsDALServer : DALServer<Revalfxdetails>, IRevalfxdetailsDALServer
    {
        /// <summary>The rows every condition selects (each on its own table), one list.</summary>
        public AtsMsg<List<Revalfxdetails>> SelectDetailsAll(List<Condition> conditions)
        {
            return Run(() => Ok((conditions ?? new List<Condition>()).SelectMany(c => Store.Select<Revalfxdetails>(TableOf(c), c)).ToList()));
        }

        /// <summary>The analysis rows (SENS_ANAL or SCEN_ANAL, as each condition names) the conditions select.</summary>
        public AtsMsg<List<Revalfxdetails>> SensitivityAnalysis(List<Condition> conditions)
        {
            return SelectDetailsAll(conditions);
        }

        /// <summary>The stored history record (table RevalFxDetailDataPo) matching the parameter's set fields.</summary>
        public AtsMsg<RevalFxDetailDataPo> SelectHistory(RevalfxdetailsHistParam param)
        {
            return Run(() =>
            {
                var c = new Condition { TableName = "RevalFxDetailDataPo" };
                if (param != null)
                    foreach (var p in Store.Props(param.GetType()))
                    {
                        var v = p.GetValue(param, null);
                        if (v != null) c.AndCondition(p.Name, v);
                    }
                var row = Store.Select<RevalFxDetailDataPo>(c).FirstOrDefault();
                return row == null ? Fail<RevalFxDetailDataPo>("No history", NotFoundCode) : Ok(row);
            });
        }
    }
}
