// Stand-in for the Ats VaR configuration server: the configurations (a new one numbered), and the cash-flow statistics and details behind VaR (by the request's fields)
using System.Collections.Generic;
using Ats.DAL.Interface.RiskManager;
using Ats.Foundation.Message;
using Ats.Model.RiskManager;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class VarposconfigDALServer : DALServer<Varposconfig>, IVarposconfigDALServer
    {
        /// <summary>A new configuration gets the next Id (the VaR reports name theirs by it).</summary>
        public override AtsMsg<Varposconfig> Insert(Varposconfig po)
        {
            return Run(() => { BlenderKeys.Fill(TableOf(null), po, "Id"); return base.Insert(po); });
        }

        public AtsMsg<List<CashflowStatisticPo>> GetcashFlowSum(cashFlowSumReq req)
        {
            return Run(() => Ok(Store.Select<CashflowStatisticPo>(Of("CashflowStatisticPo", req))));
        }

        public AtsMsg<List<CashflowDetailPo>> GetcashFlowDetail(cashFlowSumReq req)
        {
            return Run(() => Ok(Store.Select<CashflowDetailPo>(Of("CashflowDetailPo", req))));
        }

        /// <summary>A condition on the table with every set field of the request.</summary>
        static Condition Of(string table, object req)
        {
            var c = new Condition { TableName = table };
            if (req != null)
                foreach (var p in Store.Props(req.GetType()))
                {
                    var v = p.GetValue(req, null);
                    if (v != null && !(v is string && (string)v == "")) c.AndCondition(p.Name, v);
                }
            return c;
        }
    }
}
