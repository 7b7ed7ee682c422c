/*
 * Generates simulated rate quotes and folds them into two-per-row panel records.
 * SimulateGetDataSourc builds sixteen tenor rows in a fixed order, each priced by a Random shared
 * across calls. SimulateConvertTo then pairs consecutive rows into FwdRatePanelBo records,
 * stopping at a requested row count.
 */
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.BLL
{
    /// <summary>
    /// RatePanel BLL Service
    /// </summary>
    public class RatePanelBLLService : IRatePanelBLLService
    {
        public List<SourceBo> SimulateGetDataSourc()
        {
            List<SourceBo> ltResult = new List<SourceBo>();
            ltResult.Add(SimulateCreateBo("1D"));
            ltResult.Add(SimulateCreateBo("2D"));
            ltResult.Add(SimulateCreateBo("3D"));
            ltResult.Add(SimulateCreateBo("7D"));
            ltResult.Add(SimulateCreateBo("15D"));
            ltResult.Add(SimulateCreateBo("1M"));
            ltResult.Add(SimulateCreateBo("2M"));
            ltResult.Add(SimulateCreateBo("3M"));
            ltResult.Add(SimulateCreateBo("4M"));
            ltResult.Add(SimulateCreateBo("5M"));
            ltResult.Add(SimulateCreateBo("6M"));
            ltResult.Add(SimulateCreateBo("7M"));
            ltResult.Add(SimulateCreateBo("8M"));
            ltResult.Add(SimulateCreateBo("9M"));
            ltResult.Add(SimulateCreateBo("10M"));
            ltResult.Add(SimulateCreateBo("11M"));
            return ltResult;
        }

        /// <summary>
        /// One Random per service instance, so successive calls continue a single sequence instead
        /// of each creating its own.
        /// </summary>
        System.Random random = new System.Random();

        /// <summary>
        /// 模拟创建报价行数据
        /// </summary>
        /// <param name="tenor"></param>
        /// <returns></returns>
        private SourceBo SimulateCreateBo(string tenor)
        {
            SourceBo bo = new SourceBo();
            bo.Tenor = tenor;
            // Next's upper bound is exclusive, so bids fall in 1–99 and asks in 100–199, meaning
            // each ask exceeds its bid.
            bo.Bid = random.Next(1, 100).ToString();
            bo.Ask = random.Next(100, 200).ToString();
            return bo;
        }

        /// <summary>
        /// 将row row 转换为 2行显示
        /// </summary>
        /// <param name="ltSource"></param>
        /// <param name="convertCount">转换行数</param>
        /// <returns></returns>
        public List<FwdRatePanelBo> SimulateConvertTo(List<SourceBo> ltSource, int convertCount)
        {
            List<FwdRatePanelBo> ltResult = new List<FwdRatePanelBo>();
            // Stepping by two turns source rows 0 and 1 into record one, rows 2 and 3 into record
            // two, and so on; an empty source gives an empty list.
            for (int i = 0; i < ltSource.Count; i += 2)
            {
                FwdRatePanelBo bo = new FwdRatePanelBo();
                bo.Tenor1 = ltSource[i].Tenor;
                bo.Bid1 = ltSource[i].Bid;
                bo.Ask1 = ltSource[i].Ask;
                // With an odd count, the last record gets only its first half and leaves the
                // Tenor2, Bid2 and Ask2 fields unset.
                if (i + 1 < ltSource.Count)
                {
                    bo.Tenor2 = ltSource[i + 1].Tenor;
                    bo.Bid2 = ltSource[i + 1].Bid;
                    bo.Ask2 = ltSource[i + 1].Ask;
                }
                ltResult.Add(bo);
                // The check runs after Add. A convertCount of 3 gives three records from source
                // rows 0–5. A convertCount of zero or less never matches, so every pair is
                // returned.
                if (ltResult.Count == convertCount)
                {
                    break;
                }
            }
            return ltResult;
        }
    }
}
