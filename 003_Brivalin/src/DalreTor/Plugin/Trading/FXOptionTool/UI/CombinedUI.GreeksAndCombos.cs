/*
 * Prices each option leg shown as a band of a DevExpress banded grid, and writes per-leg and total
 * Greeks and bid/ask/mid prices back into the DataTable `dt` behind the grid. For each leg band,
 * FxArguments are built from the grid's input rows and sent in one batch to a pricing service
 * looked up by name. The results fill the Greek rows, `dicVega`, `dicDelta` and the price store
 * fed by `addPricPo`. The combo-box edit handlers write the chosen text into `dt` and then rerun
 * the dependent calculations in a fixed order: tenor, forward, strike or volatility before Greeks,
 * and Greeks before vega and delta amounts. They then refresh the grid and, for payoff-affecting
 * changes, raise `UIValueChanged`. Shared state such as `legs`, `direct`, `SelectPair`,
 * `OptionType` and `CustomerType` links all of these methods, and the file also decides which
 * cells may be edited and rebuilds the Direction row labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    partial class CombinedUI
    {
        /// <summary>
        /// Runs the pricing service once per leg band and fills the Greek rows of `dt`. Unless
        /// `param` is "P", it also stores bid/ask/mid prices per band. Gamma, theta, volga, rho and
        /// delta are summed over all legs into the "Leg0" column. Vega is not written here; it is
        /// left in `dicVega` for `setVega`, which callers run afterwards.
        /// </summary>
        private void CalGreeks(string param, int index, string type = "")
        {
            // A new dictionary on every call, so `dicVega` only holds vega for bands priced in
            // this run. Bands skipped by a `continue` have no entry.
            dicVega = new Dictionary<string, double>();
            // Running totals across all leg bands. They are written to the "Leg0" column only
            // after the loop finishes.
            double gamma = 0, theta = 0, volga = 0, rho = 0, delta = 0;
            // Needs `SelectPair` to contain a '/': a pair "AAA/BBB" gives p = "AAA" and f = "BBB".
            // Without the slash, indexing [1] throws.
            string p = SelectPair.Split('/')[0], f = SelectPair.Split('/')[1];       
            // Input rows (call/put, expiry, spot, strike, both deposit rates, vol, barrier data
            // and so on). `getPricingData` reads them at each band's columns. The deposit rows are
            // named by currency prefix plus `colDepo`.
            DataRow[] dr1 = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' " +
                                       "or name='{4}' or name='{5}' or name='{6}' or name='{7}' " +
                                       "or name='{8}' or name='{9}' or name='{10}' or name='{11}' or name='{12}'" +
                                       " or name='{13}' or name='{14}' or name='{15}' or name='{16}'",
                                       colCallPut, colExpireDate, colSpot, colStrike, p + colDepo, f + colDepo
                                      , colVol, colDirection, colPayOff, colNotional, colVolSurface, colPoints, colBarrierDirect, colBarrier, colRebate, colType, colForward));

            // Output rows that receive the per-band Greeks and the totals. Premium is selected
            // here but has no case in either switch below.
            DataRow[] dr2 = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' " +
                                                    "or name='{4}' or name='{5}' or name='{6}' ",
                                                    colGamma, colTheta, colVega, colDelta, colPremium, colVolga, colRho));
            int count = bandedGridView1.Bands.Count;
            int leg = 0;
            var sevice = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.DX.Common.Option.IFxOptionPricing>("FxOptionPricing");
            // Bands 0 and 1 are not legs. Band t maps to `legs[t - 2]`, so `legs` needs an entry
            // for every band from 2 on.
            for (int t = 2; t < count; t++)
            {
                var cp = bandedGridView1.Bands[t].Columns[0];//call put
                var expire = bandedGridView1.Bands[t].Columns[1];//Expire date time
                var pd = getPricingData(dr1, cp, expire, null);
                var bkey = getBandKey(t);
                leg = legs[t - 2];
                // Overwrites the `type` argument for each band. Leg code 0 means vanilla; any
                // other value n picks `kncokInOuts[n - 1]`.
                type = leg == 0 ? _vanilla : kncokInOuts[leg - 1];
                // The "Greek" leg is priced from the grid's own values in `pd` and yields the
                // sensitivities.
                var FxArguments = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments
                {
                    LegNum = "Greek",
                    OptionType = (Ats.Foundation.Common.FxOptionPricing.Model.OptionType)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.OptionType), type.Replace(" ", "")),
                    Type = pd.CPType,
                    TradeDate = DateTime.Now.ToString("yyyyMMdd"),
                    ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", ""),
                    K = pd.Strike,
                    S = pd.Spot,
                    Pair = SelectPair,
                    rd = pd.Rd,
                    rf = pd.Rf,
                    V = pd.V,
                    H = pd.HBarrier,
                    Rebate = pd.HRebate,
                    HDirection = direct,
                    NotionalAmount = pd.Payoff,
                    NCcy = pd.NotionalCcy,
                    SurfaceShortname = pd.SurfaceShortname,
                    Points = pd.Points,
                    F = pd.Forward,
                    DealDirection = (Ats.Foundation.Common.FxOptionPricing.Model.DealDirection)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.DealDirection), pd.Direction),
                };
                
                List<Ats.Foundation.Common.FxOptionPricing.Model.FxArguments> arg_ = new List<Ats.Foundation.Common.FxOptionPricing.Model.FxArguments>();
                arg_.Add(FxArguments);
                // The comparison ignores case. With "p" or "P" only the Greek leg is sent, so no
                // bid/ask/mid is stored for the band.
                if (param.ToUpper() != "P")
                {
                    var action = "Buy";
                    // The Buy and Sell legs take spot, forward, vol and rates per side from
                    // `getPricByName`/`getPricByRf` with the action name. Vol and rates are
                    // percentages divided by 100, so 12.5 becomes 0.125. `rd` comes from the
                    // second currency's deposit row and `rf` from the first's.
                    var buyfx = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments
                    {
                        LegNum = action,
                        OptionType = (Ats.Foundation.Common.FxOptionPricing.Model.OptionType)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.OptionType), type.Replace(" ", "")),
                        Type = pd.CPType,
                        TradeDate = DateTime.Now.ToString("yyyyMMdd"),
                        ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", ""),
                        K = pd.Strike,
                        Pair = SelectPair,
                        NCcy = pd.NotionalCcy,
                        SurfaceShortname = pd.SurfaceShortname,
                        Points = pd.Points,
                        F = getPricByName(bkey + colForward, action, pd.CPType),
                        DealDirection = Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Buy,
                        S = getPricByName(bkey + colSpot, action, pd.CPType),
                        V = getPricByName(bkey + colVol, action) / 100.0,
                        rd = getPricByName(bkey + f + colDepo, action, pd.CPType) / 100.0,
                        rf = getPricByRf(bkey + p + colDepo, action, pd.CPType) / 100.0,
                        H = pd.HBarrier,
                        Rebate = pd.HRebate,
                        HDirection = direct,
                    };
                    // Same as the Buy leg except for the action passed to the side-specific price
                    // lookups and the Sell deal direction.
                    action = "Sell";
                    var sellfx = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments
                    {
                        LegNum = action,
                        OptionType = (Ats.Foundation.Common.FxOptionPricing.Model.OptionType)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.OptionType), type.Replace(" ", "")),
                        Type = pd.CPType,
                        TradeDate = DateTime.Now.ToString("yyyyMMdd"),
                        ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", ""),
                        K = pd.Strike,
                        Pair = SelectPair,
                        NCcy = pd.NotionalCcy,
                        SurfaceShortname = pd.SurfaceShortname,
                        Points = pd.Points,
                        F = getPricByName(bkey + colForward, action, pd.CPType),
                        DealDirection = Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Sell,
                        S = getPricByName(bkey + colSpot, action, pd.CPType),
                        V = getPricByName(bkey + colVol, action) / 100.0,
                        rd = getPricByName(bkey + f + colDepo, action, pd.CPType) / 100.0,
                        rf = getPricByRf(bkey + p + colDepo, action, pd.CPType) / 100.0,
                        H = pd.HBarrier,
                        Rebate = pd.HRebate,
                        HDirection = direct,

                    };
                    arg_.Add(buyfx);
                    arg_.Add(sellfx);
                }
                // All legs for the band go in one call. A null or empty result skips the band,
                // which then adds nothing to the totals and writes no Greek rows.
                var v_ = sevice.CalAll(arg_);
                if (v_ == null || v_.Count == 0)
                {
                    continue;
                }
                #region 价格与报价客价计算逻辑
                // Three results means the Greek, Buy and Sell legs all came back. Bid is the Buy
                // leg's P and Ask the Sell leg's P. The mid is their average: bid 1.20 and ask
                // 1.30 give 1.25. The price is stored under the band's Name.
                if (v_.Count == 3)
                {
                    var po = new Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo();
                    foreach (var v in v_)
                    {
                        if ("Buy".Equals(v.LegNum))
                        {
                            po.Bid = v.P;
                        }
                        else if ("Sell".Equals(v.LegNum))
                        {
                            po.Ask = v.P;
                        }
                      
                    }
                    po.Mid = (po.Ask + po.Bid) / 2.0;
                    addPricPo(bandedGridView1.Bands[t].Name, po);
                }
                #endregion

                // Results are matched by LegNum, not by position. If no Greek result comes back,
                // the band's Greek rows are left as they were.
                var fxgreek = v_.FirstOrDefault(o => o.LegNum == "Greek");
                if (fxgreek == null)
                {
                    continue;
                }

                // Each per-band value goes into the column of the band's first grid column
                // (`cp.FieldName`) and is also added to its running total.
                foreach (DataRow dr in dr2)
                {//设置Gamma，Theta，Volga，Rho,Delta,Vega
                    var name_in_dr2 = dr["name"]?.ToString()??"";
                    switch (name_in_dr2)
                    {
                        case colGamma:
                            gamma += toDouble(fxgreek.Gamma, 5);
                            dr[cp.FieldName] = toFormat(fxgreek.Gamma, 5);
                            break;
                        case colTheta:
                            theta += toDouble(fxgreek.Theta, 5);
                            dr[cp.FieldName] = toFormat(fxgreek.Theta, 5);
                            break;
                        // Vega is only stored in `dicVega`, keyed by band key plus `colVega`. A
                        // repeated key overwrites the value and does not throw.
                        case colVega:
                            if (!dicVega.ContainsKey(bkey + colVega))
                                dicVega.Add(bkey + colVega, toDouble(fxgreek.Vega, 8));
                            else
                                dicVega[bkey + colVega] = toDouble(fxgreek.Vega, 8);
                            break;
                        case colVolga:
                            volga += toDouble(fxgreek.Volga, 5);
                            dr[cp.FieldName] = toFormat(fxgreek.Volga, 5);
                            break;
                        case colRho:
                            rho += toDouble(fxgreek.Rho, 5);
                            dr[cp.FieldName] = toFormat(fxgreek.Rho, 5);
                            break; 
                        // Spot and forward deltas are cached under the band index as text plus
                        // `colSpot` or "Fwd"; band 3 gives "3" + `colSpot` and "3Fwd". The row's
                        // Name1 picks which one to show. If Name1 is empty or not a cached suffix,
                        // the spot delta is used. Values are scaled by 100, so 0.25 shows as 25.
                        case colDelta:
                            if (!dicDelta.ContainsKey(t.ToString() + colSpot))
                                dicDelta.Add(t.ToString() + colSpot, fxgreek.Delta);
                            else
                                dicDelta[t.ToString() + colSpot] = fxgreek.Delta;

                            if (!dicDelta.ContainsKey(t.ToString() + "Fwd"))
                            {
                                dicDelta.Add(t.ToString() + "Fwd", fxgreek.DeltaFwd);
                            }
                            else
                            {
                                dicDelta[t.ToString() + "Fwd"] = fxgreek.DeltaFwd;
                            }
                            var s = dr["Name1"]?.ToString()??"";
                            if (!string.IsNullOrEmpty(s) && dicDelta.ContainsKey(t.ToString() + s))
                            {
                                delta += toDouble(dicDelta[t.ToString() + s] * 100, 5);
                                dr[cp.FieldName] = toDouble(dicDelta[t.ToString() + s] * 100, 5);
                            }
                            else
                            {
                                delta += toDouble(fxgreek.Delta * 100, 5);
                                dr[cp.FieldName] = toDouble(fxgreek.Delta * 100, 5);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            var colLeg = "Leg0";

            foreach (DataRow dr in dr2)
            {
                var name_in_dr = dr["name"]?.ToString() ?? "";
                switch (name_in_dr)
                {
                    case colGamma:
                        dr[colLeg] = toStr(gamma, 5);
                        break;
                    case colTheta:
                        dr[colLeg] = toStr(theta, 5);
                        break;
                    case colVolga:
                        dr[colLeg] = toStr(volga, 5);
                        break;
                    case colRho:
                        dr[colLeg] = toStr(rho, 5);
                        break;
                    case colDelta:
                        dr[colLeg] = toDouble(delta, 5);
                        break;
                    default:
                        break;
                }
            }

        }
        /// <summary>
        /// Prices only the Buy and Sell legs of one band at the given strike and stores bid/ask/mid
        /// for it. No Greeks are computed. `band` must be 2 or more so that `legs[band - 2]` is
        /// valid.
        /// </summary>
        public override void calP(Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricingData pd, double strikePrice, int band)
        {
            var p = SelectPair.Split('/')[0];
            var f = SelectPair.Split('/')[1];
            var bkey = getBandKey(band);
            var service = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.DX.Common.Option.IFxOptionPricing>("FxOptionPricing");
            // Same band-to-leg mapping as in CalGreeks: leg code 0 is vanilla, otherwise
            // `kncokInOuts[leg - 1]`.
            var leg_ = legs[band - 2];
            var type = leg_ == 0 ? _vanilla : kncokInOuts[leg_ - 1];
            var action = "Buy";
            // K comes from the `strikePrice` argument, not `pd.Strike`, so a trial strike can be
            // priced. Vol and rates are divided by 100 as in CalGreeks.
            var buyfx = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments
            {
                LegNum = action,
                OptionType = (Ats.Foundation.Common.FxOptionPricing.Model.OptionType)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.OptionType), type.Replace(" ", "")),
                Type = pd.CPType,
                TradeDate = DateTime.Now.ToString("yyyyMMdd"),
                ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", ""),
                K = strikePrice,
                Pair = SelectPair,
                NCcy = pd.NotionalCcy,
                SurfaceShortname = pd.SurfaceShortname,
                Points = pd.Points,
                F = getPricByName(bkey + colForward, action, pd.CPType),
                DealDirection = Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Buy,
                S = getPricByName(bkey + colSpot, action, pd.CPType),
                V = getPricByName(bkey + colVol, action) / 100.0,
                rd = getPricByName(bkey + f + colDepo, action, pd.CPType) / 100.0,
                rf = getPricByRf(bkey + p + colDepo, action, pd.CPType) / 100.0,
                H = pd.HBarrier,
                Rebate = pd.HRebate,
                HDirection = direct,
            };
            action = "Sell";
            var sellfx = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments
            {
                LegNum = action,
                OptionType = (Ats.Foundation.Common.FxOptionPricing.Model.OptionType)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.OptionType), type.Replace(" ", "")),
                Type = pd.CPType,
                TradeDate = DateTime.Now.ToString("yyyyMMdd"),
                ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", ""),
                K = strikePrice,
                Pair = SelectPair,
                NCcy = pd.NotionalCcy,
                SurfaceShortname = pd.SurfaceShortname,
                Points = pd.Points,
                F = getPricByName(bkey + colForward, action, pd.CPType),
                DealDirection = Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Sell,
                S = getPricByName(bkey + colSpot, action, pd.CPType),
                V = getPricByName(bkey + colVol, action) / 100.0,
                rd = getPricByName(bkey + f + colDepo, action, pd.CPType) / 100.0,
                rf = getPricByRf(bkey + p + colDepo, action, pd.CPType) / 100.0,
                H = pd.HBarrier,
                Rebate = pd.HRebate,
                HDirection = direct,

            };
            // Exactly two results are needed. Any other count, or null, leaves the stored price
            // for the band unchanged.
            var v_ = service.CalAll(new List<Ats.Foundation.Common.FxOptionPricing.Model.FxArguments> { buyfx, sellfx });
            if (v_ != null && v_.Count == 2)
            {
                var pdx = new Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo();

                foreach (var r in v_)
                {
                    // A result named "Buy" sets Bid; any other LegNum sets Ask.
                    if (r.LegNum.Equals(buyfx.LegNum))
                    {
                        pdx.Bid = r.P;
                    }
                    else
                    {
                        pdx.Ask = r.P;
                    }
                }
                pdx.Mid = (pdx.Ask + pdx.Bid) / 2.0;
                // This price is stored under the band's Caption.
                addPricPo(bandedGridView1.Bands[band].Caption, pdx);
            }
        }
        #region For Form ColumnReadOnly Action
        /// <summary>
        /// Decides whether the cell at a row and column can be edited. In the Volatility, Strike
        /// and Notional solve modes the decision goes to `ColumnEditAble`. Otherwise the first
        /// band's two columns use the `editName1`/`editName2` lists, and every other column uses
        /// the `dicEditInt` name-to-columns map.
        /// </summary>
        private bool isEditBool(int RowHandle, DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            var ret = false;
            // `RowHandle` is used directly as an index into `dt.Rows`, with no grid-handle
            // conversion.
            var row = dt.Rows[RowHandle];
            string name = row["name"]?.ToString()??"";
            DevExpress.XtraGrid.Views.BandedGrid.GridBand firstBand = bandedGridView1.Bands[1];
            // Deposit rows named with a currency prefix are reduced to `colDepo`, so one rule
            // covers both currencies' rate rows.
            if (name.Contains(colDepo)) name = colDepo;
            if (solveTarge == Model.SolveTargeType.Volatility || solveTarge == Model.SolveTargeType.Strike
                || solveTarge == Model.SolveTargeType.Notional)
            {
                ret = ColumnEditAble(name, gc);
                return ret;
            }
            if (gc == firstBand.Columns[0] && editName1.Contains(name))
            {
                ret = true;
                return ret;
            }
            else if (gc == firstBand.Columns[1] && editName2.Contains(name))
            {
                ret = true;
                return ret;
            }
            else
            {
                // `dicEditInt` maps a row name to the field names of grid columns that may be
                // edited for that row. A name with no entry gives false.
                if (dicEditInt.ContainsKey(name))
                {
                    List<string> index = dicEditInt[name];
                    foreach (string s in index)
                    {
                        if (gc == bandedGridView1.Columns[s])
                        {
                            ret = true;
                            return ret;
                        }
                    }
                }
            }
            return ret;
        }
        #endregion

        #region Events for UI change things
        /// <summary>
        /// Only acts when the selected row is the Premium row. The chosen text is stored in that
        /// row's "name1" column, and then `setComboxPrice` and `setPremium` are called with the
        /// same text.
        /// </summary>
        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int rowHandle = bandedGridView1.GetSelectedRows()[0];
                rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
                string name = dt.Rows[rowHandle]["name"]?.ToString()??"";
                string index = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
                if (name == colPremium)
                {
                    dt.Rows[rowHandle]["name1"] = index;
                    setComboxPrice(index);
                    setPremium(index);
                    gridControl1.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Re-suffixes each leg band's value in the selected row with S, F or D for the Spot,
        /// Forward or "DNS" choice, then recomputes strikes, vols, Greeks, vega and delta amounts.
        /// Any other choice changes no values but still runs the recalculation.
        /// </summary>
        private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int rowHandle = bandedGridView1.GetSelectedRows()[0];
                rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
                string index = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
                DataRow rowData = dt.Rows[rowHandle];
                int count = bandedGridView1.Bands.Count;
                for (int t = 2; t < count; t++)
                {
                    var expire = bandedGridView1.Bands[t].Columns[1];//Expire date time
                    string expvalue = rowData[expire.FieldName]?.ToString()??"";
                    // `length` is the index of the last character, which gets replaced. A value of
                    // zero or one character returns at once, leaving the remaining bands untouched
                    // and skipping every recalculation below.
                    var length = expvalue.Length - 1;
                    if (length <= 0) return;
                    //根据选择更新期限
                    if (index == colSpot)
                    {
                        // A value ending in "F" becomes the same text ending in "S"; only the last
                        // character changes.
                        expvalue = expvalue.Substring(0, length) + "S";
                        rowData[expire.FieldName] = expvalue;
                    }
                    else if (index == colForward)
                    {
                        expvalue = expvalue.Substring(0, length) + "F";
                        rowData[expire.FieldName] = expvalue;
                    }
                    else if (index == "DNS")
                    {
                        expvalue = expvalue.Substring(0, length) + "D";
                        rowData[expire.FieldName] = expvalue;
                    }
                   
                }
                // The grid is refreshed before and after the recalculation, so the later steps
                // work on rows the view already shows.
                gridControl1.RefreshDataSource();
                setAllStrike();
                setAllVol();
                setGreeks("");
                setVega();
                setAllDeltaAmountByDeltaAndNotional(true);
                gridControl1.RefreshDataSource();
            }
        }
        /// <summary>
        /// Fills the tenor combo with each entry's DdlnNm. When called off the UI thread, it
        /// re-invokes itself on that thread through the ComboxTenors delegate.
        /// </summary>
        private void setComboxTemors(List<Ats.Model.DataManager.StaticData.DdlnDefTbl> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxTenors(setComboxTemors), new object[] { list });
            }
            else
            {
                ricobTenors.Items.Clear();
                foreach (var model in list)
                {
                    ricobTenors.Items.Add(model.DdlnNm);
                }
            }
        }

        /// <summary>
        /// Item 0 selects an up barrier and any other index a down barrier. The value is kept in
        /// `direct`, which every FxArguments built in this file sends as HDirection.
        /// </summary>
        private void ricobDirect_EditValueChanged(object sender, EventArgs e)
        {
            var cmb = sender as DevExpress.XtraEditors.ComboBoxEdit;
            var i = cmb.SelectedIndex;
            if (i == 0)
                direct = Ats.Foundation.Common.FxOptionPricing.Model.BarrierDirection.UP;
            else
                direct = Ats.Foundation.Common.FxOptionPricing.Model.BarrierDirection.DOWN;
        }
        /// <summary>
        /// Sets the focused band's tenor text and expiry date, then recomputes that band's forward,
        /// points and vol, followed by all Greeks, premium, price, vega and delta amounts. The UI
        /// is disabled for the whole recalculation and re-enabled before `UIValueChanged` is raised
        /// with the new payoff.
        /// </summary>
        private void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {
            this.setUIStatus(false);
            string expery = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            // The expiry date is computed from the first currency of the pair and the tenor text.
            string dateString = CalExperityDate(SelectPair.Split('/')[0], expery);
            int rowHandle = bandedGridView1.FocusedRowHandle;
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow rowData = dt.Rows[rowHandle];
            var band = getBandIndex(bandedGridView1.FocusedColumn);
            DevExpress.XtraGrid.Columns.GridColumn colTenor = bandedGridView1.Bands[band].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn colTenordate = bandedGridView1.Bands[band].Columns[1];
            rowData[colTenor.FieldName] = expery;
            rowData[colTenordate.FieldName] = dateString;
            // The forward is set from the deposit rates first, because the points are then derived
            // from that forward.
            setForwardByRdRf(band);
            setPointsdByForward(band);
            setVol(Double.NaN, "", band);
            int index = getBandIndex(bandedGridView1.FocusedColumn);
            // The empty `param` means bid/ask legs are priced too, using the vol just set above.
            CalGreeks("", index, "");
            this.setPremium("");
            this.setPrice("");
            setVega();
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            setUIStatus(true);
            //notic payoff changed
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// Writes the chosen call/put into the "Call/Put" row at the focused column. It then
        /// recomputes that band's strike, barrier and vol before the Greeks, because CalGreeks
        /// reads those values from the grid.
        /// </summary>
        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            string index = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.FocusedColumn;
            int count = bandedGridView1.Bands.Count;
            //设置callput
            var rowcp = dt.Select("name='Call/Put'");
            // Without a "Call/Put" row nothing is written and no recalculation runs.
            if (rowcp == null || rowcp.Count() == 0) return;
            rowcp[0][gc.FieldName] = index;

            var band = getBandIndex(gc);
            setStrike(band, null);
            CalBarrier(band, "");
            setVol(double.NaN, "", band);
            int indexx = getBandIndex(bandedGridView1.FocusedColumn);
            CalGreeks("", indexx, "");
            setVega();
            this.setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            //notic payoff changed
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// Writes the chosen side text into the selected row at the focused column and updates
        /// editability through `ChanagedColumnEdit`. It then reprices Greeks and prices, but strike
        /// and vol are not recomputed.
        /// </summary>
        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int rowHandle = bandedGridView1.GetSelectedRows()[0];
                string index = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
                rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
                DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.FocusedColumn;
                DataRow rowData = dt.Rows[rowHandle];
                rowData[gc.FieldName] = index;

                ChanagedColumnEdit();
                int band = getBandIndex(bandedGridView1.FocusedColumn);
                CalGreeks("", band, "");
                setVega();
                this.setPrice("");
                setPremium("");
                gridControl1.RefreshDataSource();
                //notic payoff changed
                if (UIValueChanged != null)
                    UIValueChanged(getPayoffPo());
            }
        }

        /// <summary>
        /// When the focused column is the first or second column of band 1, the chosen text is
        /// copied into that same column position of band 1 and every later band in the selected
        /// row. For any other column nothing is written. No recalculation runs; the grid is only
        /// refreshed.
        /// </summary>
        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int rowHandle = bandedGridView1.GetSelectedRows()[0];
                rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
                DataRow rowData = dt.Rows[rowHandle];
                string index = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
                DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.FocusedColumn;
                int count = bandedGridView1.Bands.Count;
                DevExpress.XtraGrid.Columns.GridColumn firstCol = bandedGridView1.Bands[1].Columns[0];//first band first col
                DevExpress.XtraGrid.Columns.GridColumn firstCol2 = bandedGridView1.Bands[1].Columns[1];//first band second col
                if (gc.FieldName == firstCol.FieldName)
                {
                    for (int t = 1; t < count; t++)
                    {
                        var firstcolt1 = bandedGridView1.Bands[t].Columns[0];
                        //第一层整个修改
                        rowData[firstCol.FieldName] = index;
                        rowData[firstcolt1.FieldName] = index;
                    }

                }
                else if (gc.FieldName == firstCol2.FieldName)
                {
                    for (int t = 1; t < count; t++)
                    {
                        var firstcolt2 = bandedGridView1.Bands[t].Columns[1];
                        //第一层整个修改
                        rowData[firstCol2.FieldName] = index;
                        rowData[firstcolt2.FieldName] = index;
                    }

                }

                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Writes the chosen surface name into the "Vol Surface" row without repricing. Does
        /// nothing if that row is missing.
        /// </summary>
        private void ricobVolSurface_EditValueChanged(object sender, EventArgs e)
        {
            var cmb = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (cmb != null)
            {
                var vol = cmb.Text;
                int count = bandedGridView1.Bands.Count;
                var volsurface = dt.Select("name='Vol Surface'");
                if (!volsurface.Any()) return;
                // Plain Vanilla has a single value column, NGridColumn0. Other structures get the
                // name in the first column of each leg band from 2 on.
                if (OptionType == "Plain Vanilla")
                {
                    volsurface[0]["NGridColumn0"] = vol;
                }
                else
                {
                    for (int t = 2; t < count; t++)
                    {
                        var expire = bandedGridView1.Bands[t].Columns[0];
                        volsurface[0][expire.FieldName] = vol;
                    }
                }
            }
        }

        private void bandedGridView1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

        }
        #endregion

        #region Ui statics
        /// <summary>
        /// Rebuilds the side combo with a Buy and a Sell entry, each prefixed by `s`. It marshals
        /// to the UI thread through Invoke when needed.
        /// </summary>
        private void setComboxDirection(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.SimpleStr(setComboxDirection), new object[] { s });
            }
            else
            {
                ricobSide.Items.Clear();
                ricobSide.Items.Add(s + " Buy");
                ricobSide.Items.Add(s + " Sell");
            }
        }
        /// <summary>
        /// Prefixes the Direction row with the current `CustomerType` and keeps the legs' relative
        /// sides. The first leg's current text decides its side; text without "Buy" counts as a
        /// sell. With CustomerType "Client" and a Risk Reversal whose column 4 reads "X Sell",
        /// column 4 becomes "Client Sell" and column 6 "Client Buy". Option types not listed are
        /// left unchanged.
        /// </summary>
        private void setDirection()
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                var rows = dt.Select("name='Direction'");
                if (rows == null || rows.Count() <= 0) return;
                var row = rows[0];
                // Columns are addressed by position: column 2 holds the single vanilla leg, and
                // columns 4, 6, 8 and 10 hold the legs of multi-leg structures.
                if (OptionType == "Plain Vanilla")
                {
                    var name = row[2]?.ToString()??"";
                    if (name.Contains("Buy"))
                        row[2] = CustomerType + " Buy";
                    else
                        row[2] = CustomerType + " Sell";
                }
                else if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
                {
                    var name = row[4]?.ToString() ?? "";
                    if (name.Contains("Buy"))
                    {
                        row[4] = row[10] = CustomerType + " Buy";
                        row[8] = row[6] = CustomerType + " Sell";
                    }
                    else
                    {
                        row[4] = row[10] = CustomerType + " Sell";
                        row[8] = row[6] = CustomerType + " Buy";
                    }
                }
                else if (OptionType == "Risk Reversal" || OptionType == "Call/Put Spread" || OptionType == "Participating Forward")
                {
                    var name = row[4]?.ToString() ?? "";
                    if (name.Contains("Buy"))
                    {
                        row[4] = CustomerType + " Buy";
                        row[6] = CustomerType + " Sell";
                    }
                    else
                    {
                        row[4] = CustomerType + " Sell";
                        row[6] = CustomerType + " Buy";
                    }
                }
                else if (OptionType == "Straddle" || OptionType == "Strangle")
                {
                    var name = row[4]?.ToString() ?? "";
                    if (name.Contains("Buy"))
                    {
                        row[4] = row[6] = CustomerType + " Buy";
                    }
                    else
                    {
                        row[4] = row[6] = CustomerType + " Sell";
                    }
                }
            }

        }
        #endregion
    }
}
