/*
 * Prices FX double-barrier and KIKO options in a DevExpress banded grid. Each grid row is a named
 * term, and the leg band gives each row a value cell and a type or label cell. On Load the knock
 * type is chosen from OptionType and the grid events are hooked. loadUI then builds the two-band
 * layout and calls setDataTable, which fills the rows group by group, seeds them from the pricing
 * service and runs the recalculation chain: rates, forward, points, strike, barriers, vol, greeks,
 * delta, vega, price, premium and delta amount. Each user edit passes
 * bandedGridView1_ValidatingEditor, which sets iw, and then bandedGridView1_CellValueChanged,
 * which reruns the part of that chain the row affects. The shared state is dt, the bid/ask/mid
 * price cache (addPricPo/getPricPo), the dicEditInt edit map, the dicCellChanged change markers
 * and the barrier direction and type fields, and most changes end by raising UIValueChanged with
 * getPayoffPo().
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using Brivalin.Frame.Utils;
using Brivalin.UI.Loading;
using Brivalin.YG.Plugin.Trading.Properties;
using Brivalin.DalreTor.Plugin.Trading;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// One class serves both "Double Barrier" and "KIKO Barrier" screens. The OptionType string
    /// decides which barrier and rebate rows setDataTable creates, which rows CalBarrier recomputes
    /// and which knock type Load sets. Any other OptionType value gets neither set of barrier rows
    /// and keeps knocktype at DoubleKnockIn.
    /// </summary>
    public class DoubleBarrier : BasePricingUI
    {
        public IFxoPricingToolBLLService iFxoPricingToolBLLService;
        /// <summary>
        /// Plain unsigned decimal: 1 to 10 integer digits and an optional point with up to 6
        /// decimals. "6.8512" and "12." pass, while "-1", ".5" and "1,000.00" fail, so callers
        /// strip commas before testing.
        /// </summary>
        private static Regex regexNum = new Regex("^(\\d){1,10}(\\.\\d{0,6}){0,1}$");
        /// <summary>
        /// These knock-type texts are also names in the pricing OptionType enum. The UIOptionType
        /// getter parses knocktype with Enum.Parse, and ricobInOut writes its selected text
        /// straight into knocktype, so the combo items must stay spelled exactly like these
        /// constants.
        /// </summary>
        private const string doubleKnockIn = "DoubleKnockIn";
        private const string doubleKnockOut = "DoubleKnockOut";
        private const string knockInOut = "KnockInOut";
        /// <summary>
        /// Prefix for the Direction cell and the side combo items. With "Bank" the Direction row
        /// reads "Bank Buy" or "Bank Sell"; getPayoffPo only checks whether that text contains
        /// "Buy".
        /// </summary>
        private string customerType = "Bank";

        /// <summary>
        /// Setting the customer type always rebuilds the side combo. The table-dependent steps run
        /// only once dt has rows, so a value set before Load only changes the prefix that
        /// setDataTable later writes into the Direction row.
        /// </summary>
        public override string CustomerType
        {
            get { return customerType; }
            set
            {
                customerType = value;
                setComboxDirection(customerType);
                if (dt == null || dt.Rows.Count == 0)
                    return;
                // Keeps the current Buy/Sell side and swaps only the prefix. Edit rights are then
                // refreshed, and price and premium are recomputed under the new prefix.
                setDirection();
                ChanagedColumnEdit();
                setPrice("");
                setPremium("");
                GridCongrol.RefreshDataSource();
                if (UIValueChanged != null)
                    UIValueChanged(getPayoffPo());
            }
        }

        /// <summary>
        /// Current solve-target text. The setter refreshes the grid because CustomDrawCell paints
        /// the solved-for row in red and isEditBool hands three of the targets to ColumnEditAble,
        /// so both depend on this value.
        /// </summary>
        private string STarge
        {
            get
            {
                return sTarge;
            }

            set
            {
                sTarge = value;
                gridControl1.RefreshDataSource();
            }
        }

        public override Ats.Foundation.Common.FxOptionPricing.Model.OptionType UIOptionType
        {
            get
            {
                // Re-parsed from knocktype on every read and pushed into the base property, so a
                // value given to the setter is replaced on the next read. Enum.Parse throws for
                // text that is not an enum name, which is why setGreeks swaps an empty knocktype
                // for DoubleKnockIn first.
                base.UIOptionType = (Ats.Foundation.Common.FxOptionPricing.Model.OptionType)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.OptionType), knocktype);
                return base.UIOptionType;
            }
            set
            {
                base.UIOptionType = value;
            }
        }

        /// <summary>
        /// Draws the merged cells for gridControl1_Paint. It is built in the constructor from
        /// bandedGridView1, so AddView must have created the view before it.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.Utils.MyGridPainter myGridPainter = null;
        /// <summary>
        /// True while loadUI or the refresh button rewrites cells. bandedGridView1_CellValueChanged
        /// returns at once while it is set, so those programmatic writes don't start a second
        /// recalculation chain.
        /// </summary>
        private bool LoadStatus = false;
        private string sTarge;

        public override DataTable getDataTable()
        {
            // Returns a detached copy of dt. Copy brings the schema and rows, Clear empties it,
            // and the rows are re-added from ItemArray, which leaves every row in the Added state.
            // Changes made to the copy never reach the grid.
            DataTable ddt = dt.Copy();
            ddt.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ddt.Rows.Add(dt.Rows[i].ItemArray);
            }
            return ddt;
        }

        /// <summary>
        /// Spot value date as "yyyy/MM/dd", set by setDataTable from calValueDate.
        /// ricobDate_EditValueChanged parses it to turn a picked expiry date into a day count.
        /// </summary>
        private string SpotDate_Pair = "";

        /// <summary>
        /// Rate-side label written into the Leg0 cell of the Spot, Points, Forward and deposit
        /// rows. checkText treats the other label, "Full", as a "bid/ask" pair.
        /// </summary>
        private string FullMid = "Mid";
        /// <summary>
        /// Unit suffix for the Price row label. The leading space makes "CNY" + PriceType read "CNY
        /// Pips"; the ricobPrice combo offers this unit and " %".
        /// </summary>
        private string PriceType = " Pips";
        private string knocktype = "DoubleKnockIn";
        /// <summary>
        /// Starting barrier labels, in the N%ITMx/N%OTMx form that StrOrNumberCheck accepts. The
        /// handlers rewrite them according to call/put and barrier direction before setBarrier
        /// turns a label into a level.
        /// </summary>
        private string HBarrierType = "5%OTMS";
        private string LBarrierType = "5%ITMS";
        private string marketType = "European";
        private string KiBarrierDir = "";
        /// <summary>
        /// Decimal places for the selected pair, reloaded by loadUI from getDps, with 0 replaced by
        /// 4. It sets barrier and forward precision and the divisor 10^dps used when scaling the
        /// vol spread.
        /// </summary>
        private int dps = 4;
        /// <summary>
        /// Directions passed as HDirection and LDirection to every pricing call.
        /// INDIRECT/DOWNDIRECT is the starting pair. Every handler that changes them assigns both
        /// at once as an opposite pair, so the two never hold the same value.
        /// </summary>
        private BarrierDirection HBarrierDir = BarrierDirection.INDIRECT;
        private BarrierDirection LBarrierDir = BarrierDirection.DOWNDIRECT;
        private DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        private DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        private DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Delegates used to re-enter the combo fillers on the UI thread through Invoke when they
        /// are called from another thread.
        /// </summary>
        private delegate void setCombox(string[] strs);
        private delegate void setList(List<FxoPair> pairs);
        private delegate void ComboxTenors(List<DdlnDefTbl> list);

        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            get
            {
                return this.iFxoPricingToolBLLService;
            }
            set
            {
                this.iFxoPricingToolBLLService = value;
            }
        }


        /// <summary>
        /// Trade date passed to the pricing service as "yyyyMMdd", taken from the local clock on
        /// each read. calValueDate starts from DBTime instead, so the two sources can differ.
        /// </summary>
        public override string TraderDate
        {
            get
            {
                return System.DateTime.Now.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// Overlay shown over gridControl1 by setUIStatus(false) and hidden by setUIStatus(true)
        /// around long recalculations.
        /// </summary>
        private Loading loading = new Loading();

        /// <summary>
        /// Raised with getPayoffPo() after a change settles, so listeners receive the rebuilt leg
        /// list. Every raise site checks for null first.
        /// </summary>
        public override event PricingUIValue UIValueChanged;

        /// <summary>
        /// The order matters. AddView creates gridControl1 and bandedGridView1; InitControls then
        /// registers the editors with that grid and ends the view's initialisation; only after that
        /// can the painter wrap the view. Building the table waits for Load.
        /// </summary>
        public DoubleBarrier()
        {
            AddView();
            InitControls();
            myGridPainter = new Utils.MyGridPainter(bandedGridView1);
            Load += new EventHandler(StandardBarrier_Load);
            RefreshMktData.Click += new EventHandler(RefreshMktData_Click);
        }

        /// <summary>
        /// Refreshes market data for the whole panel. Spot is reloaded from the current mid, the
        /// pricing date is set to now, the Points and deposit rows go back to Mid, and then rates,
        /// forwards, points and every result are recomputed. Spot and pricing-date markers are
        /// cleared first and the forward-related markers afterwards, so only user edits stay
        /// highlighted.
        /// </summary>
        private void RefreshMktData_Click(object sender, EventArgs e)
        {
            // Needs a Spot row in dt, so the panel must have been loaded before this button is
            // used.
            DataRow[] drsSpot = dt.Select("name='Spot'");
            PricPo spotPro = getMidPric(SelectPair);
            drsSpot[0]["Leg0"] = "Mid";
            drsSpot[0]["NGridColumn0"] = toStr(spotPro.Mid, dps);
            addPricPo(colSpot, spotPro);
            DataRow[] drsInitialDate = dt.Select("name ='Pricing Date'");
            if (drsInitialDate != null && drsInitialDate.Count() > 0)
            {
                drsInitialDate[0]["Leg0"] = System.DateTime.Now.ToString("yyyy/MM/dd");
                drsInitialDate[0]["NGridColumn0"] = System.DateTime.Now.ToString("HH:mm");
            }
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(colSpot))
                {
                    dicCellChanged.Remove(colSpot);
                }
                if (dicCellChanged.ContainsKey(colPricingDate))
                    dicCellChanged.Remove(colPricingDate);
            }


            // SelectPair has the form "CCY1/CCY2". Index 0 is the base currency, whose deposit row
            // feeds rf, and index 1 is the quote currency, whose row feeds rd; for example
            // "EUR/USD" gives "EUR" and "USD".
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            DataRow[] drsPoints = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'",
                colPoints, depoPair + colDepo, depoPair1 + colDepo));
            foreach (DataRow dr in drsPoints)
            {
                dr["Leg0"] = "Mid";
            }
            DataRow[] drsforword = dt.Select(string.Format("name='{0}'", colSpot));
            // Re-applies Spot's current Full/Mid label to the forward logic, because the Points
            // and deposit rows were just forced to Mid.
            setForwordType(colSpot, drsforword[0]["Leg0"]?.ToString() ?? "");

            // The order follows the data dependencies: rates from the expiry, forwards from rates,
            // points from forwards, vol before greeks and delta, and delta amount last because it
            // uses delta and notional.
            setRefreshRdRf();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            // Because the markers are removed after the recalculation, the cells rewritten here
            // lose their highlight, while markers on other rows such as Strike or Notional remain.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(colPoints))
                {
                    dicCellChanged.Remove(colPoints);
                }
                if (dicCellChanged.ContainsKey(colForward))
                {
                    dicCellChanged.Remove(colForward);
                }
                if (dicCellChanged.ContainsKey(depoPair + colDepo))
                {
                    dicCellChanged.Remove(depoPair + colDepo);
                }
                if (dicCellChanged.ContainsKey(depoPair1 + colDepo))
                {
                    dicCellChanged.Remove(depoPair1 + colDepo);
                }
            }
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// Runs once on Load, and OptionType picks the knock type. Double Barrier starts as
        /// DoubleKnockIn and gets the in/out combo items; KIKO uses KnockInOut and gets two entries
        /// of dirs as its KO-direction choices. Grid events are hooked before the table is built,
        /// and the combo handlers are bound only afterwards through BindEvent.
        /// </summary>
        private void StandardBarrier_Load(object sender, EventArgs e)
        {
            if ("Double Barrier".Equals(OptionType))
            {
                knocktype = doubleKnockIn;
            }
            else if ("KIKO Barrier".Equals(OptionType))
            {
                knocktype = knockInOut;
                // Combo index 0 is dirs[2] and index 1 is dirs[3]. ricobKoDir_EditValueChanged
                // branches on that index, and ChangeBarrierDirect writes the same two entries.
                ricobKoDir.Items.AddRange(new object[] { dirs[2], dirs[3] });
            }
            if ("Double Barrier".Equals(OptionType))
            {
                ricobInOut.Items.AddRange(new object[] { doubleKnockIn, doubleKnockOut });
            }
            
            this.MainColorChanged += UI_MainColorChanged;
            bandedGridView1.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
            gridControl1.Paint += gridControl1_Paint;
            bandedGridView1.Click += bandedGridView1_Click;
            bandedGridView1.FocusedColumnChanged += bandedGridView1_FocusedColumnChanged;
            bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
            SolveTarget.EditValueChanged += cobSolveTarget_EditValueChanged;
            bandedGridView1.CustomDrawGroupRow += bandedGridView1_CustomDrawGroupRow;
            bandedGridView1.CellValueChanged += bandedGridView1_CellValueChanged;
            bandedGridView1.CustomDrawCell += bandedGridView1_CustomDrawCell;
            bandedGridView1.ValidatingEditor += bandedGridView1_ValidatingEditor;
            // initData must run before loadUI because setComboxPair sets SelectPair, which loadUI
            // and setDataTable split into currencies.
            initData();
            loadUI();
            BindEvent();
        }

        private void initData()
        {
            setComboxPair(FxoPairList);
            setComboxTenors(TenorsList);
        }

        /// <summary>
        /// Fills the pair combo and chooses the starting pair: the first entry, replaced by
        /// "USD/CNY" whenever that pair is in the list. An empty list leaves SelectPair as "".
        /// </summary>
        private void setComboxPair(List<FxoPair> pairs)
        {
            // Marshals to the UI thread and returns at once; the re-entered call does the work.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new setList(setComboxPair), pairs);
                return;
            }
            ricobPair.Items.Clear();
            SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
            foreach (FxoPair pair in pairs)
            {
                if (pair.Pair == "USD/CNY")
                    SelectPair = pair.Pair;
                ricobPair.Items.Add(pair.Pair);
            }
        }

        /// <summary>
        /// Replaces the expiry combo items with the tenor names from list.
        /// ricobTenors_EditValueChanged later turns the picked name into a date.
        /// </summary>
        private void setComboxTenors(List<DdlnDefTbl> list)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new ComboxTenors(setComboxTenors), list);
                return;
            }
            ricobTenors.Items.Clear();
            foreach (DdlnDefTbl ddlnDef in list)
            {
                ricobTenors.Items.Add(ddlnDef.DdlnNm);
            }
        }

        /// <summary>
        /// Replaces the plain "Buy"/"Sell" items from InitControls with prefixed ones, such as
        /// "Client Buy" and "Client Sell". These match the text setDirection writes into the
        /// Direction cell.
        /// </summary>
        private void setComboxDirection(string s)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SimpleStr(setComboxDirection), s);
                return;
            }
            ricobSide.Items.Clear();
            ricobSide.Items.Add(s + " Buy");
            ricobSide.Items.Add(s + " Sell");
        }

        /// <summary>
        /// Rebuilds the panel for SelectPair. It reloads precision, resets the barrier directions
        /// to INDIRECT/DOWNDIRECT, rebuilds the columns and the table, and then raises
        /// UIValueChanged. LoadStatus is true throughout, so cell writes made during the build
        /// never reach CellValueChanged.
        /// </summary>
        private void loadUI()
        {
            LoadStatus = true;
            // getDps can return 0 for a pair. In that case 4 is used, so toStr and Math.Pow(10,
            // dps) still get a usable precision.
            dps = iFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 4 : dps;
            HBarrierDir = BarrierDirection.INDIRECT;
            LBarrierDir = BarrierDirection.DOWNDIRECT;
            // The columns must exist before setDataTable runs, because it reads
            // Bands[i].Columns[0/1].FieldName for every leg band.
            setBandedGridColumn(1);

            setDataTable(1, "");
            
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
            LoadStatus = false;
        }

        /// <summary>
        /// Rebuilds the view from scratch with three parts: a fixed left band holding the Name and
        /// Name1 columns, one band named "Leg1" holding Leg0 and NGridColumn0, and a grouping
        /// column. This layout is the same whatever leg is passed, so every loop of the form "i =
        /// 1; i &lt; Bands.Count" visits band 1 only. Columns start out non-editable, and
        /// BeginEditing unlocks one cell at a time.
        /// </summary>
        public override void setBandedGridColumn(int leg)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new setLeg(setBandedGridColumn), leg);
                return;
            }
            // Clearing the columns, bands and sort info first lets a later call, such as on a pair
            // change, start from an empty view.
            bandedGridView1.Columns.Clear();
            bandedGridView1.Bands.Clear();
            bandedGridView1.SortInfo.Clear();
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn leg0 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            leg0.Caption = "bandedGridColumn1";
            leg0.FieldName = "Name";
            leg0.Name = "bandedGridColumn1";
            leg0.Visible = true;
            leg0.Width = 100;
            // Row captions are fixed. Name1 stays editable because it carries the combos and the
            // refresh button assigned in CustomRowCellEdit.
            leg0.OptionsColumn.AllowEdit = false;

            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn Name1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            Name1.Caption = "bandedGridColumn2";
            Name1.Name = "bandedGridColumn2";
            Name1.Visible = true;
            Name1.FieldName = "Name1";
            Name1.Width = 45;
            Name1.OptionsColumn.AllowEdit = true;
            bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { leg0, Name1 });

            DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1 = bandedGridView1.Bands.AddBand("gridBand1");
            gridBand1.Caption = "gridBand1";
            gridBand1.Columns.Add(leg0);
            gridBand1.Columns.Add(Name1);
            gridBand1.Name = "gridBand1";
            gridBand1.OptionsBand.ShowCaption = false;
            gridBand1.Width = 45 + 100;
            // Fixed on the left so the row names stay visible when the leg band scrolls. The width
            // is 145 = 100 + 45.
            gridBand1.Fixed = FixedStyle.Left;


            // The band's caption and name are both "Leg1". calP stores the leg's own price in the
            // cache under the caption, and setVolByStrikeOrP, setStrikeByPOrVol and
            // setVolAndStrikePriceByP read it back through the band name.
            string s = "Leg" + 1;
            DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2 = bandedGridView1.Bands.AddBand(s);
            gridBand2.Name = s;
            gridBand1.Name = s;

            // Leg0 holds a row's first value: a level, label, currency, date or bid. NGridColumn0
            // holds the second: a type, time, amount or ask. The handlers tell the two apart by
            // whether FieldName contains "Leg" or "NGridColumn".
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn Leg0 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            Leg0.Caption = "bandedGridColumn3";
            Leg0.FieldName = "Leg0";
            Leg0.Name = "bandedGridColumn3";
            Leg0.Visible = true;
            Leg0.Width = 60;
            Leg0.OptionsColumn.AllowEdit = false;
            Leg0.AppearanceCell.Options.UseTextOptions = true;
            Leg0.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            Leg0.OptionsColumn.AllowMerge = DefaultBoolean.False;
            //禁用移动
            Leg0.OptionsColumn.AllowMove = false;
            Leg0.OptionsColumn.AllowShowHide = false;
            Leg0.OptionsColumn.AllowSort = DefaultBoolean.False;
            Leg0.OptionsFilter.AllowFilter = false;

            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NGridColumn0 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();

            NGridColumn0.Visible = true;
            NGridColumn0.FieldName = "NGridColumn0";
            NGridColumn0.OptionsColumn.AllowEdit = false;
            NGridColumn0.AppearanceCell.Options.UseTextOptions = true;
            NGridColumn0.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            NGridColumn0.OptionsColumn.AllowMerge = DefaultBoolean.False;
            //禁用移动
            NGridColumn0.OptionsColumn.AllowMove = false;
            NGridColumn0.OptionsColumn.AllowShowHide = false;
            NGridColumn0.OptionsColumn.AllowSort = DefaultBoolean.False;
            NGridColumn0.OptionsFilter.AllowFilter = false;
            NGridColumn0.Width = 180;
            // The band width is 240 = 60 + 180, which is needed because ColumnAutoWidth is off.
            gridBand2.Width = 60 + 180;


            bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { Leg0, NGridColumn0 });
            gridBand2.Columns.Add(Leg0);
            gridBand2.Columns.Add(NGridColumn0);

            // Grouping column on GroupName, which setDataTable fills with each group's position, 0
            // to 4. CustomDrawGroupRow turns those numbers into titles, and the ascending sort
            // keeps the groups in that order.
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn GroupColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            GroupColumn.Name = "GroupName";
            GroupColumn.FieldName = "GroupName";
            GroupColumn.GroupIndex = 0;
            GroupColumn.Visible = true;
            bandedGridView1.GroupCount = 1;
            bandedGridView1.Columns.Add(GroupColumn);
            bandedGridView1.GroupFormat = "[#image]{1} {2}";
            bandedGridView1.SortInfo.Add(new GridColumnSortInfo(GroupColumn, DevExpress.Data.ColumnSortOrder.Ascending));
            // Hands the view to the base class.
            this.BandedGridView = bandedGridView1;
        }

        //创建空的DataTable
        private void setDataTable(int leg, string country)
        {
            // Rebuilds the whole table. dt and the change, price-cache and edit maps are all
            // replaced, so every call (Load, a pair change, a European/American switch) drops user
            // edits and highlight markers. Rows are added group by group with their group number
            // and seeded from the pricing service. The recalculation chain at the end writes
            // computed values before the table is bound to the grid.
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            // Fills editName1 and editName2 before any rows exist; these lists depend only on
            // OptionType.
            setDefaultEditColumn();
            // Column order matters because several writes use indexes: 2 for Leg0, 3 for
            // NGridColumn0 and 4 for GroupName.
            dt.Columns.Add("Name", Type.GetType("System.String"));
            dt.Columns.Add("Name1", Type.GetType("System.String"));
            dt.Columns.Add("Leg0", Type.GetType("System.String"));
            dt.Columns.Add("NGridColumn0", Type.GetType("System.String"));
            dt.Columns.Add("GroupName", Type.GetType("System.String"));
            // Each key is one grid group. Its position during enumeration becomes the GroupName
            // value, which CustomDrawGroupRow titles as Basis, Market Data, Spread Data, Greeks
            // and Result.
            dicNames = new Dictionary<string, List<string>>();
            List<string> basicTerms = new List<string>();
            basicTerms.Add(colPricingDate);
            basicTerms.Add(colPair);
            basicTerms.Add(colSpot);
            basicTerms.Add(colSpotDate);
            basicTerms.Add(colType);
            basicTerms.Add(colExpireDate);
            basicTerms.Add(colDirection);
            basicTerms.Add(colCallPut);
            basicTerms.Add(colStrike);
            // Double Barrier gets upper and lower barriers, with one Rebate row for knock-in and
            // separate upper/lower rebates otherwise. KIKO gets a KO set and a KI set of
            // direction, barrier and rebate rows. knocktype is read here, so the rebate rows
            // follow the knock type current at build time.
            if ("Double Barrier".Equals(OptionType))
            {
                basicTerms.Add(colUpBarrier);
                basicTerms.Add(colLowBarrier);
                if (knocktype.Equals(doubleKnockIn))
                {
                    basicTerms.Add(colRebate);
                }
                else
                {
                    basicTerms.Add(colUpRebate);
                    basicTerms.Add(colLowRebate);
                }
            }
            else if ("KIKO Barrier".Equals(OptionType))
            {
                //Ko Barrier Direct
                basicTerms.Add(colKoBarrierDirect);
                basicTerms.Add(colKoBarrier);
                basicTerms.Add(colKoRebate);
                //Ki Barrier Direct
                basicTerms.Add(colKiBarrierDirect);
                basicTerms.Add(colKiBarrier);
                basicTerms.Add(colKiRebate);
            }
            // Window start and end rows exist only when the table is built with country
            // "American", which happens through ricobEuropean_EditValueChanged.
            if ("American".Equals(country))
            {
                basicTerms.Add(colWindowStart);
                basicTerms.Add(colWindowEnd);
            }
            basicTerms.Add(colNotional);
            dicNames.Add("Basis Terms", basicTerms);
            List<string> market = new List<string>();
            market.Add(colVolSurface);
            market.Add(colPoints);
            market.Add(colForward);
            // The row loop renames these two entries to the base and quote currency plus colDepo,
            // while the switch still matches the original entries to fill in the rates.
            market.Add("Depo%1");
            market.Add("Depo%2");
            dicNames.Add("Market Data", market);
            List<string> spread = new List<string>();
            spread.Add(colVolSpreed);
            dicNames.Add("Spread Data", spread);
            List<string> Greeks = new List<string>();
            Greeks.Add(colGamma);
            Greeks.Add(colTheta);
            Greeks.Add(colVega);
            Greeks.Add(colVolga);
            Greeks.Add(colRho);
            dicNames.Add("Greeks", Greeks);
            List<string> result = new List<string>();
            result.Add("model");
            result.Add(colVol);
            result.Add(colPrice);
            result.Add(colPremium);
            result.Add(colDelta);
            result.Add(colDeltaAmount);
            dicNames.Add("Result", result);
            // Random.NextDouble gives values in [0, 1), written with N5 (five decimals). The
            // recalculation calls after the loop write computed values over the rows they handle.
            Random random6 = new Random();

            // Runs before the loop because the Vol Spread case reads bidVolModifier and
            // askVolModifier.
            initPriceModifier(SelectPair);

            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            // Spot value date for the base currency, computed from DBTime. It is shown in the Spot
            // Date row and used by the expiry validator.
            SpotDate_Pair = calValueDate("SPOT", depoPair);

            // The mid spot is cached under colSpot and is also written as the starting Strike
            // level and the Spot value.
            PricPo spotPro = getMidPric(SelectPair);
            dicPricPo.Add(colSpot, spotPro);

            int ffs = bandedGridView1.Bands.Count;

            // Expiry starts at the 6M tenor of the base currency, and the rates read for that date
            // fill the deposit rows.
            InitExperityDate(depoPair);
            string expireDate = CalExperityDate(depoPair, "6M");
            InterestRate rf = getRdRf(SelectPair, expireDate);

            // The currency combo (call/put, notional, direction) and the premium combo both offer
            // the pair's two currencies.
            setComboxCurrency(new string[] { depoPair, depoPair1 });

            int sortColumns = 0;//
            // Scale for the vol modifiers. With dps = 4, dp = 10000, so a modifier of 50 becomes
            // 50 / 10000 × 100 = 0.5 in the Vol Spread row.
            double dp = Math.Pow(10, dps);
            List<string> NumberList = new List<string>();
            List<string> ForwardList = new List<string>();
            List<string> VolList = new List<string>();
            List<string> PriceList = new List<string>();
            List<string> DeltaAmountList = new List<string>();
            List<string> UpBarrierList = new List<string>();
            List<string> LowBarrierList = new List<string>();
            List<string> DepoList = new List<string>();
            List<string> VolSpreedList = new List<string>();
            foreach (string str in dicNames.Keys)
            {
                List<string> nameList = dicNames[str];
                foreach (string pcolName in nameList)
                {
                    DataRow pdr = dt.NewRow();
                    // pdr[0] is Name. The two depo entries become currency names such as "USD" +
                    // colDepo, so later Select calls can find them from the pair.
                    if (pcolName == "Depo%1")
                        pdr[0] = depoPair + colDepo;
                    else if (pcolName == "Depo%2")
                        pdr[0] = depoPair1 + colDepo;
                    else
                        pdr[0] = pcolName;
                    // The Price row is not in dt yet at this point, so setComboxPrice finds
                    // nothing to relabel and only refills the unit combo with the quote currency.
                    if (pcolName == colPrice)
                    {
                        pdr[1] = depoPair1 + PriceType;
                        setComboxPrice(depoPair1);
                    }
                    else if (pcolName == colPremium)
                        pdr[1] = depoPair1;
                    else
                        pdr[1] = "";
                    // Delta keeps its plain name and starts with the "Fwd" delta type, one of the
                    // two ricobDeltaType choices.
                    if (pcolName == colDelta)
                    {
                        pdr[0] = pcolName;
                        pdr[1] = "Fwd";
                    }
                    // sortColumn + 1 is index 4, the GroupName column.
                    int sortColumn = 3;

                    // Direction, Call/Put, Strike and Notional fill Leg0 and NGridColumn0 by index
                    // and register both columns as editable in dicEditInt. The per-band switch
                    // below covers every other row.
                    if (pcolName == colDirection)
                    {
                        List<string> ecList = new List<string>();
                        pdr[2] = CustomerType + " Buy";
                        pdr[3] = depoPair;
                        ecList.Add("Leg0");
                        ecList.Add("NGridColumn0");
                        dicEditInt.Add(pcolName, ecList);
                    }
                    else if (pcolName == colCallPut)
                    {
                        List<string> ecList = new List<string>();
                        pdr[2] = depoPair;
                        pdr[3] = "Call";
                        ecList.Add("Leg0");
                        ecList.Add("NGridColumn0");
                        dicEditInt.Add(pcolName, ecList);
                    }
                    else if (pcolName == colStrike)
                    {
                        List<string> ecList = new List<string>();
                        // Strike starts at the mid spot with the type label "ATMF".
                        pdr[2] = spotPro.Mid;
                        pdr[3] = "ATMF";
                        ecList.Add("Leg0");
                        ecList.Add("NGridColumn0");
                        dicEditInt.Add(pcolName, ecList);
                    }
                    else if (pcolName == colNotional)
                    {
                        // "{0:N}" formats 1000000 with group separators and two decimals, for
                        // example "1,000,000.00" under a comma-grouping culture. getPayoffPo and
                        // the validator strip commas before parsing.
                        String dg = String.Format("{0:N}", 1000000);
                        List<string> ecList = new List<string>();
                        pdr[2] = depoPair;//币种
                        pdr[3] = dg;//数量
                        ecList.Add("Leg0");
                        ecList.Add("NGridColumn0");
                        dicEditInt.Add(pcolName, ecList);
                    }
                    else
                    {
                        // Starts at band 1 to skip the fixed name band; with the layout from
                        // setBandedGridColumn this visits band 1 only.
                        for (int i = 1; i < ffs; i++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[i].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[i].Columns[1];
                            switch (pcolName)
                            {
                                // Only the first leg band gets the current date and time.
                                case colPricingDate:
                                    if (i == 1)
                                    {
                                        pdr[column.FieldName] = System.DateTime.Now.ToString("yyyy/MM/dd");
                                        pdr[column1.FieldName] = System.DateTime.Now.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        pdr[column.FieldName] = "";
                                        pdr[column1.FieldName] = "";
                                    }
                                    break;
                                // Starting KIKO directions: KO gets dirs[2] and KI gets dirs[1].
                                // This is the same pair ChangeBarrierDirect writes when the KO
                                // barrier is at or above spot.
                                case colKoBarrierDirect:
                                    pdr[column.FieldName] = dirs[2];
                                    break;
                                case colKiBarrierDirect:
                                    pdr[column.FieldName] = dirs[1];
                                    break;
                                case colPair:
                                    pdr[column.FieldName] = SelectPair;
                                    break;
                                case colSpotDate:
                                    pdr[column.FieldName] = SpotDate_Pair;
                                    break;
                                case colWindowStart:
                                    pdr[column.FieldName] = System.DateTime.Now.ToString("yyyy/MM/dd");
                                    break;
                                case colWindowEnd:
                                    pdr[column.FieldName] = expireDate;
                                    break;
                                case colType:
                                    // Leg0 holds the exercise style ("European" unless a country
                                    // is given), which getPayoffPo parses into ExType.
                                    // NGridColumn0 holds the knock type, edited through
                                    // ricobInOut.
                                    pdr[column.FieldName] = string.IsNullOrEmpty(country) ? "European" : country;
                                    pdr[column1.FieldName] = knocktype;
                                    break;
                                case colSpot:
                                    pdr[column.FieldName] = FullMid;
                                    pdr[column1.FieldName] = toStr(spotPro.Mid, dps);
                                    break;
                                case colExpireDate:
                                    // The expiry tenor label goes in Leg0 and its date in
                                    // NGridColumn0. setRefreshRdRf reads the rates for the date
                                    // cell.
                                    pdr[column.FieldName] = "6M";
                                    pdr[column1.FieldName] = expireDate;

                                    break;
                                // A barrier starts at level 0.00 with a type label. CalBarrier, at
                                // the end of this method, turns the label into a level.
                                case colUpBarrier:
                                case colKoBarrier:
                                    pdr[column.FieldName] = "0.00";
                                    pdr[column1.FieldName] = "5%OTMS";
                                    // Registers the barrier's two cells as editable; the list is
                                    // stored under the Upper or KO key after the loop.
                                    UpBarrierList.Add("Leg0");
                                    UpBarrierList.Add("NGridColumn0");
                                    break;
                                case colLowBarrier:
                                case colKiBarrier:
                                    pdr[column.FieldName] = "0.00";
                                    pdr[column1.FieldName] = "5%ITMS";
                                    LowBarrierList.Add("Leg0");
                                    LowBarrierList.Add("NGridColumn0");
                                    break;
                                case "model":
                                    pdr[column.FieldName] = "Black-Scholes";
                                    break;
                                case colVolSurface:
                                    pdr[column.FieldName] = getVolSurface(SelectPair);
                                    break;
                                // The base-currency rate goes to the Depo%1 row as rf and the
                                // quote rate to Depo%2 as rd, each with 5 decimals. Only the
                                // Depo%1 value column is added to DepoList, the list stored under
                                // "Depo%".
                                case "Depo%1":
                                    pdr[column.FieldName] = FullMid;
                                    pdr[column1.FieldName] = toFormat(rf.Rf, 5);

                                    DepoList.Add(column1.FieldName);
                                    break;
                                case "Depo%2":
                                    pdr[column.FieldName] = FullMid;
                                    pdr[column1.FieldName] = toFormat(rf.Rd, 5);
                                    break;
                                // Points registers both of its cells in NumberList, whereas
                                // Forward registers only its value cell.
                                case colPoints:
                                    pdr[column.FieldName] = FullMid;
                                    pdr[column1.FieldName] = random6.NextDouble().ToString("N5");
                                    NumberList.Add(column.FieldName);
                                    NumberList.Add(column1.FieldName);
                                    break;
                                case colForward:
                                    pdr[column.FieldName] = FullMid;
                                    pdr[column1.FieldName] = random6.NextDouble().ToString("N5");
                                    ForwardList.Add(column1.FieldName);
                                    break;
                                case colVol:
                                    pdr[column.FieldName] = random6.NextDouble().ToString("N5");
                                    pdr[column1.FieldName] = random6.NextDouble().ToString("N5");
                                    VolList.Add(column.FieldName);
                                    VolList.Add(column1.FieldName);
                                    break;
                                case colPrice:
                                    pdr[column.FieldName] = random6.NextDouble().ToString("N5");
                                    pdr[column1.FieldName] = random6.NextDouble().ToString("N5");
                                    PriceList.Add(column.FieldName);
                                    PriceList.Add(column1.FieldName);
                                    break;
                                case colDelta:
                                    pdr[column.FieldName] = random6.NextDouble().ToString("N5");
                                    pdr[column1.FieldName] = random6.NextDouble().ToString("N5");
                                    DeltaAmountList.Add(column.FieldName);
                                    DeltaAmountList.Add(column1.FieldName);
                                    break;
                                case colVolSpreed:
                                    bidVolModifier = (bidVolModifier / dp) * 100;
                                    askVolModifier = (askVolModifier / dp) * 100;
                                    pdr[column.FieldName] = bidVolModifier.ToString("N5");
                                    pdr[column1.FieldName] = askVolModifier.ToString("N5");
                                    VolSpreedList.Add(column.FieldName);
                                    VolSpreedList.Add(column1.FieldName);
                                    break;
                                case colRebate:
                                    pdr[column.FieldName] = "0.00";
                                    break;
                                case colUpRebate:
                                case colKoRebate:
                                    pdr[column.FieldName] = "0.00";
                                    break;
                                case colLowRebate:
                                case colKiRebate:
                                    pdr[column.FieldName] = "0.00";
                                    break;
                                default:
                                    pdr[column.FieldName] = random6.NextDouble().ToString("N5");
                                    pdr[column1.FieldName] = random6.NextDouble().ToString("N5");
                                    break;
                            }
                        }
                    }
                    // The group number goes into GroupName, so the rows sort and group by their
                    // dicNames key.
                    pdr[sortColumn + 1] = sortColumns;
                    dt.Rows.Add(pdr);
                }
                // Advances once per group, after all of that group's rows.
                sortColumns++;
            }
            // The edit map is completed after the loop from the lists gathered per band. Delta
            // Amount and Vega reuse the Vol list, so their two leg cells are editable in the same
            // way as Vol's.
            dicEditInt.Add(colVol, VolList);
            dicEditInt.Add(colPrice, PriceList);
            dicEditInt.Add(colForward, ForwardList);
            dicEditInt.Add(colPoints, NumberList);
            dicEditInt.Add("Depo%", DepoList);
            dicEditInt.Add(colDelta, DeltaAmountList);
            dicEditInt.Add(colDeltaAmount, VolList);
            dicEditInt.Add(colVolSpreed, VolSpreedList);
            dicEditInt.Add(colVega, VolList);
            // Barrier edit keys follow the option type, matching the barrier rows created above.
            if ("Double Barrier".Equals(OptionType))
            {
                dicEditInt.Add(colUpBarrier, UpBarrierList);
                dicEditInt.Add(colLowBarrier, LowBarrierList);
            }
            else if ("KIKO Barrier".Equals(OptionType))
            {
                dicEditInt.Add(colKoBarrier, UpBarrierList);
                dicEditInt.Add(colKiBarrier, LowBarrierList);
            }
            // The order follows the data flow. Edit rights and the Direction prefix come first,
            // then the forward from rates for band 1, points from the forward, the strike, and
            // barrier levels from their labels. Vol, greeks, delta, vega, price, premium and delta
            // amount follow.
            ChanagedColumnEdit();
            setDirection();
            setForwardByRdRf(1);
            setAllPointsdByForward();
            setAllStrike();
            CalBarrier();

            //先算波动率需要先获取点数和远期等条件
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            // Price and premium receive their unit labels here, now that the Price row exists.
            setPrice(depoPair1 + PriceType);
            setPremium(depoPair1);
            setAllDeltaAmountByDeltaAndNotional(true);
            CalFwd(SelectPair);

            // Bound only after every value is computed, so the first paint shows finished numbers.
            this.gridControl1.DataSource = dt;
            //绑定到UI，然后刷新DataTable
            gridControl1.RefreshDataSource();
            //刷新Display
            this.bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// 获取VolSurface 币对
        /// </summary>
        /// <param name="pair">币对</param>
        /// <returns>返回 该币对Vs 第一条记录</returns>
        private string getVolSurface(string pair)
        {
            // Returns the short name of the pair's surface from the service, or "" when there is
            // none. In either case the surface combo is refilled from dicVolsurface if that map
            // contains the pair.
            DxVolsurface dxVs = iFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (dxVs != null)
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                return dxVs.VolsurfaceShortname;
            }
            else
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                return "";
            }
        }

        private delegate void ComboxVolSurface(List<DxVolsurface> list);

        /// <summary>
        /// Refills the surface combo with each surface's short name, on the UI thread.
        /// </summary>
        private void setComboxVolSurface(List<DxVolsurface> list)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new ComboxVolSurface(setComboxVolSurface), list);
                return;
            }
            ricobVolSurface.Items.Clear();
            foreach (DxVolsurface ddlnDef in list) ricobVolSurface.Items.Add(ddlnDef.VolsurfaceShortname);
        }

        /// <summary>
        /// Relabels the Price row and refills its unit combo for currency s. With "USD" the label
        /// becomes "USD Pips", setPrice runs with that unit, and the combo offers "USD %" and "USD
        /// Pips". When no Price row exists, only the combo changes.
        /// </summary>
        private void setComboxPrice(string s)
        {
            DataRow[] drsPrice = dt.Select("name='Price'");
            if (drsPrice != null && drsPrice.Count() > 0)
            {
                drsPrice[0]["name1"] = s + PriceType;
                setPrice(s + PriceType);
            }
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SimpleStr(setComboxPrice), s);
                return;
            }
            ricobPrice.Items.Clear();
            ricobPrice.Items.Add(s + " %");
            ricobPrice.Items.Add(s + " Pips");
        }

        /// <summary>
        /// Builds the two fixed edit lists that isEditBool reads. Rows in editName1 may be edited
        /// in a leg band's first column, and rows in editName2 in its second. The Type row's second
        /// cell, the knock-type combo, is editable only for Double Barrier.
        /// </summary>
        private void setDefaultEditColumn()
        {
            editName1 = new List<string>();
            editName2 = new List<string>();

            editName1.Add(colPair);
            editName1.Add(colSpot);
            editName1.Add(colType);
            editName1.Add(colExpireDate);
            editName1.Add(colRebate);
            editName1.Add(colLowRebate);
            editName1.Add(colUpRebate);
            editName1.Add(colKoRebate);
            editName1.Add(colKiRebate);
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);
            editName1.Add("Depo%");
            editName1.Add(colWindowEnd);
            editName1.Add(colWindowStart);
            editName1.Add(colKoBarrierDirect);

            editName2.Add(colSpot);
            editName2.Add(colExpireDate);
            if ("Double Barrier".Equals(OptionType))
            {
                editName2.Add(colType);
            }
        }


        /// <summary>
        /// Turns a tenor into a value date for ccy. DBTime is formatted as yyyyMMdd and parsed into
        /// an int (0 if that fails), the service advances it by the tenor, and the result is
        /// returned as "yyyy/MM/dd". Any '.' in ccy is replaced by '/' first.
        /// </summary>
        private string calValueDate(string tenor, string ccy)
        {
            string sDate = "";
            // This local dt shadows the table field inside this method.
            DateTime dt = DBTime;
            int intDate = 0;
            int.TryParse(dt.ToString("yyyyMMdd"), out intDate);
            dt = iFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), intDate, tenor);
            sDate = dt.ToString("yyyy/MM/dd");
            return sDate;
        }


        private void setComboxCurrency(string[] strs)
        {
            if (this.InvokeRequired == true)
            {
                // The cast to object passes the array as one argument. Without it, Invoke would
                // take the string[] as its whole params array and pass each currency as a separate
                // argument.
                this.Invoke(new setCombox(setComboxCurrency), (object)strs);
                return;
            }
            // The currency and premium combos get the same items in the same order.
            ricobCurrency.Items.Clear();
            ricobPremium.Items.Clear();
            foreach (string s in strs)
            {
                ricobCurrency.Items.Add(s);
                ricobPremium.Items.Add(s);
            }
        }

        /// <summary>
        /// Prices each leg band and writes Gamma, Theta, Vega, Volga and Rho into the Greeks rows.
        /// Inputs come from the rows in drs through getPricingData, the engine is fetched from
        /// SpringHelper as "FxOptionPricing", and CalAll returns every figure at once. Unless param
        /// is "P" in either case, calP also recomputes the leg's bid/ask price; the Price edit
        /// handler passes "P" so a price typed by the user survives. dicVega is rebuilt on every
        /// call.
        /// </summary>
        public override void setGreeks(string param)
        {
            dicVega = new Dictionary<string, double>();
            double sumGamma = 0, sumTheta = 0, sumVolga = 0, sumRho = 0;
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            DataRow[] drs = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'"
                + "or name='" + depoPair + colDepo + "' or name='" + depoPair1 + colDepo + "' or name='Vol %'"
                + "or name='Points' or name='Upper Barrier' or name='Lower Barrier' or name='Rebate' or name='Upper Rebate' "
                + "or name='Lower Rebate' or name='KO Barrier' or name='KI Barrier' or name='KO Rebate' or name='KI Rebate' "
                + "or name='KO Dir' or name='Notional'" + "or name='Vol Surface' or name='KI Dir'");
            // Result rows. The switch below writes only the five greeks, so the Delta % and
            // Premium rows are left to their own setters.
            DataRow[] drs1 = dt.Select("name ='Gamma' or name ='Theta' or name ='Vega'" +
                "or name='Delta %'  or name ='" + colPremium +"'  or name='Volga' or name ='Rho'");

            int ffs = bandedGridView1.Bands.Count;
            for (int ffss = 1; ffss < ffs; ffss++)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[ffss].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[ffss].Columns[1];
                PricingData pd = getPricingData(drs, column, column1, null);
                FxArguments fa = new FxArguments();
                // An empty knocktype would make Enum.Parse in UIOptionType throw, so it falls back
                // to DoubleKnockIn.
                if (string.IsNullOrEmpty(knocktype))
                {
                    knocktype = doubleKnockIn;
                }
                fa.OptionType = UIOptionType;
                string globalStr = getBandKey(ffss);
                fa.Type = pd.CPType;
                fa.TradeDate = System.DateTime.Now.ToString("yyyyMMdd");
                fa.ExpiryDate = pd.ExpireDate.Replace("/", "");
                fa.Pair = SelectPair;
                // A blank direction defaults to "Buy" before it is parsed into DealDirection.
                if (string.IsNullOrEmpty(pd.Direction))
                {
                    pd.Direction = "Buy";
                }
                fa.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pd.Direction);
                fa.K = pd.Strike;
                fa.S = pd.Spot;
                fa.rd = pd.Rd;
                fa.rf = pd.Rf;
                fa.V = pd.V;
                fa.H = pd.HBarrier;
                fa.L = pd.LBarrier;
                fa.Rebate = pd.HRebate;
                fa.RebateL = pd.LRebate;
                fa.HDirection = this.HBarrierDir;
                fa.LDirection = this.LBarrierDir;
                fa.NCcy = pd.NotionalCcy;
                fa.SurfaceShortname = pd.SurfaceShortname;
                fa.Points = pd.Points;
                // The engine is looked up by name for each band, and CalAll fills all the greeks
                // from fa.
                IFxOptionPricing a = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
                FxGreeks greeks = a.CalAll(fa);
                // ToUpper makes "p" and "P" equivalent; an empty param runs calP.
                if (param.ToUpper() != "P")
                {
                    calP(pd, pd.Strike, ffss);
                }
                foreach (DataRow dr1 in drs1)
                {
                    string name = dr1["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colGamma:
                            sumGamma += toDouble(greeks.Gamma, 4);
                            dr1[column.FieldName] = toFormat(greeks.Gamma, 4);
                            break;
                        case colTheta:
                            sumTheta += toDouble(greeks.Theta, 4);
                            dr1[column.FieldName] = toFormat(greeks.Theta, 4);
                            break;
                        // Vega is kept in dicVega per band key at 8 decimals, while the cell shows
                        // 2; the other greeks show 4.
                        case colVega:
                            if (!dicVega.ContainsKey(globalStr + colVega))
                                dicVega.Add(globalStr + colVega, toDouble(greeks.Vega, 8));
                            else
                                dicVega[globalStr + colVega] = toDouble(greeks.Vega, 8);
                            dr1[column.FieldName] = toFormat(greeks.Vega, 2);
                            break;
                        case colVolga:
                            sumVolga += toDouble(greeks.Volga, 4);
                            dr1[column.FieldName] = toFormat(greeks.Volga, 4);
                            break;
                        case colRho:
                            sumRho += toDouble(greeks.Rho, 4);
                            dr1[column.FieldName] = toFormat(greeks.Rho, 4);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 计算PriceModifier(隐含波动率)
        /// </summary>
        /// <param name="pd">传入的PricingData</param>
        /// <param name="strikePrice">传入的Strike</param>
        /// <param name="band">传入的Band</param>
        private void calP(PricingData pd, double strikePrice, int band)
        {
            // Prices the option twice to get a two-way price: once as BOUGHT with the "Buy" side
            // of spot, vol and rates, and once as SELL with the "Sell" side. Vol and both rates
            // are held in percent and divided by 100 here. Bid is the buy result, Ask the sell
            // result and Mid their average, so 0.0120 and 0.0130 give 0.0125. The result is cached
            // under the band caption ("Leg1").
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            FxArguments fa = new FxArguments();
            fa.OptionType = UIOptionType;
            fa.Type = pd.CPType;
            fa.TradeDate = System.DateTime.Now.ToString("yyyyMMdd");
            fa.ExpiryDate = pd.ExpireDate.Replace("/", "");
            fa.K = strikePrice;
            fa.Pair = SelectPair;
            fa.HDirection = this.HBarrierDir;
            fa.LDirection = this.LBarrierDir;
            fa.NCcy = pd.NotionalCcy;
            fa.SurfaceShortname = pd.SurfaceShortname;
            fa.Points = pd.Points;
            //根据Vol和Strike计算出P
            string globalStr = getBandKey(band);
            IFxOptionPricing option = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
            FxGreeks greeks = new FxGreeks();
            PricPo pp = new PricPo();
            //加上Modifier之前的价格
            fa.DealDirection = DealDirection.BOUGHT;
            string customerStr = "Buy";
            fa.S = getPricByName(colSpot, customerStr, pd.CPType);
            // globalStr + colVol is the band's vol key in the price cache, and getPricByName picks
            // the vol for the given side.
            fa.V = getPricByName(globalStr + colVol, customerStr) / 100;
            fa.rd = getPricByName(depoPair1 + colDepo, customerStr, pd.CPType) / 100;
            fa.rf = getPricByRf(depoPair + colDepo, customerStr, pd.CPType) / 100;
            fa.H = pd.HBarrier;
            fa.Rebate = pd.HRebate;
            fa.L = pd.LBarrier;
            fa.RebateL = pd.LRebate;
            greeks = option.CalAll(fa);
            double Price1 = greeks.P;
            fa.DealDirection = DealDirection.SELL;
            customerStr = "Sell";
            fa.S = getPricByName(colSpot, customerStr, pd.CPType);
            fa.V = getPricByName(globalStr + colVol, customerStr) / 100;
            fa.rd = getPricByName(depoPair1 + colDepo, customerStr, pd.CPType) / 100;
            fa.rf = getPricByRf(depoPair + colDepo, customerStr, pd.CPType) / 100;
            greeks = option.CalAll(fa);
            double Price2 = greeks.P;
            pp.Bid = Price1;
            pp.Ask = Price2;
            pp.Mid = (pp.Ask + pp.Bid) / 2;
            // The band caption is the cache key for the leg's own price; setVolByStrikeOrP and
            // setVolAndStrikePriceByP read that same entry through the band name.
            addPricPo(bandedGridView1.Bands[band].Caption, pp);
        }

        //创建View放入GridControl中
        private bool AddView()
        {
            // Puts a banded view on the grid supplied by the base class. The SuspendLayout here is
            // matched by ResumeLayout at the end of InitControls, so the two must run in this
            // order. Any exception is swallowed, and the method returns false in every case.
            bool bUseTable = false;
            try
            {
                this.SuspendLayout();
                // gridControl1 takes its grid from the base-class GridCongrol property.
                gridControl1 = GridCongrol;
                if (gridControl1 != null)
                {
                    bandedGridView1 = CreateBandedGridView("bandedGridView1", gridControl1);
                    gridControl1.MainView = bandedGridView1;
                    gridControl1.ViewCollection.AddRange(new BaseView[] { bandedGridView1 });
                }
            }
            catch
            {
            }
            return bUseTable;
        }

        private GridControl gridControl1 = null;
        private BandedGridView bandedGridView1 = null;

        /// <summary>
        /// Row names per group, rebuilt by setDataTable; the key order fixes the group numbers.
        /// </summary>
        private Dictionary<string, List<string>> dicNames = null;

        /// <summary>
        /// Filled by setDefaultEditColumn and read by isEditBool.
        /// </summary>
        private List<string> editName1 = null;
        private List<string> editName2 = null;

        /// <summary>
        /// Creates every repository editor with its starting items, registers them with
        /// gridControl1, and ends the BeginInit opened in each Create method. CustomRowCellEdit
        /// assigns these editors cell by cell, and their change handlers are bound later by
        /// BindEvent.
        /// </summary>
        private void InitControls()
        {
            ricobInOut = CreateReposComboBox("ricobInOut");
            ricobKoDir = CreateReposComboBox("ricobKoDir");
            ricobSide = CreateReposComboBox("ricobSide");
            // setComboxDirection replaces these items with prefixed ones whenever CustomerType is
            // set.
            ricobSide.Items.AddRange(new object[] { "Buy", "Sell" });

            ricobCallPut = CreateReposComboBox("ricobCallPut");
            ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });

            ricobDate = CreateReposDateEdit("ricobDate");

            ricobPair = CreateReposComboBox("ricobPair");
            // Starting items only; setComboxPair replaces them with the service's pair list on
            // Load.
            ricobPair.Items.AddRange(new object[] { "USD/CNY", "EUR/USD" });

            riBtnRefresh = CreateReposButtonEdit("riBtnRefresh");

            ricobCurrency = CreateReposComboBox("ricobCurrency");
            // setComboxCurrency replaces these items with the selected pair's two currencies.
            ricobCurrency.Items.AddRange(new object[] { "USD", "CNY" });

            ricobPrice = CreateReposComboBox("ricobPrice");

            ricobPremium = CreateReposComboBox("ricobPremium");

            // Time editor for the Pricing Date row's second cell, matching the "HH:mm" text
            // written there.
            riTime = CreateReposTimeEdit("riTime");
            riTime.DisplayFormat.FormatString = "HH:mm";
            riTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            riTime.EditFormat.FormatString = "HH:mm";
            riTime.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            riTime.Mask.EditMask = "HH:mm";
            ricobFullMid = CreateReposComboBox("ricobFullMid");
            ricobFullMid.Items.AddRange(new object[] { "Full", "Mid" });

            ricobTenors = CreateReposComboBox("ricobTenors");
            // setComboxTenors replaces these with the tenor list on Load.
            ricobTenors.Items.AddRange(new object[] { "2D", "1M", "2M" });

            ricobEuropean = CreateReposComboBox("ricobEuropean");
            ricobEuropean.Items.AddRange(new object[] { "European" });

            ricobVolSurface = CreateReposComboBox("ricobVolSurface");

            ricobStrikeType = CreateReposComboBox("ricobStrikeType");
            // Strike-type choices. The handler maps the chosen text to a trailing letter on the
            // strike type label.
            ricobStrikeType.Items.AddRange(new object[] { colSpot, colForward, "DNS" });

            riteNotional = CreateReposTextEidt("riteNotional");

            ricobDeltaType = CreateReposComboBox("ricobDeltaType");
            // Delta-type choices; "Fwd" is the starting label of the Delta row.
            ricobDeltaType.Items.AddRange(new object[] { colSpot, "Fwd" });

            riteBarrier = CreateReposTextEidt("riteBarrier");

            gridControl1.ViewCollection.AddRange(new BaseView[] { this.bandedGridView1 });
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { this.ricobSide, this.ricobCallPut, this.ricobDate, this.ricobPair, this.riBtnRefresh, this.ricobCurrency, this.ricobPrice, this.ricobPremium, this.riTime, this.ricobFullMid, this.ricobTenors, this.ricobEuropean, this.ricobVolSurface, this.ricobStrikeType, this.riteNotional, this.ricobDeltaType, this.riteBarrier});
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.ricobSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCallPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBtnRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPremium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobFullMid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobEuropean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobVolSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobStrikeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteNotional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDeltaType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteBarrier)).EndInit();
            // Pairs with the SuspendLayout call in AddView.
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The BeginInit here is closed by the EndInit in InitControls. Column headers, the group
        /// panel and the row indicator are hidden so the grid reads like a form of named rows.
        /// ColumnAutoWidth is off so the fixed widths from setBandedGridColumn hold.
        /// </summary>
        private BandedGridView CreateBandedGridView(string name, GridControl gridControl)
        {
            var banded = new BandedGridView();
            ((System.ComponentModel.ISupportInitialize)(banded)).BeginInit();
            banded.GridControl = gridControl;
            banded.GroupFormat = "{0}:[#image]{1} {2}";
            banded.Name = name;
            banded.OptionsView.ColumnAutoWidth = false;
            banded.OptionsView.ShowColumnHeaders = false;
            banded.OptionsView.ShowGroupPanel = false;
            banded.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            banded.OptionsView.ShowIndicator = false;
            return banded;
        }

        private RepositoryItemComboBox CreateReposComboBox(string name)
        {
            var repos = new RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(repos)).BeginInit();
            repos.AutoHeight = false;
            repos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repos.Name = name;
            // DisableTextEditor means values come only from the list, so a combo cell can hold
            // only one of its items.
            repos.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return repos;
            
        }

        /// <summary>
        /// Display, edit and mask all use "yyyy/MM/dd", the same format the handlers write into
        /// date cells.
        /// </summary>
        private RepositoryItemDateEdit CreateReposDateEdit(string name)
        {
            var repos = new RepositoryItemDateEdit();
            ((System.ComponentModel.ISupportInitialize)(repos)).BeginInit();
            repos.AutoHeight = false;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            repos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), this.serializableAppearanceObject1, "", null, null, true)});
            repos.DisplayFormat.FormatString = "yyyy/MM/dd";
            repos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repos.EditFormat.FormatString = "yyyy/MM/dd";
            repos.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repos.Mask.EditMask = "yyyy/MM/dd";
            repos.Name = name;
            repos.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            return repos; 
        }

        /// <summary>
        /// Glyph-only button showing the refresh image. HideTextEditor leaves only the button,
        /// whose Click runs riBtnRefresh_Click; UI_MainColorChanged swaps the image.
        /// </summary>
        private RepositoryItemButtonEdit CreateReposButtonEdit(string name)
        {
            var repos = new RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(repos)).BeginInit();
            repos.AutoHeight = false;
            repos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), this.serializableAppearanceObject2, "", null, null, true)});
            repos.Name = name;
            repos.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            return repos; 
        }

        private RepositoryItemTimeEdit CreateReposTimeEdit(string name)
        {
            var repos = new RepositoryItemTimeEdit();
            ((System.ComponentModel.ISupportInitialize)(repos)).BeginInit();
            repos.AutoHeight = false;
            repos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repos.Name = name;
            return repos;
        }

        private RepositoryItemTextEdit CreateReposTextEidt(string name)
        {
            var repos = new RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(repos)).BeginInit();
            repos.AutoHeight = false;
            repos.Name = name;
            return repos;
        }
        private RepositoryItemComboBox ricobSide;
        private RepositoryItemComboBox ricobCallPut;
        private RepositoryItemDateEdit ricobDate;
        private RepositoryItemComboBox ricobPair;
        private RepositoryItemButtonEdit riBtnRefresh;
        private RepositoryItemComboBox ricobCurrency;
        private RepositoryItemComboBox ricobPrice;
        private RepositoryItemComboBox ricobPremium;
        private RepositoryItemTimeEdit riTime;
        private RepositoryItemComboBox ricobFullMid;
        private RepositoryItemComboBox ricobTenors;
        private RepositoryItemComboBox ricobEuropean;
        private RepositoryItemComboBox ricobVolSurface;
        private RepositoryItemComboBox ricobStrikeType;
        private RepositoryItemTextEdit riteNotional;
        private RepositoryItemTextEdit riteBarrier;
        private RepositoryItemComboBox ricobDeltaType;
        private RepositoryItemComboBox ricobInOut;//Double Barrier/Touch选项 
        private RepositoryItemComboBox ricobKoDir;//KIKO Barrier Direct

       
        /// <summary>
        /// Attaches the editor handlers. It runs once from Load, after the first build; a second
        /// call would attach every handler again and run each recalculation twice.
        /// </summary>
        private void BindEvent()
        {
            ricobSide.EditValueChanged += ricobSide_EditValueChanged;
            ricobCallPut.EditValueChanged += ricobCallPut_EditValueChanged;
            ricobDate.EditValueChanged += ricobDate_EditValueChanged;
            ricobPair.EditValueChanged += ricobPair_EditValueChanged;
            riBtnRefresh.Click += riBtnRefresh_Click;
            ricobCurrency.EditValueChanged += ricobCurrency_EditValueChanged;
            ricobPrice.EditValueChanged += ricobPrice_EditValueChanged;
            ricobPremium.EditValueChanged += ricobPremium_EditValueChanged;
            ricobFullMid.EditValueChanged += ricobFullMid_EditValueChanged;
            ricobTenors.EditValueChanged += ricobTenors_EditValueChanged;
            ricobEuropean.EditValueChanged += ricobEuropean_EditValueChanged;
            ricobStrikeType.EditValueChanged += ricobStrikeType_EditValueChanged;
            riteNotional.KeyPress += riteNotional_KeyPress;
            ricobDeltaType.EditValueChanged += ricobDeltaType_EditValueChanged;
            ricobInOut.EditValueChanged += ricobInOut_EditValueChanged;
            ricobKoDir.EditValueChanged += ricobKoDir_EditValueChanged;
            
        }

        //KIKO Barrier Direct
        private void ricobKoDir_EditValueChanged(object sender, EventArgs e)
        {
            // Switches the KO barrier side. Index 0 sets the upper direction to INDIRECT and the
            // lower to DOWNDIRECT, with Call giving KO 5%OTMS/KI 5%ITMS and Put the reverse, and
            // sets the KI direction to dirs[1]. Index 1 flips both directions, reverses the labels
            // for each call/put and uses dirs[0]. The new labels are written, setBarrier
            // recomputes both levels, and then vol, greeks, delta and the solve-target figure
            // follow.
            int index = (sender as ComboBoxEdit).SelectedIndex;
            // Returns before changing anything when there is no Call/Put row.
            DataRow[] drs1 = dt.Select("name='Call/Put'");
            if (drs1 == null || drs1.Length < 1)
                return;
            string callPutFlag = drs1[0]["NGridColumn0"]?.ToString() ?? "";

            if (index == 0)
            {
                HBarrierDir = BarrierDirection.INDIRECT;
                LBarrierDir = BarrierDirection.DOWNDIRECT;
                if ("Call".Equals(callPutFlag))
                {
                    HBarrierType = "5%OTMS";
                    LBarrierType = "5%ITMS";
                }
                else
                {
                    HBarrierType = "5%ITMS";
                    LBarrierType = "5%OTMS";
                }
                KiBarrierDir = dirs[1];
            }
            else
            {
                HBarrierDir = BarrierDirection.DOWNDIRECT;
                LBarrierDir = BarrierDirection.INDIRECT;
                if ("Call".Equals(callPutFlag))
                {
                    HBarrierType = "5%ITMS";
                    LBarrierType = "5%OTMS";
                }
                else
                {
                    HBarrierType = "5%OTMS";
                    LBarrierType = "5%ITMS";
                }
                KiBarrierDir = dirs[0];
            }
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];

            // Needs the KO Barrier, KI Barrier and KI Dir rows, which only a KIKO table has; this
            // combo is assigned only to the KO Dir row of such a table.
            drs1 = dt.Select(string.Format("name='{0}'", colKoBarrier));
            drs1[0]["NGridColumn0"] = HBarrierType;
            drs1 = dt.Select(string.Format("name='{0}'", colKiBarrier));
            drs1[0]["NGridColumn0"] = LBarrierType;
            drs1 = dt.Select("name='" + colKiBarrierDirect + "'");
            drs1[0]["Leg0"] = KiBarrierDir;
            DataRow[] drs = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'"
                + "or name='" + depoPair + colDepo + "' or name='" + depoPair1 + colDepo + "' "
                + "or name='Vol %' or name='Vol Spread %' or name='Upper Barrier' or name='Lower Barrier' or name='Rebate' or name='Upper Rebate' "
                + "or name='Lower Rebate' or name='KO Barrier' or name='KI Barrier' or name='KO Rebate' "
                + "or name='KI Rebate' " + "or name='KO Dir' or name='" + colKiBarrierDirect + "'");

            // An empty value makes setBarrier take each label from the rows just written, so the
            // levels follow the new labels.
            setBarrier(drs, 1, "", colKoBarrier);
            setBarrier(drs, 1, "", colKiBarrier);

            setAllVol();
            setGreeks("");
            setAllDelta("");
            // The solve target decides what is derived. With Notional, notional is recomputed from
            // delta amount for band 1; with DeltaAmount or any other target, delta amount is
            // recomputed.
            if (STarge == SolveTargeType.DeltaAmount)
                setAllDeltaAmountByDeltaAndNotional(true);
            else if (STarge == SolveTargeType.Notional)
                setNotionalByDetlaAmount(1);
            else
                setAllDeltaAmountByDeltaAndNotional(true);
            setVega();
            setPrice("");
            setPremium("");

            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        //修改Double Barrier Ko/Ki选项
        private void ricobInOut_EditValueChanged(object sender, EventArgs e)
        {
            // Switches Double Barrier between knock-in and knock-out. The draw and editor handlers
            // are detached while the table changes and re-attached at the end. knocktype takes the
            // combo text directly, so the next UIOptionType read parses the new value.
            bandedGridView1.CustomDrawCell -= bandedGridView1_CustomDrawCell;
            bandedGridView1.CustomRowCellEdit -= bandedGridView1_CustomRowCellEdit;
            knocktype = (sender as ComboBoxEdit).Text;
            int index = (sender as ComboBoxEdit).SelectedIndex;
            DataRow[] drs1 = dt.Select("name='Call/Put'");
            if (drs1 == null || drs1.Length < 1)
                return;
            string callPutFlag = drs1[0]["NGridColumn0"]?.ToString() ?? "";
            // In both branches, Call gives upper 5%OTMS and lower 5%ITMS and Put the reverse; only
            // the barrier directions differ between index 0 and index 1.
            if (index == 0)
            {
                HBarrierDir = BarrierDirection.INDIRECT;
                LBarrierDir = BarrierDirection.DOWNDIRECT;
                if ("Call".Equals(callPutFlag))
                {
                    HBarrierType = "5%OTMS";
                    LBarrierType = "5%ITMS";
                }
                else
                {
                    HBarrierType = "5%ITMS";
                    LBarrierType = "5%OTMS";
                }
            }
            else
            {
                HBarrierDir = BarrierDirection.DOWNDIRECT;
                LBarrierDir = BarrierDirection.INDIRECT;
                if ("Call".Equals(callPutFlag))
                {
                    HBarrierType = "5%OTMS";
                    LBarrierType = "5%ITMS";
                }
                else
                {
                    HBarrierType = "5%ITMS";
                    LBarrierType = "5%OTMS";
                }
            }
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            drs1 = dt.Select(string.Format("name='{0}'", colUpBarrier));
            drs1[0]["NGridColumn0"] = HBarrierType;
            drs1 = dt.Select(string.Format("name='{0}'", colLowBarrier));
            drs1[0]["NGridColumn0"] = LBarrierType;
            // The combined filters write the labels to whichever Upper/KO or Lower/KI row is found
            // first, so this block works for either table.
            DataRow[] drs = dt.Select(string.Format("name='{0}' or name='{1}'", colUpBarrier, colKoBarrier));
            drs[0]["NGridColumn0"] = HBarrierType;
            drs = dt.Select(string.Format("name='{0}' or name='{1}'", colLowBarrier, colKiBarrier));
            drs[0]["NGridColumn0"] = LBarrierType;
            // Levels are recomputed from the new labels, for band 1 only.
            if ("Double Barrier".Equals(OptionType))
            {
                ChangeBarrierValueByType(1, HBarrierType, colUpBarrier);
                ChangeBarrierValueByType(1, LBarrierType, colLowBarrier);
            }
            else if ("KIKO Barrier".Equals(OptionType))
            {
                ChangeBarrierValueByType(1, HBarrierType, colKoBarrier);
                ChangeBarrierValueByType(1, LBarrierType, colKiBarrier);
            }

            setAllVol();
            setGreeks("");
            setAllDelta("");
            if (STarge == SolveTargeType.DeltaAmount)
                setAllDeltaAmountByDeltaAndNotional(true);
            else if (STarge == SolveTargeType.Notional)
                setNotionalByDetlaAmount(1);
            else
                setAllDeltaAmountByDeltaAndNotional(true);
            setVega();
            setPrice("");
            setPremium("");
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
            bandedGridView1.CustomDrawCell += bandedGridView1_CustomDrawCell;
            bandedGridView1.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
        }

        /// <summary>
        /// 修改Delta类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
        {
            // Recomputes delta with the chosen type ("Spot" or "Fwd"), then delta amount, which
            // depends on it.
            string type = (sender as ComboBoxEdit).Text;
            setAllDelta(type);
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// 修改Notional的时候，检查输入的Key是不是M或者K或者B，如果是，自动帮客户加后面的0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shortcut keys for the Notional cell. M, K or B in either case are swallowed, and
            // six, three or nine zeros are typed instead through SendKeys, so "5" followed by "m"
            // gives 5000000. With the caret at position 0 the letter is simply dropped.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int row = bandedGridView1.GetSelectedRows()[0];
                row = bandedGridView1.GetDataSourceRowIndex(row);
                GridColumn gc = bandedGridView1.FocusedColumn;
                string name = dt.Rows[row]["name"]?.ToString() ?? "";
                TextEdit textEdit = sender as TextEdit;
                // Only the Notional row gets the shortcut; other rows using this editor type keys
                // normally.
                if (name == colNotional)
                {
                    switch (e.KeyChar)
                    {
                        case 'M':
                        case 'm':
                            e.Handled = true;
                            if (textEdit.SelectionStart != 0)
                            {
                                SendKeys.SendWait("{0 6}");
                            }
                            break;
                        case 'K':
                        case 'k':
                            e.Handled = true;
                            if (textEdit.SelectionStart != 0)
                            {
                                SendKeys.SendWait("{0 3}");
                            }
                            break;
                        case 'B':
                        case 'b':
                            e.Handled = true;
                            if (textEdit.SelectionStart != 0)
                            {
                                SendKeys.SendWait("{0 9}");
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 修改Strike Type 的时候有相应变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {
            // Changes the reference letter of the strike label. For each band from index 2 up, the
            // last character of the second cell is replaced by S, F or D according to the chosen
            // type; a text of one character or less returns at once. The strike, barrier and
            // result chain then runs.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int row = bandedGridView1.GetSelectedRows()[0];
                row = bandedGridView1.GetDataSourceRowIndex(row);
                string type = (sender as ComboBoxEdit).Text;
                DataRow dr = dt.Rows[row];
                int ffs = bandedGridView1.Bands.Count;
                for (int ffss = 2; ffss < ffs; ffss++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[ffss].Columns[0];
                    DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[ffss].Columns[1];
                    string s = dr[column1.FieldName]?.ToString() ?? "";
                    int index = s.Length - 1;
                    if (index <= 0) return;
                    if (type == colSpot)
                    {

                        s = s.Substring(0, index) + "S";
                        dr[column1.FieldName] = toFormat(s, 4);
                    }
                    else if (type == "Forword")
                    {
                        s = s.Substring(0, index) + "F";
                        dr[column1.FieldName] = toFormat(s, 4);
                    }
                    else if (type == "DNS")
                    {
                        s = s.Substring(0, index) + "D";
                        dr[column1.FieldName] = toFormat(s, 4);
                    }

                }
                // Refreshed before setAllStrike so the edited labels are in place, and again after
                // the chain.
                gridControl1.RefreshDataSource();
                setAllStrike();
                CalBarrier();
                setAllVol();
                setGreeks("");
                setAllDelta("");
                setVega();
                setAllDeltaAmountByDeltaAndNotional(true);
                gridControl1.RefreshDataSource();

            }
        }

        //修改Pricing的European/American选项
        private void ricobEuropean_EditValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the whole table for European or American exercise; American adds the window
            // rows. The draw and editor handlers are detached during the rebuild so the grid does
            // not read dt while it is being replaced.
            bandedGridView1.CustomDrawCell -= bandedGridView1_CustomDrawCell;
            bandedGridView1.CustomRowCellEdit -= bandedGridView1_CustomRowCellEdit;
            string select = (sender as ComboBoxEdit).Text;
            marketType = select;
            setDataTable(1, select);
            bandedGridView1.CustomDrawCell += bandedGridView1_CustomDrawCell;
            bandedGridView1.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
        }

        //修改Tenors
        private void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {
            // Expiry from a tenor pick. The tenor becomes a date for the base currency, rates are
            // loaded for that tenor and date, and forwards, points, vol and results follow, with
            // the loading overlay over the grid meanwhile.
            string tenorsName = (sender as ComboBoxEdit).Text;
            setUIStatus(false);
            string expityDate = CalExperityDate(SelectPair.Split('/')[0], tenorsName);
            setRdRf(tenorsName, expityDate);

            setForwardByRdRf(1);
            setAllPointsdByForward();
            setAllVol();
            setGreeks("");
            setPremium("");
            setPrice("");
            setVega();
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            setUIStatus(true);
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        //修改FullMid选项状态
        void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {
            // Full/Mid switch on the selected row. The label goes into Leg0 and setFullMidChanged
            // applies it, and Spot or Points also update the forward side through setForwordType.
            // No price recalculation runs here.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int row = bandedGridView1.GetSelectedRows()[0];
                row = bandedGridView1.GetDataSourceRowIndex(row);
                DataRow dr = dt.Rows[row];

                string drName = dr["name"]?.ToString() ?? "";
                string type = (sender as ComboBoxEdit).Text;
                dr["Leg0"] = type;
                setFullMidChanged(drName, type);
                if (drName == colSpot || drName == colPoints)
                    setForwordType(drName, type);

                gridControl1.RefreshDataSource();
            }
        }

        //修改Premium选项下拉框
        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            // Premium currency change; only the Premium row reacts. Its label takes the currency,
            // the Price unit follows through setComboxPrice, and the premium is recomputed.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int row = bandedGridView1.GetSelectedRows()[0];
                row = bandedGridView1.GetDataSourceRowIndex(row);
                string drName = dt.Rows[row]["name"]?.ToString() ?? "";
                string type = (sender as ComboBoxEdit).Text;
                if (drName == colPremium)
                {
                    dt.Rows[row]["name1"] = type;
                    setComboxPrice(type);
                    setPremium(type);
                    gridControl1.RefreshDataSource();
                }
            }
        }

        //修改Price选项下拉框
        private void ricobPrice_EditValueChanged(object sender, EventArgs e)
        {
            // Price unit change: setPrice recomputes with the new unit.
            string type = (sender as ComboBoxEdit).Text;
            setPrice(type);
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// 切换Main 里面的CCY1和Ccy2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            // Copies a picked currency into the same column of every leg band in the selected row:
            // the first column when the focused column is band 1's first, the second when it is
            // band 1's second. It serves the Call/Put and Notional currency cells and Direction's
            // second cell, and no recalculation runs.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int row = bandedGridView1.GetSelectedRows()[0];
                row = bandedGridView1.GetDataSourceRowIndex(row);
                DataRow dr = dt.Rows[row];
                string type = (sender as ComboBoxEdit).Text;

                GridColumn column = bandedGridView1.FocusedColumn;
                int ffs = bandedGridView1.Bands.Count;
                DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[1].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn column2 = bandedGridView1.Bands[1].Columns[1];
                if (column.FieldName == column1.FieldName)
                {
                    for (int ffss = 1; ffss < ffs; ffss++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn column3 = bandedGridView1.Bands[ffss].Columns[0];
                        dr[column1.FieldName] = type;
                        dr[column3.FieldName] = type;
                    }
                }
                else if (column.FieldName == column2.FieldName)
                {
                    for (int ffss = 1; ffss < ffs; ffss++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn column3 = bandedGridView1.Bands[ffss].Columns[1];
                        dr[column2.FieldName] = type;
                        dr[column3.FieldName] = type;
                    }
                }
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// 刷新SPOT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void riBtnRefresh_Click(object sender, EventArgs e)
        {
            // The refresh button in Name1, where the row decides what reloads. Spot reloads the
            // mid spot and pricing time and reruns everything from strike down. Vol reruns from
            // vol down. Forward resets points and deposits to Mid and reloads rates, forwards and
            // points. LoadStatus stays true so these writes don't reach CellValueChanged, and each
            // branch clears the markers of the rows it reloaded.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                LoadStatus = true;
                int row = bandedGridView1.GetSelectedRows()[0];
                row = bandedGridView1.GetDataSourceRowIndex(row);
                string rowname = dt.Rows[row]["Name"].ToString();
                if (rowname == colSpot)
                {
                    PricPo pp = getMidPric(SelectPair);
                    dt.Rows[row]["Leg0"] = "Mid";
                    addPricPo(colSpot, pp);
                    setFullMidChanged(colSpot, "Mid");
                    DataRow[] drsInitialDate = dt.Select("name ='Pricing Date'");
                    if (drsInitialDate != null && drsInitialDate.Count() > 0)
                    {
                        drsInitialDate[0]["Leg0"] = System.DateTime.Now.ToString("yyyy/MM/dd");
                        drsInitialDate[0]["NGridColumn0"] = System.DateTime.Now.ToString("HH:mm");
                    }
                    // Strike and barrier levels depend on spot, so they are recomputed before vol.
                    setAllStrike();
                    CalBarrier();//计算Barrier
                    setAllVol();
                    setGreeks("");
                    setAllDelta("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    if (dicCellChanged != null && dicCellChanged.Count > 0)
                    {
                        if (dicCellChanged.ContainsKey(colSpot))
                        {
                            dicCellChanged.Remove(colSpot);
                        }
                        if (dicCellChanged.ContainsKey(colPricingDate))
                            dicCellChanged.Remove(colPricingDate);
                    }
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                }
                else if (rowname == colVol)
                {
                    // Keeps strike and spot and reruns vol and the results. Both the vol and the
                    // vol spread markers are cleared.
                    setAllVol();
                    setGreeks("");
                    setAllDelta("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    if (dicCellChanged != null && dicCellChanged.Count > 0)
                    {
                        if (dicCellChanged.ContainsKey(colVolSpreed))
                        {
                            dicCellChanged.Remove(colVolSpreed);
                        }
                        if (dicCellChanged.ContainsKey(colVol))
                        {
                            dicCellChanged.Remove(colVol);
                        }
                    }
                    
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                }
                else if (rowname == colForward)
                {
                    string depoPair = SelectPair.Split('/')[0];
                    string depoPair1 = SelectPair.Split('/')[1];
                    DataRow[] drsPoints = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'",
                        colPoints, depoPair + colDepo, depoPair1 + colDepo));
                    foreach (DataRow dr in drsPoints)
                    {
                        dr["Leg0"] = "Mid";
                    }
                    // Spot's label is re-applied after the Points and deposit rows were forced to
                    // Mid.
                    DataRow[] drsforword = dt.Select(string.Format("name='{0}'", colSpot));
                    setForwordType(colSpot, drsforword[0]["Leg0"]?.ToString() ?? "");
                    setRefreshRdRf();
                    setForwardByRdRf(1);
                    setAllPointsdByForward();
                    setPrice("");
                    setPremium("");
                    if (dicCellChanged != null && dicCellChanged.Count > 0)
                    {
                        if (dicCellChanged.ContainsKey(colPoints))
                        {
                            dicCellChanged.Remove(colPoints);
                        }
                        if (dicCellChanged.ContainsKey(colForward))
                        {
                            dicCellChanged.Remove(colForward);
                        }
                        if (dicCellChanged.ContainsKey(depoPair + colDepo))
                        {
                            dicCellChanged.Remove(depoPair + colDepo);
                        }
                        if (dicCellChanged.ContainsKey(depoPair1 + colDepo))
                        {
                            dicCellChanged.Remove(depoPair1 + colDepo);
                        }
                    }
                    
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                }
                // Cleared for every row, including rows that matched no branch.
                LoadStatus = false;
            }
        }

        /// <summary>
        /// 改变币对
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            // Picking a pair rebuilds the panel through loadUI, reloading precision, currencies,
            // rates and every value.
            string pair = (sender as ComboBoxEdit).Text;
            SelectPair = pair;
            loadUI();
        }

        /// <summary>
        /// 改变到期时间，重新算RdRF,SPOT等一系列东西
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobDate_EditValueChanged(object sender, EventArgs e)
        {
            // Expiry picked from the calendar. dicExperityDate maps date text plus base currency
            // to a known tenor label. Otherwise the label is the day count from the spot date, so
            // 45 days gives "45D", and an unparsable SpotDate_Pair gives "0D". Rates, forwards,
            // points, vol and results then follow.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int row = bandedGridView1.GetSelectedRows()[0];
                row = bandedGridView1.GetDataSourceRowIndex(row);
                DataRow dr = dt.Rows[row];
                DateTime dateTime = (sender as DateEdit).DateTime;
                DateTime dateTime1 = DateTime.Now;
                string drName = dr["name"]?.ToString() ?? "";
                // Only the Expire Date row reacts; the date editor also serves the date cells of
                // other rows.
                if (drName == colExpireDate)
                {
                    string dateString = dateTime.ToString("yyyy/MM/dd");

                    string expiryDate = "";
                    if (dicExperityDate.ContainsKey(dateString + SelectPair.Split('/')[0]))
                    {
                        expiryDate = dicExperityDate[dateString + SelectPair.Split('/')[0]];
                    }
                    else
                    {
                        int intDays = 0;
                        if(DateTime.TryParse(SpotDate_Pair,out dateTime1))
                        {
                            intDays = (dateTime - dateTime1).Days;
                        }
                        expiryDate = intDays.ToString() + "D";
                    }
                    
                    setRdRf(expiryDate, dateTime.ToString("yyyy/MM/dd"));
                    setForwardByRdRf(1);
                    setAllPointsdByForward();
                    setAllVol();
                    setGreeks("");
                    setAllDelta("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                }
            }
        }

        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            // Call/Put change. For KIKO, the KO direction's position in dirs picks the labels:
            // positions 0 and 2 give Call KO 5%OTMS/KI 5%ITMS and Put the reverse, and any other
            // position gives the opposite. For Double Barrier, index 0 (Call) gives upper
            // 5%OTMS/lower 5%ITMS and index 1 the reverse. After the labels are written, the
            // strike, barrier levels and results are recomputed.
            string s = (sender as ComboBoxEdit).Text;
            GridColumn column = bandedGridView1.FocusedColumn;
            int ffs = bandedGridView1.Bands.Count;
            DataRow[] _dataRow;
            _dataRow = dt.Select("name='Call/Put'");
            if (_dataRow == null || _dataRow.Count() == 0) return;
            _dataRow[0]["NGridColumn0"] = s;

            if (UIOptionType.Equals(Ats.Foundation.Common.FxOptionPricing.Model.OptionType.KnockInOut))
            {
                _dataRow = dt.Select(string.Format("name='{0}'", colKoBarrierDirect));
                if (_dataRow == null || _dataRow.Count() == 0) return;
                string _dir = _dataRow[0]["Leg0"]?.ToString() ?? "";
                // IndexOf returns -1 for an unknown direction, which takes the else branch.
                int _index = dirs.IndexOf(_dir);
                if (_index == 0 || _index == 2)
                {
                    if ("Call".Equals(s))
                    {
                        HBarrierType = "5%OTMS";
                        LBarrierType = "5%ITMS";
                    }
                    else
                    {
                        HBarrierType = "5%ITMS";
                        LBarrierType = "5%OTMS";
                    }
                }
                else
                {
                    if ("Call".Equals(s))
                    {
                        HBarrierType = "5%ITMS";
                        LBarrierType = "5%OTMS";
                    }
                    else
                    {
                        HBarrierType = "5%OTMS";
                        LBarrierType = "5%ITMS";
                    }
                }
                _dataRow = dt.Select(string.Format("name='{0}'", colKoBarrier));
                if (_dataRow == null || _dataRow.Count() == 0) return;
                _dataRow[0]["NGridColumn0"] = HBarrierType;
                _dataRow = dt.Select(string.Format("name='{0}'", colKiBarrier));
                if (_dataRow == null || _dataRow.Count() == 0) return;
                _dataRow[0]["NGridColumn0"] = LBarrierType;
            }
            else
            {
                int index = (sender as ComboBoxEdit).SelectedIndex;
                if (index == 0)
                {
                    HBarrierType = "5%OTMS";
                    LBarrierType = "5%ITMS";

                }
                else
                {
                    HBarrierType = "5%ITMS";
                    LBarrierType = "5%OTMS";
                }
                _dataRow = dt.Select(string.Format("name='{0}'", colUpBarrier));
                if (_dataRow == null || _dataRow.Count() == 0) return;
                _dataRow[0]["NGridColumn0"] = HBarrierType;
                _dataRow = dt.Select(string.Format("name='{0}'", colLowBarrier));
                if (_dataRow == null || _dataRow.Count() == 0) return;
                _dataRow[0]["NGridColumn0"] = LBarrierType;
            }
            setAllStrike();
            CalBarrier();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// Buy/Sell change. The chosen text goes to Leg0 (index 2) of the selected row, edit rights
        /// are refreshed, and greeks, vega, price and premium are recomputed; vol and delta are not
        /// rerun here.
        /// </summary>
        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int row = bandedGridView1.GetSelectedRows()[0];
                string index = (sender as ComboBoxEdit).Text;
                row = bandedGridView1.GetDataSourceRowIndex(row);
                DataRow dr = dt.Rows[row];
                dr[2] = index;
                ChanagedColumnEdit();
                setGreeks("");
                setVega();
                setPrice("");
                setPremium("");
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null)
                    UIValueChanged(getPayoffPo());
            }
        }

        private void UI_MainColorChanged(string str)
        {
            // The lower-cased theme name picks the dark or light refresh image; any other name
            // keeps the current image.
            switch (str.ToLower())
            {
                case "black":
                    riBtnRefresh.Buttons[0].Image = Resources.refresh2;
                    break;
                case "white":
                    riBtnRefresh.Buttons[0].Image = Resources.refresh;
                    break;
            }
        }

        /// <summary>
        /// Case-sensitive match on the theme name, followed by restyling CStyle for that theme.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            switch (ThemeAndMainColor.Theme)
            {
                case "Black":
                    riBtnRefresh.Buttons[0].Image = Resources.refresh2;
                    break;
                case "White":
                    riBtnRefresh.Buttons[0].Image = Resources.refresh;
                    break;
            }
            CStyle.ChangedStyle(ThemeAndMainColor.Theme);
        }

        public override string SelectPair
        {
            get
            {
                return base.SelectPair;
            }

            set
            {
                base.SelectPair = value;
            }
        }

        /// <summary>
        /// Builds the payoff snapshot that listeners receive: customer type, pair and one Leg per
        /// leg band. A first pass over the Direction, Call/Put and Type rows gives the side,
        /// call/put and exercise type, which the second pass needs to pick bid or ask spot, vol and
        /// rates from the price cache. Numbers have commas stripped and parse to 0 on failure,
        /// dates lose '/' and '-', and vol and rates are divided by 100.
        /// </summary>
        public override PayoffPo getPayoffPo()
        {
            PayoffPo payoff = new PayoffPo();
            payoff.BankClient = CustomerType;
            int ffs = bandedGridView1.Bands.Count;

            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];

            DataRow[] drNames = dt.Select("name ='Spot' or name='Direction' or name='Expire Date' or name ='Vol %' " +
                "or name='Call/Put' or name='Strike' or name='Notional' or name='" + depoPair + colDepo + "' " +
                "or name='" + depoPair1 + colDepo + "' or name ='Upper Barrier' " +
                "or name='Rebate' or name='Window Start' or name='Window End' or name='Upper Rebate' "
                + "or name='Lower Rebate' or name='Lower Barrier' or name='KO Barrier' or name='KO Rebate' or name='KI Rebate' "
                + "or name='KI Barrier' or name='KO Dir' or name='Vol Surface' or name='" + colKiBarrierDirect + "'");

            payoff.Pair = SelectPair;
            int sortColumns = 1;//
            DataRow[] drD = dt.Select("name='Direction' or name ='Call/Put' or name='Type'");
            List<Leg> listLeg = new List<Leg>();
            // Runs over the leg bands, starting after the name band at index 0.
            for (; sortColumns < ffs; sortColumns++)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[sortColumns].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[sortColumns].Columns[1];
                // getBandKey supplies the band prefix used in the price cache keys below.
                string globalStr = getBandKey(sortColumns);
                Leg leg = new Leg();
                leg.TradeDate = System.DateTime.Now.ToString("yyyyMMdd");
                string CallPut = "";
                string customerStr = "";
                int colorIndex = getBandIndex(column);
                leg.OptionType = UIOptionType;
                foreach (DataRow dr1 in drD)
                {
                    string name = dr1["name"]?.ToString() ?? "";
                    if (name == colCallPut)
                        CallPut = dr1[column1.FieldName]?.ToString() ?? "";
                    else if (name == colDirection)
                    {
                        // Any Direction text containing "Buy", such as "Bank Buy", counts as Buy;
                        // everything else is Sell.
                        string str = dr1[column.FieldName]?.ToString() ?? "";
                        if (str.Contains("Buy"))
                            customerStr = "Buy";
                        else
                            customerStr = "Sell";
                    }
                    else if (name == colType)
                    {
                        // Enum.Parse needs the Type row's Leg0 text to be an ExType member name;
                        // an empty cell throws.
                        leg.ExType = (ExType)Enum.Parse(typeof(ExType), dr1[column.FieldName]?.ToString() ?? "");
                    }
                }

                foreach (DataRow dr in drNames)
                {
                    string name = dr["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colExpireDate:
                            // Turns "yyyy/MM/dd" or "yyyy-MM-dd" into "yyyyMMdd".
                            leg.ExpireDate = (dr[column1.FieldName]?.ToString() ?? "")
                                            .Replace("/", "").Replace("-", "");
                            break;
                        case colCallPut:
                            leg.CallPutFlag = dr[column1.FieldName]?.ToString() ?? "";
                            break;
                        case colSpot:
                            // Spot, vol and rates are read by side from band-prefixed cache keys,
                            // so a Buy leg and a Sell leg can see different values.
                            leg.S = getPricByName(globalStr + colSpot, customerStr, CallPut);
                            break;
                        case colStrike:
                            double.TryParse(dr[column.FieldName]?.ToString() ?? "", out leg.K);
                            break;
                        case colVol:
                            leg.V = getPricByName(globalStr + colVol, customerStr);
                            leg.V = leg.V / 100;
                            break;
                        case colNotional:
                            // "1,000,000.00" becomes 1000000; a failed parse leaves 0.
                            string doubleStrNotional = (dr[column1.FieldName]?.ToString() ?? "").Replace(",", "");
                            double.TryParse(doubleStrNotional, out leg.NotionalAmount);
                            leg.NCcy = dr[column.FieldName]?.ToString() ?? "";
                            break;
                        case colDirection:
                            if (customerStr.Contains("Buy"))
                                leg.DealDirection = DealDirection.BOUGHT;
                            else
                                leg.DealDirection = DealDirection.SELL;
                            break;
                        case colUpBarrier:
                        case colKoBarrier:
                            string doublestr = (dr[column.FieldName]?.ToString() ?? "").Replace(",", "");
                            double.TryParse(doublestr, out leg.H);
                            break;
                        case colLowBarrier:
                        case colKiBarrier:
                            string doublestr1 = (dr[column.FieldName]?.ToString() ?? "").Replace(",", "");
                            double.TryParse(doublestr1, out leg.L);
                            break;
                        // Rebate and Upper/KO Rebate both fill leg.Rebate, and Lower/KI Rebate
                        // fills RebateL. Each table has at most one of the two rows that fill
                        // Rebate.
                        case colRebate:
                            string doublestr2 = (dr[column.FieldName]?.ToString() ?? "").Replace(",", "");
                            double.TryParse(doublestr2, out leg.Rebate);
                            break;
                        case colUpRebate:
                        case colKoRebate:
                            string doublestr3 = (dr[column.FieldName]?.ToString() ?? "").Replace(",", "");
                            double.TryParse(doublestr3, out leg.Rebate);
                            break;
                        case colLowRebate:
                        case colKiRebate:
                            string doublestr4 = (dr[column.FieldName]?.ToString() ?? "").Replace(",", "");
                            double.TryParse(doublestr4, out leg.RebateL);
                            break;
                        case colWindowStart:
                            leg.StartWindow = (dr[column.FieldName]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                            break;
                        case colWindowEnd:
                            leg.EndWindow = (dr[column.FieldName]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                            break;
                        // The directions come from the fields, not the cells; the presence of
                        // these rows only tells the loop that the table has them.
                        case colKoBarrierDirect:
                            leg.HDirection = HBarrierDir;
                            break;
                        case colKiBarrierDirect:
                            leg.LDirection = LBarrierDir;
                            break;
                        case colVolSurface:
                            leg.SurfaceShortname = dr[column.FieldName]?.ToString() ?? "";
                            break;
                        default:
                            // Deposit rows are named after currencies, so they are matched in
                            // default: the base currency gives rf and the quote currency rd.
                            if (name == depoPair + colDepo)
                            {
                                leg.rf = getPricByRf(globalStr + depoPair + colDepo, customerStr, CallPut);
                                leg.rf = leg.rf / 100;
                            }
                            else if (name == depoPair1 + colDepo)
                            {
                                leg.rd = getPricByName(globalStr + depoPair1 + colDepo, customerStr, CallPut);
                                leg.rd = leg.rd / 100;
                            }
                            break;
                    }
                }
                listLeg.Add(leg);
            }
            payoff.Legs = listLeg;
            return payoff;
        }


        #region 自动重算
        /// <summary>
        /// 绘制合并单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            // Paints merged cells over the grid after the normal paint. Rows are visited in dt
            // order and mapped to handles with GetRowHandle. In leg bands most rows have their two
            // cells drawn as one; Points, Forward, Spot and deposit rows are merged only in bands
            // after the first. In the name band most rows merge Name and Name1, while Vol,
            // Premium, Price, Forward, Spot and Delta draw each cell alone because Name1 carries a
            // button or combo there.
            if (myGridPainter == null)
                return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0)
                return;
            int rowIndex = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr["Name"].ToString();
                int rowhandle = bandedGridView1.GetRowHandle(rowIndex);
                int ffs = bandedGridView1.Bands.Count;
                for (int sortColumns = 1; sortColumns < ffs; sortColumns++)
                {
                    // The listed rows keep two separate cells because both cells hold values, such
                    // as bid and ask or level and type.
                    if (
                        name != colVolSpreed && name != colStrike
                        && name != colNotional && name != colPricingDate && name != colDirection
                        && name != colCallPut && name != colSpot && name != colExpireDate
                        && name != colType && name != colPoints && name != colForward
                        && !name.Contains("Depo") && name != colVol && name != colPrice
                        && name != colPremium && name != colUpBarrier && name != colLowBarrier
                        && name != colKoBarrier && name != colKiBarrier
                        )
                    {
                        MyMergedCell cell1 = new MyMergedCell(rowhandle,
                    bandedGridView1.Bands[sortColumns].Columns[0],
                    bandedGridView1.Bands[sortColumns].Columns[1]);
                        myGridPainter.DrawMergedCell(cell1, e);
                    }
                    if
                    (
                    name == colPoints || name == colForward
                    || name == colSpot || name.Contains("Depo")
                    )
                    {
                        // Band 1 keeps these rows split so the Full/Mid label and the value stay
                        // apart.
                        if (sortColumns != 1)
                        {
                            MyMergedCell cell1 = new MyMergedCell(rowhandle,
                        bandedGridView1.Bands[sortColumns].Columns[0],
                        bandedGridView1.Bands[sortColumns].Columns[1]);
                            myGridPainter.DrawMergedCell(cell1, e);
                        }
                    }
                }
                if (
                    name != colPremium && name != colSpot && name !=
                    colPrice && name != colForward && name != colVol
                    && name != colDelta
                    )
                {
                    MyMergedCell cell = new MyMergedCell(rowhandle,
                    bandedGridView1.Bands[0].Columns[0],
                    bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(cell, e);
                }
                // Drawing each name-band cell separately keeps the refresh button or unit combo in
                // Name1 visible.
                if
                (
                    name == colVol || name == colPremium || name == colPrice || name == colForward || name == colSpot || name == colDelta
                )
                {
                    MyMergedCell cell = new MyMergedCell(rowhandle,
                    bandedGridView1.Bands[0].Columns[0],
                    bandedGridView1.Bands[0].Columns[0]);
                    myGridPainter.DrawMergedCell(cell, e);
                    MyMergedCell cell1 = new MyMergedCell(rowhandle,
                    bandedGridView1.Bands[0].Columns[1],
                    bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(cell1, e);
                }
                rowIndex++;
            }
        }

        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }

        /// <summary>
        /// Holds a data-source row index from GetDataSourceRowIndex; it goes back to -1 after
        /// EndEditing refreshes the cell.
        /// </summary>
        private int rowHandle = -1;
        /// <summary>
        /// The column whose AllowEdit BeginEditing turned on. EndEditing prefers it over the
        /// focused column because focus has already moved when EndEditing runs.
        /// </summary>
        private GridColumn editingColumn = null;

        /// <summary>
        /// 开始编辑
        /// </summary>
        private void BeginEditing()
        {
            // Grid columns are read-only by default. A click turns AllowEdit on for the focused
            // column only when isEditBool allows that row and column, which makes editing per cell
            // even though the setting is per column.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                if (bandedGridView1.Bands != null && bandedGridView1.Bands.Count > 1)
                {
                    GridColumn column = bandedGridView1.FocusedColumn;
                    GridBand band = bandedGridView1.Bands[1];
                    if (column != null)
                    {
                        int bandIndex = bandedGridView1.GetSelectedRows()[0];
                        bandIndex = bandedGridView1.GetDataSourceRowIndex(bandIndex);
                        rowHandle = bandIndex;
                        Brivalin.Common.LogHelper.Info("BeginEditing..............");
                        if (isEditBool(rowHandle, column))
                        {
                            column.OptionsColumn.AllowEdit = true;
                            editingColumn = column;
                            bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 结束编辑
        /// </summary>
        private void EndEditing()
        {
            
            // Reverses BeginEditing. If the column belongs to a leg band, AllowEdit goes back off,
            // the focused-cell look is disabled and the cell is redrawn. With nothing selected the
            // column is left as it is.
            GridColumn column = editingColumn ?? bandedGridView1.FocusedColumn;
            if (bandedGridView1.Bands != null && bandedGridView1.Bands.Count > 1)
            {
                if (bandedGridView1.GetSelectedRows().Length == 0)
                    return;
                int ffs = bandedGridView1.Bands.Count;
                for (int sortColumns = 1; sortColumns < ffs; sortColumns++)
                {
                    GridBand band = bandedGridView1.Bands[sortColumns];
                    // Only columns of a leg band are reset; name-band columns keep their own
                    // settings.
                    if (column != null && (column == band.Columns[0] || column == band.Columns[1]))
                    {
                column.OptionsColumn.AllowEdit = false;
                editingColumn = null;
                bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                int bandIndex = bandedGridView1.GetSelectedRows()[0];
                bandIndex = bandedGridView1.GetDataSourceRowIndex(bandIndex);
                        rowHandle = bandIndex;
                        bandedGridView1.RefreshRowCell(rowHandle, column);
                        rowHandle = -1;
                    }
                }
            }
        }
        /// <summary>
        /// 是否可编辑
        /// </summary>
        /// <param name="RowHandle">行</param>
        /// <param name="gc">选中的列</param>
        /// <returns></returns>
        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            // Decides whether a cell may be edited. Deposit rows fold to "Depo%". For the
            // Volatility, Strike and Notional targets, ColumnEditAble alone decides. Otherwise
            // editName1 covers band 1's first column, editName2 its second, and dicEditInt lists
            // further columns by field name, so Strike with Leg0 is editable through its entry.
            // Everything else is read-only, and CustomDrawCell uses the same answer to shade
            // read-only cells.
            bool isEdit = false;
            DataRow dr = dt.Rows[RowHandle];
            string name = dr["name"]?.ToString() ?? "";
            DevExpress.XtraGrid.Views.BandedGrid.GridBand band = bandedGridView1.Bands[1];
            if (name.Contains("Depo%"))
                name = "Depo%";
            // These three targets hand the whole decision to ColumnEditAble and skip the lists
            // below.
            if (STarge == SolveTargeType.Volatility || STarge == SolveTargeType.Strike
                || STarge == SolveTargeType.Notional)
            {
                isEdit = ColumnEditAble(name, gc);
                return isEdit;
            }
            if (gc == band.Columns[0] && editName1.Contains(name))
            {
                isEdit = true;
                return isEdit;
            }
            if (gc == band.Columns[1] && editName2.Contains(name))
            {
                isEdit = true;
                return isEdit;
            }
            if (dicEditInt.ContainsKey(name))
            {
                List<string> editIntList = dicEditInt[name];
                foreach (string str in editIntList)
                {
                    // Columns[str] looks the column up by field name.
                    if (gc == bandedGridView1.Columns[str])
                    {
                        isEdit = true;
                        return isEdit;
                    }
                }
            }
            return isEdit;
        }
        
        /// <summary>
        /// 重绘GroupRow,设置分组标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // Replaces a group value from 0 to 4 with its title; any other value keeps the default
            // text.
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info != null)
            {
                string groupStr = info.EditValue.ToString();
                switch (groupStr)
                {
                    case "0":
                        info.GroupText = "Basis";
                        break;
                    case "1":
                        info.GroupText = "Market Data";
                        break;
                    case "2":
                        info.GroupText = "Spread Data";
                        break;
                    case "3":
                        info.GroupText = "Greeks";
                        break;
                    case "4":
                        info.GroupText = "Result";
                        break;
                }
            }
        }
        /// <summary>
        /// 选中行变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Leaving a row ends editing, so AllowEdit doesn't stay on for the column.
            EndEditing();
        }
        /// <summary>
        /// 选中列改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            // Moving to another column ends editing of the previous one.
            EndEditing();
        }
        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            // The setter refreshes the grid, so the solve-target highlight moves at once.
            STarge = SolveTarget.Text;
        }
        /// <summary>
        /// 单元格值改变
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">参数</param>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Recalculates after an edit. Three guards come first: nothing selected, a load in
            // progress, or a value the validator rejected (it leaves iw false). The changed column
            // is recorded under the row name so CustomDrawCell can highlight it, and then the row
            // name picks the recalculation; the overlay covers the grid until the end.
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            if (LoadStatus)
                return;
            if (!iw)
                return;
            setUIStatus(false);
            int rowIndex = bandedGridView1.GetSelectedRows()[0];
            rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
            DataRow dr = dt.Rows[rowIndex];
            string name = dr["name"]?.ToString() ?? "";
            int ffs = bandedGridView1.Bands.Count;
            int bandIndex = getBandIndex(e.Column);
            // Each column is stored once per row name; repeats are skipped.
            if (!dicCellChanged.ContainsKey(name))
            {
                List<string> list = new List<string>();
                list.Add(e.Column.FieldName);
                dicCellChanged.Add(name, list);
            }
            else
            {
                List<string> list = dicCellChanged[name];
                //去重
                if (!list.Contains(e.Column.FieldName))
                    list.Add(e.Column.FieldName);
            }
            switch (name)
            {
                case colStrike:
                    // StrikePriceOrType applies the edit. A "dns" or delta-style text such as
                    // "25D" (1 to 4 digits, or up to 2 decimals, then one letter) needs only the
                    // greeks again, while a level or any other label also reruns vol and delta.
                    // The solve target then decides whether delta amount, notional or vol is
                    // derived.
                    StrikePriceOrType(e);
                    string str = e.Value.ToString().ToLower();
                    Regex reg = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
                    // The value was lower-cased above, so "DNS" and "25D" both match.
                    if (str == "dns" || reg.IsMatch(str))
                    {
                        setGreeks("");
                    }
                    else
                    {
                        setAllVol();
                        setGreeks("");
                        setAllDelta("");
                    }
                    if (STarge == SolveTargeType.DeltaAmount) setAllDeltaAmountByDeltaAndNotional(true);
                    else if (STarge == SolveTargeType.Notional) setNotionalByDetlaAmount(getBandIndex(e.Column));
                    else if (STarge == SolveTargeType.Volatility)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn ShowGridColumn1 = getShowGridColumn(bandIndex);
                        setVolByStrikeOrP(bandIndex, ShowGridColumn1);
                    }
                    else setAllDeltaAmountByDeltaAndNotional(true);
                    setVega();
                    setPrice("");
                    setPremium("");
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case colUpBarrier:
                case colLowBarrier:
                case colKoBarrier:
                case colKiBarrier:
                    // Editing a barrier's value cell computes its type, and editing its type cell
                    // computes its level. A KO edit also re-derives the KO/KI directions from spot
                    // and recomputes the KI level from its label.
                    BarrierPriceOrType(e, name);
                    if (colKoBarrier.Equals(name))
                    {
                        ChangeBarrierDirect();
                        string depoPair = SelectPair.Split('/')[0];
                        string depoPair1 = SelectPair.Split('/')[1];
                        DataRow[] drs = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'"
                         + "or name='" + depoPair + colDepo + "' or name='" + depoPair1 + colDepo + "' "
                         + "or name='Vol %' or name='Vol Spread %' "
                         + "or name='KO Barrier' or name='KI Barrier' or name='KO Rebate' "
                         + "or name='KI Rebate' " + "or name='KO Dir' or name='" + colKiBarrierDirect + "'");
                        setBarrier(drs, 1, "", colKiBarrier);
                    }
                    // Same rule as for Strike: a "dns" or delta-style label only reruns the
                    // greeks.
                    string str1 = e.Value.ToString().ToLower();
                    Regex reg1 = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
                    if (str1 == "dns" || reg1.IsMatch(str1))
                    {
                        setGreeks("");
                    }
                    else
                    {
                        setAllVol();
                        setGreeks("");
                        setAllDelta("");
                    }
                    if (STarge == SolveTargeType.DeltaAmount) setAllDeltaAmountByDeltaAndNotional(true);
                    else if (STarge == SolveTargeType.Notional) setNotionalByDetlaAmount(getBandIndex(e.Column));
                    else setAllDeltaAmountByDeltaAndNotional(true);
                    setVega();
                    setPrice("");
                    setPremium("");
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case colUpRebate:
                case colLowRebate:
                case colKiRebate:
                case colKoRebate:
                case colRebate:
                    // The rebate value is reformatted to 5 decimals in Leg0 of the matching row,
                    // and then greeks and results are recomputed.
                    DataRow[] drs1 = dt.Select("name ='" + name + "'");
                    if (drs1 == null || drs1.Length == 0) return;
                    drs1[0]["Leg0"] = this.toFormat(e.Value, 5);
                    setGreeks("");
                    if (STarge == SolveTargeType.DeltaAmount) setAllDeltaAmountByDeltaAndNotional(true);
                    else if (STarge == SolveTargeType.Notional) setNotionalByDetlaAmount(getBandIndex(e.Column));
                    else setAllDeltaAmountByDeltaAndNotional(true);
                    setVega();
                    setPrice("");
                    setPremium("");
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case colSpot:
                        // Spot reacts only to its value cell; the label cell is handled by
                        // ricobFullMid. The typed spot is cached, and then strike, barriers, the
                        // forward from points (points stay fixed), vol and results follow.
                        if (e.Column.FieldName.Contains("NGridColumn"))
                        {
                            setPricePo(e.Value?.ToString() ?? "", colSpot, rowIndex);
                            setFullMidChanged(colSpot, "");
                            setAllStrike();
                            CalBarrier();//计算Barrier
                            setForwardByPoints(bandIndex);
                            setAllVol();
                            setGreeks("");
                            setDelta(bandIndex);
                            setVega();
                            setPrice("");
                            setPremium("");
                            setAllDeltaAmountByDeltaAndNotional(true);
                            gridControl1.RefreshDataSource();
                            if (UIValueChanged != null)
                                UIValueChanged(getPayoffPo());
                        }
                    break;
                case colNotional:
                        // Notional reacts only in its amount cell. With target Strike, delta comes
                        // from delta amount and notional, the strike from delta, and then vol and
                        // prices; with DeltaAmount, all delta amounts are recomputed; otherwise
                        // only this band's delta amount is.
                        if (e.Column.FieldName.Contains("NGridColumn"))
                        {
                            setNotional(e, rowIndex);
                            if (STarge == SolveTargeType.DeltaAmount) setAllDeltaAmountByDeltaAndNotional(true);
                            else if (STarge == SolveTargeType.Strike)
                            {
                                setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), true);
                                setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                                setAllVol();
                                setGreeks("");
                                setVega();
                                setPrice("");
                            }
                            else setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                            setPremium("");
                            string bandString = bandedGridView1.Bands[getBandIndex(e.Column)].Caption;
                            if (bandString.Contains("Leg2"))
                                setVega();
                            gridControl1.RefreshDataSource();
                            if (UIValueChanged != null)
                                UIValueChanged(getPayoffPo());
                        }
                    break;
                case colPricingDate:
                    // Pricing date and window edits only normalise the text of band 1's cells; no
                    // calculation here depends on them.
                    DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[1].Columns[0];
                    DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[1].Columns[1];
                    DateTime dt1 = DateTime.Now;
                    if (e.Column == column)
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt1))
                            dr[column.FieldName] = dt1.ToString("yyyy/MM/dd");
                    }
                    else
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt1))
                        {
                            dr[column1.FieldName] = dt1.ToString("HH:mm");
                            gridControl1.RefreshDataSource();
                        }
                    }
                    break;
                case colWindowStart:
                    DevExpress.XtraGrid.Columns.GridColumn column2 = bandedGridView1.Bands[1].Columns[0];
                    DateTime dt2 = DateTime.Now;
                    if (e.Column == column2)
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt2))
                            dr[column2.FieldName] = dt2.ToString("yyyy/MM/dd");
                    }
                    break;
                case colWindowEnd:
                    DevExpress.XtraGrid.Columns.GridColumn column3 = bandedGridView1.Bands[1].Columns[0];
                    DateTime dt3 = DateTime.Now;
                    if (e.Column == column3)
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt3))
                            dr[column3.FieldName] = dt3.ToString("yyyy/MM/dd");
                    }
                    break;
                // Only the display changes: the parsed date goes to the second cell of every leg
                // band, and an unparsable value leaves the row untouched.
                case colExpireDate:
                    DateTime expireDateTime = DateTime.Now;
                    if (!DateTime.TryParse(e.Value?.ToString() ?? "", out expireDateTime))
                        break;
                    int count = bandedGridView1.Bands.Count;
                    for (int sortColumns = 1; sortColumns < count; sortColumns++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn column4 = bandedGridView1.Bands[sortColumns].Columns[1];
                        dr[column4.FieldName] = expireDateTime.ToString("yyyy/MM/dd");
                    }
                    gridControl1.RefreshDataSource();
                    break;
                case colPoints:
                    // Points edit. The value is formatted to 5 decimals and cached, the forward
                    // comes from points and the strike from the forward, then greeks, delta and
                    // results; vol is not rerun.
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        string str2 = ValueFormat(name, e.Value?.ToString() ?? "", 5);
                        dr[e.Column.FieldName] = str2;
                        setPricePo(e.Value?.ToString() ?? "", colPoints, rowIndex);//Point价格变化
                        setForwardByPoints(bandIndex);
                        setStrikePriceByForward(bandIndex);
                        setGreeks("");
                        setDelta(bandIndex);
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                case colForward:
                    // Forward edit. The value is formatted to dps and cached, points come from the
                    // forward, and the strike and results follow as for a points edit.
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        string str2 = ValueFormat(name, e.Value?.ToString() ?? "", dps);
                        dr[e.Column.FieldName] = str2;
                        setPricePo(e.Value?.ToString() ?? "", colForward, rowIndex);
                        setPointsdByForward(bandIndex);
                        setStrikePriceByForward(bandIndex);
                        setGreeks("");
                        setDelta(bandIndex);
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                case colVol:
                    // Vol is stored with 5 decimals, but ChangeVol gets 7. With target Strike the
                    // strike is solved from the new vol; otherwise the spread is derived from it.
                    dt.Rows[rowIndex][e.Column.FieldName] = this.toFormat(e.Value, 5);
                    ChangeVol(bandIndex, toDouble(e.Value, 7), e.Column);
                    if (STarge == SolveTargeType.Strike) setStrikeByPOrVol(bandIndex, e.Column);
                    else setVolSpreadbyVol(e.Column, toDouble(e.Value, 5));
                    setGreeks("");
                    setDelta(bandIndex);
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case colPrice:
                    // Price edit. A "Pips" unit formats the number with toFormat and a % unit with
                    // toStr. setPByPrice stores the price, and then the target decides what to
                    // solve: strike, vol, or both through setVolAndStrikePriceByP. setGreeks("P")
                    // keeps calP from replacing the entered price.
                    if (e.Column.FieldName.Contains("Leg") || e.Column.FieldName.Contains("NGridColumn"))
                    {

                        bool pips = false;
                        if (dt.Rows[rowIndex]["name1"].ToString().Contains("Pips"))
                            pips = true;
                        dt.Rows[rowIndex][e.Column.FieldName] = pips ? this.toFormat(e.Value, 5) : this.toStr(e.Value, 5);
                        int FFs = getBandIndex(e.Column);
                        setPByPrice(FFs, e.Column);
                        if (STarge == SolveTargeType.Strike) setStrikeByPOrVol(bandIndex, e.Column);
                        else if (STarge == SolveTargeType.Volatility)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn ShowGridColumn2 = getShowGridColumn(bandIndex);
                            setVolByStrikeOrP(bandIndex, ShowGridColumn2);
                        }
                        else setVolAndStrikePriceByP(bandIndex, e.Column);
                        setGreeks("P");
                        setDelta(bandIndex);
                        setVega();
                        setPremium("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colDelta:
                    // Delta edit, Leg columns only. The number divided by 100 feeds setVol in "D"
                    // mode, so 25 gives 0.25. The strike and its type then come from delta, greeks
                    // and prices follow, and delta amount is recomputed for this band.
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[rowIndex][e.Column.FieldName] = this.toFormat(e.Value, 5);
                        DataRow[] drS = dt.Select(string.Format(
                           "name='{0}'  or name='{1}' or name='{2}' or name ='{3}' ", colExpireDate, colStrike,
                           colCallPut, colVolSpreed));
                        double doubleVol = 0;
                        double.TryParse(e.Value?.ToString() ?? "", out doubleVol);
                        setVol(doubleVol / 100, "D", getBandIndex(e.Column));
                        setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                        setGreeks("");
                        setVega();
                        setPrice("");
                        setPremium("");
                        setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colDeltaAmount:
                    // Delta amount edit. With target Notional, notional is solved; with Strike,
                    // delta, then strike, vol and prices are solved; any other target only
                    // reformats the cell and recomputes premium.
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        double doubleValue = 0;
                        double.TryParse(e.Value?.ToString() ?? "", out doubleValue);
                        dt.Rows[rowIndex][e.Column.FieldName] = this.toFormat(doubleValue, 5);
                        if (STarge == SolveTargeType.Notional) setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else if (STarge == SolveTargeType.Strike)
                        {
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), false);
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            setAllVol();
                            setGreeks("");
                            setVega();
                            setPrice("");
                        }
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVega:
                    // A vega edit sets notional from the vega, followed by delta amounts and
                    // premium.
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[rowIndex][e.Column.FieldName] = this.toFormat(e.Value, 5);
                        setNotionalByVega(getBandIndex(e.Column));
                        setAllDeltaAmountByDeltaAndNotional(true);
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVolSpreed:
                    // Spread edit: vol is rebuilt from the spread, followed by greeks, delta and
                    // results.
                    dr[e.Column.FieldName] = this.toFormat(e.Value, 5);
                    setVolByVolSpread(getBandIndex(e.Column));
                    setGreeks("");
                    setAllDelta("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                default:
                    // Deposit rate edits (row names containing "Depo%", value cell only) rerun
                    // almost the whole chain: forward from rates, points, strike, barriers, vol
                    // and results.
                    if (name.Contains("Depo%") && e.Column.FieldName.Contains("NGridColumn"))
                    {
                        dt.Rows[rowIndex][e.Column.FieldName] = e.Value?.ToString() ?? "";
                        setPricePo(e.Value?.ToString() ?? "", name, rowIndex);
                        setForwardByRdRf(1);
                        setAllPointsdByForward();
                        setAllStrike();
                        CalBarrier();//计算Barrier
                        setAllVol();
                        setGreeks("");
                        setAllDelta("");
                        setVega();
                        setPrice("");
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
            }
            // Pairs with the setUIStatus(false) call at the start.
            setUIStatus(true);
        }
        /// <summary>
        /// 修改DirectFlag
        /// </summary>
        private void ChangeBarrierDirect()
        {
            // Re-derives the KIKO directions from band 1's KO level compared with spot. KO at or
            // above spot, for example spot 7.10 and KO 7.40, gives KO dirs[2], KI dirs[1], upper
            // INDIRECT and lower DOWNDIRECT, with KI label 5%ITMS for a Call or 5%OTMS for a Put.
            // KO below spot gives dirs[3], dirs[0], the reversed directions and the reversed
            // labels.
            DataRow[] drs = dt.Select("name='Spot' or name='Call/Put' or name='Direction' or name='KO Barrier'");
            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[1].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[1].Columns[1];
            PricingData pricingData = getPricingData(drs, column, column1, null);
            drs = dt.Select("name='KO Dir'");
            if (drs == null || drs.Length == 0) return;
            DataRow[] cp = dt.Select("name='Call/Put'");
            if (cp == null || cp.Length < 1)
                return;
            string callPutFlag = cp[0]["NGridColumn0"]?.ToString() ?? "";
            // Because of >=, a KO level equal to spot takes the first branch.
            if (pricingData.HBarrier >= pricingData.Spot)
            {
                drs[0]["Leg0"] = dirs[2];
                KiBarrierDir = dirs[1];
                if ("Call".Equals(callPutFlag))
                {
                    LBarrierType = "5%ITMS";
                }
                else
                {
                    LBarrierType = "5%OTMS";
                }
                HBarrierDir = BarrierDirection.INDIRECT;
                LBarrierDir = BarrierDirection.DOWNDIRECT;
            }
            else
            {
                HBarrierDir = BarrierDirection.DOWNDIRECT;
                LBarrierDir = BarrierDirection.INDIRECT;
                drs[0]["Leg0"] = dirs[3];
                KiBarrierDir = dirs[0];
                if ("Call".Equals(callPutFlag))
                {
                    LBarrierType = "5%OTMS";
                }
                else
                {
                    LBarrierType = "5%ITMS";
                }
            }
            drs = dt.Select("name='KI Dir'");
            if (drs == null || drs.Length == 0) return;
            drs[0]["Leg0"] = KiBarrierDir;
            drs = dt.Select("name='KI Barrier'");
            if (drs == null || drs.Length == 0) return;
            drs[0]["NGridColumn0"] = LBarrierType;
        }

        public override void setVolByStrikeOrP(int i, DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            // Solves implied vol from the cached price twice: on the bid side with price, spot and
            // rates at Bid, then on the ask side. Results are rounded to 7 decimals and turned
            // into percent. The spread cache keeps these raw vols, and the Vol row shows them plus
            // the spread cells, so implied 11.5 with spread 0.3 shows 11.8. Nothing is written
            // when the spread cache entry is missing.
            int ffs = bandedGridView1.Bands.Count;
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            DataRow[] drC = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'"
                + "or name='" + depoPair + colDepo + "' or name='" + depoPair1 + colDepo + "' or name='Vol %'"
                + "or name='Upper Barrier' or name='Lower Barrier' or name='Rebate' or name='Upper Rebate' "
                + "or name='Lower Rebate' or name='KO Barrier' or name='KI Barrier' or name='KO Rebate' "
                + "or name='KI Rebate' " + "or name='KO Dir' or name='" + colKiBarrierDirect + "' or name='Direction'");
            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[i].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[i].Columns[1];
            PricingData pd = getPricingData(drC, column, column1, null);
            string globalStr = getBandKey(i);
            //以P / Strike为准，计算Vol
            PricPo ppo = getPricPo(bandedGridView1.Bands[i].Name);
            PricPo Spot = getPricPo(globalStr + colSpot);
            PricPo rd = getPricPo(globalStr + depoPair1 + colDepo);
            PricPo rf = getPricPo(globalStr + depoPair + colDepo);
            FxArguments fa = new FxArguments();
            fa.Pair = SelectPair;
            fa.Type = pd.CPType;
            fa.OptionType = this.UIOptionType;
            // Rates are held in percent in the cache, hence the division by 100.
            fa.P = ppo.Bid;
            fa.S = Spot.Bid;
            fa.rd = rd.Bid / 100;
            fa.rf = rf.Bid / 100;
            fa.TradeDate = TraderDate;
            fa.ExpiryDate = pd.ExpireDate;
            fa.Rebate = pd.HRebate;
            fa.RebateL = pd.HRebate;
            fa.H = pd.HBarrier;
            fa.L = pd.LBarrier;
            fa.HDirection = pd.HBarrierDir;
            fa.LDirection = pd.LBarrierDir;
            fa.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pd.Direction);
            fa.K = pd.Strike;
            fa.V = pd.V;
            fa.NCcy = pd.NotionalCcy;
            fa.SurfaceShortname = pd.SurfaceShortname;
            fa.Points = pd.Points;
            double bidVol = this.IFxoPricingToolBLLService.CalImpliedVolatility(fa);
            // Only price, spot and rates switch to Ask; strike, vol and barriers stay the same for
            // both solves.
            fa.P = ppo.Ask;
            fa.S = Spot.Ask;
            fa.rd = rd.Ask / 100;
            fa.rf = rf.Ask / 100;
            double askVol = this.IFxoPricingToolBLLService.CalImpliedVolatility(fa);
            //隐含波动率自动加上量纲
            bidVol = toDouble(bidVol, 7) * 100;
            askVol = toDouble(askVol, 7) * 100;
            DataRow[] drSpreadVol = dt.Select("name='Vol Spread %'");
            DataRow[] drVol = dt.Select("name='Vol %'");
            // The key is the band key plus "Vol %Vol Spread %", the same spread entry
            // setVolAndStrikePriceByP updates.
            PricPo spreadVol = getPricPo(globalStr + "Vol %Vol Spread %");
            if (spreadVol == null) return;
            PricPo vols = getPricPo(globalStr + colVol);

            // Spread cells: the first column is bid, the second ask.
            double dspVol1 = toDouble(drSpreadVol[0][column.FieldName], 5);
            double dspVol2 = toDouble(drSpreadVol[0][column1.FieldName], 5);
            spreadVol.Bid = bidVol;
            spreadVol.Ask = askVol;
            spreadVol.Mid = toDouble((spreadVol.Ask + spreadVol.Bid) / 2, 5);
            // The shown vol is the implied vol plus the spread on each side, rounded to 5
            // decimals.
            vols.Bid = toDouble(bidVol + dspVol1, 5);
            vols.Ask = toDouble(askVol + dspVol2, 5);
            vols.Mid = toDouble((vols.Ask + vols.Bid) / 2, 5);
            drVol[0][column.FieldName] = toFormat(vols.Bid, 5);
            drVol[0][column1.FieldName] = toFormat(vols.Ask, 5);
            addPricPo(globalStr + "Vol %Vol Spread %", spreadVol);
            addPricPo(globalStr + colVol, vols);
        }
        /// <summary>
        /// Solves the strike from the cached price. Edits in column 0 use the Bid price, any other
        /// column the Ask. The service returns the strike, CalTypebyStrike labels it, and both go
        /// into the Strike row with 4 decimals.
        /// </summary>
        public override void setStrikeByPOrVol(int i, DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            int ffs = bandedGridView1.Bands.Count;
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            DataRow[] drC = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'"
               + "or name='" + depoPair + colDepo + "' or name='" + depoPair1 + colDepo + "' or name='Vol %'"
               + "or name='Upper Barrier' or name='Lower Barrier' or name='Rebate' or name='Upper Rebate' "
               + "or name='Lower Rebate' or name='KO Barrier' or name='KI Barrier' or name='KO Rebate' "
               + "or name='KI Rebate' " + "or name='KO Dir' or name='" + colKiBarrierDirect + "' or name='Direction'");
            DataRow[] drSpreadVol = dt.Select("name='Strike'");
            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[i].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[i].Columns[1];
            PricingData pd = getPricingData(drC, column, column1, null);
            // The band name is used directly as the price key ("Leg1").
            string globalStr = bandedGridView1.Bands[i].Name;
            PricPo ps = getPricPo(globalStr);
            double doubleVol;
            if (gc == column)
            {
                doubleVol = ps.Bid;
            }
            else
            {
                doubleVol = ps.Ask;
            }
            FxArguments fa = new FxArguments();
            fa.Pair = SelectPair;
            fa.Type = pd.CPType;
            fa.OptionType = this.UIOptionType;
            fa.P = doubleVol;
            fa.S = pd.Spot;
            fa.rd = pd.Rd;
            fa.rf = pd.Rf;
            fa.TradeDate = TraderDate;
            fa.ExpiryDate = pd.ExpireDate;
            fa.Rebate = pd.HRebate;
            fa.RebateL = pd.HRebate;
            fa.H = pd.HBarrier;
            fa.L = pd.LBarrier;
            fa.HDirection = pd.HBarrierDir;
            fa.LDirection = pd.LBarrierDir;
            fa.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pd.Direction);
            fa.K = pd.Strike;
            fa.V = pd.V;
            fa.NCcy = pd.NotionalCcy;
            fa.SurfaceShortname = pd.SurfaceShortname;
            fa.Points = pd.Points;
            double doubleStrike = this.IFxoPricingToolBLLService.CalStrikePriceByPremiumAndVol(fa);
            // The label comes from the row's current vol, not from a solved one.
            string typeStr = this.IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, doubleStrike,
                pd.CPType, pd.Spot, pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);
            if (drSpreadVol != null && drSpreadVol.Count() > 0)
            {
                drSpreadVol[0][column.FieldName] = toFormat(doubleStrike, 4);
                drSpreadVol[0][column1.FieldName] = typeStr;
            }
        }
        public override void setVolAndStrikePriceByP(int bandIndex, DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            // Solves vol and strike together from the price. fa.V and fa.K are read back after the
            // service call as the solved vol and strike. The vol, in percent at 7 decimals,
            // updates the spread cache and the shown vol for the edited side. The strike goes to
            // the Strike row with 4 decimals and a label from CalTypebyStrike using the new vol.
            // The method returns early if a price, vol or spread entry is missing.
            int ffs = bandedGridView1.Bands.Count;
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            DataRow[] drC = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'"
               + "or name='" + depoPair + colDepo + "' or name='" + depoPair1 + colDepo + "' or name='Vol %'"
               + "or name='Upper Barrier' or name='Lower Barrier' or name='Rebate' or name='Upper Rebate' "
               + "or name='Lower Rebate' or name='KO Barrier' or name='KI Barrier' or name='KO Rebate'"
               + "or name='Points' or name='KI Rebate' " + "or name='KO Dir' or name='" + colKiBarrierDirect + "' or name='Direction'");
            DataRow[] drV = dt.Select(string.Format("name='{0}'", colVol));
            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[bandIndex].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[bandIndex].Columns[1];
            PricingData pd = getPricingData(drC, column, column1, null);
            double doubleVol = 0;
            string globalStr = getBandKey(bandIndex);
            //以P / Strike为准，计算Vol
            PricPo pps = getPricPo(bandedGridView1.Bands[bandIndex].Name);
            if (pps == null) return;
            // Bid price for the first column, Ask for the second; any other column leaves 0.
            if (column == gc)
                doubleVol = pps.Bid;
            else if (column1 == gc)
                doubleVol = pps.Ask;
            double K = 0;
            FxArguments fa = new FxArguments();
            fa.Pair = SelectPair;
            fa.Type = pd.CPType;
            fa.OptionType = this.UIOptionType;
            fa.P = doubleVol;
            fa.S = pd.Spot;
            fa.rd = pd.Rd;
            fa.rf = pd.Rf;
            fa.TradeDate = TraderDate;
            fa.ExpiryDate = pd.ExpireDate;
            fa.Rebate = pd.HRebate;
            fa.RebateL = pd.HRebate;
            fa.H = pd.HBarrier;
            fa.L = pd.LBarrier;
            fa.HDirection = pd.HBarrierDir;
            fa.LDirection = pd.LBarrierDir;
            fa.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pd.Direction);
            fa.K = pd.Strike;
            fa.V = pd.V;
            fa.NCcy = pd.NotionalCcy;
            fa.SurfaceShortname = pd.SurfaceShortname;
            fa.Points = pd.Points;
            this.IFxoPricingToolBLLService.CalStrikePriceByPremium(fa);
            // K here holds the solved vol in percent: fa.V rounded to 7 decimals times 100, so
            // 0.1234567 becomes 12.34567.
            K = toDouble(fa.V, 7) * 100;
            PricPo pp = getPricPo(globalStr + colVol);
            if (pp == null) return;

            string typeStr = "";
            // The solved strike is rounded to 4 decimals before it is labelled and written.
            double doubleStrike = toDouble(fa.K, 4);
            PricPo vols = getPricPo(globalStr + "Vol %Vol Spread %");
            if (vols == null) return;
            if (column == gc)
            {
                // The solved vol goes to the spread cache. The displayed vol is that value plus
                // the bid or the ask spread: 12.0 with 0.25 shows 12.25 on either side.
                vols.Bid = K;
                pp.Bid = K + pd.VolSpreed_bid;
                drV[0][gc.FieldName] = toFormat(pp.Bid, 5);
                typeStr = this.IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, doubleStrike,
                    pd.CPType, pd.Spot, pd.Rd, pd.Rf, pp.Bid, TraderDate, pd.ExpireDate);
            }
            else if (column1 == gc)
            {
                vols.Ask = K;
                pp.Ask = K + pd.VolSpreed_ask;
                drV[0][gc.FieldName] = toFormat(pp.Ask, 4);
                typeStr = this.IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, doubleStrike,
                    pd.CPType, pd.Spot, pd.Rd, pd.Rf, pp.Ask, TraderDate, pd.ExpireDate);
            }
            // The Mid of each cache entry is refreshed after either side changes.
            pp.Mid = toDouble((pp.Ask + pp.Bid) / 2, 5);
            vols.Mid = toDouble((vols.Ask + vols.Bid) / 2, 5);
            addPricPo(globalStr + "Vol %Vol Spread %", vols);
            addPricPo(globalStr + colVol, pp);
            foreach (DataRow dr in drC)
            {
                string name = dr["name"]?.ToString() ?? "";
                if (name == colStrike)
                {
                    dr[column.FieldName] = toStr(doubleStrike, 4);
                    dr[column1.FieldName] = typeStr;
                }
            }
        }

        /// <summary>
        /// 绘画 颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Colours cells as they are painted. Group rows (negative handles) are skipped. In leg
            // bands the row matching the solve target is white on red, and otherwise a cell
            // isEditBool rejects gets CStyle's background. A recorded change for that row and
            // column is painted last in a fixed RGB colour with white text, overriding both.
            if (e.RowHandle < 0)
                return;
            DevExpress.XtraGrid.Columns.GridColumn gridColumn10 = bandedGridView1.Bands[0].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn gridColumn11 = bandedGridView1.Bands[0].Columns[1];
            int rowIndex = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[rowIndex]["name"]?.ToString() ?? "";
            // Name-band cells keep their default colours, apart from change markers.
            if (gridColumn10 != e.Column && gridColumn11 != e.Column)
            {
                if (STarge == SolveTargeType.Strike && name == colStrike)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (STarge == SolveTargeType.DeltaAmount && name == colDeltaAmount)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (STarge == SolveTargeType.Notional && name == colNotional)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (STarge == SolveTargeType.Volatility && name == colVol)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (!isEditBool(rowIndex, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            }
            // Change markers win because they are applied after the solve-target and read-only
            // colours.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name))
                {
                    List<string> list = dicCellChanged[name];
                    foreach (string str in list)
                    {
                        if (e.Column.FieldName == str)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 校验文本格式
        /// </summary>
        /// <param name="e"></param>
        /// <param name="value"></param>
        private void ValidateCheck(BaseContainerValidateEditorEventArgs e, string value)
        {
            // Tests value against regexNum and records the result in iw; a failure also marks the
            // editor invalid with an error text.
            if (!regexNum.IsMatch(value))
            {
                e.ErrorText = "格式错误";
                e.Valid = false;
                iw = false;
            }
            else
            {
                iw = true;
            }
        }

        /// <summary>
        /// 检查kiBarrier是否小于KoBarrier
        /// </summary>
        /// <param name="ki"></param>
        /// <param name="e"></param>
        private void KiKoValueCompare(double ki, BaseContainerValidateEditorEventArgs e)
        {
            // Checks the KI level against band 1's spot. When the KO direction is dirs[2], the KI
            // level must be below spot; otherwise it must be at or above it. So with spot 7.10, a
            // KI of 7.00 passes only in the first case.
            DataRow[] drsSpot = dt.Select("name = 'Spot'");
            DevExpress.XtraGrid.Columns.GridColumn spotGridColumn = bandedGridView1.Bands[1].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn spotGridColumn1 = bandedGridView1.Bands[1].Columns[1];
            PricingData _purcingData = getPricingData(drsSpot, spotGridColumn, spotGridColumn1, null);
            double spot = _purcingData.Spot;
            drsSpot = dt.Select("name = 'KO Dir'");
            if (drsSpot == null || drsSpot.Length == 0) return;
            string s = drsSpot[0]["Leg0"]?.ToString() ?? "";
            if ((dirs.IndexOf(s)) == 2)
            {
                if (ki < spot)
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = string.Format("KiBarrier({0})的值不能大于Spot的值!", ki);
                    e.Valid = false;
                    iw = false;
                }
            }
            else
            {
                if (ki < spot)
                {
                    e.ErrorText = string.Format("KiBarrier({0})的值不能小于Spot的值!", ki);
                    e.Valid = false;
                    iw = false;
                }
                else
                {
                    iw = true;
                }
            }
        }
        /// <summary>
        /// 检查文本格式只能输入指定格式的字母
        /// </summary>
        /// <param name="e"></param>
        private void StrOrNumberCheck(BaseContainerValidateEditorEventArgs e)
        {
            // Accepts four label forms, in any case: ATM plus F, S or D ("ATMF"); a number, %,
            // then ITM or OTM plus F, S or D ("5%OTMS"); a number plus D ("25D"); and "DNS". The
            // number is 1 to 4 digits without a leading zero, or up to 4 digits with 1 or 2
            // decimals. Anything else is rejected.
            string value = e.Value?.ToString() ?? "";
            Regex reg = new Regex("^[A-Za-z]{4}$");
            Regex reg1 = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})%[A-Za-z]{4}$");
            Regex reg2 = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
            Regex reg3 = new Regex("^[A-Za-z]{3}$");
            if (reg.IsMatch(value))
            {
                // The first three letters must be ATM and the fourth F, S or D.
                string str = value.Substring(0, 3).ToUpper();
                string str1 = value.Substring(3).ToUpper();
                if (str == "ATM" && (str1 == "F" || str1 == "S" || str1 == "D"))
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }
            }
            else if (reg1.IsMatch(value))
            {
                // The part after % must be ITM or OTM followed by F, S or D.
                string str = value.Split('%')[1];
                string str1 = str.Substring(0, 3).ToUpper();
                string str2 = str.Substring(3).ToUpper();
                if ((str1 == "ITM" || str1 == "OTM") &&
                    (str2 == "F" || str2 == "S" || str2 == "D"))
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }
            }
            else if (reg2.IsMatch(value))
            {
                // Only D is accepted as the letter, so "25D" passes and "25S" fails.
                string str1 = value.Substring(value.Length - 1);
                if (str1.ToUpper() == "D")
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }
            }
            else if (reg3.IsMatch(value))
            {
                // A three-letter value passes only as DNS.
                if (value.ToUpper() == "DNS")
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }
            }
            else
            {
                e.ErrorText = "格式错误";
                e.Valid = false;
                iw = false;
            }
        }
        /// <summary>
        /// 非法值验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Checks an edit before it is committed and sets iw for
            // bandedGridView1_CellValueChanged. iw starts false and each case sets it true on
            // acceptance; rejected values also get e.Valid = false and an error text. The row name
            // and the focused column's FieldName select the rule.
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
                int row = bandedGridView1.GetSelectedRows()[0];
                row = bandedGridView1.GetDataSourceRowIndex(row);
                string name = dt.Rows[row]["name"]?.ToString() ?? "";
                iw = false;
            string str = e.Value?.ToString() ?? "";
            DevExpress.XtraGrid.Columns.GridColumn gc = bandedGridView1.FocusedColumn;
                switch (name)
                {
                    case colExpireDate:
                        // Only the date cell is checked: it must be later than the Spot Date row's
                        // date, which is held in Leg0.
                        if (gc.FieldName.Equals("NGridColumn0"))
                        {
                            DataRow[] drs = dt.Select("name ='Spot Date'");
                            DateTime s_Time = DateTime.Parse(drs[0]["Leg0"]?.ToString() ?? "");
                            if (DateTime.Parse(str.ToString()) > s_Time)
                            {
                                iw = true;
                            }
                            else
                            {
                                e.ErrorText = "Expire date需满足‘expire date > spot date’";
                                e.Valid = false;
                                iw = false;
                            }
                        }
                        break;
                    case colUpBarrier:
                        // For the level cell, a plain number is required, followed by
                        // UpLowValueCompare against the other barrier. For the type cell, the
                        // label is converted to a level by GetBarrierValue before the same
                        // comparison.
                        if (gc.FieldName.Contains("Leg"))
                        {
                            str = str.Replace(",", "");
                            ValidateCheck(e, str);//Upper Barrier Number
                            if (iw)
                            {
                                double douValue = toDouble(e.Value, dps);//检查Up和low的值是否大小
                                UpLowValueCompare(douValue, e, true, name);
                            }
                        }
                        else
                        {
                            StrOrNumberCheck(e);//格式验证
                            if (iw)
                            {
                                double douValue = GetBarrierValue(dps, str, colUpBarrier);//检查Up和low的值是否大小
                                UpLowValueCompare(douValue, e, true, name);
                            }
                        }
                        break;
                    case colLowBarrier:
                        if (gc.FieldName.Contains("Leg"))
                        {
                            str = str.Replace(",", "");
                            ValidateCheck(e, str);//Lower Barrier Number
                            if (iw)
                            {
                                double douValue = toDouble(e.Value, dps);//检查Up和low的值是否大小
                                UpLowValueCompare(douValue, e, false, name);
                            }
                        }
                        else
                        {
                            StrOrNumberCheck(e);//格式验证
                            if (iw)
                            {
                                double douValue = GetBarrierValue(dps, str, colLowBarrier);//检查Up和low的值是否大小
                                UpLowValueCompare(douValue, e, false, name);
                            }
                        }
                        break;
                    // The KO level or label is checked for format only.
                    case colKoBarrier:
                        if (gc.FieldName.Contains("Leg"))
                        {
                            str = str.Replace(",", "");
                            if (!regexNum.IsMatch(str))
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                iw = false;
                            }
                            else
                            {
                                iw = true;
                            }
                        }
                        else
                        {
                            StrOrNumberCheck(e);
                        }
                        break;
                    // The KI level or label must also lie on the correct side of spot for the
                    // current KO direction.
                    case colKiBarrier:
                        if (gc.FieldName.Contains("Leg"))
                        {
                            str = str.Replace(",", "");
                            if (!regexNum.IsMatch(str))
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                iw = false;
                            }
                            else
                            {
                                iw = true;
                                // iw is set true first; KiKoValueCompare may set it back to false.
                                double douValue = toDouble(e.Value, dps);
                                KiKoValueCompare(douValue, e);
                            }
                        }
                        else
                        {
                            StrOrNumberCheck(e);
                            if (iw)
                            {
                                double douValue = GetBarrierValue(dps, str, colKiBarrier);
                                KiKoValueCompare(douValue, e);
                            }
                        }
                        break;
                    // Rebates take plain numbers of up to 10 digits and 6 decimals once commas are
                    // removed.
                    case colUpRebate:
                        str = str.Replace(",", "");
                        if (!regexNum.IsMatch(str))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                    case colLowRebate:
                        str = str.Replace(",", "");
                        if (!regexNum.IsMatch(str))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                    case colRebate:
                        str = str.Replace(",", "");
                        if (!regexNum.IsMatch(str))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                    case colKiRebate:
                        str = str.Replace(",", "");
                        if (!regexNum.IsMatch(str))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                    case colKoRebate:
                        str = str.Replace(",", "");
                        if (!regexNum.IsMatch(str))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                    // A strike level is entered in the Leg column and a label in the other column.
                    case colStrike:
                        if (gc.FieldName.Contains("Leg"))
                        {
                            str = str.Replace(",", "");
                            if (!regexNum.IsMatch(str))
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                iw = false;
                            }
                            else
                            {
                                iw = true;
                            }
                        }
                        else
                        {
                            StrOrNumberCheck(e);
                        }
                        break;
                    // The spot value must match the row's Full/Mid form: "bid/ask" with Full, a
                    // single number otherwise. The label cell always passes.
                    case colSpot:
                        if (gc.FieldName.Contains("NGridColumn"))
                        {
                            DataRow[] drSpot = dt.Select("name ='Spot'");
                            string s = drSpot[0]["Leg0"]?.ToString() ?? "";
                            if (!checkText(s, str, regexNum))
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                iw = false;
                            }
                            else
                                iw = true;
                        }
                        else
                            iw = true;
                        break;
                // Notional amount: 1 to 20 digits with up to 2 decimals, checked for registered
                // columns other than Leg0.
                case colNotional:
                        str = str.Replace(",", "");
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                // Leg0 holds the notional currency, so it always passes here.
                                if (bandedGridView1.Columns[s] == gc && gc.FieldName != "Leg0")
                                {
                                    System.Text.RegularExpressions.Regex regex =
                                        new System.Text.RegularExpressions.Regex("^(\\d){1,20}(\\.\\d{0,2}){0,1}$");
                                    str = str.Replace(",", "");
                                    if (!regex.IsMatch(str))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else
                                        iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                // The Points value may start with +, - or /, with up to 5 integer digits and 6
                // decimals, as one number or as a Full "bid/ask" pair.
                case colPoints:
                    if (!gc.FieldName.Contains("NGridColumn"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == gc)
                                {
                                    // The Points row's Leg0 label (Full or Mid) decides between
                                    // the single and the pair form.
                                    DataRow[] drpoint = dt.Select("name ='Points'");
                                    string s1 = drpoint[0]["Leg0"]?.ToString() ?? "";
                                    System.Text.RegularExpressions.Regex regexMid =
                                        new System.Text.RegularExpressions.Regex(
                                            "^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                    str = str.Replace(",", "");
                                    if (!checkText(s1, str, regexMid))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else
                                        iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                // Vol and Delta accept an optional sign and up to 5 integer digits with 6
                // decimals.
                case colVol:
                case colDelta:
                    if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == gc)
                                {
                                    Regex regexVol0 = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                    str = str.Replace(",", "");
                                        if (!regexVol0.IsMatch(str))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else
                                            iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                // Price accepts up to 10 integer digits with an optional sign; edits in the Name
                // columns (the unit combo) always pass.
                case colPrice:
                        str = str.Replace(",", "");
                        if (name.Contains("Depo%"))
                            name = "Depo%";
                        if (gc.FieldName.Contains("Name"))
                        {
                            iw = true;
                            break;
                        }
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == gc)
                                {
                                    Regex regexVol = new Regex("^[-/+]{0,1}(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                                    str = str.Replace(",", "");
                                        if (!regexVol.IsMatch(str))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else
                                            iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                // Forward value: unsigned, up to 5 digits and 6 decimals, as a single number or a
                // Full pair.
                case colForward:
                    if (!gc.FieldName.Contains("NGridColumn"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == gc)
                                {
                                    System.Text.RegularExpressions.Regex regexMid =
                                        new System.Text.RegularExpressions.Regex("^(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                    // The Forward row's Leg0 label decides between the single and
                                    // the pair form.
                                    DataRow[] drFwd = dt.Select("name ='Forward'");
                                    string s1 = drFwd[0]["Leg0"]?.ToString() ?? "";
                                    if (!checkText(s1, str, regexMid))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else
                                        iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                // Delta amount: unsigned, up to 20 digits and 5 decimals.
                case colDeltaAmount:
                    str = str.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == gc)
                                {
                                    System.Text.RegularExpressions.Regex regexVol =
                                        new System.Text.RegularExpressions.Regex("^(\\d){1,20}(\\.\\d{0,5}){0,1}$");

                                        if (!regexVol.IsMatch(str))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else
                                            iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                // The sign rule follows the band's direction: for a Sell side only plain digits
                // pass, and for Buy a leading + is also allowed. A - sign fails either way.
                case colVega:
                    str = str.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == gc)
                                {
                                    DataRow[] dr = dt.Select(string.Format("name='{0}'", colDirection));
                                    DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[getBandIndex(gc)].Columns[0];
                                    string direction = dr[0][column.FieldName]?.ToString() ?? "";
                                    if (direction.Contains("Sell"))
                                    {
                                        System.Text.RegularExpressions.Regex regexVol =
                                            new System.Text.RegularExpressions.Regex("^(\\d){1,20}(\\.\\d{0,5}){0,1}$");

                                        if (!regexVol.IsMatch(str))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else
                                            iw = true;
                                    }
                                    else
                                    {
                                        System.Text.RegularExpressions.Regex regexVol =
                                            new System.Text.RegularExpressions.Regex("^[+]{0,1}(\\d){1,20}(\\.\\d{0,5}){0,1}$");

                                        if (!regexVol.IsMatch(str))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else
                                            iw = true;
                                    }
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                // Vol spread: only Leg columns are checked, with up to 4 digits and 5 decimals,
                // unsigned.
                case colVolSpreed:
                    if(gc.FieldName.Contains("Leg") )
                    {
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == gc)
                                {
                                    System.Text.RegularExpressions.Regex regexVol =
                                                                            new System.Text.RegularExpressions.Regex("^(\\d){1,4}(\\.\\d{0,5}){0,1}$");
                                        str = str.Replace(",", "");
                                        if (!regexVol.IsMatch(str))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else
                                            iw = true;
                                }
                                else
                                {
                                    iw = true;
                                }
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                    }
                    else
                    {
                        iw = true;
                    }
                        break;
                    // Deposit rates: only the value cell is checked, with an optional sign; a Full
                    // label requires a "bid/ask" pair.
                    default:
                        if (name.Contains("Depo%"))
                        {
                            if (!gc.FieldName.Contains("NGridColumn"))
                            {
                                iw = true;
                                break;
                            }
                            if (name.Contains("Depo%"))
                                name = "Depo%";
                            if (dicEditInt.ContainsKey(name))
                            {
                                foreach (string s in dicEditInt[name])
                                {
                                    if (bandedGridView1.Columns[s] == gc)
                                    {
                                        System.Text.RegularExpressions.Regex regexVol0 =
                                            new System.Text.RegularExpressions.Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                        if (bandedGridView1.GetSelectedRows().Count() <= 0)
                                            return;
                                        DataRow dr_depo = dt.Rows[row];
                                        // The edited row's own Leg0 label decides between the Full
                                        // and the single form.
                                        string s1 = dr_depo["Leg0"]?.ToString() ?? "";
                                        if (!checkText(s1, str, regexVol0))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else
                                            iw = true;
                                    }
                                    else
                                    {
                                        iw = true;
                                    }
                                }
                            }
                            else
                            {
                                iw = true;
                            }
                        }
                        else
                        {
                            iw = true;
                        }
                        break;
                }
        }
        /// <summary>
        /// 显示或隐藏加载状态
        /// </summary>
        /// <param name="status"></param>
        private void setUIStatus(bool status)
        {
            // Shows or hides the loading overlay on the UI thread, marshalling through Invoke when
            // called from elsewhere.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SimpleBool(setUIStatus), (object)status);
                return;
            }
            if (status)
            {
                loading.Hide();
            }
            else
            {
                loading.Show(gridControl1);
            }
        }

        /// <summary>
        /// 修改Barrier 或者 隐藏Type 和 Value
        /// </summary>
        /// <param name="e">修改的EventArgs</param>
        /// <param name="rowName">修改的行名称</param>
        private void BarrierPriceOrType(CellValueChangedEventArgs e, string rowName)
        {
            // A barrier's value and label drive each other. Editing the label cell (NGridColumn)
            // computes the level, and editing the level cell (Leg) computes the label.
            int bandIndex = getBandIndex(e.Column);
            if (e.Column.FieldName.Contains("NGridColumn"))
            {
                ChangeBarrierValueByType(bandIndex, e.Value?.ToString() ?? "", rowName);
            }
            else if (e.Column.FieldName.Contains("Leg"))
            {
                ChangeBarrierTypeByValue(bandIndex, e.Value?.ToString() ?? "", rowName);
            }
        }
        /// <summary>
        /// 修改Barrier时Barrier值发生了变化，修改对应的Barrier Type
        /// </summary>
        /// <param name="band">那一列</param>
        /// <param name="value">修改的值</param>
        /// <param name="rowName">修改的行名称</param>
        private void ChangeBarrierTypeByValue(int band, string value, string rowName)
        {
            // Labels a typed barrier level. The text is parsed to a number (0 on failure) and
            // passed to getPricingData as the override. The upper or lower level is chosen by row
            // name, and CalTypebyStrike classifies it against spot, rates and vol. The level is
            // written back with dps decimals next to its label.
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            DataRow[] drs = dt.Select("name='" + rowName + "'");
            DataRow[] drs1 = dt.Select("name='Call/Put' or  name ='Expire Date' or name='Spot' or name='" + rowName + "'" +
                "or name='" + depoPair + colDepo + "' or name='" + depoPair1 + colDepo + "' or name='Vol %'");
            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[band].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[band].Columns[1];
            double value1 = 0;
            double.TryParse(value ?? "", out value1);
            PricingData pd = getPricingData(drs1, column, column1, value1);
            double strike = 0;
            if (colUpBarrier.Equals(rowName) || colKoBarrier.Equals(rowName))
            {
                strike = pd.HBarrier;
            }
            else if (colLowBarrier.Equals(rowName) || colKiBarrier.Equals(rowName))
            {
                strike = pd.LBarrier;
            }
            double d_day = this.iFxoPricingToolBLLService.Days2Year(System.DateTime.Now.ToString("yyyyMMdd"),
                pd.ExpireDate.Replace("/", ""));
            string strType = this.IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, strike, pd.CPType, pd.Spot,
                pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);
            if (drs != null && drs.Count() > 0)
            {
                drs[0][column.FieldName] = toStr(value1, dps);
                drs[0][column1.FieldName] = strType;
            }
        }
        /// <summary>
        /// 修改Barrier时Barrier类型发生了变化，修改对应的Barrier value
        /// </summary>
        /// <param name="band">那一列</param>
        /// <param name="value">修改的值</param>
        /// <param name="rowName">修改的行名称</param>
        private void ChangeBarrierValueByType(int band, string value, string rowName)
        {
            // Recomputes the level for a new label through setBarrier, giving it every barrier
            // input row.
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            DataRow[] drs1 = dt.Select(
                    "name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'"
                    + "or name='" + depoPair + colDepo + "' or name='" + depoPair1 + colDepo + "' or name='Vol %'" + "or name='Vol Spread %'"
                    + "or name='Upper Barrier' or name='Lower Barrier' or name='Rebate' or name='Upper Rebate' "
                    + "or name='Lower Rebate' or name='KO Barrier' or name='KI Barrier' or name='KO Rebate' "
                    + "or name='KI Rebate' " + "or name='KO Dir' or name='" + colKiBarrierDirect + "'");
            setBarrier(drs1, band, value, rowName);
        }
        /// <summary>
        /// 修改到期时间,方向之后
        /// </summary>
        private void CalBarrier()
        {
            // Recomputes both barrier levels of band 1 from their current labels: Upper and Lower
            // for Double Barrier, KO and KI for KIKO. Callers run it after spot, strike, rates or
            // call/put change.
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            int band = 1;
            DataRow[] drs = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'"
                + "or name='" + depoPair + colDepo + "' or name='" + depoPair1 + colDepo + "' " +
                "or name='Vol %' or name='Vol Spread %' "
                + "or name='Upper Barrier' or name='Lower Barrier' or name='Rebate' or name='Upper Rebate' "
                + "or name='Lower Rebate' or name='KO Barrier' or name='KI Barrier' or name='KO Rebate' "
                + "or name='KI Rebate' " + "or name='KO Dir' or name='" + colKiBarrierDirect + "'");
            if ("Double Barrier".Equals(OptionType))
            {
                setBarrier(drs, band, "", colUpBarrier);
                setBarrier(drs, band, "", colLowBarrier);
            }
            else if ("KIKO Barrier".Equals(OptionType))
            {
                setBarrier(drs, band, "", colKoBarrier);
                setBarrier(drs, band, "", colKiBarrier);
            }
        }
        /// <summary>
        /// 按Barrier类型计算Barrier值和类型
        /// </summary>
        /// <param name="drs">计算所需的行</param>
        /// <param name="i">Band</param>
        /// <param name="Value">Barrier类型</param>
        /// <param name="colName">Barrier行名称</param>
        private void setBarrier(DataRow[] drs, int i, object Value, string colName)
        {
            // Turns a barrier label into a level, using the row's own label when Value is empty.
            // "dns" sets vol for delta 0.5, writes Delta as 50 (-50 for a put) and labels the
            // resulting level. A delta label such as "25d" writes 25 (-25 for a put), sets vol for
            // 0.25 and keeps "25D". Any other label, such as "5%otms", is priced directly and
            // stored uppercased. Levels are rounded to dps.
            int ffs = bandedGridView1.Bands.Count;
            DataRow[] drs1 = dt.Select("name='" + colName + "'");
            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[i].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[i].Columns[1];
            PricingData pd = getPricingData(drs, column, column1, Value);
            double d_day = this.iFxoPricingToolBLLService.Days2Year(System.DateTime.Now.ToString("yyyyMMdd"),
                pd.ExpireDate.Replace("/", ""));
            string barrierType = "";
            if (colUpBarrier.Equals(colName) || colKoBarrier.Equals(colName))
            {
                barrierType = pd.HBarrierType;
            }
            else
            {
                barrierType = pd.LBarrierType;
            }
            // An empty Value means the level is recomputed from the current label.
            if (string.IsNullOrEmpty(Value?.ToString() ?? ""))
            {
                if (colUpBarrier.Equals(colName) || colKoBarrier.Equals(colName))
                {
                    Value = pd.HBarrierType;
                }
                else
                {
                    Value = pd.LBarrierType;
                }
            }
            // Lower-casing lets "DNS", "25D" and "5%OTMS" match the checks below in any case.
            string barrierStr = Value.ToString().ToLower();
            int letBand = i;
            double doubleStrike = 0;
            DataRow[] drDelta = dt.Select(string.Format("name='{0}'", colDelta));
            string strType = "";
            // Delta-style labels are 1 to 4 digits or a decimal, then one letter; only those
            // containing a d reach the second branch.
            Regex regexTenor = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
            if (barrierStr == "dns")
            {
                setVol(0.5, "D", letBand);
                // A put's call/put text contains P, so its delta is written negative.
                if (pd.CPType.ToUpper().Contains("P"))
                    drDelta[0][column.FieldName] = 50 * (-1) + "";
                else
                    drDelta[0][column.FieldName] = 50 + "";
                // The inputs are re-read after setVol, so the new vol feeds the level.
                pd = getPricingData(drs, column, column1, Value);

                doubleStrike = this.iFxoPricingToolBLLService.CalStrikeByType(barrierType, pd.CPType, pd.Spot, pd.Rd, pd.Rf,
                        pd.V, TraderDate, pd.ExpireDate);
                doubleStrike = toDouble(doubleStrike, dps);
                strType = this.IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, doubleStrike,
                    pd.CPType, pd.Spot, pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);
                drs1[0][column.FieldName] = toStr(doubleStrike, dps);
                drs1[0][column1.FieldName] = strType;
            }
            else if (regexTenor.IsMatch(barrierStr) && barrierStr.Contains("d"))
            {
                // "25d" splits into "25"; a failed parse gives 0.
                string[] temp = barrierStr.Split('d');
                double doubleValueTemp = 0;
                double.TryParse(temp[0], out doubleValueTemp);
                if (pd.CPType.ToUpper().Contains("P"))
                    drDelta[0][column.FieldName] = "-" + doubleValueTemp;
                else
                    drDelta[0][column.FieldName] = doubleValueTemp + "";
                setVol(doubleValueTemp / 100, "D", letBand);
                pd = getPricingData(drs, column, column1, Value);
                doubleStrike = this.iFxoPricingToolBLLService.CalStrikeByType(barrierType, pd.CPType, pd.Spot, pd.Rd, pd.Rf,
                        pd.V, TraderDate, pd.ExpireDate);
                strType = this.iFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, doubleStrike,
                    pd.CPType, pd.Spot, pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);
                doubleStrike = toDouble(doubleStrike, dps);
                drs1[0][column.FieldName] = toStr(doubleStrike, dps);
                // The label keeps the user's delta text, uppercased, such as "25D".
                drs1[0][column1.FieldName] = Value.ToString().ToUpper();
            }
            else
            {
                pd = getPricingData(drs, column, column1, Value);
                doubleStrike = this.iFxoPricingToolBLLService.CalStrikeByType(barrierType, pd.CPType, pd.Spot, pd.Rd, pd.Rf,
                        pd.V, TraderDate, pd.ExpireDate);
                doubleStrike = toDouble(doubleStrike, dps);
                if (drs1 != null && drs1.Count() > 0)
                {
                    drs1[0][column.FieldName] = toStr(doubleStrike, dps);
                    drs1[0][column1.FieldName] = Value.ToString().ToUpper();
                }
            }
        }
        /// <summary>
        /// 刷新SPOT
        /// </summary>
        /// <param name="spot">Spot值</param>
        /// <param name="index">修改的index</param>
        private void setSpot(string spot, int index)
        {
            // Writes the spot text into NGridColumn0 of the row at index.
            DataRow dr = dt.Rows[index];
            dr["NGridColumn0"] = spot;
        }

        /// <summary>
        /// 检查文本格式
        /// </summary>
        /// <param name="type">检查名称</param>
        /// <param name="value">检查值</param>
        /// <param name="rg">格式</param>
        /// <returns></returns>
        private bool checkText(string type, string value, Regex rg)
        {
            // For a Full label the value must be "bid/ask" with both parts matching rg, for
            // example "7.1000/7.1050". Fewer than two parts fail, and parts after the second are
            // ignored. Any other label checks the whole value.
            bool flags = false;
            if (type == "Full")
            {
                string[] parts = value.Split('/');
                if (parts.Length < 2)
                    return false;
                string s1 = parts[0];
                string s2 = parts[1];
                if (!rg.IsMatch(s1))
                {
                    flags = false;
                    return flags;
                }
                else
                {
                    flags = true;
                }
                if (!rg.IsMatch(s2))
                {
                    flags = false;
                    return flags;
                }
                else
                {
                    flags = true;
                }
            }
            else
            {
                if (!rg.IsMatch(value))
                {
                    flags = false;
                    return flags;
                }
                else
                {
                    flags = true;
                }
            }
            return flags;
        }
        #endregion

        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Chooses the editor for each cell by row name and column. Leg columns get pair, date,
            // exercise-type, tenor, side, currency, Full/Mid, surface, barrier or KO-direction
            // editors. Name1 gets the refresh button for Spot, Forward and Vol, plus the unit,
            // premium and delta-type combos. NGridColumn cells get the time, call/put, date,
            // knock-type, currency and notional editors, and other cells keep the column's default
            // editor.
            if (e.RowHandle < 0)
                return;
            int row = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[row]["Name"].ToString();
            // Contains("Leg") matches Leg0 and any further Leg columns.
            if (e.Column.FieldName.Contains("Leg"))
            {
                switch (name)
                {
                    case colPair:
                        e.RepositoryItem = ricobPair;
                        break;
                    case colPricingDate:
                    case colWindowStart:
                    case colWindowEnd:
                        e.RepositoryItem = ricobDate;
                        break;
                    case colType:
                        e.RepositoryItem = ricobEuropean;
                        break;
                    case colExpireDate:
                        e.RepositoryItem = ricobTenors;
                        break;
                    case colDirection:
                        e.RepositoryItem = ricobSide;
                        break;
                    case colCallPut:
                    case colNotional:
                        e.RepositoryItem = ricobCurrency;
                        break;
                    case colSpot:
                        e.RepositoryItem = ricobFullMid;
                        break;
                    case colVolSurface:
                        e.RepositoryItem = ricobVolSurface;
                        break;
                    case colUpBarrier:
                    case colLowBarrier:
                    case colKoBarrier:
                    case colKiBarrier:
                        e.RepositoryItem = riteBarrier;
                        break;
                    case colKoBarrierDirect:
                        e.RepositoryItem = ricobKoDir;
                        break;
                }
                // Leg0 of the Points, Forward and deposit rows holds the Full/Mid label, so these
                // rows get that combo.
                if (e.Column.FieldName == "Leg0")
                {
                    if (name == colPoints || name == colForward)
                        e.RepositoryItem = ricobFullMid;
                    else if (name.Contains(colDepo))
                    {
                        e.RepositoryItem = ricobFullMid;
                    }
                }
            }
            else if (e.Column.FieldName == "Name1")
            {
                switch (name)
                {
                    case colSpot:
                    case colForward:
                    case colVol:
                        e.RepositoryItem = riBtnRefresh;
                        break;
                    case colPrice:
                        e.RepositoryItem = ricobPrice;
                        break;
                    case colPremium:
                        e.RepositoryItem = ricobPremium;
                        break;
                    case colDelta:
                        e.RepositoryItem = ricobDeltaType;
                        break;
                }
            }
            else if (e.Column.FieldName.Contains("NGridColumn"))
            {
                switch (name)
                {
                    case colPricingDate:
                        e.RepositoryItem = riTime;
                        break;
                    case colCallPut:
                        e.RepositoryItem = ricobCallPut;
                        break;
                    case colExpireDate:
                        e.RepositoryItem = ricobDate;
                        break;
                    case colType:
                        e.RepositoryItem = ricobInOut;
                        break;
                    case colDirection:
                        // Direction's second cell holds a currency (the base currency when built),
                        // so it uses the currency combo.
                        e.RepositoryItem = ricobCurrency;
                        break;
                    case colNotional:
                        e.RepositoryItem = riteNotional;
                        break;
                }
            }
        }

        private void setDirection()
        {
            // Rewrites the Direction cell with the current customer prefix and keeps the side, so
            // "Bank Buy" becomes "Client Buy" for customer "Client". Text without "Buy" becomes
            // Sell.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] dr = dt.Select("name='" + colDirection + "'");
                if (dr == null || dr.Count() <= 0) return;
                DataRow dr1 = dr[0];
                // Column 2 is Leg0 of the first leg band.
                string direction = dr1[2]?.ToString() ?? "";
                if (direction.Contains("Buy"))
                    dr1[2] = CustomerType + " Buy";
                else
                    dr1[2] = CustomerType + " Sell";
            }
        }

        /// <summary>
        /// 按到期日刷新Rd和Rf
        /// </summary>
        private void setRefreshRdRf()
        {
            // Reloads rates for the expiry in band 1's Expire Date cell, with slashes removed. It
            // writes rf to the base-currency deposit row and rd to the quote row with 4 decimals,
            // in each leg band's value cell. An Expire Date row must exist.
            DataRow[] drS = dt.Select(string.Format("name ='{0}'", colExpireDate));
            string expiryDate = drS[0][bandedGridView1.Bands[1].Columns[1].FieldName]?.ToString() ?? "";
            InterestRate interestRateP = getRdRf(SelectPair, expiryDate.Replace("/", ""));
            string depoPair = SelectPair.Split('/')[0];
            string depoPair1 = SelectPair.Split('/')[1];
            int ffs = bandedGridView1.Bands.Count;
            PricPo PricPoRf = new PricPo() { Mid = interestRateP.Rf, Bid = interestRateP.Rf, Ask = interestRateP.Rf };
            PricPo PricPoRd = new PricPo() { Mid = interestRateP.Rd, Bid = interestRateP.Rd, Ask = interestRateP.Rd };
            DataRow[] drRdRf = dt.Select(string.Format("name = '{0}{1}' or name='{2}{3}'",
                depoPair, colDepo, depoPair1, colDepo));
            for (int ffss = 1; ffss < ffs; ffss++)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.Bands[ffss].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[ffss].Columns[1];
                foreach (DataRow drs in drRdRf)
                {
                    string name = drs["name"]?.ToString() ?? "";
                    if (name == depoPair + colDepo)
                    {
                        drs[column1.FieldName] = toFormat(interestRateP.Rf, 4);
                    }
                    else if (name == depoPair1 + colDepo)
                    {
                        drs[column1.FieldName] = toFormat(interestRateP.Rd, 4);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when it exists, then the base control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based autoscaling, the control name and a default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StandardBarrier";
            this.Size = new System.Drawing.Size(567, 294);
            this.ResumeLayout(false);
        }
    }
}
