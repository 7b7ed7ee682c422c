/*
 * Fills the pricing grid's rate, forward, strike and barrier rows for the selected currency pair,
 * using the pricing service for rates, dates, forwards and strike conversions. Each grid band
 * holds one leg in two columns. Most methods walk the bands from index 1, or from 2 for multi-leg
 * layouts, and read or write DataTable rows found by their name cell. getRdRf supplies the
 * percentage rates that setRdRf writes into the depo rows, and that CalFwd caches per pair and
 * tenor in dicRdRf and turns into display strings in dicFwds. Strike and barrier edits go through
 * CalStrike, setLastBandsStrike and the barrier methods, which rebuild PricingData from the
 * selected rows and then ask the service for a level or its type label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Ats.DAL.Interface;
using Ats.Model.DX;
using Ats.Model.Pricing;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class BasePricingUI : UserControl
    {
        /// <summary>
        /// 修改只可编辑价格框的颜色
        /// </summary>
        public virtual void ChanagedColumnEdit()
        {

            // An empty grid has nothing to mark. getColumnEdit reads the first Direction row
            // without a check, so that row must be present.
            if (dt == null || dt.Rows.Count == 0) return;

            //颜色只标记到price行
            var drS = dt.Select("name ='Direction'");
            //direction 发生变换
            if (dicCellChanged.ContainsKey(colPrice))
                dicCellChanged.Remove(colPrice);
            // Recorded edits and the old editable-column list for the price row are discarded, so
            // a direction change starts from a fresh list. The removal is needed because
            // Dictionary.Add throws on an existing key.
            if (dicEditInt.ContainsKey(colPrice))
            {
                dicEditInt.Remove(colPrice);
            }
            dicEditInt.Add(colPrice, getColumnEdit(drS));
        }

        /// <summary>
        /// Returns, per band, the field name of the one column the user may edit, chosen from the
        /// Direction value in that band's first column. For bank customers a Buy keeps the first
        /// column and anything else the second; other customers get the reverse. Example:
        /// CustomerType "Bank" with "Buy" gives column 0, and a non-bank with "Buy" gives column 1.
        /// Single layouts start at band 0, others at band 2.
        /// </summary>
        public virtual List<string> getColumnEdit(DataRow[] drS)
        {

            int bandCount = this.bandedGridView1.Bands.Count;

            int bandIndex = 0;

            if (!this.IsSingle()) bandIndex = 2;

            List<string> lsFieldName = new List<string>();
            for (; bandIndex < bandCount; bandIndex++)
            {
                // Every band walked here must hold at least two columns.
                GridColumn gridColumn0 = bandedGridView1.Bands[bandIndex].Columns[0];
                GridColumn gridColumn1 = bandedGridView1.Bands[bandIndex].Columns[1];

                // A null cell reads as an empty string, which contains no "Buy" and so takes the
                // sell branch.
                string buyOrSell = drS[0][gridColumn0.FieldName]?.ToString() ?? "";
                //判断是哪家公司，如果是bank，如果买显示买，如果是卖显示卖
                //判断是哪家公司，如果是Comp，如果买显示卖，如果是卖显示买

                if (CustomerType.Contains("Bank"))
                {
                    if (buyOrSell.Contains("Buy"))
                    {
                        lsFieldName.Add(gridColumn0.FieldName);
                    }
                    else
                    {
                        lsFieldName.Add(gridColumn1.FieldName);
                    }
                }
                else
                {
                    if (buyOrSell.Contains("Buy"))
                    {
                        lsFieldName.Add(gridColumn1.FieldName);
                    }
                    else
                    {
                        lsFieldName.Add(gridColumn0.FieldName);
                    }
                }

            }

            return lsFieldName;

        }

        #region UI价格计算


        /// <summary>
        /// Requests today's rate, adds every entry's offer price into mid, and keeps bid from "B"
        /// entries and ask from "S" entries, each rounded to four decimals away from zero. The sum
        /// is halved, so one bid of 7.1000 and one ask of 7.1200 give mid 7.1100. With no rate or a
        /// sum of zero, Mid is left unset and the PricPo is still returned.
        /// </summary>
        public virtual PricPo getMidPric(string CurrencyPair)
        {

            Double mid = 0;

            PricPo pricPo = new PricPo();

            // toPric strips the slashes again before the date goes into the request.
            string d = DateTime.Now.ToString("yyy/MM/dd");

            Brivalin.Common.Price.PriceParas priceParas = toPric(d, CurrencyPair);

            OfrRate ofrRate = IFxoPricingToolBLLService.GetNewPrice(priceParas);

            if (ofrRate != null)
            {

                List<MDEntrie> menEnries = ofrRate.NOMDEntries;

                foreach (MDEntrie mDEntrie in menEnries)
                {
                    LogHelper.Info(mDEntrie.BySlDrc_Cd);
                    mid = mid + (double)mDEntrie.Ofr_Prc;
                    if (mDEntrie.BySlDrc_Cd == "B")
                    {
                        pricPo.Bid = Math.Round((double)mDEntrie.Ofr_Prc, 4, MidpointRounding.AwayFromZero);
                    }
                    else if (mDEntrie.BySlDrc_Cd == "S")
                    {
                        pricPo.Ask = Math.Round((double)mDEntrie.Ofr_Prc, 4, MidpointRounding.AwayFromZero);
                    }
                }

                if (mid > 0)
                {
                    mid = Math.Round(mid / 2, 4, MidpointRounding.AwayFromZero);

                    pricPo.Mid = mid;
                }
            }


            return pricPo;

        }

        /// <summary>
        /// Builds the request: the date with '/' and '-' removed, the pair as symbol, cache use on,
        /// fixed instrument and type codes, and the current user's group, role and location.
        /// </summary>
        private Brivalin.Common.Price.PriceParas toPric(string date, string CurrencyPair)
        {
            Brivalin.Common.Price.PriceParas priceParas = new Brivalin.Common.Price.PriceParas();
            priceParas.Date = date.Replace("/", "").Replace("-", "");
            priceParas.Instrument = "1";
            priceParas.Symbol = CurrencyPair;
            priceParas.IsCache = true;
            priceParas.Type = "01";

            priceParas.UserGroup = LocalEnv.UserInfo.GroupName;
            priceParas.UserLocation = LocalParams.LOCATION_PARAM;
            priceParas.UserRole = LocalEnv.UserInfo.RoleName;

            return priceParas;
        }

        #endregion

        /// <summary>
        /// 修改利率
        /// </summary>
        /// <param name="tenors"></param>
        /// <param name="expireDate"></param>

        public virtual void setRdRf(string tenors, string expireDate)
        {
            // Writes the tenor and expiry into the Expire Date row, and the getRdRf rates into the
            // two depo rows, for each band from 1 up. getRdRf is called with caching on, so it
            // also stores the rates as price entries when the option type is not "Combined".
            int bandCount = this.bandedGridView1.Bands.Count;

            InterestRate interestRate = getRdRf(this.SelectPair, expireDate);


            // The pair must contain '/'. For example, "USD/CNY" gives rpName "USD" and tsName
            // "CNY", while a pair without '/' makes the [1] index throw.
            string rpName = SelectPair.Split('/')[0];
            string tsName = SelectPair.Split('/')[1];

            DataRow[] drS = dt.Select("name='Expire Date' or name='" + rpName + colDepo + "' or name='" + tsName + colDepo + "' ");

            string midKey = "";

            foreach (DataRow dr in drS)
            {
                string name = dr["name"]?.ToString() ?? "";

                int bandIndex = 1;
                // Leg0 takes the tenor once per row, outside the band loop.
                if (name == colExpireDate)
                    dr["Leg0"] = tenors;
                for (; bandIndex < bandCount; bandIndex++)
                {
                    GridColumn gridColumn0 = bandedGridView1.Bands[bandIndex].Columns[0];
                    GridColumn gridColumn1 = bandedGridView1.Bands[bandIndex].Columns[1];

                    switch (name)
                    {
                        case colExpireDate:
                            dr[gridColumn0.FieldName] = tenors;
                            dr[gridColumn1.FieldName] = expireDate;
                            // The Window End row's Leg0 is set to the expiry date, and this
                            // repeats with the same value for every band.
                            var wdR = dt.Select("name='Window End'");
                            if (wdR != null && wdR.Length != 0)
                                wdR[0]["Leg0"] = expireDate;
                            break;
                        default:
                            midKey = dr[gridColumn0.FieldName]?.ToString() ?? "";

                            // The first currency's depo row takes Rf and the second's takes Rd,
                            // both as percentages with five decimals.
                            if (name == rpName + colDepo)
                            {
                                // When the band's first-column value sits at position 0 of
                                // fullMids, the cell shows the rate twice as "rate/rate";
                                // otherwise it shows a single rate.
                                if (fullMids.IndexOf(midKey) == 0)
                                {
                                    dr[gridColumn1.FieldName] = toFormat(interestRate.Rf, 5) + "/" + toFormat(interestRate.Rf, 5);
                                }
                                else
                                {
                                    dr[gridColumn1.FieldName] = toFormat(interestRate.Rf, 5);
                                }
                            }
                            else if (name == tsName + colDepo)
                            {
                                if (fullMids.IndexOf(midKey) == 0)
                                {
                                    dr[gridColumn1.FieldName] = toFormat(interestRate.Rd, 5) + "/" + toFormat(interestRate.Rd, 5);
                                }
                                else
                                {
                                    dr[gridColumn1.FieldName] = toFormat(interestRate.Rd, 5);
                                }
                            }
                            break;
                    }

                }
            }

        }

        /// <summary>
        /// Builds forward and depo display strings for every tenor in each band and stores them in
        /// dicFwds under colForward and the two currency depo keys. If dicRdRf already holds the
        /// pair, its per-tenor rates are reused. Otherwise each tenor's expiry is resolved and
        /// cached in dicExperityDate, its rates are fetched through getRdRf with price caching off,
        /// and the set is stored in dicRdRf.
        /// </summary>
        public virtual void CalFwd(string pair)
        {

            string RpName = pair.Split('/')[0];
            string TsName = pair.Split('/')[1];

            string tenorDate = calValueDate("SPOT", RpName);

            Dictionary<string, InterestRate> dicInterestRate = null;
            if (dicRdRf.ContainsKey(pair))
            {
                dicInterestRate = dicRdRf[pair];
            }

            if (dicInterestRate == null)
            {
                dicInterestRate = new Dictionary<string, InterestRate>();

                foreach (string tenroS in Tenros)
                {
                    //求出期限日
                    string expireDate = "";
                    if (dicExperityDate == null) dicExperityDate = new Dictionary<string, string>();
                    // Cached expiries are stored with separators stripped, while a freshly
                    // computed one keeps its slashes. getRdRf strips both, so either form parses
                    // to the same yyyyMMdd number.
                    if (dicExperityDate.ContainsKey(tenroS + SelectPair))
                    {
                        expireDate = dicExperityDate[tenroS + SelectPair];
                    }
                    else
                    {
                        int ddt = 0;
                        // The service takes the database date as a yyyyMMdd integer; a failed
                        // parse leaves 0.
                        int.TryParse(DBTime.ToString("yyyyMMdd"), out ddt);
                        expireDate = this.IFxoPricingToolBLLService.AdvanceDateSimple(SelectPair, ddt, tenroS).ToString("yyyy/MM/dd");
                        dicExperityDate.Add(tenroS + SelectPair, expireDate.Replace("/", "").Replace("-", ""));
                    }

                    InterestRate interestRate = this.getRdRf(pair, expireDate, false);
                    // Keys join tenor and pair, e.g. "1M" and "USD/CNY" give "1MUSD/CNY".
                    if (!dicInterestRate.ContainsKey(tenroS + pair))
                    {
                        dicInterestRate.Add(tenroS + pair, interestRate);
                    }

                }

                // Storing the set here lets later calls for this pair skip the rate lookups.
                if (dicRdRf.ContainsKey(pair))
                {
                    dicRdRf[pair] = dicInterestRate;
                }
                else
                {
                    dicRdRf.Add(pair, dicInterestRate);
                }

            }

            int bandCount = this.bandedGridView1.Bands.Count;

            int bandIndex = 1;//默认从第二个band开始

            // Multi-leg layouts also skip band 1 and start at band 2.
            if (!this.IsSingle()) bandIndex = 2;

            Dictionary<int, string> dicForward = new Dictionary<int, string>();
            Dictionary<int, string> dicRPDepo = new Dictionary<int, string>();
            Dictionary<int, string> dicTSDepo = new Dictionary<int, string>();

            int dps = IFxoPricingToolBLLService.getDps(pair);

            // A precision of 0 from the service is replaced by five decimals.
            dps = dps == 0 ? 5 : dps;

            int colIndex = 0;

            for (; bandIndex < bandCount; bandIndex++)
            {

                StringBuilder sbforwards = new StringBuilder();

                // colIndex restarts at 1 and is raised before use, so the first tenor counts as 2.
                // A line break therefore follows the 5th, 11th and 17th tenor, and so on.
                colIndex = 1;
                foreach (var item in Tenros)
                {
                    colIndex++;

                    sbforwards.Append(item).Append("<");

                    string bandKey = this.getBandKey(bandIndex);

                    // The spot price is looked up under the band key plus colSpot. If it or a
                    // tenor's rate is missing, the method returns at once and dicFwds gets nothing
                    // from this call.
                    PricPo pricPo = getPricPo(bandKey + colSpot);

                    InterestRate interestRate = dicInterestRate[item + pair];

                    if (pricPo == null || interestRate == null) return;

                    // Rates are held as percentages, so they are divided by 100 before the forward
                    // calculation. Bid and ask forwards each use their own spot side with the same
                    // rates and expiry.
                    Double bidFwd = this.IFxoPricingToolBLLService.CalFwdRate(pricPo.Bid, interestRate.Rd / 100, interestRate.Rf / 100, TraderDate, this.dicExperityDate[item + SelectPair]);

                    Double askFwd = this.IFxoPricingToolBLLService.CalFwdRate(pricPo.Ask, interestRate.Rd / 100, interestRate.Rf / 100, TraderDate, this.dicExperityDate[item + SelectPair]);

                    // Each tenor appears as "tenor<bidFwd/askFwd> ".
                    sbforwards.Append(toFormat(bidFwd, dps) + "/" + toFormat(askFwd, dps) + "> ");

                    if (colIndex % 6 == 0)
                    {
                        sbforwards.Append("\n");
                    }

                }

                if (!dicForward.ContainsKey(bandIndex))
                {
                    dicForward.Add(bandIndex, sbforwards.ToString());
                }

                colIndex = 1;

                StringBuilder sbRpDepo = new StringBuilder();
                StringBuilder sbTsDepo = new StringBuilder();

                foreach (var item in Tenros)
                {

                    colIndex++;

                    InterestRate interestRate = dicInterestRate[item + pair];

                    // Unlike the forward loop, a missing rate here only skips that tenor.
                    if (interestRate == null) continue;

                    sbRpDepo.Append(item).Append("<");
                    // The first currency's string uses Rf and the second's uses Rd, with the same
                    // value on both sides of the slash.
                    sbRpDepo.Append(this.toFormat(interestRate.Rf, dps) + "/" + this.toFormat(interestRate.Rf, dps));
                    sbRpDepo.Append("> ");

                    sbTsDepo.Append(item).Append("<");
                    sbTsDepo.Append(this.toFormat(interestRate.Rd, dps) + "/" + this.toFormat(interestRate.Rd, dps));
                    sbTsDepo.Append("> ");
                }
                if (!dicRPDepo.ContainsKey(bandIndex))
                {
                    dicRPDepo.Add(bandIndex, sbRpDepo.ToString());
                }
                if (!dicTSDepo.ContainsKey(bandIndex))
                {
                    dicTSDepo.Add(bandIndex, sbTsDepo.ToString());
                }

            }

            // Keys already in dicFwds are kept, so strings from an earlier call under the same
            // keys are not replaced.
            if (!dicFwds.ContainsKey(colForward))
            {
                dicFwds.Add(colForward, dicForward);
            }

            if (!dicFwds.ContainsKey(RpName + colDepo))
            {
                dicFwds.Add(RpName + colDepo, dicRPDepo);
            }

            if (!dicFwds.ContainsKey(TsName + colDepo))
            {
                dicFwds.Add(TsName + colDepo, dicTSDepo);
            }
        }

        /// <summary>
        /// 取选中的币对
        /// </summary>
        /// <param name="tenor"></param>
        /// <param name="ccy"></param>
        /// <returns></returns>
        public virtual string calValueDate(string tenor, string ccy)
        {
            // Returns "" when no pricing service is set. Otherwise the service moves the database
            // date by the tenor for ccy, with '.' turned into '/', and the result is formatted as
            // yyyy/MM/dd.
            if (this.IFxoPricingToolBLLService == null) return "";

            string date = "";

            int ddt = 0;
            int.TryParse(DBTime.ToString("yyyyMMdd"), out ddt);
            var dt = this.IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), ddt, tenor);

            date = dt.ToString("yyyy/MM/dd");

            return date;
        }

        /// <summary>
        /// 求利率
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="expireDate"></param>
        /// <returns></returns>
        public virtual InterestRate getRdRf(string pair, string expireDate)
        {
            // Same as the three-argument form with caching on.
            return getRdRf(pair, expireDate, true);

        }
        /// <summary>
        /// 求利率（边界不能缓存，只是用来判断最大最小期限）
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="expireDate"></param>
        /// <returns></returns>
        public virtual InterestRate getRdRf(string pair, string expireDate, Boolean isCache)
        {
            // The pair's volatility surface names the two deposit curves: the first currency's
            // curve gives Rf and the second's gives Rd. Without a surface, a new InterestRate is
            // returned without its rates filled in.
            InterestRate ne = new InterestRate();
            DxVolsurface dxVolsurface = this.IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);

            if (dxVolsurface != null)
            {

                string ratef = dxVolsurface.Ccy1depocurve;//Rf 币
                string rated = dxVolsurface.Ccy2depocurve;//Rd 币

                int base_date = 0;
                int targ_date = 0;
                // The base date is today's clock date and the target is expireDate as a yyyyMMdd
                // integer; an unparsable date gives 0.
                int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out base_date);
                int.TryParse(expireDate.Replace("/", "").Replace("-", ""), out targ_date);

                // If the rate service throws, the error is passed on to the caller.
                ne.Rf = this.IFxoPricingToolBLLService.GetFloatingRate(ratef, base_date, targ_date);
                ne.Rd = this.IFxoPricingToolBLLService.GetFloatingRate(rated, base_date, targ_date);

                // Rates are rounded to seven decimals and then turned into percentages, e.g.
                // 0.02345678 becomes 0.0234568 and then 2.34568.
                ne.Rf = Math.Round(ne.Rf, 7, MidpointRounding.AwayFromZero);
                ne.Rd = Math.Round(ne.Rd, 7, MidpointRounding.AwayFromZero);

                ne.Rd = ne.Rd * 100;
                ne.Rf = ne.Rf * 100;

                //如果是只有价格buy或者sell那么此处不能添加mid,原因如果方向发生变化,mid变成buy或者sell会发生错误

                if (OptionType != "Combined" & isCache)
                {
                    // When caching, each rate is stored through addPricPo as a price entry with
                    // bid, ask and mid all equal, under the currency name plus colDepo.
                    PricPo Rf_pricePo = new PricPo();
                    Rf_pricePo.Mid = Rf_pricePo.Bid = Rf_pricePo.Ask = ne.Rf;

                    PricPo Rd_pricePo = new PricPo();
                    Rd_pricePo.Mid = Rd_pricePo.Bid = Rd_pricePo.Ask = ne.Rd;

                    string RpName = pair.Split('/')[0];
                    string TsName = pair.Split('/')[1];

                    addPricPo(RpName + colDepo, Rf_pricePo);
                    addPricPo(TsName + colDepo, Rd_pricePo);

                }

            }

            return ne;
        }

        /// <summary>
        /// 设置行权价
        /// </summary>
        public virtual void setAllStrike()
        {
            // Recomputes the strike in every leg band by calling CalStrike with no value, so each
            // band uses the strike type from its own cells. Single layouts start at band 1, others
            // at band 2.
            int bandCount = this.bandedGridView1.Bands.Count;

            string rpName = SelectPair.Split('/')[0];
            string tsName = SelectPair.Split('/')[1];

            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'" +
                "or name='" + rpName + colDepo + "' or name='" + tsName + colDepo + "' or name='Vol %' or name='Vol Spread %'");

            string midKey = "";

            int bandIndex = 1;//默认从第二个band开始

            if (!this.IsSingle()) bandIndex = 2;
            for (; bandIndex < bandCount; bandIndex++)
            {
                CalStrike(drS, bandIndex, null);
            }

        }

        /// <summary>
        /// 求屏障期权Barrier值
        /// </summary>
        /// <param name="dps"></param>
        /// <param name="Value"></param>
        /// <param name="colName"></param>
        public virtual double GetBarrierValue(int dps, Object Value, string colName)
        {
            string rpName = SelectPair.Split('/')[0];
            string tsName = SelectPair.Split('/')[1];

            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'" +
                "or name='" + rpName + colDepo + "' or name='" + tsName + colDepo + "' or name='Vol %' or name='Vol Spread %'");
            int bandCount = this.bandedGridView1.Bands.Count;

           var hbarr =dt.Select("name='"+ colName + "'");

            GridColumn gridColumn0 = bandedGridView1.Bands[1].Columns[0];
            GridColumn gridColumn1 = bandedGridView1.Bands[1].Columns[1];

            PricingData pricingData = getPricingData(drS, gridColumn0, gridColumn1, Value);



            double xt = this.IFxoPricingToolBLLService.Days2Year(DateTime.Now.ToString("yyyyMMdd"), pricingData.ExpireDate.Replace("/", ""));

            string key = Value?.ToString() ?? "";
            if (string.IsNullOrEmpty(key))
            {
                // With no value given, the up and knock-out barrier columns take the high barrier
                // type and all others the low one. The chosen type decides which branch is taken
                // below and is what gets sent to the calculation.
                if (colUpBarrier.Equals(colName) || colKoBarrier.Equals(colName))
                {
                    Value = pricingData.HBarrierType;
                }
                else
                {
                    Value = pricingData.LBarrierType;
                }
            }



            string barrierKey = Value.ToString();
            key = barrierKey.ToLower();


            Double barrier = 0;





            DataRow[] drDelta = dt.Select(string.Format("name='{0}'", colDelta));

            // The pattern takes a one-to-four digit number without a leading zero, or up to four
            // digits with one or two decimals, followed by exactly one letter. "25d" and "0.5d"
            // match; "0d" and "12345d" do not.
            Regex regex = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");



            // Each branch re-reads the pricing data with the chosen type and passes barrierKey, in
            // its original case, to the service.
            if (key == ("dns"))
            {
                //dns的情况下
                pricingData = getPricingData(drS, gridColumn0, gridColumn1, Value);

                barrier = this.IFxoPricingToolBLLService.CalStrikeByType(barrierKey, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);
                barrier = toDouble(barrier, dps);

            }
            else if (regex.IsMatch(key) && key.Contains("d"))
            {

                //数字加d的情况下
                pricingData = getPricingData(drS, gridColumn0, gridColumn1, Value);

                barrier = this.IFxoPricingToolBLLService.CalStrikeByType(barrierKey, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);
                barrier = toDouble(barrier, dps);

            }
            else
            {
                //价差数字
                pricingData = getPricingData(drS, gridColumn0, gridColumn1, Value);

                barrier = this.IFxoPricingToolBLLService.CalStrikeByType(barrierKey, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);
                barrier = toDouble(barrier, dps);

            }
            return barrier;
        }

        /// <summary>
        /// 设置行权价
        /// </summary>
        /// <param name="drS"></param>
        /// <param name="bandIndex"></param>
        /// <param name="Value"></param>
        private void CalStrike(DataRow[] drS, int bandIndex, Object Value)
        {
            // Computes one band's strike from its strike type and writes the strike and a label
            // into the Strike row. "DNS" sets the delta cell to 50 (−50 for puts) and calls setVol
            // with 0.5, then labels the strike with the type the service derives back from it. A
            // delta form such as "25D" writes ±25, calls setVol with 0.25 and keeps the entered
            // text as the label. Any other key goes to the service as it stands.
            int bandCount = this.bandedGridView1.Bands.Count;

            DataRow[] drStrike = dt.Select("name='Strike'");
            GridColumn gridColumn0 = bandedGridView1.Bands[bandIndex].Columns[0];
            GridColumn gridColumn1 = bandedGridView1.Bands[bandIndex].Columns[1];
            PricingData pricingData = getPricingData(drS, gridColumn0, gridColumn1, Value);

            string key = Value?.ToString() ?? "";
            // With no value given, the band's own strike type from the grid is used.
            if (string.IsNullOrEmpty(key))
            {
                Value = pricingData.StrikeType;
            }

            // Matching is case-insensitive because the key is lowered; the label written later
            // upper-cases the original value.
            key = Value.ToString().ToLower();

            int bandI = bandIndex;
            double stkd = 0;
            DataRow[] drDelta = dt.Select(string.Format("name='{0}'", colDelta));

            string buyOrSell = "";

            Regex regex = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");

            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);

            // A precision of 0 from the service falls back to five decimals.
            if (dps == 0) dps = 5;

            if (key == ("dns"))
            {
                //dns的情况下
                setVol(0.5, "D", bandI);

                // The dns and delta branches index the Delta and Strike rows without a check, so
                // both rows must exist. A call/put type containing "P" counts as a put.
                if (pricingData.CPType.ToUpper().Contains("P")) drDelta[0][gridColumn0.FieldName] = (-50).ToString() ?? "";
                else drDelta[0][gridColumn0.FieldName] = (50).ToString() ?? "";

                // Pricing data is read again after the writes above, since the earlier copy was
                // taken before them.
                pricingData = getPricingData(drS, gridColumn0, gridColumn1, Value);

                stkd = this.IFxoPricingToolBLLService.CalStrikeByType(pricingData.StrikeType, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);

                stkd = toDouble(stkd, dps);

                buyOrSell = this.IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, stkd, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);

                drStrike[0][gridColumn0.FieldName] = toFormat(stkd, dps);
                drStrike[0][gridColumn1.FieldName] = buyOrSell;

            }
            else if (regex.IsMatch(key) && key.Contains("d"))
            {

                //数字加d的情况下
                string keyList = key.Split('d')[0];
                // For "25d" the part before 'd' is 25, so the delta cell gets "-25" for a put or
                // "25" otherwise, and setVol receives 0.25.
                double stkdDouble = 0;
                double.TryParse(keyList, out stkdDouble);

                if (pricingData.CPType.ToUpper().Contains("P")) drDelta[0][gridColumn0.FieldName] = "-" + stkdDouble.ToString();
                else drDelta[0][gridColumn0.FieldName] = stkdDouble.ToString() ?? "";

                setVol(stkdDouble / 100, "D", bandI);

                pricingData = getPricingData(drS, gridColumn0, gridColumn1, Value);

                stkd = this.IFxoPricingToolBLLService.CalStrikeByType(pricingData.StrikeType, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);

                stkd = toDouble(stkd, dps);

                drStrike[0][gridColumn0.FieldName] = toFormat(stkd, dps);
                drStrike[0][gridColumn1.FieldName] = Value?.ToString()?.ToUpper() ?? "";

            }
            else
            {
                //价差数字
                pricingData = getPricingData(drS, gridColumn0, gridColumn1, Value);

                stkd = this.IFxoPricingToolBLLService.CalStrikeByType(pricingData.StrikeType, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);

                stkd = toDouble(stkd, dps);

                // Only this branch checks that a Strike row exists before writing.
                if (drStrike != null && drStrike.Count() > 0)
                {
                    drStrike[0][gridColumn0.FieldName] = toFormat(stkd, dps);
                    drStrike[0][gridColumn1.FieldName] = Value?.ToString()?.ToUpper() ?? "";
                }


            }

            // For Straddle and Participating Forward, the second-to-last band's strike is copied
            // to the last band. For the Butterfly types, the band third from last passes its
            // strike to the next band. Example: with four bands, a Straddle copies band 2's strike
            // into band 3.
            if ((this.OptionType == "Straddle" || this.OptionType == "Participating Forward") && bandIndex == bandCount - 2)
            {
                setLastBandsStrike(drS, drStrike, bandIndex + 1, stkd);

            }
            else if ((this.OptionType == "Vega Neutral Butterfly" || this.OptionType == "Butterfly") && bandIndex == bandCount - 3)
            {
                setLastBandsStrike(drS, drStrike, bandIndex + 1, stkd);
            }

        }

        /// <summary>
        /// 处理Strike单个击中事件
        /// Value表示值[字符]，i表示第几列
        /// </summary>
        /// <param name="i"></param>
        /// <param name="Value"></param>
        public virtual void setStrike(int i, Object Value)
        {
            // Handles a strike edit in band i: only that band is recomputed with the entered
            // value, plus any follow-on band that CalStrike updates.
            int bandCount = this.bandedGridView1.Bands.Count;

            string rpName = SelectPair.Split('/')[0];
            string tsName = SelectPair.Split('/')[1];

            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'" +
                "or name='" + rpName + colDepo + "' or name='" + tsName + colDepo + "' or name='Vol %' or name='Vol Spread %'");

            CalStrike(drS, i, Value);
        }

        /// <summary>
        /// 设置others列的Strikle和delt列的值
        /// </summary>
        /// <param name="drS"></param>
        /// <param name="sDR"></param>
        /// <param name="i"></param>
        /// <param name="d"></param>
        public virtual void setLastBandsStrike(DataRow[] drS, DataRow[] sDR, int i, double d)
        {
            // Writes strike d into band i of the Strike row and labels it with the type the
            // service derives from the band's pricing data, which is built with d as its value.
            // Nothing is written when sDR is empty.
            GridColumn gridColumn0 = bandedGridView1.Bands[i].Columns[0];
            GridColumn gridColumn1 = bandedGridView1.Bands[i].Columns[1];
            PricingData pricingData = getPricingData(drS, gridColumn0, gridColumn1, d);

            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;

            string delattype = this.IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, pricingData.Strike, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);

            if (sDR != null && sDR.Count() > 0)
            {
                sDR[0][gridColumn0.FieldName] = toFormat(d, dps);
                sDR[0][gridColumn1.FieldName] = delattype;
            }
        }

        /// <summary>
        /// 刷新type类型
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        public virtual void setFullMidChanged(string name, string type)
        {
            // Switches the named row between "Full" (bid/ask) and mid display. An empty type keeps
            // the row's current Leg0 setting and only refreshes the cells; a given type is stored
            // in Leg0 first. The points row always uses two decimals.
            DataRow[] drS = dt.Select(string.Format("name='{0}'", name));

            if (string.IsNullOrEmpty(type)) type = drS[0]["Leg0"]?.ToString() ?? "";
            else
                drS[0]["Leg0"] = type;

            int bandCount = this.bandedGridView1.Bands.Count;

            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;

            if (colPoints.Equals(name))
            {
                dps = 2;
            }

            int bandIndex = 1;//默认从第二个band开始
            // Here only the "Combined" option type starts at band 2, while the other methods
            // decide by IsSingle.
            if (OptionType == "Combined") bandIndex = 2;

            for (; bandIndex < bandCount; bandIndex++)
            {

                string key = this.getBandKey(bandIndex);

                GridColumn gridColumn0 = bandedGridView1.Bands[bandIndex].Columns[0];
                GridColumn gridColumn1 = bandedGridView1.Bands[bandIndex].Columns[1];

                PricPo pricPo = getPricPo(key + name);

                GridColumn MidcolumnFieldName = null;

                // Band 1 shows the value in its second column, and later bands in their first.
                if (bandIndex == 1)
                    MidcolumnFieldName = gridColumn1;
                else
                    MidcolumnFieldName = gridColumn0;

                // A missing price entry ends the whole refresh and leaves the later bands
                // untouched.
                if (pricPo == null) return;

                if (type == "Full")
                    drS[0][MidcolumnFieldName.FieldName] = toFormat(pricPo.Bid, dps) + "/" + toFormat(pricPo.Ask, dps);
                else
                    drS[0][MidcolumnFieldName.FieldName] = toFormat(pricPo.Mid, dps);

            }
        }

        /// <summary>
        /// 修改屏障价或者类型
        /// </summary>
        /// <param name="e"></param>
        public virtual void BarrierPriceOrType(CellValueChangedEventArgs e)
        {
            // Picks a handler by the edited column's field name. A name containing "NGridColumn"
            // means the barrier type changed, and one containing "Leg" means the level changed;
            // the first test wins when both match.
            int band = getBandIndex(e.Column);

            if (e.Column.FieldName.Contains("NGridColumn"))
            {
                ChangeBarrierByType(band, e.Value?.ToString() ?? "");
            }
            else if (e.Column.FieldName.Contains("Leg"))
            {
                ChangeBarrierTypeByValue(band, e.Value?.ToString() ?? "");
            }
        }

        /// <summary>
        /// 数值改变barrier Type改变
        /// </summary>
        /// <param name="band"></param>
        /// <param name="value"></param>
        public virtual void ChangeBarrierTypeByValue(int band, string value)
        {

            // Parses the entered barrier level, using 0 when it cannot be parsed, and rebuilds the
            // band's pricing data with it. The service then gives the type matching that data's
            // HBarrier, and the formatted level and type are written into the Barrier row if that
            // row exists.
            string rpName = SelectPair.Split('/')[0];
            string tsName = SelectPair.Split('/')[1];

            DataRow[] drS = dt.Select("name='Barrier'");

            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;


            int bandCount = this.bandedGridView1.Bands.Count;
            DataRow[] tempDRs = dt.Select("name='Call/Put' or  name ='Expire Date' or name='Spot' or name='Barrier'" +
                "or name='" + rpName + colDepo + "' or name='" + tsName + colDepo + "' or name='Vol %'");

            GridColumn gridColumn0 = bandedGridView1.Bands[band].Columns[0];
            GridColumn gridColumn1 = bandedGridView1.Bands[band].Columns[1];
            double barr = 0;
            double.TryParse(value ?? "", out barr);



            PricingData pricingData = getPricingData(tempDRs, gridColumn0, gridColumn1, barr);

            string bool1 = this.IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, pricingData.HBarrier, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);


            if (drS != null && drS.Count() > 0)
            {
                drS[0][gridColumn0.FieldName] = toFormat(barr, dps);
                drS[0][gridColumn1.FieldName] = bool1;
            }
        }

        /// <summary>
        /// 数值类型改变Barrier发生变化
        /// </summary>
        /// <param name="band"></param>
        /// <param name="value"></param>
        public virtual void ChangeBarrierByType(int band, string value)
        {
            // Selects the rows setBarrier needs, including Barrier and Type, and hands over the
            // band and new type with an empty final argument.
            string rpName = SelectPair.Split('/')[0];
            string tsName = SelectPair.Split('/')[1];

            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'" +
                "or name='" + rpName + colDepo + "' or name='" + tsName + colDepo + "' or name='Vol %' or name='Vol Spread %' or name='Barrier' or name='Type'");

            setBarrier(drS, band, value, "");
        }
    }
}
