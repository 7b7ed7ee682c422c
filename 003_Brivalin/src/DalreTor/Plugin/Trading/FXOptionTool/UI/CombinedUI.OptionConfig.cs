/*
 * Converts between the pricing grid's DataTable and saved option configurations, and rebuilds the
 * grid from a saved configuration. getOptionConfig walks the rows of dt and reads each setting
 * from the summary band (band 1) and from each leg band (band 2 onward) into an OptionConfig whose
 * legs are keyed by band index. setModuleKey reverses that. It recreates dt with one row per field
 * in five sections, fills band 1 with the saved display types and each leg band with leg data and
 * freshly fetched market data, then runs the class's recalculation steps and binds dt to
 * gridControl1. setModuleKeys does the same from an OptionConfigs template and adds barrier rows
 * when any leg is not vanilla. Each call to either loader replaces dt, dicCellChanged, dicPricPo
 * and dicEditInt with new instances, discarding their earlier contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Model.DataManager.StaticData;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Ats.Model.DX;
using DevExpress.XtraEditors.Repository;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class CombinedUI : BasePricingUI
    {
        #region initconfig

        /// <summary>
        /// 获取配置，保存
        /// </summary>
        /// <returns></returns>
        private OptionConfig getOptionConfig()
        {
            // The config is filled field by field from dt; a setting whose row is absent from dt
            // is left as OptionConfig initializes it.
            OptionConfig oc = new OptionConfig();

            // Base and quote currency of the pair, e.g. "EUR/USD" gives c1 "EUR" and c2 "USD";
            // SelectPair must contain '/', otherwise indexing [1] throws IndexOutOfRangeException.
            string c1 = SelectPair.Split('/')[0];
            string c2 = SelectPair.Split('/')[1];

            // Band 1 is the summary band; its two columns hold the pair-wide settings, col the
            // first cell and col2 the second.
            GridColumn col = bandedGridView1.Bands[1].Columns[0];
            GridColumn col2 = bandedGridView1.Bands[1].Columns[1];

            // Row names are matched against the col* constants; row["name"] reaches the "Name"
            // column because DataTable column lookup falls back to a case-insensitive match when
            // no exact name exists.
            foreach (DataRow row in dt.Rows)
            {
                // A DBNull name turns into the empty string through ToString(), which matches no
                // case and is skipped.
                string name = row["name"]?.ToString() ?? "";

                switch (name)
                {
                    case colPair:
                        oc.Pair = row[col.FieldName]?.ToString() ?? "";
                        break;
                    case colSpot:
                        oc.SpotType = row[col.FieldName]?.ToString() ?? "";
                        break;
                    case colType:
                        oc.Type = row[col.FieldName]?.ToString() ?? "";
                        break;
                    case colDirection:
                        // Direction and Strike keep their summary setting in the second cell,
                        // unlike most rows; setModuleKey writes them back into the same cells.
                        oc.DirectionCcy = row[col2.FieldName]?.ToString() ?? "";
                        break;
                    case colCallPut:
                        oc.CallPutCcy = row[col.FieldName]?.ToString() ?? "";
                        break;
                    case colStrike:
                        oc.StrikeGType = row[col2.FieldName]?.ToString() ?? "";
                        break;
                    case colNotional:
                        oc.NotionalCcy = row[col.FieldName]?.ToString() ?? "";
                        break;
                    case colPoints:
                        oc.PointType = row[col.FieldName]?.ToString() ?? "";
                        break;
                    case colPremium:
                        // Premium, Price and Delta keep their chosen type in the Name1 column
                        // beside the row name, not in a band.
                        oc.PremiumType = row["name1"]?.ToString() ?? "";
                        break;
                    case colPrice:
                        oc.PriceType = row["name1"]?.ToString() ?? "";
                        break;
                    case colDelta:
                        oc.DeltaType = row["name1"]?.ToString() ?? "";
                        break;
                    case colVolSurface:
                        // The vol surface is read from the row's Leg0 column, not from the band 1
                        // columns used above.
                        oc.VolSurface = row["Leg0"]?.ToString() ?? "";
                        break;
                    default:
                        // Deposit rows are named by currency plus colDepo, so they cannot be
                        // constant case labels. The base currency's row gives RfType and the quote
                        // currency's row gives RdType; any other row name is ignored.
                        if (name == c1 + colDepo)
                        {
                            oc.RfType = row[col.FieldName]?.ToString() ?? "";
                        }
                        else if (name == c2 + colDepo)
                        {
                            oc.RdType = row[col.FieldName]?.ToString() ?? "";
                        }
                        break;
                }
            }
            // Bands from index 2 up are the legs; the loop below starts at 2 and so leaves out the
            // summary band.
            int cnt = bandedGridView1.Bands.Count;
            Dictionary<int, LegConfig> dicLeg = new Dictionary<int, LegConfig>();
            // Only the five per-leg rows are fetched, once, and reused for every leg band.
            DataRow[] rowsLeg = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}'", colExpireDate, colCallPut, colStrike, colDirection, colNotional));
            for (int i = 2; i < cnt; i++)
            {
                // A new LegConfig per leg band; a field whose row is missing keeps its initial
                // value.
                LegConfig lgcfg = new LegConfig();
                // col and col2 are reused for the current leg band, so after this loop they no
                // longer point at band 1.
                col = bandedGridView1.Bands[i].Columns[0];
                col2 = bandedGridView1.Bands[i].Columns[1];
                foreach (DataRow row in rowsLeg)
                {
                    string name = row["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colExpireDate:
                            // The first cell of the expire row holds the tenor text that
                            // setModuleKey later passes to CalExperityDate, so the tenor is saved,
                            // not the computed date.
                            lgcfg.ExPireDate = row[col.FieldName]?.ToString() ?? "";
                            break;
                        case colCallPut:
                            // Per leg, Call/Put, Strike and Notional sit in the second cell while
                            // the first holds the currency; Direction is the reverse.
                            lgcfg.CallPut = row[col2.FieldName]?.ToString() ?? "";
                            break;
                        case colStrike:
                            lgcfg.StrikeType = row[col2.FieldName]?.ToString() ?? "";
                            break;
                        case colDirection:
                            lgcfg.Direction = row[col.FieldName]?.ToString() ?? "";
                            break;
                        case colNotional:
                            lgcfg.Notional = toDouble(row[col2.FieldName], 2);
                            break;
                        default:
                            // Here continue moves the foreach on to the next row, the same effect
                            // break would have.
                            continue;
                    }
                }
                // Keys are band indices starting at 2, the same indices setModuleKey uses to look
                // up each band's leg.
                if (!dicLeg.ContainsKey(i)) dicLeg.Add(i, lgcfg);
            }
            oc.DicLeg = dicLeg;

            return oc;
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        private void setModuleKeys(OptionConfigs oc)
        {
            // A missing template, or one without legs, leaves the grid and its data exactly as
            // they are.
            if (oc == null) return;

            if (oc.baseDatas == null || oc.baseDatas.DicLeg.Count == 0) return;

            // One band per leg plus one summary band, e.g. three legs give cnt 4. This count sizes
            // both the bands and the Leg/NGridColumn column pairs below.
            int cnt = oc.baseDatas.DicLeg.Count + 1;
            setBandedGridColumn(cnt);

            // Fresh table and dictionaries: the cell-change tracking, per-cell prices and barrier
            // edit lists from the previous load are discarded.
            dt = new DataTable();
            dicCellChanged = new System.Collections.Generic.Dictionary<string, List<string>>();
            dicPricPo = new System.Collections.Generic.Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();

            // Layout: Name and Name1 label each row, each i in 0..cnt-1 adds a Leg i and
            // NGridColumn i pair, and GroupName holds the section number.
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            for (int i = 0; i < cnt; i++)
            {
                dt.Columns.Add("Leg" + i.ToString(), typeof(string));
                dt.Columns.Add("NGridColumn" + i.ToString(), typeof(string));
            }
            dt.Columns.Add("GroupName", typeof(string));

            // Barrier rows are added for the whole sheet as soon as one leg's OptionType differs
            // from _vanilla.
            bool isCombin = false;
            foreach (LegConfigs leg in oc.baseDatas.DicLeg.Values)
            {
                if (leg.OptionType != _vanilla)
                {
                    isCombin = true;
                    break;
                }
            }

            foreach (LegConfigs leg in oc.baseDatas.DicLeg.Values)
            {
                // legs records each leg's barrier kind: 0 when its OptionType is not in
                // kncokInOuts, otherwise its position there plus one, so the second entry gives 2.
                // Entries are appended to the existing list, which is not reset here.
                int index = kncokInOuts.IndexOf(leg.OptionType); // 障碍单 barrier Options                
                if (index < 0)
                {
                    legs.Add(0); // 普通单 Plain Vanilla Options
                }
                else
                {
                    legs.Add(index + 1);// 障碍
                }
            }

            //row1  
            dicNames = new Dictionary<string, List<string>>();
            // dicNames maps each section title to the row names it contains, in display order;
            // each title becomes one group of rows.
            List<string> row1 = new List<string>();
            row1.Add(colPricingDate);
            row1.Add(colPair);
            row1.Add(colSpot);
            row1.Add(colSpotDate);
            row1.Add(colType);
            row1.Add(colExpireDate);
            row1.Add(colDirection);
            row1.Add(colCallPut);
            row1.Add(colStrike);
            if (isCombin)
            {
                // Barrier direction, barrier level and rebate rows sit between Strike and
                // Notional, and only on a combined sheet.
                row1.Add(colBarrierDirect);
                row1.Add(colBarrier);
                row1.Add(colRebate);
            }

            row1.Add(colNotional);
            dicNames.Add("Basis Terms", row1);
            //row2
            List<string> row2 = new List<string>();
            row2.Add(colVolSurface);
            row2.Add(colPoints);
            row2.Add(colForward);
            // The switch below matches Depo%1 and Depo%2, while the Name column shows the base or
            // quote currency plus colDepo.
            row2.Add("Depo%1");
            row2.Add("Depo%2");
            dicNames.Add("Market Data", row2);
            //row3
            List<string> row3 = new List<string>();
            row3.Add(colVolSpreed);

            dicNames.Add("Spread Data", row3);
            //row4
            List<string> row4 = new List<string>();
            row4.Add(colGamma);
            row4.Add(colTheta);
            row4.Add(colVega);
            row4.Add(colVolga);
            row4.Add(colRho);
            dicNames.Add("Greeks", row4);
            //row5
            List<string> row5 = new List<string>();
            row5.Add("model");
            row5.Add(colVol);
            row5.Add(colPrice);
            row5.Add(colPremium);
            row5.Add(colDelta);
            row5.Add(colDeltaAmount);
            dicNames.Add("Result", row5);
            // The template's pair replaces the current selection; splitting it below needs a '/'.
            SelectPair = oc.baseDatas.Pair;
            // Used only to seed the leg cells of the Points and Forward rows with values in [0,
            // 1).
            Random random = new Random();

            string c1 = SelectPair.Split('/')[0];
            string c2 = SelectPair.Split('/')[1];
            // Spot value date for the pair, computed once and written to every band of the Spot
            // Date row.
            SpotDate_Pair = calValueDate("SPOT", c1);

            // One mid price object is fetched and shared: the same instance is stored for every
            // leg band and read for each leg's spot cell.
            PricPo po = getMidPric(SelectPair);

            int columnCount = bandedGridView1.Bands.Count;

            // Decimal places for formatting spot and deposit rates; a result of 0 is replaced by
            // 5.
            int ic = this.IFxoPricingToolBLLService.getDps(SelectPair);
            if (ic == 0) ic = 5;

            // Keys are the band name plus colSpot, one per leg band; Add throws if two bands share
            // a name.
            for (int i = 2; i < columnCount; i++)
            {
                string n = bandedGridView1.Bands[i].Name;

                dicPricPo.Add(n + colSpot, po);
            }

            setComboxCurrency(new string[] { c1, c2 });

            // Section counter written to GroupName. It advances once per dicNames entry, so rows
            // in the same section share a number from 0 to 4.
            int group = 0;
            foreach (string keys in dicNames.Keys)
            {
                foreach (string name in dicNames[keys])
                {
                    DataRow dtRow = dt.NewRow();

                    if (name == "Depo%1") dtRow[0] = c1 + colDepo;
                    else if (name == "Depo%2") dtRow[0] = c2 + colDepo;
                    else dtRow[0] = name;
                    // Name1 holds the unit: price in quote-currency pips, premium in quote
                    // currency, delta as Fwd. For EUR/USD that is "USD Pips" and "USD"; other rows
                    // get an empty Name1.
                    if (name == colPrice)
                    {
                        dtRow[1] = c2 + " Pips";
                        setComboxPrice(c2);
                    }
                    else if (name == colPremium)
                        dtRow[1] = c2;
                    else dtRow[1] = "";

                    if (name == colDelta)
                    {
                        dtRow[0] = name;
                        dtRow[1] = "Fwd";
                    }

                    var dicLegCfgs = oc.baseDatas.DicLeg;
                    // Band 0 is skipped: a == 1 is the summary band and a > 1 are legs. item is
                    // null when DicLeg has no key equal to the band index.
                    for (int a = 1; a < columnCount; a++)
                    {
                        GridColumn col = bandedGridView1.Bands[a].Columns[0];
                        GridColumn col2 = bandedGridView1.Bands[a].Columns[1];
                        string bn = bandedGridView1.Bands[a].Name;
                        LegConfigs item = null;
                        if (dicLegCfgs.ContainsKey(a)) item = dicLegCfgs[a];

                        switch (name)
                        {
                            // Barrier cells are filled only for leg bands whose OptionType is in
                            // kncokInOuts; vanilla legs and the summary band stay empty. Each
                            // filled field name is added to this row's list in dicEditInt, which
                            // is created on first use.
                            case colBarrierDirect:
                                if (a > 1)
                                {
                                    int isin = kncokInOuts.IndexOf(item.OptionType);
                                    if (isin >= 0)
                                    {
                                        // The first barrier-direction cell takes the leg's
                                        // KoBarrierDir.
                                        dtRow[col.FieldName] = item.KoBarrierDir;
                                        List<string> list = null;
                                        if (dicEditInt.ContainsKey(colBarrierDirect))
                                        {
                                            list = dicEditInt[colBarrierDirect];
                                        }
                                        else
                                        {
                                            list = new List<string>();
                                            dicEditInt.Add(colBarrierDirect, list);
                                        }
                                        list.Add(col.FieldName);
                                    }
                                }
                                break;
                            case colBarrier:
                                if (a > 1)
                                {
                                    int isin = kncokInOuts.IndexOf(item.OptionType);
                                    if (isin >= 0)
                                    {
                                        // The barrier level starts at "0.00" in the first cell,
                                        // with the leg's barrier type in the second.
                                        dtRow[col.FieldName] = "0.00";
                                        dtRow[col2.FieldName] = item.KoBarrierType;
                                        List<string> list = null;
                                        if (dicEditInt.ContainsKey(colBarrier))
                                        {
                                            list = dicEditInt[colBarrier];
                                        }
                                        else
                                        {
                                            list = new List<string>();
                                            dicEditInt.Add(colBarrier, list);
                                        }
                                        list.Add(col.FieldName);
                                        list.Add(col2.FieldName);
                                    }
                                }
                                break;
                            case colRebate:
                                if (a > 1)
                                {
                                    int isin = kncokInOuts.IndexOf(item.OptionType);
                                    if (isin >= 0)
                                    {
                                        // The rebate starts at "0.00"; only its first cell is
                                        // registered in dicEditInt.
                                        dtRow[col.FieldName] = "0.00";
                                        List<string> list = null;
                                        if (dicEditInt.ContainsKey(colRebate))
                                        {
                                            list = dicEditInt[colRebate];
                                        }
                                        else
                                        {
                                            list = new List<string>();
                                            dicEditInt.Add(colRebate, list);
                                        }
                                        list.Add(col.FieldName);
                                    }
                                }
                                break;
                            case colPricingDate:
                                if (a == 1)
                                {
                                    // Only the summary band shows the pricing date and time, taken
                                    // from the local clock at load; the legs are blank.
                                    dtRow[col.FieldName] = System.DateTime.Now.ToString("yyyy/MM/dd");
                                    dtRow[col2.FieldName] = DateTime.Now.ToString("HH:mm");
                                }
                                else
                                {
                                    dtRow[col.FieldName] = "";
                                    dtRow[col2.FieldName] = "";
                                }
                                break;
                            case colPair:
                                dtRow[col.FieldName] = SelectPair;
                                break;
                            case colSpotDate:
                                dtRow[col.FieldName] = SpotDate_Pair;
                                break;
                            case colType:
                                // a product template (NewProductUI) keeps no exercise type: the sheet's default, European
                                dtRow[col.FieldName] = oc.baseDatas.Type ?? "European";
                                // The second Type cell reads Combined on the summary band and the
                                // leg's option type on each leg.
                                if (a <= 1) dtRow[col2.FieldName] = "Combined";
                                else
                                {
                                    // A leg band without a DicLeg entry leaves its second Type
                                    // cell empty.
                                    if (item != null) dtRow[col2.FieldName] = item.OptionType;
                                }
                                break;
                            case colSpot:
                                if (a == 1)
                                {
                                    // The summary Spot cell holds FullMid, the display type, while
                                    // the legs show the shared mid formatted to ic places.
                                    dtRow[col.FieldName] = FullMid;
                                }
                                else
                                {
                                    dtRow[col.FieldName] = toStr(po.Mid, ic);
                                }

                                break;
                            case colExpireDate:
                                // Legs show the tenor and, beside it, the date CalExperityDate
                                // derives from the base currency and that tenor; the summary band
                                // is left unset.
                                if (a != 1)
                                {
                                    string expdate = CalExperityDate(SelectPair.Split('/')[0], item.ExpireTenor);
                                    dtRow[col.FieldName] = item.ExpireTenor;
                                    dtRow[col2.FieldName] = expdate;
                                }
                                break;
                            case colDirection:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = "";
                                    // Both the summary band and the legs put the base currency in
                                    // the second Direction cell; only the legs fill the first
                                    // cell, with the leg's direction.
                                    dtRow[col2.FieldName] = c1;
                                }
                                else
                                {
                                    dtRow[col.FieldName] = item.Direction;
                                    dtRow[col2.FieldName] = c1;
                                }
                                break;
                            case colCallPut:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = c1;
                                    dtRow[col2.FieldName] = "";
                                }
                                else
                                {
                                    dtRow[col.FieldName] = c1;
                                    dtRow[col2.FieldName] = item.CallPut;
                                }
                                break;
                            case colStrike:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = "";
                                    // The summary Strike cell names colForward as its reference;
                                    // the legs set only their strike type and leave the first cell
                                    // unset.
                                    dtRow[col2.FieldName] = colForward;
                                }
                                else
                                {
                                    dtRow[col2.FieldName] = item.StrikeType;
                                }
                                break;
                            case colNotional:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = c1;
                                    dtRow[col2.FieldName] = "";
                                }
                                else
                                {
                                    dtRow[col.FieldName] = c1;
                                    // Leg notionals are shown through toFormat with 2, next to the
                                    // base currency.
                                    dtRow[col2.FieldName] = toFormat(item.Notional, 2);
                                }
                                break;
                            case "model":
                                // The model row is fixed text on every band and is not read from
                                // the template.
                                dtRow[col.FieldName] = ("Black-Scholes");
                                break;
                            case colVolSurface:
                                // Every band shows the template's vol surface.
                                dtRow[col.FieldName] = oc.baseDatas.VolSurface;
                                break;
                            case "Depo%1":
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = FullMid;
                                }
                                else
                                {
                                    // Each leg's rates come from its own expiry: the date is
                                    // rebuilt from the tenor, then getRdRf gives Rf for the base
                                    // currency and Rd for the quote currency. Bid, ask and mid are
                                    // all set to that one rate and stored under band name plus
                                    // currency plus colDepo.
                                    string expdate = CalExperityDate(SelectPair.Split('/')[0], item.ExpireTenor);
                                    InterestRate rate = getRdRf(SelectPair, expdate);
                                    PricPo rf = new PricPo();
                                    rf.Mid = rf.Bid = rf.Ask = rate.Rf;
                                    addPricPo(bn + c1 + colDepo, rf);
                                    dtRow[col.FieldName] = toStr(rf.Mid, ic);
                                }

                                break;
                            case "Depo%2":
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = FullMid;
                                }
                                else
                                {
                                    string expdate = CalExperityDate(SelectPair.Split('/')[0], item.ExpireTenor);
                                    InterestRate rate = getRdRf(SelectPair, expdate);
                                    PricPo rf = new PricPo();
                                    rf.Mid = rf.Bid = rf.Ask = rate.Rd;
                                    addPricPo(bn + c2 + colDepo, rf);
                                    dtRow[col.FieldName] = toStr(rf.Mid, ic);
                                }

                                break;
                            case colPoints:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = FullMid;
                                }
                                else
                                {
                                    // Random starter value formatted with N4, e.g. 0.52347 shows
                                    // as 0.5235 under an en-US culture.
                                    dtRow[col.FieldName] = (random.NextDouble()).ToString("N4");
                                }

                                break;
                            case colForward:
                                if (a == 1)
                                {
                                    // The summary Forward cell shows Mid as its display type.
                                    dtRow[col.FieldName] = "Mid";
                                }
                                else
                                {
                                    dtRow[col.FieldName] = (random.NextDouble()).ToString("N4");
                                }
                                break;
                            case colVolSpreed:
                                // The summary band keeps no vol spread; each leg starts at "1".
                                if (a == 1) { }
                                else
                                {
                                    dtRow[col.FieldName] = "1";
                                }
                                break;
                        }
                    }

                    // The int is stored in a string column, so GroupName holds its text, e.g. "0"
                    // for Basis Terms.
                    dtRow["GroupName"] = group;

                    dt.Rows.Add(dtRow);
                }

                group++;
            }

            // The follow-up steps run only after every row exists and before dt is bound, so the
            // grid's first display shows the table as these calls leave it. This path also calls
            // setAllBarrier and CalGreeks, which setModuleKey does not.
            setEditColum(cnt);
            ChanagedColumnEdit();
            setDirection();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllStrike();
            setAllBarrier();
            setAllVol();
            CalGreeks("", 1, "");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);

            // The rebuilt table is bound, then every group is expanded so all sections show open.
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            bandedGridView1.ExpandAllGroups();
            // Subscribers receive getPayoffPo() once the grid is loaded; with no subscriber
            // nothing is raised.
            if (UIValueChanged != null) UIValueChanged.Invoke(getPayoffPo());
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        private void setModuleKey(OptionConfig oc)
        {
            // Same early exit as setModuleKeys: no config, or a config without legs, leaves the
            // grid unchanged.
            if (oc == null) return;
            if (oc.DicLeg == null || oc.DicLeg.Count == 0) return;
            // cnt counts the legs plus the summary band, e.g. two saved legs give cnt 3.
            int cnt = oc.DicLeg.Count + 1;
            setBandedGridColumn(cnt);

            dt = new DataTable();
            dicCellChanged = new System.Collections.Generic.Dictionary<string, List<string>>();
            dicPricPo = new System.Collections.Generic.Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();

            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            for (int i = 0; i < cnt; i++)
            {
                dt.Columns.Add("Leg" + i.ToString(), typeof(string));
                dt.Columns.Add("NGridColumn" + i.ToString(), typeof(string));
            }
            dt.Columns.Add("GroupName", typeof(string));

            //row1  
            dicNames = new Dictionary<string, List<string>>();
            // Same sections as setModuleKeys but without barrier rows; every leg is labelled Plain
            // Vanilla below.
            List<string> row1 = new List<string>();
            row1.Add(colPricingDate);
            row1.Add(colPair);
            row1.Add(colSpot);
            row1.Add(colSpotDate);
            row1.Add(colType);
            row1.Add(colExpireDate);
            row1.Add(colDirection);
            row1.Add(colCallPut);
            row1.Add(colStrike);

            row1.Add(colNotional);
            dicNames.Add("Basis Terms", row1);
            //row2
            List<string> row2 = new List<string>();
            row2.Add(colVolSurface);
            row2.Add(colPoints);
            row2.Add(colForward);
            row2.Add("Depo%1");
            row2.Add("Depo%2");
            dicNames.Add("Market Data", row2);
            //row3
            List<string> row3 = new List<string>();
            row3.Add(colVolSpreed);

            dicNames.Add("Spread Data", row3);
            //row4
            List<string> row4 = new List<string>();
            row4.Add(colGamma);
            row4.Add(colTheta);
            row4.Add(colVega);
            row4.Add(colVolga);
            row4.Add(colRho);
            dicNames.Add("Greeks", row4);
            //row5
            List<string> row5 = new List<string>();
            row5.Add("model");
            row5.Add(colVol);
            row5.Add(colPrice);
            row5.Add(colPremium);
            row5.Add(colDelta);
            row5.Add(colDeltaAmount);
            dicNames.Add("Result", row5);
            // The pair comes from the saved config; its currencies name the deposit rows and drive
            // the rate lookups below.
            SelectPair = oc.Pair;
            Random random = new Random();

            string c1 = SelectPair.Split('/')[0];
            string c2 = SelectPair.Split('/')[1];
            SpotDate_Pair = calValueDate("SPOT", c1);

            PricPo po = getMidPric(SelectPair);

            int columnCount = bandedGridView1.Bands.Count;

            int ic = this.IFxoPricingToolBLLService.getDps(SelectPair);
            // Same fallback as in setModuleKeys: 0 decimal places becomes 5.
            if (ic == 0) ic = 5;

            for (int i = 2; i < columnCount; i++)
            {
                string n = bandedGridView1.Bands[i].Name;

                // As in setModuleKeys, one mid price object is shared across all leg bands under
                // band name plus colSpot.
                dicPricPo.Add(n + colSpot, po);
            }

            setComboxCurrency(new string[] { c1, c2 });

            int group = 0;
            foreach (string keys in dicNames.Keys)
            {
                foreach (string name in dicNames[keys])
                {
                    DataRow dtRow = dt.NewRow();
                    if (name == "Depo%1") dtRow[0] = c1 + colDepo;
                    else if (name == "Depo%2") dtRow[0] = c2 + colDepo;
                    else dtRow[0] = name;
                    // Name1 takes the saved price, premium and delta types that getOptionConfig
                    // reads from this column, so the user's choice is restored instead of the
                    // defaults.
                    if (name == colPrice)
                    {
                        dtRow[1] = oc.PriceType;

                        setComboxPrice(c2);
                    }
                    else if (name == colPremium)
                        dtRow[1] = oc.PremiumType;
                    else dtRow[1] = "";

                    if (name == colDelta)
                    {
                        dtRow[0] = name;
                        dtRow[1] = oc.DeltaType;
                    }

                    var dicLegCfgs = oc.DicLeg;
                    for (int a = 1; a < columnCount; a++)
                    {
                        GridColumn col = bandedGridView1.Bands[a].Columns[0];
                        GridColumn col2 = bandedGridView1.Bands[a].Columns[1];
                        string bn = bandedGridView1.Bands[a].Name;
                        LegConfig item = null;
                        // Leg keys are band indices from getOptionConfig, so band a gets the leg
                        // saved from band a. The summary band has no entry, which leaves item
                        // null.
                        if (dicLegCfgs.ContainsKey(a)) item = dicLegCfgs[a];

                        switch (name)
                        {
                            case colPricingDate:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = System.DateTime.Now.ToString("yyyy/MM/dd");
                                    dtRow[col2.FieldName] = DateTime.Now.ToString("HH:mm");
                                }
                                else
                                {
                                    dtRow[col.FieldName] = "";
                                    dtRow[col2.FieldName] = "";
                                }
                                break;
                            case colPair:
                                dtRow[col.FieldName] = SelectPair;
                                break;
                            case colSpotDate:
                                dtRow[col.FieldName] = SpotDate_Pair;
                                break;
                            case colType:
                                // The exercise type is restored as saved, while the second Type
                                // cell is fixed: Combined for the summary band, Plain Vanilla for
                                // the legs.
                                dtRow[col.FieldName] = oc.Type;
                                dtRow[col2.FieldName] = a == 1 ? "Combined" : "Plain Vanilla";
                                break;
                            case colSpot:
                                if (a == 1)
                                {
                                    // The summary cell restores the spot display type, and the
                                    // legs follow it: "Full" shows bid and ask joined by '/', any
                                    // other value shows the mid.
                                    dtRow[col.FieldName] = oc.SpotType;
                                }
                                else
                                {
                                    if (oc.SpotType == "Full")
                                        dtRow[col.FieldName] = toStr(po.Bid, ic) + "/" + toStr(po.Ask, ic);
                                    else
                                        dtRow[col.FieldName] = toStr(po.Mid, ic);
                                }

                                break;
                            case colExpireDate:
                                if (a != 1)
                                {
                                    // The saved tenor is turned back into an expiry date using the
                                    // base currency.
                                    string expdate = CalExperityDate(SelectPair.Split('/')[0], item.ExPireDate);

                                    dtRow[col.FieldName] = item.ExPireDate;
                                    dtRow[col2.FieldName] = expdate;
                                }
                                break;
                            case colDirection:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = "";
                                    // The saved currency choices for Direction, Call/Put and
                                    // Notional go back into the same cells getOptionConfig read
                                    // them from.
                                    dtRow[col2.FieldName] = oc.DirectionCcy;
                                }
                                else
                                {
                                    dtRow[col.FieldName] = item.Direction;
                                    dtRow[col2.FieldName] = oc.DirectionCcy;
                                }
                                break;
                            case colCallPut:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = oc.CallPutCcy;
                                    dtRow[col2.FieldName] = "";
                                }
                                else
                                {
                                    dtRow[col.FieldName] = oc.CallPutCcy;
                                    dtRow[col2.FieldName] = item.CallPut;
                                }
                                break;
                            case colStrike:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = "";
                                    dtRow[col2.FieldName] = oc.StrikeGType;
                                }
                                else
                                {
                                    dtRow[col2.FieldName] = item.StrikeType;
                                }
                                break;
                            case colNotional:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = oc.NotionalCcy;
                                    dtRow[col2.FieldName] = "";
                                }
                                else
                                {
                                    dtRow[col.FieldName] = oc.NotionalCcy;
                                    // The notional that getOptionConfig saved as a double is
                                    // formatted back with toFormat and 2.
                                    dtRow[col2.FieldName] = toFormat(item.Notional, 2);
                                }
                                break;
                            case "model":
                                dtRow[col.FieldName] = ("Black-Scholes");
                                break;
                            case colVolSurface:
                                dtRow[col.FieldName] = oc.VolSurface;
                                break;
                            case "Depo%1":
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = oc.RfType;
                                }
                                else
                                {
                                    string expdate = CalExperityDate(SelectPair.Split('/')[0], item.ExPireDate);
                                    // Rates are fetched fresh for each leg's restored expiry,
                                    // because getOptionConfig saves only the display types and not
                                    // the rates.
                                    InterestRate rate = getRdRf(SelectPair, expdate);
                                    PricPo rf = new PricPo();
                                    rf.Mid = rf.Bid = rf.Ask = rate.Rf;
                                    addPricPo(bn + c1 + colDepo, rf);
                                    // Bid, ask and mid hold the same rate, so "Full" shows one
                                    // number twice: a rate r gives "r/r".
                                    if (oc.RfType == "Full")
                                        dtRow[col.FieldName] = toStr(rf.Bid, ic) + "/" + toStr(rf.Ask, ic);
                                    else
                                        dtRow[col.FieldName] = toStr(rf.Mid, ic);
                                }

                                break;
                            case "Depo%2":
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = oc.RdType;
                                }
                                else
                                {
                                    string expdate = CalExperityDate(SelectPair.Split('/')[0], item.ExPireDate);
                                    InterestRate rate = getRdRf(SelectPair, expdate);
                                    PricPo rf = new PricPo();
                                    rf.Mid = rf.Bid = rf.Ask = rate.Rd;
                                    addPricPo(bn + c2 + colDepo, rf);
                                    if (oc.RdType == "Full")
                                        dtRow[col.FieldName] = toStr(rf.Bid, ic) + "/" + toStr(rf.Ask, ic);

                                    else
                                        dtRow[col.FieldName] = toStr(rf.Mid, ic);
                                }

                                break;
                            case colPoints:
                                if (a == 1)
                                {
                                    dtRow[col.FieldName] = oc.PointType;
                                }
                                else
                                {
                                    // The leg cells of the Points and Forward rows again start
                                    // from random N4 values, since getOptionConfig saves neither.
                                    dtRow[col.FieldName] = (random.NextDouble()).ToString("N4");
                                }

                                break;
                            case colForward:
                                if (a == 1)
                                {
                                    // The summary Forward cell reads Mid only when spot and points
                                    // are both Mid; e.g. Full spot with Mid points gives Full.
                                    if (oc.PointType == "Mid" && oc.SpotType == "Mid")
                                        dtRow[col.FieldName] = "Mid";
                                    else
                                        dtRow[col.FieldName] = "Full";
                                }
                                else
                                {
                                    dtRow[col.FieldName] = (random.NextDouble()).ToString("N4");
                                }
                                break;
                            case colVolSpreed:
                                if (a == 1) { }
                                else
                                {
                                    dtRow[col.FieldName] = "1";
                                }
                                break;
                        }
                    }

                    // Section number for grouping, one per dicNames entry.
                    dtRow["GroupName"] = group;

                    dt.Rows.Add(dtRow);
                }

                group++;
            }

            // Same follow-up order as setModuleKeys but without setAllBarrier, and greeks come
            // from setGreeks instead of CalGreeks.
            setEditColum(cnt);
            ChanagedColumnEdit();
            setDirection();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllStrike();
            setAllVol();
            setGreeks("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);

            // The table is bound only after recalculation; then the groups are expanded and
            // listeners are notified with getPayoffPo().
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            bandedGridView1.ExpandAllGroups();
            if (UIValueChanged != null) UIValueChanged.Invoke(getPayoffPo());
        }
        #endregion

        /// <summary>
        /// Standard disposal: components is released only on an explicit Dispose, then the base
        /// class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container released in Dispose and sets font-based auto-scaling.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// Delegate types over the combo and list data types; any method with the matching
        /// parameter list can be wrapped in them, for example to pass to Control.Invoke.
        /// </summary>
        private delegate void ComboxTenors(List<DdlnDefTbl> list);

        private delegate void ComboxVolSurface(List<DxVolsurface> list);

        private delegate void setCombox(string[] strs);

        private delegate void setList(List<FxoPair> pairs);
    }
}
