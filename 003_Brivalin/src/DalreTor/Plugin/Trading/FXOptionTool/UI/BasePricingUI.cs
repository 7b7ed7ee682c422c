/*
 * Backs an FX option pricing grid. initData loads pairs, vol surfaces, tenors, currencies and
 * futures reference data from the BLL service into lookup collections. setBandedGridColumn
 * rebuilds the banded grid as a fixed label band plus one two-column band per leg, and
 * getPricingData walks the grid's DataRows to build a PricingData for one leg. Quotes typed into
 * the grid are parsed by setPricePo into PricPo bid/ask/mid entries kept in dicPricPo under a band
 * key plus row name; the price getters read them back, choosing bid or ask from direction and
 * call/put. The remaining helpers parse, round and format numbers and dates, turning unparseable
 * input into zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Model;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class BasePricingUI : UserControl
    {
        /// <summary>
        /// 初始化数据 currencyauypair vol
        /// </summary>
        private  void initData()
        {
            // Both dictionaries are rebuilt on each call, so the pair and surface lookups reflect
            // only the latest service results.
            dicVolsurface = new Dictionary<string, List<DxVolsurface>>();
            dicPair = new Dictionary<string, FxoPair>();
            FxoPairList = IFxoPricingToolBLLService.selectDalretorFxoPair();
            var volsurfaceS = IFxoPricingToolBLLService.selectVolsurface();
            TenorsList = IFxoPricingToolBLLService.GetAllTenors();
            var currencys = IFxoPricingToolBLLService.SelectCurrency();
            CurrencyList = new List<string>();
            // CurrencyList keeps each short name once, in the order the service first returns it.
            foreach (var c in currencys)
            {
                if (!CurrencyList.Contains(c.Shortname))
                    CurrencyList.Add(c.Shortname);
            }
            // Tenros receives each tenor's DdlnNm in service order; getTenors hands out this same
            // list.
            foreach (DdlnDefTbl Ddn in TenorsList)
            {
                Tenros.Add(Ddn.DdlnNm);
            }
            // For each pair the first FxoPair with a given Pair string is kept in dicPair, and its
            // vol surfaces are gathered by exact Pair match. If the same Pair string appears
            // again, surfaces not already in the stored list are appended, so the stored list is a
            // union without repeats by Contains equality.
            foreach (var child in FxoPairList)
            {
                if (!dicPair.ContainsKey(child.Pair))
                {
                    dicPair.Add(child.Pair, child);
                }

                var childVolsurfaceS = volsurfaceS.Where(a =>
                {
                    if (child.Pair == a.Pair)
                    {
                        return true;
                    }
                    return false;
                }).ToList();
                if (!dicVolsurface.ContainsKey(child.Pair))
                {
                    dicVolsurface.Add(child.Pair, childVolsurfaceS);
                }
                else
                {
                    foreach (DxVolsurface volsurfaceProc in childVolsurfaceS)
                    {
                        List<DxVolsurface> volsurfaceCollects = dicVolsurface[child.Pair];
                        if (!volsurfaceCollects.Contains(volsurfaceProc))
                            volsurfaceCollects.Add(volsurfaceProc);
                    }
                }
            }
            // Futures and choice-list maps are filled last, after the pair and surface data.
            getFuturesData();
        }

        /// <summary>
        /// 获取futuresCode数据
        /// </summary>
        public virtual void getFuturesData() {
            // Both choice lists come from the same lookup keyed by category name; each map goes
            // from internal value to display text, and the historical-vol labels get colHistorical
            // appended.
            List<Ats.Model.Common.Adbchoicesvalues> historList = IFxoPricingToolBLLService.GetAdbchoicesvalues("HistoricalVolDays");
            List<Ats.Model.Common.Adbchoicesvalues> comdtyList = IFxoPricingToolBLLService.GetAdbchoicesvalues("COMDTY_UNIT");
            if (historList != null && historList.Count > 0)
            {
                foreach (var item in historList)
                {
                    hisvoldaysMap.Add(item.Internalvalue, item.Itemdisplayname + colHistorical);
                }
            }
            if (comdtyList != null && comdtyList.Count > 0)
            {
                foreach (var item in comdtyList)
                {
                    comdtyUnitMap.Add(item.Internalvalue, item.Itemdisplayname);
                }
            }
            //futuresCode
            List<FuturesCode> FuturesCodeS = new List<FuturesCode>();
            // Futures codes are fetched only for the first future returned; with no futures the
            // code list stays empty, and both maps end up empty after the clears below.
            List<Futures> Futures = IFxoPricingToolBLLService.SelectFuture();
            if (Futures.Count > 0)
            {
                FuturesCodeS = IFxoPricingToolBLLService.SelectFuturescode(Futures[0].Shortname);
            }
            // Clearing first makes repeated calls replace rather than accumulate; an entry is
            // added only when ContainsT1 does not already report its short name, so the first
            // occurrence wins.
            FuMap.Clear();
            FuturesMap.Clear();
            foreach (Futures Ft in Futures)
            {
                if (!FuMap.ContainsT1(Ft.Shortname))
                    FuMap.Add(Ft.Shortname, Ft);
            }
            foreach (FuturesCode Fus in FuturesCodeS)
            {
                if (!FuturesMap.ContainsT1(Fus.Shortname))
                    FuturesMap.Add(Fus.Shortname, Fus);
            }
        }

        /// <summary>
        /// 获取tenor
        /// </summary>
        public List<string> getTenors() {
            // Returns the live list filled by initData, not a copy.
            return Tenros;
        }

        /// <summary>
        /// 获取报价数据
        /// </summary>
        public virtual PricingData getPricingData(DataRow[] drS, GridColumn gc1, GridColumn gc2, object o = null)
        {
            // Reads one leg of the grid: gc1 and gc2 are the leg's two columns as laid out by
            // setBandedGridColumn, drS the rows to read, and o an optional strike override. Fields
            // whose row is absent from drS keep PricingData's defaults.
            PricingData pricingData = new PricingData();
            // SelectPair must contain a slash or the second Split index throws; "EUR/USD" gives
            // one = "EUR" and two = "USD", which prefix the depo row names matched in the default
            // case.
            string one = SelectPair.Split('/')[0];
            string two = SelectPair.Split('/')[1];
            //方向
            DataRow[] fxrows = dt.Select("name='Direction' or name ='Call/Put'");
            string callPut = "";
            string dir = "";
            // key prefixes every dicPricPo lookup; it comes from the band holding gc1, which is 0
            // when gc1 sits in no leg band.
            int index = getBandIndex(gc1);
            string key = getBandKey(index);
            // The single-leg layout has two bands, and in that case GlobalType is not read from
            // NGridColumn0.
            int count = bandedGridView1.Bands.Count;
            foreach (DataRow fxrow in fxrows)
            {
                string name = fxrow["name"]?.ToString()??"";
                // Call/put is taken from the second column and direction from the first; any
                // direction text without "Buy" counts as Sell, including an empty cell.
                if (name == colCallPut)
                    callPut = fxrow[gc2.FieldName]?.ToString()??"";
                else if (name == colDirection)
                {
                    string value = fxrow[gc1.FieldName]?.ToString()??"";
                    if (value.Contains("Buy"))
                        dir = "Buy";
                    else
                        dir = "Sell";
                }
            }
            //数据
            foreach (DataRow dr in drS)
            {
                string cell = dr["name"]?.ToString()??"";
                switch (cell)
                {
                    case colKoBarrierDirect:
                    case colBarrierDirect:
                        string barrierdire1 = dr[gc1.FieldName]?.ToString()??"";
                        int tempindex = dirs.IndexOf(barrierdire1);
                        // dirs positions 0 and 2 mean up; any other position, including -1 when
                        // the text is not in dirs, gives DN.
                        if (tempindex == 0 || tempindex == 2)
                        {
                            pricingData.HBarrierDir = BarrierDirection.UP;
                        }
                        else
                        {
                            pricingData.HBarrierDir = BarrierDirection.DN;
                        }
                        break;
                    case colKiBarrierDirect:
                        string barrierdire2 = dr[gc1.FieldName]?.ToString()??"";
                        int tempindex1 = dirs.IndexOf(barrierdire2);
                        // For the knock-in barrier only position 0 counts as up, so position 2
                        // gives DN here, unlike the case above.
                        if (tempindex1 == 0)
                        {
                            pricingData.LBarrierDir = BarrierDirection.UP;
                        }
                        else
                        {
                            pricingData.LBarrierDir = BarrierDirection.DN;
                        }
                        break;
                    case colExpireDate:
                        // Separators are stripped, so "yyyy/MM/dd" or "yyyy-MM-dd" text becomes
                        // "yyyyMMdd".
                        pricingData.ExpireDate = (dr[gc2.FieldName]?.ToString()??"").Replace("/", "").Replace("-","");
                        break;
                    case colCallPut:
                        pricingData.CPType = dr[gc2.FieldName]?.ToString()??"";
                        break;
                    case colSpot:
                        // Spot, points and forward are not read from the cell but from dicPricPo
                        // via key plus row name, with bid or ask chosen by direction and call/put.
                        pricingData.Spot = getPricByName(key + colSpot, dir, callPut);
                        break;
                    case colStrike:
                        // A non-empty override wins: a string sets only StrikeType and a double
                        // sets only Strike, leaving the other at its default, and any other type
                        // sets neither. Without an override both come from the row.
                        if (!string.IsNullOrEmpty(o?.ToString() ?? string.Empty))
                        {
                            if (o is String)
                            {
                                pricingData.StrikeType = o?.ToString() ?? string.Empty;
                            }
                            else if (o is double)
                            {
                                double.TryParse(o?.ToString() ?? string.Empty, out pricingData.Strike);
                            }
                        }
                        else
                        {
                            double.TryParse(dr[gc1.FieldName]?.ToString()??"", out pricingData.Strike);
                            pricingData.StrikeType = dr[gc2.FieldName]?.ToString() ?? "";
                        }
                        if (count != 2)
                            pricingData.GlobalType = dr["NGridColumn0"]?.ToString()??"";
                        break;
                    case colVol:
                        // Vol uses the direction-only lookup, ignoring call/put, and is converted
                        // from percent: 12.5 becomes 0.125.
                        pricingData.V = getPricByName(key + colVol, dir);
                        pricingData.V = pricingData.V / 100;
                        break;
                    case colNotional:
                        // Group separators are removed before parsing, so "1,000,000" gives
                        // 1000000; a failed parse sets the field to 0.
                        string no= (dr[gc2.FieldName]?.ToString() ?? "").Replace(",", "");
                        double.TryParse(no, out pricingData.Notional);
                        pricingData.NotionalCcy = dr[gc1.FieldName]?.ToString() ?? "";
                        break;
                    case colPayOff:
                        string pay = (dr[gc2.FieldName]?.ToString() ?? "").Replace(",", "");
                        double.TryParse(pay, out pricingData.Payoff);
                        pricingData.PayoffCcy = dr[gc1.FieldName]?.ToString() ?? "";
                        break;
                    case colPoints:
                        pricingData.Points = getPricByName(key + colPoints, dir, callPut);
                        break;
                    case colForward:
                        pricingData.Forward = getPricByName(key + colForward, dir, callPut);
                        break;
                    case colPremium:
                        // As with price and delta, the currency or type label comes from the name1
                        // column, while gc1 fills BPremium and gc2 fills APremium.
                        pricingData.PremiumCcy = dr["name1"]?.ToString() ?? "";
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pricingData.BPremium);
                        double.TryParse(dr[gc2.FieldName]?.ToString() ?? "", out pricingData.APremium);
                        break;
                    case colPrice:
                        pricingData.PriceType = dr["name1"]?.ToString() ?? "";
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pricingData.BPrice);
                        double.TryParse(dr[gc2.FieldName]?.ToString() ?? "", out pricingData.APrice);
                        // A label containing "%" marks percent prices, so 1.5 in a column becomes
                        // 0.015.
                        if (pricingData.PriceType.Contains("%"))
                        {
                            pricingData.BPrice = pricingData.BPrice / 100;
                            pricingData.APrice = pricingData.APrice / 100;
                        }
                        break;
                    case colDelta:
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pricingData.Delta);
                        // Delta is entered in percent: 25 becomes 0.25.
                        pricingData.Delta = pricingData.Delta / 100;
                        pricingData.DeltaType = dr["name1"]?.ToString() ?? "";
                        break;
                    case colDirection:
                        // The Direction row also sets PricingData.Direction, using the same
                        // Buy-else-Sell rule used for dir above.
                        string dirValue = dr[gc1.FieldName]?.ToString() ?? "";
                        if (dirValue.Contains("Buy"))
                            pricingData.Direction = "Buy";
                        else
                            pricingData.Direction = "Sell";
                        break;
                    case colDeltaAmount:
                        double.TryParse((dr[gc1.FieldName]?.ToString() ?? "").Replace(",",""), out pricingData.DeltaAmount);
                        break;
                    case colVolSpreed:
                        double.TryParse(dr[gc1.FieldName]?.ToString()??"", out pricingData.VolSpreed_bid);
                        double.TryParse(dr[gc2.FieldName]?.ToString()??"", out pricingData.VolSpreed_ask);
                        break;
                    case colBarrier:
                    // Plain, up and knock-out barriers share the H fields, and low and knock-in
                    // barriers share the L fields; rebates below are split the same way.
                    case colUpBarrier:
                    case colKoBarrier:
                        double.TryParse(dr[gc1.FieldName]?.ToString()??"", out pricingData.HBarrier);
                        pricingData.HBarrierType = dr[gc2.FieldName]?.ToString()??"";
                        break;
                    case colLowBarrier:
                    case colKiBarrier:
                        double.TryParse(dr[gc1.FieldName]?.ToString()??"", out pricingData.LBarrier);
                        pricingData.LBarrierType = dr[gc2.FieldName]?.ToString()??"";
                        break;
                    case colRebate:
                    case colUpRebate:
                    case colKoRebate:
                        double.TryParse(dr[gc1.FieldName]?.ToString()??"", out pricingData.HRebate);
                        break;
                    case colLowRebate:
                    case colKiRebate:
                        double.TryParse(dr[gc1.FieldName]?.ToString()??"", out pricingData.LRebate);
                        break;
                    case colType:
                        pricingData.optType = dr[gc2.FieldName]?.ToString()??"";
                        // Enum.Parse throws for text that is not an ExType name, including an
                        // empty cell, and this method does not catch it.
                        pricingData.ExType = (ExType)Enum.Parse(typeof(ExType), dr[gc1.FieldName]?.ToString()??"");
                        break;
                    case colVolSurface:
                        pricingData.SurfaceShortname = dr[gc1.FieldName]?.ToString()??"";
                        break;
                    case colPricingDate:
                        // The pricing date is read by position from the row's third column, not
                        // from gc1 or gc2.
                        pricingData.PricingDate = (dr[2]?.ToString()??"").Replace("/", "").Replace("-", "");
                        break;
                    case colModel:
                        try
                        {
                            // the model combo shows "Black-Scholes", "Black PDE": without the dash or space they are PricingModel names
                            pricingData.PricingModel = (PricingModel)Enum.Parse(typeof(PricingModel), (dr[gc1.FieldName]?.ToString()??"").Replace("-", "").Replace(" ", ""));
                        }
                        catch (Exception ex)
                        {
                            // A model name that does not parse is logged, and PricingModel keeps
                            // its default so the rest of the rows are still read.
                            Brivalin.Common.LogHelper.Error(ex);
                        }
                        break;
                    default:
                        // Depo rows are named by currency plus colDepo. The first currency's rate
                        // goes through getPricByRf, whose bid/ask choice is the reverse of
                        // getPricByName used for the second; both are percent, so 3 becomes 0.03.
                        if (cell == one + colDepo)
                        {
                            pricingData.Rf = getPricByRf(key + one + colDepo, dir, callPut);
                            pricingData.Rf = pricingData.Rf / 100;
                        }
                        else if (cell == two + colDepo)
                        {
                            pricingData.Rd = getPricByName(key + two + colDepo, dir, callPut);
                            pricingData.Rd = pricingData.Rd / 100;
                        }
                        break;
                }
            }
            // Without a pricing-date row, DBTime supplies the date in the same yyyyMMdd form.
            if (string.IsNullOrEmpty(pricingData.PricingDate))
                pricingData.PricingDate = DBTime.ToString("yyyyMMdd");
            return pricingData;
        }

        /// <summary>
        /// 根据key获取报价
        /// </summary>
        public virtual double getPricByName(string name, string side, string CallPut)
        {
            // Buy with Call reads Bid, Buy with Put reads Ask, Sell with Call reads Ask, and Sell
            // with Put reads Bid. Matching is a case-sensitive substring test, so "Buy" contains B
            // and "Call" contains C. A missing quote gives 0.
            double price = 0;
            PricPo prc = getPricPo(name);
            if (prc == null)
            {
                return 0;
            }
            if (side.Contains("B"))
            {
                if (CallPut.Contains("C"))
                    price = prc.Bid;
                else
                    price = prc.Ask;
            }
            else
            {
                if (CallPut.Contains("C"))
                    price = prc.Ask;
                else
                    price = prc.Bid;
            }
            return price;
        }

        /// <summary>
        /// 根据key获取报价
        /// </summary>
        public virtual double getPricByRf(string name, string side, string CallPut)
        {
            // Same lookup with the opposite choice: Buy with Call reads Ask, Buy with Put reads
            // Bid, Sell with Call reads Bid, and Sell with Put reads Ask.
            double price = 0;
            PricPo prc = getPricPo(name);
            if (prc == null)
            {
                return 0;
            }
            if (side.Contains("B"))
            {
                if (CallPut.Contains("C"))
                    price = prc.Ask;
                else
                    price = prc.Bid;
            }
            else
            {
                if (CallPut.Contains("C"))
                    price = prc.Bid;
                else
                    price = prc.Ask;
            }
            return price;
        }

        /// <summary>
        /// 根据key获取报价
        /// </summary>
        public virtual double getPricByName(string name, string side)
        {
            // Direction-only lookup: a side containing "B" reads Bid and anything else reads Ask;
            // 0 when no quote is stored.
            double price = 0;
            PricPo prc = getPricPo(name);
            if (prc == null)
            {
                return 0;
            }
            if (side.Contains("B"))
            {
                price = prc.Bid;
            }
            else
            {
                price = prc.Ask;
            }
            return price;
        }
        /// <summary>
        /// Lets setBandedGridColumn call itself again through Control.Invoke, passing the leg
        /// count.
        /// </summary>
        public delegate void setLeg(int leg);

        /// <summary>
        /// 设置绑定表格列结构
        /// </summary>
        public virtual void setBandedGridColumn(int leg)
        {
            // Grid changes belong on the UI thread, so calls from other threads are marshalled
            // with the blocking Invoke and this call returns once that rebuild is done.
            if (this.InvokeRequired)
            {
                this.Invoke(new setLeg(setBandedGridColumn), leg);
                return;
            }
            // Columns, bands and sorting are cleared so the layout is rebuilt from scratch for the
            // new leg count.
            bandedGridView1.Columns.Clear();
            bandedGridView1.Bands.Clear();
            bandedGridView1.SortInfo.Clear();
            // The first band, fixed at the left, holds the row labels: a read-only Name column and
            // an editable Name1 column, 100 + 45 = 145 wide.
            BandedGridColumn firstband = new BandedGridColumn();
            firstband.Caption = "bandedGridColumn1";
            firstband.FieldName = "Name";
            firstband.Name = "bandedGridColumn1";
            firstband.Visible = true;
            firstband.Width = 100;
            firstband.OptionsColumn.AllowEdit = false;
            firstband.OptionsColumn.AllowEdit = false;
            firstband.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            firstband.OptionsColumn.AllowMove = false;
            firstband.OptionsColumn.AllowShowHide = false;
            firstband.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            firstband.OptionsFilter.AllowFilter = false;

            BandedGridColumn secondband = new BandedGridColumn();
            secondband.Caption = "bandedGridColumn2";
            secondband.Name = "bandedGridColumn2";
            secondband.Visible = true;
            secondband.FieldName = "Name1";
            secondband.Width = 45;
            secondband.OptionsColumn.AllowEdit = true;
            secondband.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            secondband.OptionsColumn.AllowMove = false;
            secondband.OptionsColumn.AllowShowHide = false;
            secondband.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            secondband.OptionsFilter.AllowFilter = false;


            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                 firstband,
                 secondband});

            GridBand gridfirstband = bandedGridView1.Bands.AddBand("gridBand1");
            gridfirstband.Caption = "gridBand1";
            gridfirstband.Columns.Add(firstband);
            gridfirstband.Columns.Add(secondband);
            gridfirstband.Name = "gridBand1";
            gridfirstband.OptionsBand.ShowCaption = false;
            gridfirstband.Width = 145;
            gridfirstband.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            // One leg gets a single band with columns Leg0 and NGridColumn0. The band is named
            // Leg1, and the fixed band's Name is also set to Leg1. This layout gives two bands,
            // the count getPricingData tests.
            if (leg == 1)
            {
                string legname = "Leg1";
                GridBand gridfirstband2 = bandedGridView1.Bands.AddBand(legname);
                gridfirstband2.Name = legname;
                gridfirstband.Name = legname;
                BandedGridColumn bandColumn2 = new BandedGridColumn();
                bandColumn2.Name = "bandedGridColumn3";
                bandColumn2.FieldName = "Leg0";
                bandColumn2.Name = "bandedGridColumn3";
                bandColumn2.Visible = true;
                bandColumn2.Width = 90;
                bandColumn2.OptionsColumn.AllowEdit = false;
                bandColumn2.AppearanceCell.Options.UseTextOptions = true;
                bandColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                bandColumn2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                bandColumn2.OptionsColumn.AllowMove = false;
                bandColumn2.OptionsColumn.AllowShowHide = false;
                bandColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                bandColumn2.OptionsFilter.AllowFilter = false;

                BandedGridColumn bandColumn3 = new BandedGridColumn();
                bandColumn3.Visible = true;
                bandColumn3.FieldName = "NGridColumn0";
                bandColumn3.OptionsColumn.AllowEdit = false;
                bandColumn3.AppearanceCell.Options.UseTextOptions = true;
                bandColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                bandColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                bandColumn3.OptionsColumn.AllowMove = false;
                bandColumn3.OptionsColumn.AllowShowHide = false;
                bandColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                bandColumn3.OptionsFilter.AllowFilter = false;
                bandColumn3.Width = 123;

                gridfirstband2.Width = 213;
                this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                    bandColumn2,
                    bandColumn3});
                gridfirstband2.Columns.Add(bandColumn2);
                gridfirstband2.Columns.Add(bandColumn3);
            }
            else
            {
                // For several legs, leg i gets band Leg{i} with columns Leg{i} and NGridColumn{i},
                // 90 + 123 = 213 wide. For example, 3 legs give bands Leg0 to Leg2 and four bands
                // in all, and getBandIndex returns 1 to 3 for them.
                for (int i = 0; i < leg; i++)
                {
                    // After the loop ColumnIndex holds leg - 1; with leg 0 or 1 it is not touched
                    // here.
                    ColumnIndex = i;
                    string legname = "Leg" + i;
                    GridBand gridfirstband2 = bandedGridView1.Bands.AddBand(legname);
                    gridfirstband2.Name = legname;
                    gridfirstband2.Caption = legname;
                    BandedGridColumn bandColumn2 = new BandedGridColumn();
                    bandColumn2.Caption = legname;
                    bandColumn2.FieldName = legname;
                    bandColumn2.Name = legname;
                    bandColumn2.Visible = true;
                    bandColumn2.Width = 90;
                    bandColumn2.OptionsColumn.AllowEdit = false;
                    bandColumn2.AppearanceCell.Options.UseTextOptions = true;
                    bandColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                    bandColumn2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                    bandColumn2.OptionsColumn.AllowMove = false;
                    bandColumn2.OptionsColumn.AllowShowHide = false;
                    bandColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    bandColumn2.OptionsFilter.AllowFilter = false;

                    BandedGridColumn bandColumn3 = new BandedGridColumn();
                    bandColumn3.Visible = true;
                    bandColumn3.FieldName = "NGridColumn" + i;
                    bandColumn3.Caption = "NGridColumn" + i;
                    bandColumn3.Name = "NGridColumn" + i;
                    bandColumn3.OptionsColumn.AllowEdit = false;
                    bandColumn3.Width = 123;
                    bandColumn3.AppearanceCell.Options.UseTextOptions = true;
                    bandColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                    bandColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                    bandColumn3.OptionsColumn.AllowMove = false;
                    bandColumn3.OptionsColumn.AllowShowHide = false;
                    bandColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    bandColumn3.OptionsFilter.AllowFilter = false;
                    gridfirstband2.Width = 213;
                    // Only the first leg band hides its caption.
                    if (i == 0)
                        gridfirstband2.OptionsBand.ShowCaption = false;
                    else
                    {
                        bandColumn2.OptionsColumn.AllowEdit = false;
                        bandColumn3.OptionsColumn.AllowEdit = false;
                    }
                    this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                    bandColumn2,
                    bandColumn3});
                    gridfirstband2.Columns.Add(bandColumn2);
                    gridfirstband2.Columns.Add(bandColumn3);
                }
            }
            // A GroupName column groups the rows into ascending sections. The group format shows
            // image, value and summary text but leaves out the column caption.
            BandedGridColumn bandColumnGroup = new BandedGridColumn();
            bandColumnGroup.Name = "GroupName";
            bandColumnGroup.FieldName = "GroupName";
            bandColumnGroup.GroupIndex = 0;
            bandColumnGroup.Visible = true;
            bandedGridView1.GroupCount = 1;
            this.bandedGridView1.Columns.Add(bandColumnGroup);
            bandedGridView1.GroupFormat = "[#image]{1} {2}";
            bandedGridView1.SortInfo.Add(new GridColumnSortInfo(bandColumnGroup, DevExpress.Data.ColumnSortOrder.Ascending));
        }

        public virtual void addPricPo(string name, PricPo pp)
        {
            // Inserts or overwrites, so the latest quote for a key replaces any earlier one.
            if (dicPricPo.ContainsKey(name))
            {
                dicPricPo[name] = pp;
            }
            else
            {
                dicPricPo.Add(name, pp);
            }
        }

        /// <summary>
        /// 根据key获取当前过滤层级的报价实体
        /// </summary>
        public PricPo getPricPo(string name)
        {
            // Returns null for an unknown key; the price getters turn that into 0.
            PricPo pricpos = null;
            if (dicPricPo.ContainsKey(name))
                pricpos = dicPricPo[name];
            return pricpos;
        }
        
        /// <summary>
        /// 获取GridCloumn所在列
        /// </summary>
        public virtual int getBandIndex(GridColumn gc)
        {
            // Band 0 is the fixed label band and is skipped, so 0 also means gc is in no leg band.
            // Each later band must hold at least two columns, as setBandedGridColumn builds them;
            // if several bands match, the last index wins.
            int retindex = 0;
            int count = bandedGridView1.Bands.Count;
            for (int i = 1; i < count; i++)
            {
                GridColumn gc1 = bandedGridView1.Bands[i].Columns[0];
                GridColumn gc2 = bandedGridView1.Bands[i].Columns[1];
                if (gc1 == gc || gc2 == gc)
                    retindex = i;
            }
            return retindex;
        }
    

        /// <summary>
        /// 设置报价
        /// </summary>
        public virtual void setPricePo(string Value, string name, int index)
        {
            // The Leg0 cell of row index decides the format: "Full" means a "bid/ask" pair, and
            // anything else means a single number.
            string type = dt.Rows[index]["Leg0"]?.ToString()??"";
            PricPo pricpo = new PricPo();
            if (type == "Full")
            {
                // For example "1.0850/1.0852" gives Bid 1.085, Ask 1.0852 and Mid 1.0851, rounded
                // to 5 places. A Full value without a slash stores all zeros.
                if (Value.Contains("/"))
                {
                    string bid = Value.Split('/')[0];
                    string ask = Value.Split('/')[1];
                    double.TryParse(bid, out pricpo.Bid);
                    double.TryParse(ask, out pricpo.Ask);
                    pricpo.Mid = toDouble((pricpo.Ask + pricpo.Bid) / 2, 5);
                }
            }
            else
            {
                // A single value fills bid, ask and mid alike, so direction makes no difference
                // for this quote.
                double.TryParse(Value, out pricpo.Bid);
                pricpo.Ask = pricpo.Mid = pricpo.Bid;
            }
            // getPricingData looks quotes up by band key plus row name, so name must follow that
            // form for this quote to be found.
            addPricPo(name, pricpo);
        }
        public virtual double Str2Double(object o)
        {
            // Null or unparseable input gives 0, and text that parses to NaN is also mapped to 0.
            double val = 0;
            double.TryParse(o?.ToString() ?? "", out val);
            if (double.IsNaN(val))
                return 0;
            else
                return val;
        }

        /// <summary>
        /// 转为自定义小数位数
        /// </summary>
        public virtual double toDouble(object o, int len)
        {
            // Rounds half away from zero, so 0.125 to 2 places gives 0.13 rather than the banker's
            // 0.12; non-numeric input gives 0.
            double val = 0;
            double.TryParse(o?.ToString() ?? "", out val);
            if (double.IsNaN(val))
                return 0;
            else
                return Math.Round(val, len, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 转为自定义位数字符串
        /// </summary>
        public virtual string toStr(object o, int len)
        {
            // Formats with exactly len decimals after the same rounding, so 3 with len 2 gives
            // "3.00"; parsing and formatting both follow the current culture.
            double val = 0;
            double.TryParse(o?.ToString() ?? "", out val);
            if (double.IsNaN(val))
                return "0";
            else
            {
                val = Math.Round(val, len, MidpointRounding.AwayFromZero);
                return "" + val.ToString("f" + len);
            }
        }
        public virtual string toFormat(object o,int len)
        {
            string temp = "";
            double val = 0;
            // o must not be null, since ToString is called on it directly. A value with a slash is
            // formatted part by part with group separators: "1234.5/2345.6" with len 2 gives
            // "1,234.50/2,345.60" under an en-US culture, and any parts after the second are
            // dropped.
            if (o.ToString().Contains("/"))
            {
                string[] temps = o.ToString().Split('/');
                double val1 = 0;
                double val2 = 0;
                double.TryParse(temps[0], out val1);
                double.TryParse(temps[1], out val2);
                temp = string.Format("{0:N"+len+"}", val1) + "/" + string.Format("{0:N" + len + "}", val2);
            }
            else
            {
                // A single value is first rounded half away from zero and then formatted the same
                // way; unparseable text comes out as a formatted 0.
                double.TryParse(o?.ToString() ?? "", out val);
                val = Math.Round(val, len, MidpointRounding.AwayFromZero);
                temp = string.Format("{0:N" + len + "}", val);
            }
            return temp;
        }

        /// <summary>
        /// 时间转化为数字
        /// </summary>
        /// <returns></returns>
        public virtual int timeToInt(string time)
        {
            // Separators are removed and the result is cut to 8 characters, so "yyyy-MM-dd HH:mm"
            // keeps only the yyyyMMdd digits before parsing. Null, empty or non-numeric text gives
            // 0.
            if (!string.IsNullOrEmpty(time))
            {
                if (time.Contains("/"))
                    time = time.Replace("/", "");
                if (time.Contains("-"))
                    time = time.Replace("-", "");
                if (time.Length > 8)
                    time = time.Substring(0, 8);
            }
            int val = 0;
            int.TryParse(time, out val);
            return val;

        }
    }
}
