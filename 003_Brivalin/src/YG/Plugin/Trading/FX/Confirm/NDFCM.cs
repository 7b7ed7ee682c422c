using System.Collections.Generic;
using System.Linq;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;

namespace Brivalin.YG.Plugin.Trading.FX.Confirm
{
    /// <summary>
    /// NDF 成交确认单：即期/远期确认单的要素，加定盘日、定盘来源和结算币种。
    /// </summary>
    public class NDFCM : SpotFwdCM
    {
        public IFXCDealBLLService IFXCDealBLLService { get; set; }

        protected override List<string[]> GetRows()
        {
            List<string[]> rows = BaseRows();
            NDFOrder order = InquiryOrder as NDFOrder;
            if (order != null && order.NoSides != null && order.NoSides.Count > 0)
            {
                NoSideNDF side = order.NoSides[0];
                AddSide(rows, order.Symbol, side.ValueDateTenor, side.ValueDate, side.Amount1, side.Amount2);
                rows.Add(new[] { "Fixing Date", side.FixingDate });
                string source = side.FixingSource;
                // the position view keeps no fixing source: a deal read back by its id shows the pair's, the one the NDF ticket offers first
                if (string.IsNullOrEmpty(source) && IFXCDealBLLService != null)
                    source = IFXCDealBLLService.SelectYgPairkeysByPair(order.Symbol).Select(k => k.Quoteinstrument).FirstOrDefault();
                rows.Add(new[] { "Fixing Source", source });
                // SettlementCCY "1" settles in the pair's first currency, else the second (as the NDF ticket shows it)
                string[] ccy = (order.Symbol ?? "").Split('/');
                rows.Add(new[] { "Settlement Currency", side.SettlementCCY == "1" ? ccy[0] : ccy[ccy.Length - 1] });
            }
            return rows;
        }
    }
}
