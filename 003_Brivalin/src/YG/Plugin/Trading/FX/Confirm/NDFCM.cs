using System.Collections.Generic;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;

namespace Brivalin.YG.Plugin.Trading.FX.Confirm
{
    /// <summary>
    /// NDF 成交确认单：即期/远期确认单的要素，加定盘日、定盘来源和结算币种。
    /// </summary>
    public class NDFCM : SpotFwdCM
    {
        protected override List<string[]> GetRows()
        {
            List<string[]> rows = BaseRows();
            NDFOrder order = InquiryOrder as NDFOrder;
            if (order != null && order.NoSides != null && order.NoSides.Count > 0)
            {
                NoSideNDF side = order.NoSides[0];
                AddSide(rows, order.Symbol, side.ValueDateTenor, side.ValueDate, side.Amount1, side.Amount2);
                rows.Add(new[] { "Fixing Date", side.FixingDate });
                rows.Add(new[] { "Fixing Source", side.FixingSource });
                // SettlementCCY "1" settles in the pair's first currency, else the second (as the NDF ticket shows it)
                string[] ccy = (order.Symbol ?? "").Split('/');
                rows.Add(new[] { "Settlement Currency", side.SettlementCCY == "1" ? ccy[0] : ccy[ccy.Length - 1] });
            }
            return rows;
        }
    }
}
