/*
 * Runs a banded-grid pricing sheet for a barrier FX option priced as a KIKO, with one knock-out
 * (KO) and one knock-in (KI) barrier row. A single DataTable holds one row per input or result,
 * grouped into basis terms, market data, spread data, Greeks and results. The grid has a fixed
 * name band and one leg band with two value cells. Loading picks a pair, builds the columns, fills
 * the table with defaults and market data, then runs a fixed recalculation chain (rates, forward,
 * points, strike, barriers, vol, Greeks, delta, vega, price, premium, delta amount) before binding
 * the table. Per-cell editors, edit locks and colours are chosen by each row's Name;
 * ValidatingEditor decides through formatStatus whether CellValueChanged may recalculate, and each
 * edited row reruns only the part of the chain that depends on it. After most changes getPayoffPo
 * turns the table into a PayoffPo with one Leg per leg band and raises UIValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Foundation.Common.FxOptionPricing;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Model;
using Ats.Model.DX;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using Brivalin.Frame.Utils;
using Utils = Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.UI.Loading;


namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Pricing sheet control. Every recalculation method reads and writes rows of the shared table
    /// dt, locating them by their Name value through dt.Select, so renaming a row constant or
    /// changing a row label breaks the string filters built here as well. Dictionaries reached
    /// through this (dicCellChanged, dicPricPo, dicEditInt, dicVega, dicVolsurface) are keyed by
    /// those same row names.
    /// </summary>
    public class KikoBarrier : BasePricingUI
    {
        /// <summary>
        /// The knock types the Type row offers; they choose the rebate rows (the option is a KIKO
        /// either way).
        /// </summary>
        private const string KnockIn = "KnockIn";
        private const string KnockOut = "KnockOut";

        /// <summary>
        /// Party label that prefixes the side choices and the Direction cell, e.g. "Bank Buy" /
        /// "Bank Sell"; it is replaced through CustomerType.
        /// </summary>
        private string customerType = "Bank";

        /// <summary>
        /// Pricing service used for decimal places, date arithmetic, rate and vol surface lookups
        /// and strike/barrier conversions. setDataTable calls it directly, so it must be assigned
        /// before the Load event runs initData and loadUI.
        /// </summary>
        public IFxoPricingToolBLLService iFxoPricingToolBLLService;

        /// <summary>
        /// Repository editors are handed to individual cells by bandedGridView1_CustomRowCellEdit
        /// according to row name and column. They are created in InitControls, and their change
        /// handlers are attached only in BindEvent, after the first table load.
        /// </summary>
        private RepositoryItemComboBox ricobSide;
        private RepositoryItemComboBox ricobCallPut;
        private RepositoryItemDateEdit ricobDate;
        private RepositoryItemComboBox ricobPair;
        private RepositoryItemButtonEdit riBtnRefresh;
        private RepositoryItemComboBox ricobCurrency;
        private RepositoryItemComboBox ricobPrice;
        private RepositoryItemComboBox ricobPremium;
        private RepositoryItemTimeEdit riTime;
        /// <summary>
        /// Full/Mid switch used on the Leg0 cell of Spot, Points, Forward and deposit rows; Full
        /// shows "bid/ask", Mid shows the midpoint.
        /// </summary>
        private RepositoryItemComboBox ricobFullMid;
        private RepositoryItemComboBox ricobTenors;
        private RepositoryItemComboBox ricobEuropean;
        private RepositoryItemComboBox ricobVolSurface;
        private RepositoryItemComboBox ricobStrikeType;
        /// <summary>
        /// Plain text editor for the Notional value cell; its KeyPress handler expands m, k and b
        /// shortcuts into zeros.
        /// </summary>
        private RepositoryItemTextEdit riteNotional;
        /// <summary>
        /// Text editor for the KO and KI barrier price cells (Leg0).
        /// </summary>
        private RepositoryItemTextEdit riteBarrier;
        private RepositoryItemComboBox ricobDeltaType;
        /// <summary>
        /// Knock type editor on the Type row's value cell; its items are the KnockIn and KnockOut
        /// constants, and a change rebuilds the whole table because the rebate rows differ between
        /// the two.
        /// </summary>
        private RepositoryItemComboBox ricobInOut;

        public override String CustomerType
        {
            get
            {
                return customerType;
            }
            set
            {
                // The side combo is rebuilt even when no table exists yet, so the first load
                // already offers the right labels.
                customerType = value;
                setComboxDirection(customerType);
                // Before the first setDataTable there are no rows to relabel or reprice, so the
                // setter stops after updating the combo.
                if (dt == null || dt.Rows.Count == 0) return;
                // Keeps the Buy/Sell side of the Direction cell and swaps only the party prefix,
                // e.g. "Bank Buy" becomes "Client Buy" for a new type "Client".
                setDirection();
                ChanagedColumnEdit();
                // Price and premium are recomputed after the direction relabel because
                // ChanagedColumnEdit and the pricing inputs read the new Direction text.
                setPrice("");
                setPremium("");
                GridCongrol.RefreshDataSource();
                if (UIValueChanged != null)
                    UIValueChanged(getPayoffPo());
            }
        }

        public override DataTable getDataTable()
        {
            // Copy brings over both schema and rows, Clear empties the copy, and each row's
            // ItemArray is then added back as a new row. The result holds the same values in Added
            // state and is detached from the grid's table, so callers can change it without
            // touching the sheet.
            DataTable wt = dt.Copy();
            wt.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                wt.Rows.Add(dt.Rows[i].ItemArray);
            }
            return wt;
        }

        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            get
            {
                return iFxoPricingToolBLLService;
            }
            set
            {
                iFxoPricingToolBLLService = value;
            }
        }

        /// <summary>
        /// Draws merged cells during gridControl1_Paint; Paint returns early while this is null.
        /// </summary>
        private Utils.MyGridPainter myGridPainter = null;

        /// <summary>
        /// Raised with a fresh PayoffPo after loads and after every change that alters pricing
        /// inputs, so listeners receive the whole sheet and not a delta.
        /// </summary>
        public override event PricingUIValue UIValueChanged;

        /// <summary>
        /// Delegate types used to re-enter combo-filling methods on the UI thread through Invoke
        /// when they are called from another thread.
        /// </summary>
        private delegate void setList(List<FxoPair> pairs);

        private delegate void ComboxTenors(List<DdlnDefTbl> list);

        private delegate void ComboxVolSurface(List<DxVolsurface> list);

        private delegate void setCombox(string[] strs);

        /// <summary>
        /// True while loadUI or the row refresh button writes cells programmatically;
        /// bandedGridView1_CellValueChanged returns early while it is set, which stops a refresh
        /// from being treated as a user edit and repriced twice.
        /// </summary>
        private bool LoadStatus = false;

        /// <summary>
        /// spot的交割日，可以通过spot日期来选
        /// </summary>
        private string SpotDate_Pair = "";

        /// <summary>
        /// Current solve target text, compared with SolveTargeType values; it selects which
        /// quantity an edit solves for and which row CustomDrawCell paints red.
        /// </summary>
        private String sTarge;

        /// <summary>
        /// Setting the target through this property refreshes the grid so the red highlight moves
        /// to the new target row at once.
        /// </summary>
        private String STarge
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

        /// <summary>
        /// Initial display mode written into Leg0 of the Spot, Points, Forward and deposit rows
        /// when the table is built.
        /// </summary>
        private string FullMid = "Mid";
        /// <summary>
        /// Unit suffix appended to a currency code; the leading space makes "CNY" + PriceType read
        /// "CNY Pips".
        /// </summary>
        private string PriceType = " Pips";
        /// <summary>
        /// Current knock type; setDataTable uses it to choose between a single Rebate row (KnockIn)
        /// and the Rebate Up / Rebate Down pair (KnockOut), and the Type row shows it.
        /// </summary>
        private string knocktype = "KnockIn";

        /// <summary>
        /// Result of the last editor validation. bandedGridView1_ValidatingEditor sets it and
        /// bandedGridView1_CellValueChanged does nothing while it is false.
        /// </summary>
        private bool formatStatus = true;

        /// <summary>
        /// Overlay shown over the grid by setUIStatus(false) during longer recalculations and
        /// hidden by setUIStatus(true).
        /// </summary>
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();

        /// <summary>
        /// Barrier type labels written into the KO and KI value cells when the Type row's knock
        /// type cell changes; the knock type handler resets them to these defaults.
        /// </summary>
        private string HBarrierType = "5%ITMS";
        private string LBarrierType = "5%OTMS";

        /// <summary>
        /// Last exercise style picked on the Type row. The knock type rebuild passes it back to
        /// setDataTable so the window rows of an American setup survive the rebuild.
        /// </summary>
        private string marketType = "European";


        /// <summary>
        /// Row names per group in display order. The dictionary's key order sets the group index (0
        /// to 4) written into GroupName, and CustomDrawGroupRow maps that index back to a caption.
        /// </summary>
        Dictionary<string, List<string>> dicNames = null;

        /// <summary>
        /// Row names whose Leg0 cell (editName1) or NGridColumn0 cell (editName2) in the first leg
        /// band is editable when the solve target is not volatility, strike or notional; filled by
        /// setDefaultEditColumn.
        /// </summary>
        List<string> editName1 = null;
        List<string> editName2 = null;

        /// <summary>
        /// Appearance objects passed into the EditorButton constructors of the date and refresh
        /// editors.
        /// </summary>
        private SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
        private SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
        private SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();

        /// <summary>
        /// Taken from the base GridCongrol in AddView; the constructor needs it before InitControls
        /// adds views and repository items to it.
        /// </summary>
        private GridControl gridControl1 = null;

        /// <summary>
        /// Data-source row index of the selected row while BeginEditing or EndEditing runs; -1
        /// means no row is being edited.
        /// </summary>
        private int rowHandle = -1;

        /// <summary>
        /// The column made editable by BeginEditing, locked again by EndEditing.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn editingColumn = null;

        /// <summary>
        /// Component container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public KikoBarrier()
        {
            // AddView must run first: it creates bandedGridView1 and sets gridControl1, and both
            // InitControls and the painter use them.
            this.AddView();
            InitControls();
            this.myGridPainter = new Utils.MyGridPainter(bandedGridView1);
            // Data loading waits for the Load event, so the service and the base data lists can be
            // assigned between construction and first display.
            this.Load += new EventHandler(StandardBarrier_Load);
            RefreshMktData.Click += new EventHandler(RefreshMktData_Click);
        }



        /// <summary>产品的交易日期</summary>
        public override string TraderDate
        {
            get
            {
                // Local date as yyyyMMdd; the barrier type conversions pass it as the trade date.
                return DateTime.Now.ToString("yyyyMMdd");
            }
        }

        public override OptionType UIOptionType
        {
            get
            {
                // The sheet prices a KIKO (KO and KI barrier rows) whatever knock type the Type row
                // shows, so a value written through the setter is replaced at the next read.
                base.UIOptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.KiKo;
                return base.UIOptionType;
            }
            set
            {
                base.UIOptionType = value;
            }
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


        private void RefreshMktData_Click(object sender, EventArgs e)
        {
            // getDps gives the pair's decimal places; 0 falls back to 5, so a spot mid of
            // 6.45123456 is shown as "6.45123".
            int dps = this.iFxoPricingToolBLLService.getDps(SelectPair);
            dps = (dps == 0 ? 5 : dps);
            // Reads the Spot row and switches its Leg0 to Mid before writing the fresh mid, so the
            // value cell and the Full/Mid mode agree.
            DataRow[] drs = dt.Select("name='Spot'");
            PricPo po = getMidPric(SelectPair);
            drs[0]["Leg0"] = "Mid";
            drs[0]["NGridColumn0"] = this.toStr(po.Mid, dps);
            // Stores bid, ask and mid under colSpot, so a later Full/Mid switch can show "bid/ask"
            // without another market call.
            this.addPricPo(colSpot, po);

            DataRow[] drPricingDate = dt.Select("name ='Pricing Date'");
            if (drPricingDate != null && drPricingDate.Count() > 0)
            {
                // The pricing date and time cells are reset to now, because the refreshed spot is
                // as of now.
                drPricingDate[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                drPricingDate[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
            }

            // Removing a key from dicCellChanged clears the teal "user changed" highlight that
            // CustomDrawCell paints, since these cells now hold market values again.
            if (this.dicCellChanged != null && this.dicCellChanged.Count > 0)
            {
                if (this.dicCellChanged.ContainsKey(colSpot))
                {
                    this.dicCellChanged.Remove(colSpot);
                }
                if (this.dicCellChanged.ContainsKey(colPricingDate))
                    this.dicCellChanged.Remove(colPricingDate);
            }


            // The pair is split on '/', e.g. "USD/CNY" gives ccy1 "USD" and ccy2 "CNY". The
            // deposit rows are named ccy + colDepo, so their names change with the pair.
            String ccy1 = this.SelectPair.Split('/')[0];
            String ccy2 = this.SelectPair.Split('/')[1];

            // Points and both deposit rows go back to Mid, so the forward chain below starts from
            // mid market data.
            DataRow[] drsFull = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, (ccy1 + colDepo), (ccy2 + colDepo)));
            foreach (DataRow dr in drsFull)
            {
                dr["Leg0"] = "Mid";
            }

            DataRow[] drsSpot = dt.Select(string.Format("name='{0}'", colSpot));
            // Tells the forward logic which mode the Spot row shows; an empty Leg0 is passed on as
            // "".
            this.setForwordType(colSpot, drsSpot[0]["Leg0"] == null ? "" : drsSpot[0]["Leg0"].ToString());
            // Order matters: rates for the current expiry, then forwards from the rates, then
            // points from the forwards, then vol, Greeks, delta, vega, price, premium and delta
            // amount, each step reading the rows the step before it wrote.
            this.setRefreshRdRf();
            this.setAllForwardByRdRf();
            this.setAllPointsdByForward();
            this.setAllVol();
            this.setGreeks("");
            this.setAllDelta("");
            //计算vega
            this.setVega();
            this.setPrice("");//2017-09-12 刷新Full Mid要刷价格
            this.setPremium("");//2017-09-12 刷新Full Mid要刷价格
            this.setAllDeltaAmountByDeltaAndNotional(true);



            // Points, forward and both deposit cells were just recomputed from market data, so
            // their user-changed marks are dropped as well.
            if (this.dicCellChanged != null && this.dicCellChanged.Count > 0)
            {
                if (this.dicCellChanged.ContainsKey(colPoints))
                {
                    this.dicCellChanged.Remove(colPoints);
                }
                if (this.dicCellChanged.ContainsKey(colForward))
                {
                    this.dicCellChanged.Remove(colForward);
                }
                if (this.dicCellChanged.ContainsKey(ccy1 + colDepo))
                {
                    this.dicCellChanged.Remove(ccy1 + colDepo);
                }
                if (this.dicCellChanged.ContainsKey(ccy2 + colDepo))
                {
                    this.dicCellChanged.Remove(ccy2 + colDepo);
                }
            }
            this.gridControl1.RefreshDataSource();
            // Listeners receive the repriced sheet once all rows are consistent.
            if (this.UIValueChanged != null)
                this.UIValueChanged(this.getPayoffPo());
        }

        private void StandardBarrier_Load(object sender, EventArgs e)
        {
            // Grid event handlers are attached before initData and loadUI, but the repository
            // editor handlers wait until BindEvent at the end, so filling combos and cells during
            // the first load does not trigger recalculation through them.
            this.MainColorChanged += new SimpleStr(UI_MainColorChanged);
            bandedGridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.bandedGridView1_CustomRowCellEdit);
            this.gridControl1.Paint += new PaintEventHandler(this.gridControl1_Paint);
            this.bandedGridView1.Click += new EventHandler(this.bandedGridView1_Click);
            this.bandedGridView1.FocusedColumnChanged += new FocusedColumnChangedEventHandler(this.bandedGridView1_FocusedColumnChanged);
            this.bandedGridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(this.bandedGridView1_FocusedRowChanged);
            this.SolveTarget.EditValueChanged += new EventHandler(this.cobSolveTarget_EditValueChanged);
            this.bandedGridView1.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(this.bandedGridView1_CustomDrawGroupRow);
            this.bandedGridView1.CellValueChanged += new CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
            this.bandedGridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.bandedGridView1_ValidatingEditor);

            // Combos come first because setComboxPair chooses SelectPair, which loadUI needs to
            // build rows and fetch market data.
            this.initData();
            loadUI();
            this.BindEvent();
        }

        private void initData()
        {
            this.setComboxPair(this.FxoPairList);
            this.setComboxTenors(this.TenorsList);
        }

        private void setComboxPair(List<FxoPair> pairs)
        {
            if (this.InvokeRequired)
            {
                // Called off the UI thread, the method re-enters itself on the UI thread with the
                // same list and does nothing further on the calling thread.
                this.Invoke(new setList(setComboxPair), new object[] { pairs });
            }
            else
            {
                this.ricobPair.Items.Clear();
                // Defaults to the first pair, then a later loop match on USD/CNY overrides it. For
                // [EUR/USD, USD/CNY] the choice is USD/CNY; for an empty list SelectPair becomes
                // "".
                this.SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
                foreach (FxoPair pair in pairs)
                {
                    if (pair.Pair == "USD/CNY")
                        this.SelectPair = pair.Pair;
                    // Every pair is added as a combo item, including the one that was selected.
                    this.ricobPair.Items.Add(pair.Pair);
                }
            }
        }

        private void setComboxTenors(List<DdlnDefTbl> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxTenors(setComboxTenors), new object[] { list });
            }
            else
            {
                this.ricobTenors.Items.Clear();
                foreach (DdlnDefTbl tenor in list)
                {
                    // Shows the tenor name of each entry; the tenor combo's change handler passes
                    // that text to AdvanceDate.
                    this.ricobTenors.Items.Add(tenor.DdlnNm);
                }
            }
        }

        private void setComboxDirection(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setComboxDirection), new object[] { s });
            }
            else
            {
                this.ricobSide.Items.Clear();
                // The side choices carry the party prefix, e.g. "Bank Buy"; setDirection and
                // getPayoffPo only test whether the text contains "Buy" or "Sell".
                this.ricobSide.Items.Add(s + " Buy");
                this.ricobSide.Items.Add(s + " Sell");
            }
        }

        private void setDirection()
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                // The Direction row may be absent, in which case nothing changes.
                DataRow[] drs = dt.Select("name='Direction'");
                if (drs == null || drs.Count() <= 0) return;
                DataRow dr = drs[0];
                // dr[2] is the Leg0 column (third column of dt). Anything without "Buy", including
                // an empty cell, becomes the Sell label.
                String direction = dr[2] == null ? "" : dr[2].ToString();
                if (direction.Contains("Buy"))
                    dr[2] = this.CustomerType + " Buy";
                else
                    dr[2] = this.CustomerType + " Sell";
            }
        }


        private void loadUI()
        {
            // LoadStatus stays true for the whole rebuild, so cell writes made by setDataTable are
            // not handled as user edits.
            this.LoadStatus = true;
            this.setBandedGridColumn(1);
            // Rebuilds the table as European ("" country) with one leg band.
            this.setDataTable(1, "");
            if (this.UIValueChanged != null)
                this.UIValueChanged(this.getPayoffPo());
            this.LoadStatus = false;
        }


        public override void setBandedGridColumn(int leg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setLeg(setBandedGridColumn), new object[] { leg });
            }
            else
            {
                // Columns, bands and sort info are cleared first, so a pair change rebuilds the
                // layout from scratch instead of adding to it.
                this.bandedGridView1.Columns.Clear();
                this.bandedGridView1.Bands.Clear();
                this.bandedGridView1.SortInfo.Clear();

                BandedGridColumn bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
                BandedGridColumn bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();

                bandedGridColumn1.Caption = "bandedGridColumn1";
                bandedGridColumn1.FieldName = "Name";
                bandedGridColumn1.Name = "bandedGridColumn1";
                bandedGridColumn1.Visible = true;
                bandedGridColumn1.Width = 100;
                // The Name column is never editable; Name1 is, so the unit, delta type and refresh
                // editors on it can be used.
                bandedGridColumn1.OptionsColumn.AllowEdit = false;

                bandedGridColumn2.Caption = "bandedGridColumn2";
                bandedGridColumn2.Name = "bandedGridColumn2";
                bandedGridColumn2.Visible = true;
                bandedGridColumn2.FieldName = "Name1";
                bandedGridColumn2.Width = 45;
                bandedGridColumn2.OptionsColumn.AllowEdit = true;



                this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            bandedGridColumn1,
            bandedGridColumn2});


                // The first band is fixed to the left and holds the row labels, so it stays
                // visible when the leg band scrolls.
                GridBand band0 = this.bandedGridView1.Bands.AddBand("gridBand1");
                band0.Caption = "gridBand1";
                band0.Columns.Add(bandedGridColumn1);
                band0.Columns.Add(bandedGridColumn2);
                band0.Name = "gridBand1";
                band0.OptionsBand.ShowCaption = false;
                band0.Width = 145;
                band0.Fixed = FixedStyle.Left;

                // The leg band is named "Leg1". Loops over leg bands start at index 1, because
                // index 0 is the fixed label band.
                String bandName = "Leg1";
                GridBand band = this.bandedGridView1.Bands.AddBand(bandName);
                band.Name = bandName;
                band0.Name = bandName;

                BandedGridColumn bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();

                bandedGridColumn3.Caption = "bandedGridColumn3";
                bandedGridColumn3.FieldName = "Leg0";
                bandedGridColumn3.Name = "bandedGridColumn3";
                bandedGridColumn3.Visible = true;
                bandedGridColumn3.Width = 60;
                // Leg0 starts read-only; BeginEditing unlocks it for one cell at a time after
                // isEditBool allows it.
                bandedGridColumn3.OptionsColumn.AllowEdit = false;
                bandedGridColumn3.AppearanceCell.Options.UseTextOptions = true;
                bandedGridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                // Merging is allowed on both value columns; gridControl1_Paint draws the merged
                // cells itself through myGridPainter.
                bandedGridColumn3.OptionsColumn.AllowMerge = DefaultBoolean.True;
                bandedGridColumn3.OptionsColumn.AllowMove = false;
                bandedGridColumn3.OptionsColumn.AllowShowHide = false;
                bandedGridColumn3.OptionsColumn.AllowSort = DefaultBoolean.True;
                bandedGridColumn3.OptionsFilter.AllowFilter = false;


                BandedGridColumn bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();

                bandedGridColumn4.Visible = true;
                bandedGridColumn4.FieldName = "NGridColumn0";
                // NGridColumn0 also starts read-only and is unlocked per cell by BeginEditing.
                bandedGridColumn4.OptionsColumn.AllowEdit = false;
                bandedGridColumn4.AppearanceCell.Options.UseTextOptions = true;
                bandedGridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                bandedGridColumn4.OptionsColumn.AllowMerge = DefaultBoolean.True;
                bandedGridColumn4.OptionsColumn.AllowMove = false;
                bandedGridColumn4.OptionsColumn.AllowShowHide = false;
                bandedGridColumn4.OptionsColumn.AllowSort = DefaultBoolean.True;
                bandedGridColumn4.OptionsFilter.AllowFilter = false;

                bandedGridColumn4.Width = 180;


                // Band width 240 matches the two columns inside it, 60 + 180.
                band.Width = 240;

                this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            bandedGridColumn3,
            bandedGridColumn4});

                band.Columns.Add(bandedGridColumn3);
                band.Columns.Add(bandedGridColumn4);



                //分组列
                BandedGridColumn bandedGridColumnGroup = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
                // GroupName holds each row's group index. Grouping on it, sorted ascending, keeps
                // groups in dicNames order, and CustomDrawGroupRow replaces the numeric group text
                // with a caption.
                bandedGridColumnGroup.Name = "GroupName";
                bandedGridColumnGroup.FieldName = "GroupName";
                bandedGridColumnGroup.GroupIndex = 0;
                bandedGridColumnGroup.Visible = true;
                this.bandedGridView1.GroupCount = 1;
                this.bandedGridView1.Columns.Add(bandedGridColumnGroup);
                this.bandedGridView1.GroupFormat = "[#image]{1} {2}";
                this.bandedGridView1.SortInfo.Add(new GridColumnSortInfo(bandedGridColumnGroup, ColumnSortOrder.Ascending));

                // Hands the view to the base class's BandedGridView property.
                this.BandedGridView = this.bandedGridView1;
            }
        }


        private void setDataTable(int leg, string country)
        {

            // A new table and new dictionaries discard earlier user-changed marks, cached bid/ask
            // prices and edit rules, so a rebuild never mixes state from the previous pair or
            // knock type.
            dt = new DataTable();
            this.dicCellChanged = new Dictionary<string, List<string>>();
            this.dicPricPo = new Dictionary<string, PricPo>();
            this.dicEditInt = new Dictionary<string, List<string>>();
            this.setDefaultEditColumn();

            // Column positions matter: code writes dr[2] for Leg0, dr[3] for NGridColumn0 and
            // dr[4] for GroupName by index, so new columns must be added after these.
            dt.Columns.Add("Name", typeof(String));
            dt.Columns.Add("Name1", typeof(String));
            dt.Columns.Add("Leg0", typeof(String));
            dt.Columns.Add("NGridColumn0", typeof(String));

            dt.Columns.Add("GroupName", typeof(String));

            this.dicNames = new Dictionary<string, List<string>>();
            // This list fixes the order of rows in the Basis group.
            List<string> list0 = new List<string>();
            list0.Add(colPricingDate);
            list0.Add(colPair);
            list0.Add(colSpot);
            list0.Add(colSpotDate);
            list0.Add(colType);
            list0.Add(colExpireDate);
            list0.Add(colDirection);
            list0.Add(colCallPut);
            list0.Add(colStrike);
            list0.Add(colKoBarrier);
            // KnockIn yields KO Barrier, Rebate, KI Barrier; KnockOut yields KO Barrier, Rebate
            // Up, KI Barrier, Rebate Down. getPayoffPo maps Rebate and Rebate Up to the leg's
            // Rebate and Rebate Down to RebateL.
            if (this.knocktype.Equals(KnockIn))
            {
                list0.Add(colRebate);
            }
            else
            {
                list0.Add(colRebateUp);
            }
            list0.Add(colKiBarrier);
            if (this.knocktype.Equals(KnockOut))
            {
                list0.Add(colRebateDown);
            }
            // Only an American setup gets Window Start and Window End rows; getPayoffPo reads them
            // only if present.
            if ("American".Equals(country))
            {
                list0.Add(colWindowStart);
                list0.Add(colWindowEnd);
            }
            list0.Add(colNotional);
            this.dicNames.Add("Basis Terms", list0);

            List<string> list1 = new List<string>();
            list1.Add(colVolSurface);
            list1.Add(colPoints);
            list1.Add(colForward);
            // Depo%1 and Depo%2 are tokens, replaced below by the first and second currency's
            // deposit row names.
            list1.Add("Depo%1");
            list1.Add("Depo%2");
            this.dicNames.Add("Market Data", list1);

            List<string> list2 = new List<string>();
            list2.Add(colVolSpreed);
            this.dicNames.Add("Spread Data", list2);

            List<string> list3 = new List<string>();
            list3.Add(colGamma);
            list3.Add(colTheta);
            list3.Add(colVega);
            list3.Add(colVolga);
            list3.Add(colRho);
            this.dicNames.Add("Greeks", list3);

            List<string> list4 = new List<string>();
            list4.Add("model");
            list4.Add(colVol);
            list4.Add(colPrice);
            list4.Add(colPremium);
            list4.Add(colDelta);
            list4.Add(colDeltaAmount);
            this.dicNames.Add("Result", list4);

            // Rows without their own fixed value receive Random numbers formatted to four or two
            // decimals; the recalculation calls at the end of the method then write the computed
            // ones.
            Random r = new Random();


            string ccy1 = this.SelectPair.Split('/')[0];
            string ccy2 = this.SelectPair.Split('/')[1];
            // Spot date is found by advancing today's DB time by the SPOT tenor for the first
            // currency; it is the base for all tenor expiries.
            this.SpotDate_Pair = calValueDate("SPOT", ccy1);

            //获取即期价格
            PricPo spotPo = getMidPric(SelectPair);
            // Spot bid/ask/mid are cached before any row is built, because the Spot and Strike
            // cells below take their values from spotPo.
            this.dicPricPo.Add(colSpot, spotPo);

            // Band count includes the fixed label band, so with one leg there are 2 bands and
            // per-leg loops run for j = 1 only.
            int numberBand = this.bandedGridView1.Bands.Count;
            // Default expiry is spot date + 6M, formatted yyyy/MM/dd; it serves as Expire Date,
            // Window End and the date for the initial rate lookup.
            string endData = this.iFxoPricingToolBLLService.AdvanceDate(this.SelectPair, this.timeToInt(this.SpotDate_Pair), "6M").ToString("yyyy/MM/dd");
            // Foreign (Rf) and domestic (Rd) rates for that expiry feed the first and second
            // currency's deposit rows.
            InterestRate ir = this.getRdRf(this.SelectPair, endData);
            int dps = this.iFxoPricingToolBLLService.getDps(this.SelectPair);
            dps = (dps == 0 ? 5 : dps);

            // Currency and premium combos offer the two currencies of the pair.
            setComboxCurrency(new string[] { ccy1, ccy2 });

            // index is the group number written into GroupName; it grows once per dicNames key,
            // not per row.
            int index = 0;
            // These lists collect the field names that become editable for Points, Forward, Vol,
            // Price, Delta, Vol Spread, the deposit rows and the two barrier rows; they are
            // registered in dicEditInt after the loop.
            List<string> lt6 = new List<string>();
            List<string> lt7 = new List<string>();
            List<string> lt8 = new List<string>();
            List<string> lt9 = new List<string>();
            List<string> lt3 = new List<string>();
            List<string> lt10 = new List<string>();
            List<string> lt13 = new List<string>();
            List<string> lt1 = new List<string>();
            List<string> lt2 = new List<string>();
            foreach (String key in dicNames.Keys)
            {
                foreach (String name in dicNames[key])
                {
                    DataRow dr = dt.NewRow();
                    // The deposit tokens become real row names, e.g. "USD" + colDepo and "CNY" +
                    // colDepo for USD/CNY.
                    if (name == "Depo%1")
                        dr[0] = ccy1 + colDepo;
                    else if (name == "Depo%2")
                        dr[0] = ccy2 + colDepo;
                    else
                        dr[0] = name;
                    if (name == colPrice)//默认值
                    {
                        // Price defaults to the second currency in pips, e.g. "CNY Pips".
                        // setComboxPrice finds no Price row yet because this row is added to dt
                        // only at the end of the iteration, so here it just fills the unit combo.
                        dr[1] = ccy2 + " Pips";
                        setComboxPrice(ccy2);
                    }
                    else if (name == colPremium)
                        dr[1] = ccy2;
                    else
                        dr[1] = "";
                    // The Delta row's Name1 starts as "Fwd", the delta type the delta type combo
                    // can switch to Spot.
                    if (name == colDelta)
                    {
                        dr[0] = name;
                        dr[1] = "Fwd";
                    }
                    // columnSum + 1 is 4, the GroupName column.
                    int columnSum = 1 + 2;
                    // Direction, Call/Put, Strike and Notional get fixed Leg0/NGridColumn0 content
                    // and both cells registered as editable in dicEditInt.
                    if (name == colDirection)
                    {

                        List<string> editNames = new List<string>();
                        // Starts as a buy for the current party, with the first currency in the
                        // value cell.
                        dr[2] = this.CustomerType + " Buy";
                        dr[3] = ccy1;
                        editNames.Add("Leg0");
                        editNames.Add("NGridColumn0");
                        this.dicEditInt.Add(colDirection, editNames);

                    }
                    else if (name == colCallPut)
                    {
                        List<string> editNames = new List<string>();
                        dr[2] = ccy1;
                        dr[3] = "Call";
                        editNames.Add("Leg0");
                        editNames.Add("NGridColumn0");
                        this.dicEditInt.Add(name, editNames);

                    }
                    else if (name == colStrike)
                    {
                        List<string> editNames = new List<string>();
                        // Strike starts at the spot mid with type ATMF; setAllStrike later
                        // recalculates the price from that type.
                        dr[2] = spotPo.Mid;
                        dr[3] = "ATMF";
                        editNames.Add("Leg0");
                        editNames.Add("NGridColumn0");
                        this.dicEditInt.Add(name, editNames);

                    }
                    else if (name == colNotional)
                    {
                        // One million in the current culture's number format with group separators
                        // and two decimals; getPayoffPo strips commas before parsing.
                        String notna = String.Format("{0:N}", 1000000);
                        List<string> editNames = new List<string>();
                        dr[2] = ccy1;
                        dr[3] = notna;
                        editNames.Add("Leg0");
                        editNames.Add("NGridColumn0");
                        this.dicEditInt.Add(name, editNames);
                    }
                    else
                    {
                        // The remaining rows are filled per leg band, using that band's first
                        // column (Leg0 here) and second column (NGridColumn0).
                        for (int j = 1; j < numberBand; j++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gridColumnGBP = this.bandedGridView1.Bands[j].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[j].Columns[1];
                            switch (name)
                            {
                                case colPricingDate:
                                    // Only the first leg band holds the pricing date and time;
                                    // other bands get empty cells.
                                    if (j == 1)
                                    {
                                        dr[gridColumnGBP.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        dr[gridColumnVALUE.FieldName] = DateTime.Now.ToString("HH:mm");

                                    }
                                    else
                                    {
                                        dr[gridColumnGBP.FieldName] = "";
                                        dr[gridColumnVALUE.FieldName] = "";
                                    }

                                    break;
                                case colPair:
                                    dr[gridColumnGBP.FieldName] = SelectPair;
                                    break;
                                case colSpotDate:
                                    dr[gridColumnGBP.FieldName] = this.SpotDate_Pair;
                                    break;
                                case colWindowStart:
                                    dr[gridColumnGBP.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                    break;
                                case colWindowEnd:
                                    dr[gridColumnGBP.FieldName] = endData;
                                    break;
                                case colType:
                                    // An empty country shows "European"; the value cell shows the
                                    // knock type, which ricobInOut edits.
                                    dr[gridColumnGBP.FieldName] = String.IsNullOrEmpty(country) ? "European" : country;
                                    dr[gridColumnVALUE.FieldName] = this.knocktype;
                                    break;
                                case colSpot:
                                    dr[gridColumnGBP.FieldName] = this.FullMid;
                                    dr[gridColumnVALUE.FieldName] = this.toStr(spotPo.Mid, dps);
                                    break;
                                case colExpireDate:
                                    dr[gridColumnGBP.FieldName] = "6M";
                                    dr[gridColumnVALUE.FieldName] = endData;
                                    break;
                                case colKoBarrier:
                                    // Barriers start at price 0.00 with types 5%ITMS (KO) and
                                    // 5%OTMS (KI); CalBarrier below turns the types into prices.
                                    dr[gridColumnGBP.FieldName] = "0.00";
                                    dr[gridColumnVALUE.FieldName] = "5%ITMS";
                                    lt1.Add("Leg0");
                                    lt1.Add("NGridColumn0");
                                    break;
                                case colKiBarrier:
                                    dr[gridColumnGBP.FieldName] = "0.00";
                                    dr[gridColumnVALUE.FieldName] = "5%OTMS";
                                    lt2.Add("Leg0");
                                    lt2.Add("NGridColumn0");
                                    break;
                                case "model":
                                    dr[gridColumnGBP.FieldName] = "Black-Scholes";
                                    break;
                                case colVolSurface:
                                    dr[gridColumnGBP.FieldName] = this.getVolSurface(SelectPair);
                                    break;
                                // The first deposit row registers only its value field under the
                                // shared key "Depo%"; isEditBool and validation normalise any name
                                // containing "Depo%" to that key, so both deposit rows use this
                                // one entry.
                                case "Depo%1":
                                    dr[gridColumnGBP.FieldName] = this.FullMid;
                                    dr[gridColumnVALUE.FieldName] = this.toFormat(ir.Rf, 4);
                                    lt3.Add(gridColumnVALUE.FieldName);
                                    break;
                                case "Depo%2":
                                    dr[gridColumnGBP.FieldName] = this.FullMid;
                                    dr[gridColumnVALUE.FieldName] = this.toFormat(ir.Rd, 4);
                                    break;
                                case colPoints:
                                    dr[gridColumnGBP.FieldName] = this.FullMid;
                                    // Points are editable in both cells: Leg0 for Full/Mid mode,
                                    // value for the number.
                                    dr[gridColumnVALUE.FieldName] = r.NextDouble().ToString("N4");
                                    lt6.Add(gridColumnGBP.FieldName);
                                    lt6.Add(gridColumnVALUE.FieldName);
                                    break;
                                case colForward:
                                    dr[gridColumnGBP.FieldName] = this.FullMid;
                                    dr[gridColumnVALUE.FieldName] = r.NextDouble().ToString("N4");
                                    lt7.Add(gridColumnVALUE.FieldName);
                                    break;
                                case colVol:
                                    dr[gridColumnGBP.FieldName] = r.NextDouble().ToString("N4");
                                    dr[gridColumnVALUE.FieldName] = r.NextDouble().ToString("N4");
                                    lt8.Add(gridColumnGBP.FieldName);
                                    lt8.Add(gridColumnVALUE.FieldName);
                                    break;
                                case colPrice:
                                    dr[gridColumnGBP.FieldName] = r.NextDouble().ToString("N4");
                                    dr[gridColumnVALUE.FieldName] = r.NextDouble().ToString("N4");
                                    lt9.Add(gridColumnGBP.FieldName);
                                    lt9.Add(gridColumnVALUE.FieldName);
                                    break;
                                case colDelta:
                                    dr[gridColumnGBP.FieldName] = r.NextDouble().ToString("N4");
                                    dr[gridColumnVALUE.FieldName] = r.NextDouble().ToString("N4");
                                    lt10.Add(gridColumnGBP.FieldName);
                                    lt10.Add(gridColumnVALUE.FieldName);
                                    break;
                                case colVolSpreed:
                                    dr[gridColumnGBP.FieldName] = r.NextDouble().ToString("N2");
                                    dr[gridColumnVALUE.FieldName] = r.NextDouble().ToString("N2");
                                    lt13.Add(gridColumnGBP.FieldName);
                                    lt13.Add(gridColumnVALUE.FieldName);
                                    break;
                                // Rebate rows get only a Leg0 value of "0.00"; editName1 makes
                                // that cell editable.
                                case colRebate:
                                    dr[gridColumnGBP.FieldName] = "0.00";
                                    break;
                                case colRebateUp:
                                    dr[gridColumnGBP.FieldName] = "0.00";
                                    break;
                                case colRebateDown:
                                    dr[gridColumnGBP.FieldName] = "0.00";
                                    break;
                                default:
                                    dr[gridColumnGBP.FieldName] = r.NextDouble().ToString("N4");
                                    dr[gridColumnVALUE.FieldName] = r.NextDouble().ToString("N4");
                                    break;
                            }
                        }
                    }
                    dr[columnSum + 1] = index;

                    dt.Rows.Add(dr);

                }
                index = index + 1;
            }

            // Vol, Delta Amount and Vega share the lt8 list, so all three are editable in both
            // cells of the leg band.
            dicEditInt.Add(colVol, lt8);
            this.dicEditInt.Add(colPrice, lt9);
            this.dicEditInt.Add(colForward, lt7);
            this.dicEditInt.Add(colPoints, lt6);
            this.dicEditInt.Add("Depo%", lt3);
            this.dicEditInt.Add(colDelta, lt10);
            this.dicEditInt.Add(colDeltaAmount, lt8);
            this.dicEditInt.Add(colVolSpreed, lt13);
            this.dicEditInt.Add(colVega, lt8);
            this.dicEditInt.Add(colKoBarrier, lt1);
            this.dicEditInt.Add(colKiBarrier, lt2);

            // Lets the base class update editability after the direction and edit rules are in
            // place.
            this.ChanagedColumnEdit();


            // Initial calculation order: direction label, forward from rates (band 1), points from
            // forward, strike from its type, barriers from their types, then vol, Greeks, delta,
            // vega, price in CNY Pips style units, premium in the second currency and delta
            // amount.
            this.setDirection();
            this.setForwardByRdRf(1);
            this.setAllPointsdByForward();

            this.setAllStrike();
            // Barriers are placed after the strike and before vol, because setBarrier can rewrite
            // the Delta row and set vol when a barrier type is delta-based.
            this.CalBarrier();//2017-12-20 删除format功能，对barrier初始化，进而统一初始化vol
            this.setAllVol();
            this.setGreeks("");
            this.setAllDelta("");
            this.setVega();
            this.setPrice(ccy2 + this.PriceType);
            this.setPremium(ccy2);
            this.setAllDeltaAmountByDeltaAndNotional(true);
            // The table is bound only after all values are written, and groups are expanded so
            // every row shows.
            this.gridControl1.DataSource = dt;
            this.gridControl1.RefreshDataSource();
            this.bandedGridView1.ExpandAllGroups();
        }

        private string getVolSurface(string pair)
        {
            // Looks up the pair's surface; when the cache holds surfaces for the pair they fill
            // the surface combo, and the surface's short name becomes the cell value. No surface
            // gives "".
            DxVolsurface vol = iFxoPricingToolBLLService.GetVolsurfaceByPair(pair);

            if (vol != null)
            {
                if (this.dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(this.dicVolsurface[pair]);
                }
                return vol.VolsurfaceShortname;
            }

            return "";
        }

        private void setComboxVolSurface(List<DxVolsurface> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxVolSurface(setComboxVolSurface), new object[] { list });
            }
            else
            {
                this.ricobVolSurface.Items.Clear();
                foreach (DxVolsurface vol in list)
                    this.ricobVolSurface.Items.Add(vol.VolsurfaceShortname);
            }
        }

        private void setComboxPrice(string s)
        {
            // Updates the Price row's unit and reprices it in that unit, e.g. s = "USD" gives "USD
            // Pips". The combo then offers "USD %" and "USD Pips".
            DataRow[] drs = this.dt.Select("name='Price'");
            if (drs != null && drs.Count() > 0)
            {
                drs[0]["name1"] = s + this.PriceType;
                this.setPrice(s + this.PriceType);
            }
            // Only the combo part is marshalled; the table update above runs on the calling
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setComboxPrice), new object[] { s });
            }
            else
            {
                this.ricobPrice.Items.Clear();
                this.ricobPrice.Items.Add(s + " %");
                this.ricobPrice.Items.Add(s + " Pips");
            }
        }

        private void  setDefaultEditColumn()
        {
            // Both lists are rebuilt on each setDataTable. Names absent from the current table
            // (e.g. window rows for a European setup) are harmless because isEditBool only looks
            // up rows that exist.
            editName1 = new List<string>();
            editName2 = new List<string>();

            editName1.Add(colPricingDate);
            editName1.Add(colPair);
            editName1.Add(colSpot);
            editName1.Add(colType);
            editName1.Add(colExpireDate);
            editName1.Add(colRebate);
            editName1.Add(colRebateUp);
            editName1.Add(colRebateDown);
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);
            editName1.Add("Depo%");
            editName1.Add(colWindowEnd);
            editName1.Add(colWindowStart);

            editName2.Add(colPricingDate);
            editName2.Add(colSpot);
            editName2.Add(colType);

            editName2.Add(colExpireDate);
        }

        private String calValueDate(String tenor, String ccy)
        {
            String valuedate = "";

            // DB time converted to a yyyyMMdd integer, e.g. a date of the 5th of a month renders
            // as ...05. If the parse fails, dateS stays 0 and is passed on as is.
            DateTime dt = DBTime;

            int dateS = 0;

            Int32.TryParse(dt.ToString("yyyyMMdd"), out dateS);

            // A dot in the currency argument is turned into '/', and the advanced date comes back
            // formatted yyyy/MM/dd.
            dt = this.iFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), dateS, tenor);

            valuedate = dt.ToString("yyyy/MM/dd");

            return valuedate;
        }

        private void setComboxCurrency(string[] strs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setCombox(setComboxCurrency), new object[] { strs });
            }
            else
            {
                // Currency and premium combos are filled from the same list, so both offer the
                // same two currencies.
                this.ricobCurrency.Items.Clear();
                this.ricobPremium.Items.Clear();
                foreach (string s in strs)
                {
                    this.ricobCurrency.Items.Add(s);
                    this.ricobPremium.Items.Add(s);
                }
            }
        }

        private void setRdRf(string tenors, string expireDate)
        {
            int numberBand = this.bandedGridView1.Bands.Count;
            // Rates are fetched for the new expiry date. The first currency's deposit row receives
            // Rf and the second's Rd, matching the pair's order.
            InterestRate ir = this.getRdRf(this.SelectPair, expireDate);
            String ccy1 = this.SelectPair.Split('/')[0];
            String ccy2 = this.SelectPair.Split('/')[1];
            // One select finds the Expire Date row and both deposit rows; the leading/trailing
            // currency text must match the row names built in setDataTable exactly.
            DataRow[] drs = dt.Select("name='Expire Date' or name='" + ccy1 + " Depo%' or name='" + ccy2 + " Depo%' ");
            foreach (DataRow dr in drs)
            {
                String name = dr["name"] == null ? "" : dr["name"].ToString();
                if (name == colExpireDate)
                    dr["Leg0"] = tenors;
                for (int j = 1; j < numberBand; j++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn gridColumnGBP = this.bandedGridView1.Bands[j].Columns[0];
                    DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[j].Columns[1];
                    if (name == colExpireDate)
                    {
                        dr[gridColumnGBP.FieldName] = tenors;
                        dr[gridColumnVALUE.FieldName] = expireDate;
                    }
                    else if (name == ccy1 + colDepo)
                    {
                        dr[gridColumnVALUE.FieldName] = this.toFormat(ir.Rf, 4);
                    }
                    else if (name == ccy2 + colDepo)
                    {
                        dr[gridColumnVALUE.FieldName] = this.toFormat(ir.Rd, 4);
                    }
                }
            }
        }

        private void setRefreshRdRf()
        {
            // Reads the expiry from the first leg band's value cell, and stripping the slashes
            // turns yyyy/MM/dd into yyyyMMdd before the rate lookup. It assumes the Expire Date
            // row exists.
            DataRow[] drExpire = dt.Select("name ='Expire Date'");
            String fieldName = this.bandedGridView1.Bands[1].Columns[1].FieldName;
            String expireDate = drExpire[0][fieldName] == null ? "" : drExpire[0][fieldName].ToString();
            InterestRate ir = this.getRdRf(this.SelectPair, expireDate.Replace("/", ""));
            String ccy1 = this.SelectPair.Split('/')[0];
            String ccy2 = this.SelectPair.Split('/')[1];
            int numberBand = this.bandedGridView1.Bands.Count;
            DataRow[] drs = dt.Select(string.Format("name = '{0}{1}' or name='{2}{3}'", ccy1, colDepo, ccy2, colDepo));
            // Only the deposit value cells change; their Full/Mid mode in Leg0 is left to the
            // caller.
            for (int j = 1; j < numberBand; j++)
            {
                DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[j].Columns[1];
                foreach (DataRow dr in drs)
                {
                    String name = dr["name"] == null ? "" : dr["name"].ToString();
                    if (name == ccy1 + colDepo)
                    {
                        dr[gridColumnVALUE.FieldName] = this.toFormat(ir.Rf, 4);
                    }
                    else if (name == ccy2 + colDepo)
                    {
                        dr[gridColumnVALUE.FieldName] = this.toFormat(ir.Rd, 4);
                    }
                }
            }
        }

        #region 计算GREEKS值，不包括vega，vega单独建立变量


        public override void setGreeks(string param)
        {

            // dicVega is rebuilt on every call, so vega entries from bands that no longer exist do
            // not linger.
            dicVega = new Dictionary<string, double>();
            double gamma = 0;
            double theta = 0;
            double volga = 0;
            double rho = 0;

            String ccy1 = this.SelectPair.Split('/')[0];
            String ccy2 = this.SelectPair.Split('/')[1];

            // Input rows for getPricingData; the filter text must list the exact row labels,
            // including the deposit rows named from the current pair.
            DataRow[] drs = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'" +
                                      "or name='" + ccy1 + " Depo%' or name='" + ccy2 + " Depo%' or name='Vol %' or name='KO Barrier' or name='KI Barrier' or name='Rebate' or name='Rebate Up' or name='Rebate Down'");

            // Result rows written below; only Gamma, Theta, Vega, Volga and Rho are updated here,
            // the others are left to their own setters.
            DataRow[] drResults = dt.Select("name ='Gamma' or name ='Theta' or name ='Vega'or name='Delta %'  or name ='Premium'  or name='Volga' or name ='Rho'");
            int numberBand = this.bandedGridView1.Bands.Count;
            for (int j = 1; j < numberBand; j++)
            {
                DevExpress.XtraGrid.Columns.GridColumn gridColumnGBP = this.bandedGridView1.Bands[j].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[j].Columns[1];



                // Builds inputs from the leg band's cells; the null fourth argument means no
                // barrier value override.
                PricingData data = this.getPricingData(drs, gridColumnGBP, gridColumnVALUE, null);
                FxArguments options = new FxArguments();

                // An empty knocktype is restored to its KnockIn default first.
                if (string.IsNullOrEmpty(knocktype))
                {
                    knocktype = "KnockIn";
                }
                // The option type getter forces KiKo, and H/L carry the KO and KI barriers with
                // their rebates (HRebate, LRebate).
                options.OptionType = this.UIOptionType;
                String bankey = this.getBandKey(j);
                options.Type = data.CPType;
                options.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                options.ExpiryDate = data.ExpireDate.Replace("/", "");
                options.Pair = this.SelectPair;

                // Enum.Parse needs the text to name a DealDirection member, so an empty direction
                // is replaced by "Buy" first.
                if (string.IsNullOrEmpty(data.Direction))
                {
                    data.Direction = "Buy";
                }
                options.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), data.Direction);
                options.K = data.Strike;
                options.S = data.Spot;
                options.rd = data.Rd;
                options.rf = data.Rf;
                options.V = data.V;
                options.H = data.HBarrier;
                options.L = data.LBarrier;
                options.Rebate = data.HRebate;
                options.RebateL = data.LRebate;

                // The pricer is resolved by the object name "FxOptionPricing" on each call and
                // CalAll returns all Greeks and the premium at once.
                IFxOptionPricing iFxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
                FxGreeks fxGreeks = iFxOptionPricing.CalAll(options);
                // Pass "P" when the caller has just set the price from a typed value, so calP does
                // not overwrite that bid/ask with recalculated ones.
                if (param.ToUpper() != "P")
                {
                    this.calP(data, data.Strike, j);
                }
                foreach (DataRow dr in drResults)
                {
                    String name = dr["name"] == null ? "" : dr["name"].ToString();
                    if (name == colGamma)
                    {
                        // Gamma, Theta, Volga and Rho are written at 4 decimals, Vega at 2, into
                        // the leg band's Leg0 cell.
                        gamma += this.toDouble(fxGreeks.Gamma, 4);
                        dr[gridColumnGBP.FieldName] = this.toStr(fxGreeks.Gamma, 4);
                    }
                    else if (name == colTheta)
                    {
                        theta += this.toDouble(fxGreeks.Theta, 4);
                        dr[gridColumnGBP.FieldName] = this.toStr(fxGreeks.Theta, 4);
                    }
                    else if (name == colVega)
                    {
                        // Vega is also cached per band key in dicVega, the cache the vega logic
                        // reads.
                        if (!this.dicVega.ContainsKey(bankey + colVega))
                        {
                            this.dicVega.Add(bankey + colVega, this.toDouble(fxGreeks.Vega, 2));
                        }
                        else
                        {
                            this.dicVega[bankey + colVega] = this.toDouble(fxGreeks.Vega, 2);
                        }

                        dr[gridColumnGBP.FieldName] = this.toStr(fxGreeks.Vega, 2);
                    }
                    else if (name == colVolga)
                    {
                        volga += this.toDouble(fxGreeks.Volga, 4);
                        dr[gridColumnGBP.FieldName] = this.toStr(fxGreeks.Volga, 4);
                    }
                    else if (name == colRho)
                    {
                        rho += this.toDouble(fxGreeks.Rho, 4);
                        dr[gridColumnGBP.FieldName] = this.toStr(fxGreeks.Rho, 4);
                    }
                }
            }
        }

        /// <summary>
        /// Prices the option twice from the cached market data, once with Buy-side inputs and once
        /// with Sell-side inputs, and stores the results as bid, ask and mid under the band's
        /// caption.
        /// </summary>
        private void calP(PricingData pd, double strikePrice, int band)
        {
            String ccy1 = this.SelectPair.Split('/')[0];
            String ccy2 = this.SelectPair.Split('/')[1];
            FxArguments options = new FxArguments();
            if (string.IsNullOrEmpty(knocktype))
            {
                knocktype = "KnockIn";
            }
            options.OptionType = this.UIOptionType;
            options.Type = pd.CPType;
            options.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            options.ExpiryDate = pd.ExpireDate.Replace("/", "");
            options.K = strikePrice;
            options.Pair = this.SelectPair;
            String bankey = this.getBandKey(band);
            IFxOptionPricing iFxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
            FxGreeks fxGreeks = new FxGreeks();
            PricPo po = new PricPo();

            options.DealDirection = DealDirection.Buy;
            String ddT = "Buy";
            // Each input is fetched for the given side, and rates and vol are divided by 100
            // because the rows hold percentages, e.g. a vol of 8.5 becomes 0.085.
            options.S = getPricByName(colSpot, ddT, pd.CPType);
            options.V = this.getPricByName(bankey + colVol, ddT) / 100;
            options.rd = this.getPricByName(ccy2 + colDepo, ddT, pd.CPType) / 100;
            options.rf = this.getPricByRf(ccy1 + colDepo, ddT, pd.CPType) / 100;

            options.H = pd.HBarrier;
            options.Rebate = pd.HRebate;
            options.L = pd.LBarrier;
            options.RebateL = pd.LRebate;

            double bidPrice = iFxOptionPricing.CalAll(options).P;

            options.DealDirection = DealDirection.Sell;
            ddT = "Sell";
            options.S = getPricByName(colSpot, ddT, pd.CPType);
            options.V = this.getPricByName(bankey + colVol, ddT) / 100;
            options.rd = this.getPricByName(ccy2 + colDepo, ddT, pd.CPType) / 100;
            options.rf = this.getPricByRf(ccy1 + colDepo, ddT, pd.CPType) / 100;

            // With the Sell side inputs, the second CalAll gives the ask.
            double askPrice = iFxOptionPricing.CalAll(options).P;

            po.Bid = bidPrice;
            po.Ask = askPrice;
            // Mid is the plain average, e.g. bid 0.0120 and ask 0.0130 give 0.0125.
            po.Mid = (po.Ask + po.Bid) / 2;

            // Keyed by band caption, the same key getBandKey-based lookups use when the premium
            // and payoff are read back.
            this.addPricPo(this.bandedGridView1.Bands[band].Caption, po);
        }

        #endregion
        private bool AddView()
        {
            bool dataout = false;
            // Any exception while wiring the view is caught and ignored, and the method returns
            // false in every case.
            try
            {
                this.SuspendLayout();
                this.gridControl1 = this.GridCongrol;
                if (this.gridControl1 != null)
                {
                    // The banded view becomes the grid's main view; CreateBandedGridView leaves it
                    // in BeginInit, which InitControls closes with EndInit.
                    bandedGridView1 = this.CreateBandedGridView("bandedGridView1", gridControl1);
                    gridControl1.MainView = bandedGridView1;
                    gridControl1.ViewCollection.AddRange(new BaseView[] { bandedGridView1 });

                }
            }
            catch
            {

            }
            return dataout;
        }

        private BandedGridView bandedGridView1 = null;

        private void InitControls()
        {
            this.ricobInOut = this.CreateReposComboBox("ricobInOut");
            // Offers the two knock types; the text picked is stored in knocktype as is.
            ricobInOut.Items.AddRange(new object[] { KnockIn, KnockOut });

            this.ricobSide = this.CreateReposComboBox("ricobSide");
            ricobSide.Items.AddRange(new object[] {
            "Buy",
            "Sell"});

            this.ricobCallPut = this.CreateReposComboBox("ricobCallPut");
            ricobCallPut.Items.AddRange(new object[] {
            "Call",
            "Put"});

            this.ricobDate = this.CreateReposDateEdit("ricobDate");

            this.ricobPair = this.CreateReposComboBox("ricobPair");
            // Placeholder items only until setComboxPair replaces them with the service's pair
            // list.
            ricobPair.Items.AddRange(new object[] {
            "USD/CNY",
            "EUR/USD"});

            this.riBtnRefresh = this.CreateReposButtonEdit("riBtnRefresh");

            this.ricobCurrency = this.CreateReposComboBox("ricobCurrency");
            ricobCurrency.Items.AddRange(new object[] {
            "USD",
            "CNY"});

            this.ricobPrice = this.CreateReposComboBox("ricobPrice");

            this.ricobPremium = this.CreateReposComboBox("ricobPremium");

            // The time editor shows, edits and masks HH:mm so the pricing time cell matches the
            // "HH:mm" strings the code writes.
            this.riTime = this.CreateReposTimeEdit("riTime");
            riTime.DisplayFormat.FormatString = "HH:mm";
            riTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            riTime.EditFormat.FormatString = "HH:mm";
            riTime.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            riTime.Mask.EditMask = "HH:mm";
            this.ricobFullMid = this.CreateReposComboBox("ricobFullMid");
            ricobFullMid.Items.AddRange(new object[] {
            "Full",
            "Mid"});

            this.ricobTenors = this.CreateReposComboBox("ricobTenors");
            ricobTenors.Items.AddRange(new object[] {
            "2D",
            "1M",
            "2M"});

            this.ricobEuropean = this.CreateReposComboBox("ricobEuropean");
            ricobEuropean.Items.AddRange(new object[] {
            "European",
            "American"});
            this.ricobVolSurface = this.CreateReposComboBox("ricobVolSurface");
            this.ricobStrikeType = this.CreateReposComboBox("ricobStrikeType");
            // Strike basis choices; the strike type handler replaces the last letter of the strike
            // type with S, F or D accordingly.
            this.ricobStrikeType.Items.AddRange(new object[] {
           colSpot,
            colForward,
            "DNS"});
            this.riteNotional = this.CreateReposTextEidt("riteNotional");

            this.ricobDeltaType = this.CreateReposComboBox("ricobDeltaType");
            ricobDeltaType.Items.AddRange(new object[] {
            colSpot,
            "Fwd"});

            this.riteBarrier = this.CreateReposTextEidt("riteBarrier");

            // Every repository item must belong to the grid before CustomRowCellEdit can hand it
            // to a cell.
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.bandedGridView1 });
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.ricobSide,
            this.ricobCallPut,
            this.ricobDate,
            this.ricobPair,
            this.riBtnRefresh,
            this.ricobCurrency,
            this.ricobPrice,
            this.ricobPremium,
            this.riTime,
            this.ricobFullMid,
            this.ricobTenors,
            this.ricobEuropean,
            this.ricobVolSurface,
            this.ricobStrikeType,
            this.riteNotional,
            this.ricobDeltaType,
            this.riteBarrier});

            // Each EndInit pairs with the BeginInit made in the Create* helpers; settings applied
            // between the two take effect here.
            this.bandedGridView1.EndInit();
            this.ricobSide.EndInit();
            this.ricobCallPut.EndInit();
            this.ricobDate.VistaTimeProperties.EndInit();
            this.ricobDate.EndInit();
            this.ricobPair.EndInit();
            this.riBtnRefresh.EndInit();
            this.ricobCurrency.EndInit();
            this.ricobPrice.EndInit();
            this.ricobPremium.EndInit();
            this.riTime.EndInit();
            this.ricobFullMid.EndInit();
            this.ricobTenors.EndInit();
            this.ricobEuropean.EndInit();
            this.ricobVolSurface.EndInit();
            this.ricobStrikeType.EndInit();
            this.riteNotional.EndInit();
            this.ricobDeltaType.EndInit();
            this.riteBarrier.EndInit();

            this.ResumeLayout(false);
        }


        private void BindEvent()
        {
            // Attached after the first load, so filling combos and writing cells during loadUI
            // does not fire these handlers.
            this.ricobSide.EditValueChanged += new EventHandler(this.ricobSide_EditValueChanged);
            this.ricobCallPut.EditValueChanged += new EventHandler(this.ricobCallPut_EditValueChanged);
            this.ricobDate.EditValueChanged += new EventHandler(this.ricobDate_EditValueChanged);
            this.ricobPair.EditValueChanged += new EventHandler(this.ricobPair_EditValueChanged);
            this.riBtnRefresh.Click += new EventHandler(this.riBtnRefresh_Click);
            this.ricobCurrency.EditValueChanged += new EventHandler(this.ricobCurrency_EditValueChanged);
            this.ricobPrice.EditValueChanged += new EventHandler(this.ricobPrice_EditValueChanged);
            this.ricobPremium.EditValueChanged += new EventHandler(this.ricobPremium_EditValueChanged);
            this.ricobFullMid.EditValueChanged += new EventHandler(this.ricobFullMid_EditValueChanged);
            this.ricobTenors.EditValueChanged += new EventHandler(this.ricobTenors_EditValueChanged);
            this.ricobEuropean.EditValueChanged += new EventHandler(this.ricobEuropean_EditValueChanged);
            this.ricobStrikeType.EditValueChanged += new EventHandler(this.ricobStrikeType_EditValueChanged);
            this.riteNotional.KeyPress += new KeyPressEventHandler(this.riteNotional_KeyPress);
            this.ricobDeltaType.EditValueChanged += new EventHandler(this.ricobDeltaType_EditValueChanged);
            this.ricobInOut.EditValueChanged += new EventHandler(this.ricobInOut_EditValueChanged);
        }

        private void ricobInOut_EditValueChanged(object sender, EventArgs e)
        {
            // Drawing and editor handlers are detached during the rebuild because setDataTable
            // swaps dt; they would otherwise index rows of a half-built table.
            this.bandedGridView1.CustomDrawCell -= new RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.CustomRowCellEdit -= new CustomRowCellEditEventHandler(this.bandedGridView1_CustomRowCellEdit);
            // Knock type comes from the combo text, then the barrier types go back to their
            // defaults and the table is rebuilt with the current exercise style.
            this.knocktype = (sender as ComboBoxEdit).Text;
            this.HBarrierType = "5%ITMS";
            this.LBarrierType = "5%OTMS";
            this.setDataTable(1, this.marketType);
            // Runs the full pricing chain after the rebuild, then notifies listeners before
            // reattaching the handlers.
            this.setAllVol();
            this.setGreeks("");
            this.setAllDelta("");
            this.setAllDeltaAmountByDeltaAndNotional(true);
            this.setVega();
            this.setPrice("");
            this.setPremium("");
            this.gridControl1.RefreshDataSource();
            if (this.UIValueChanged != null)
                this.UIValueChanged(this.getPayoffPo());
            this.bandedGridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.bandedGridView1_CustomRowCellEdit);
        }

        private void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
        {
            // The picked text ("Spot" or "Fwd") selects how setAllDelta expresses delta; delta
            // amount follows from the new deltas.
            String index = (sender as ComboBoxEdit).Text;
            this.setAllDelta(index);
            this.setAllDeltaAmountByDeltaAndNotional(true);
            this.gridControl1.RefreshDataSource();
            //vega都不发生变化

            if (this.UIValueChanged != null)
                this.UIValueChanged(this.getPayoffPo());
        }

        private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Works only when the selected row is Notional. The key is swallowed and zeros are
            // typed instead: "5m" becomes 5000000, "5k" 5000, "5b" 5000000000.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int selectIndex = bandedGridView1.GetSelectedRows()[0];
                selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
                DevExpress.XtraGrid.Columns.GridColumn gridColumn = this.bandedGridView1.FocusedColumn;
                DataRow dr = this.dt.Rows[selectIndex];
                String Name = dr["name"] == null ? "" : dr["name"].ToString();
                TextEdit ipt = sender as TextEdit;
                if (Name == colNotional)
                {
                    switch (e.KeyChar)
                    {
                        case 'M':
                        case 'm':
                            e.Handled = true;
                            // With the caret at position 0 there is no number to scale, so the
                            // letter is dropped without adding zeros.
                            if (ipt.SelectionStart != 0)
                            {
                                SendKeys.SendWait("{0 6}");
                            }
                            break;
                        case 'K':
                        case 'k':
                            e.Handled = true;
                            if (ipt.SelectionStart != 0)
                            {
                                SendKeys.SendWait("{0 3}");
                            }
                            break;
                        case 'B':
                        case 'b':
                            e.Handled = true;
                            if (ipt.SelectionStart != 0)
                            {
                                SendKeys.SendWait("{0 9}");
                            }
                            break;
                    }
                }
            }
        }

        private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int selectIndex = bandedGridView1.GetSelectedRows()[0];
                selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);

                String selectStike = (sender as ComboBoxEdit).Text.ToString();
                DataRow dr = this.dt.Rows[selectIndex];
                int numberBand = this.bandedGridView1.Bands.Count;
                // For each band from index 2 up, the last letter of the strike type is replaced
                // with the chosen basis, e.g. "25%ITMF" becomes "25%ITMS" for Spot. A value of one
                // character or less stops the loop and the recalculation.
                for (int i = 2; i < numberBand; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn gridColumnGBP = this.bandedGridView1.Bands[i].Columns[0];
                    DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[i].Columns[1];
                    String preStr = dr[gridColumnVALUE.FieldName] == null ? "" : dr[gridColumnVALUE.FieldName].ToString();
                    int len = preStr.Length - 1;
                    if (len <= 0) return;
                    if (selectStike == colSpot)
                    {
                        preStr = preStr.Substring(0, len) + "S";
                        dr[gridColumnVALUE.FieldName] = this.toFormat(preStr, 4);
                    }
                    else if (selectStike == "Forword")
                    {
                        preStr = preStr.Substring(0, len) + "F";
                        dr[gridColumnVALUE.FieldName] = this.toFormat(preStr, 4);
                    }
                    else if (selectStike == "DNS")
                    {
                        preStr = preStr.Substring(0, len) + "D";
                        dr[gridColumnVALUE.FieldName] = this.toFormat(preStr, 4);
                    }
                }
                this.gridControl1.RefreshDataSource();
                // After the types change the strike prices are recalculated from them, then vol,
                // Greeks, delta, vega and delta amount follow.
                this.setAllStrike();
                this.setAllVol();
                this.setGreeks("");
                this.setAllDelta("");
                this.setVega();
                this.setAllDeltaAmountByDeltaAndNotional(true);
                this.gridControl1.RefreshDataSource();
            }
        }

        private void ricobEuropean_EditValueChanged(object sender, EventArgs e)
        {
            // Handlers are detached because setDataTable replaces dt. The exercise style is kept
            // in marketType for later rebuilds, and American adds window rows.
            this.bandedGridView1.CustomDrawCell -= new RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.CustomRowCellEdit -= new CustomRowCellEditEventHandler(this.bandedGridView1_CustomRowCellEdit);
            String country = (sender as ComboBoxEdit).Text;
            this.marketType = country;
            this.setDataTable(1, country);
            this.bandedGridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.bandedGridView1_CustomRowCellEdit);
        }

        private void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {
            string index = (sender as ComboBoxEdit).Text;
            // Shows the loading overlay while the expiry, rates, forward, points and pricing are
            // recomputed.
            this.setUIStatus(false);
            // New expiry = spot date + picked tenor, e.g. "1M" from the spot date.
            DateTime expire = this.iFxoPricingToolBLLService.AdvanceDate(this.SelectPair, this.timeToInt(this.SpotDate_Pair), index);
            string expireDate = expire.ToString("yyyy/MM/dd");
            // Expiry cells and deposit rates for the new date are written before forwards and
            // points are derived from them.
            this.setRdRf(index, expireDate);
            this.setForwardByRdRf(1);
            this.setAllPointsdByForward();
            this.setAllVol();
            this.setGreeks("");
            this.setPremium("");
            this.setPrice("");
            this.setVega();
            this.setAllDeltaAmountByDeltaAndNotional(true);
            this.gridControl1.RefreshDataSource();
            this.setUIStatus(true);
            if (this.UIValueChanged != null)
                this.UIValueChanged(this.getPayoffPo());
        }

        private void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {

            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int selectIndex = bandedGridView1.GetSelectedRows()[0];
                selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
                DataRow dr = this.dt.Rows[selectIndex];
                String Name = dr["name"] == null ? "" : dr["name"].ToString();
                string index = (sender as ComboBoxEdit).Text;

                int dps = this.iFxoPricingToolBLLService.getDps(this.SelectPair);
                dps = (dps == 0 ? 5 : dps);

                // Uses the cached bid/ask/mid of the selected row; a row without a cached price
                // leaves the cell unchanged.
                PricPo po = getPricPo(Name);
                if (po == null) return;
                if (index == "Full")
                {
                    // Spot, Strike and Forward are rounded to the pair's decimals, e.g. bid
                    // 6.45120 and ask 6.45300 with 5 decimals show "6.45120/6.45300"; other rows
                    // show the raw numbers.
                    if (Name == colSpot || Name == colStrike || Name == colForward)
                    {
                        this.setSpot(this.toStr(po.Bid, dps) + "/" + this.toStr(po.Ask, dps), selectIndex);
                    }
                    else
                        this.setSpot(po.Bid.ToString() + "/" + po.Ask.ToString(), selectIndex);
                }
                else
                {
                    if (Name == colSpot || Name == colStrike || Name == colForward)
                    {
                        this.setSpot(this.toStr(po.Mid, dps) ?? "", selectIndex);
                    }
                    else
                        this.setSpot(po.Mid.ToString() ?? "", selectIndex);
                }

                // The row's mode is recorded so later lookups use bid/ask or mid consistently with
                // what is shown.
                this.setForwordType(Name, index);
                this.gridControl1.RefreshDataSource();
            }
        }

        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int selectIndex = bandedGridView1.GetSelectedRows()[0];
                selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
                DataRow dr = this.dt.Rows[selectIndex];
                String Name = dr["name"] == null ? "" : dr["name"].ToString();
                string index = (sender as ComboBoxEdit).Text;

                if (Name == colPremium)
                {
                    // Premium's Name1 takes the new currency; the price unit combo is refilled for
                    // that currency and the premium is recomputed in it.
                    dr[1] = index;
                    this.setComboxPrice(index);
                    this.setPremium(index);
                    this.gridControl1.RefreshDataSource();
                }
            }
        }

        private void ricobPrice_EditValueChanged(object sender, EventArgs e)
        {
            string index = (sender as ComboBoxEdit).Text;
            // The picked unit text, e.g. "CNY %", becomes the price display unit.
            this.setPrice(index);
            this.gridControl1.RefreshDataSource();
        }

        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int selectIndex = bandedGridView1.GetSelectedRows()[0];
                selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
                DataRow dr = this.dt.Rows[selectIndex];
                string currency = (sender as ComboBoxEdit).Text;
                DevExpress.XtraGrid.Columns.GridColumn gridColumn = this.bandedGridView1.FocusedColumn;
                int numberBand = this.bandedGridView1.Bands.Count;
                DevExpress.XtraGrid.Columns.GridColumn gridColumnGBP = this.bandedGridView1.Bands[1].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[1].Columns[1];

                // The currency goes into the focused column's cell of the selected row in every
                // leg band, the Leg0 column or the value column depending on focus. It only
                // changes the label and does not reprice.
                if (gridColumn.FieldName == gridColumnGBP.FieldName)
                {
                    for (int i = 1; i < numberBand; i++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gridColumnGBP_Change = this.bandedGridView1.Bands[i].Columns[0];
                        dr[gridColumnGBP.FieldName] = currency;
                        dr[gridColumnGBP_Change.FieldName] = currency;
                    }
                }
                else if (gridColumn.FieldName == gridColumnVALUE.FieldName)
                {
                    for (int i = 1; i < numberBand; i++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE_Change = this.bandedGridView1.Bands[i].Columns[1];
                        dr[gridColumnVALUE.FieldName] = currency;
                        dr[gridColumnVALUE_Change.FieldName] = currency;
                    }
                }
                this.gridControl1.RefreshDataSource();
            }
        }

        private void riBtnRefresh_Click(object sender, EventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() > 0)
            {
                // LoadStatus suppresses CellValueChanged while this handler writes cells.
                this.LoadStatus = true;
                int selectIndex = bandedGridView1.GetSelectedRows()[0];
                selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
                // The Name1 refresh button acts on the selected row; only Spot, Vol and Forward
                // rows get this button.
                string name = dt.Rows[selectIndex]["Name"].ToString();
                if (name == colSpot)
                {

                    // Spot refresh: fresh mid, Mid mode, cached bid/ask, and pricing date/time set
                    // to now.
                    PricPo po = getMidPric(this.SelectPair);
                    int dps = this.iFxoPricingToolBLLService.getDps(this.SelectPair);
                    dps = (dps == 0 ? 5 : dps);
                    dt.Rows[selectIndex]["Leg0"] = "Mid";
                    dt.Rows[selectIndex]["NGridColumn0"] = this.toStr(po.Mid, dps);
                    this.addPricPo(colSpot, po);
                    this.setFullMidChanged(colSpot, "Mid");

                    DataRow[] drPricingDate = dt.Select("name ='Pricing Date'");
                    if (drPricingDate != null && drPricingDate.Count() > 0)
                    {
                        drPricingDate[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                        drPricingDate[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
                    }



                    // Strike and barriers depend on spot, so they are recalculated before vol and
                    // the rest of the chain.
                    this.setAllStrike();
                    this.CalBarrier();//2017-12-20 删除format功能，对barrier初始化，进而统一初始化vol
                    this.setAllVol();
                    this.setGreeks("");
                    this.setAllDelta("");
                    this.setVega();
                    //2017-09-12 刷新Full Mid要刷价格
                    this.setPrice("");
                    this.setPremium("");
                    this.setAllDeltaAmountByDeltaAndNotional(true);

                    if (this.dicCellChanged != null && this.dicCellChanged.Count > 0)
                    {
                        if (this.dicCellChanged.ContainsKey(colSpot))
                        {
                            this.dicCellChanged.Remove(colSpot);
                        }
                        if (this.dicCellChanged.ContainsKey(colPricingDate))
                            this.dicCellChanged.Remove(colPricingDate);
                    }
                    this.gridControl1.RefreshDataSource();
                    if (this.UIValueChanged != null)
                        this.UIValueChanged(this.getPayoffPo());
                }
                else if (name == colVol)
                {
                    // Vol refresh recomputes vol from the surface and reprices, then drops the Vol
                    // and Vol Spread user-changed marks.
                    this.setAllVol();
                    //2017-09-12 刷新Full Mid要刷价格
                    this.setGreeks("");
                    this.setAllDelta("");
                    this.setVega();
                    //2017-09-12 刷新Full Mid要刷价格
                    this.setPrice("");
                    this.setPremium("");
                    this.setAllDeltaAmountByDeltaAndNotional(true);

                    if (this.dicCellChanged != null && this.dicCellChanged.Count > 0)
                    {
                        if (this.dicCellChanged.ContainsKey(colVolSpreed))
                        {
                            this.dicCellChanged.Remove(colVolSpreed);
                        }
                        if (this.dicCellChanged.ContainsKey(colVol))
                        {
                            this.dicCellChanged.Remove(colVol);
                        }
                    }

                    this.gridControl1.RefreshDataSource();
                    if (this.UIValueChanged != null)
                        this.UIValueChanged(this.getPayoffPo());
                }
                else if (name == colForward)
                {
                    String ccy1 = this.SelectPair.Split('/')[0];
                    String ccy2 = this.SelectPair.Split('/')[1];

                    // Forward refresh resets Points and deposit modes to Mid, reloads rates for
                    // the current expiry, then derives forward and points. Vol and Greeks are not
                    // rerun here.
                    DataRow[] drsFull = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, (ccy1 + colDepo), (ccy2 + colDepo)));
                    foreach (DataRow dr in drsFull)
                    {
                        dr["Leg0"] = "Mid";
                    }

                    DataRow[] drsSpot = dt.Select(string.Format("name='{0}'", colSpot));
                    this.setForwordType(colSpot, drsSpot[0]["Leg0"] == null ? "" : drsSpot[0]["Leg0"].ToString());

                    this.setRefreshRdRf();
                    this.setForwardByRdRf(1);
                    this.setAllPointsdByForward();
                    this.setPrice("");
                    this.setPremium("");
                    if (this.dicCellChanged != null && this.dicCellChanged.Count > 0)
                    {
                        if (this.dicCellChanged.ContainsKey(colPoints))
                        {
                            this.dicCellChanged.Remove(colPoints);
                        }
                        if (this.dicCellChanged.ContainsKey(colForward))
                        {
                            this.dicCellChanged.Remove(colForward);
                        }
                        if (this.dicCellChanged.ContainsKey(ccy1 + colDepo))
                        {
                            this.dicCellChanged.Remove(ccy1 + colDepo);
                        }
                        if (this.dicCellChanged.ContainsKey(ccy2 + colDepo))
                        {
                            this.dicCellChanged.Remove(ccy2 + colDepo);
                        }
                    }

                    this.gridControl1.RefreshDataSource();
                    if (this.UIValueChanged != null)
                        this.UIValueChanged(this.getPayoffPo());
                }


                this.LoadStatus = false;
            }
        }


        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            string s = (sender as ComboBoxEdit).Text;
            // A new pair rebuilds the whole sheet through loadUI, discarding edits made for the
            // old pair.
            this.SelectPair = s;
            this.loadUI();
        }

        private void ricobDate_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int selectIndex = bandedGridView1.GetSelectedRows()[0];
                selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
                DataRow dr = this.dt.Rows[selectIndex];
                DateTime date = (sender as DateEdit).DateTime;
                DateTime todayT = DateTime.Now;
                String Name = dr["name"] == null ? "" : dr["name"].ToString();
                // Only the Expire Date row reprices here.
                if (Name == colExpireDate)
                {
                    int n = 0;
                    // Tenor is the day count from the spot date to the picked date, e.g. 10 days
                    // gives "10D". If the spot date text cannot be parsed, n stays 0 and the tenor
                    // is "0D".
                    if (DateTime.TryParse(this.SpotDate_Pair, out todayT))
                    {
                        n = (date - todayT).Days;

                    }
                    String Tenor = n + "D";
                    // The tenor, date and deposit rates are written first; forward, points and
                    // pricing then follow from them.
                    this.setRdRf(Tenor, date.ToString("yyyy/MM/dd"));
                    this.setForwardByRdRf(1);
                    this.setAllPointsdByForward();
                    this.setAllVol();
                    this.setGreeks("");
                    this.setAllDelta("");
                    this.setVega();
                    this.setPrice("");
                    this.setPremium("");
                    this.setAllDeltaAmountByDeltaAndNotional(true);
                    this.gridControl1.RefreshDataSource();
                    if (this.UIValueChanged != null)
                        this.UIValueChanged(this.getPayoffPo());
                }
            }


        }

        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            string index = (sender as ComboBoxEdit).Text;
            DevExpress.XtraGrid.Columns.GridColumn gridColumn = this.bandedGridView1.FocusedColumn;
            int numberBand = this.bandedGridView1.Bands.Count;
            DataRow[] drs = dt.Select("name='Call/Put'");
            if (drs == null || drs.Count() == 0) return;
            // Call/Put is written straight into the value cell, then strike, vol, Greeks, delta,
            // vega, price, premium and delta amount are recomputed, because each depends on call
            // or put.
            drs[0]["NGridColumn0"] = index;
            this.setAllStrike();
            this.setAllVol();
            this.setGreeks("");
            this.setAllDelta("");
            this.setVega();
            this.setPrice("");
            this.setPremium("");
            this.setAllDeltaAmountByDeltaAndNotional(true);
            this.gridControl1.RefreshDataSource();
            if (this.UIValueChanged != null)
                this.UIValueChanged(this.getPayoffPo());
        }

        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                int selectIndex = bandedGridView1.GetSelectedRows()[0];
                string side = (sender as ComboBoxEdit).Text;
                selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
                DataRow dr = this.dt.Rows[selectIndex];
                // Column 2 is Leg0, where the side text lives.
                dr[2] = side;
                //方向发生变化，买入和卖出是不同的报价
                this.ChanagedColumnEdit();

                this.setGreeks("");
                this.setVega();
                //2017-09-12 刷新Full Mid要刷价格
                this.setPrice("");
                this.setPremium("");
                gridControl1.RefreshDataSource();
                if (this.UIValueChanged != null)
                    this.UIValueChanged(this.getPayoffPo());
            }
        }

        private void UI_MainColorChanged(string str)
        {
            // The refresh icon variant follows the main colour name, compared in lower case; other
            // colours keep the current icon.
            string lower = str.ToLower();
            switch (lower)
            {
                case "black":
                    this.riBtnRefresh.Buttons[0].Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;
                    break;
                case "white":
                    this.riBtnRefresh.Buttons[0].Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
                    break;
            }
        }

        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            switch (ThemeAndMainColor.Theme)
            {
                case "Black":
                    this.riBtnRefresh.Buttons[0].Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;
                    break;
                case "White":
                    this.riBtnRefresh.Buttons[0].Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
                    break;
            }
            // The grid style follows the theme after the icon is swapped.
            CStyle.ChangedStyle(ThemeAndMainColor.Theme);
        }

        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Group rows have negative handles and keep the default editor.
            if (e.RowHandle < 0) return;
            int index = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            String name = this.dt.Rows[index]["Name"].ToString();
            // Leg0 editors by row: dates, tenors, side, currency, Full/Mid, surface and barrier
            // price. Points, Forward and deposit rows also get Full/Mid on Leg0.
            if (e.Column.FieldName.Contains("Leg"))
            {
                switch (name)
                {
                    case colPair:
                        e.RepositoryItem = this.ricobPair;
                        break;
                    case colPricingDate:
                    case colWindowStart:
                    case colWindowEnd:
                        e.RepositoryItem = this.ricobDate;
                        break;
                    case colType:
                        e.RepositoryItem = this.ricobEuropean;
                        break;
                    case colExpireDate:
                        e.RepositoryItem = this.ricobTenors;
                        break;
                    case colDirection:
                        e.RepositoryItem = this.ricobSide;
                        break;
                    case colCallPut:
                    case colNotional:
                        e.RepositoryItem = this.ricobCurrency;
                        break;
                    case colSpot:
                        e.RepositoryItem = this.ricobFullMid;
                        break;
                    case colVolSurface:
                        e.RepositoryItem = this.ricobVolSurface;
                        break;
                    case colKoBarrier:
                    case colKiBarrier:
                        e.RepositoryItem = this.riteBarrier;
                        break;
                }
                if (e.Column.FieldName == "Leg0")
                {
                    if (name == colPoints || name == colForward)
                        e.RepositoryItem = this.ricobFullMid;
                    else if (name.Contains(colDepo))
                        e.RepositoryItem = this.ricobFullMid;
                }
            }
            else if (e.Column.FieldName == "Name1")
            {
                switch (name)
                {
                    case colSpot:
                    case colForward:
                    case colVol:
                        e.RepositoryItem = this.riBtnRefresh;
                        break;
                    case colPrice:
                        e.RepositoryItem = this.ricobPrice;
                        break;
                    case colPremium:
                        e.RepositoryItem = this.ricobPremium;
                        break;
                    case colDelta:
                        e.RepositoryItem = this.ricobDeltaType;
                        break;
                }
            }
            else if (e.Column.FieldName.Contains("NGridColumn"))
            {
                switch (name)
                {
                    case colPricingDate:
                        e.RepositoryItem = this.riTime;
                        break;
                    case colCallPut:
                        e.RepositoryItem = this.ricobCallPut;
                        break;
                    case colExpireDate:
                        e.RepositoryItem = this.ricobDate;
                        break;
                    case colType:
                        e.RepositoryItem = this.ricobInOut;
                        break;
                    case colDirection:
                        e.RepositoryItem = this.ricobCurrency;
                        break;
                    case colNotional:
                        e.RepositoryItem = this.riteNotional;
                        break;
                }
            }
        }

        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            if (this.myGridPainter == null) return;
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count == 0) return;
            // index walks dt rows in table order, and GetRowHandle maps each to its grid handle
            // before drawing.
            int index = 0;
            foreach (DataRow dr in this.dt.Rows)
            {
                String name = dr["Name"].ToString();
                int handle = this.bandedGridView1.GetRowHandle(index);
                int numberBand = this.bandedGridView1.Bands.Count;
                for (int j = 1; j < numberBand; j++)
                {
                    // Rows outside this list have their Leg0 and value cells passed as one pair to
                    // DrawMergedCell in every leg band; the listed rows keep two separate cells.
                    if (name != colVolSpreed && name != colStrike && name != colNotional && name != colPricingDate && name != colDirection
                        && name != colCallPut && name != colSpot && name != colExpireDate && name != colType && name != colPoints
                        && name != colForward && !name.Contains("Depo") && name != colVol && name != colPrice && name != colPremium
                        && name != colKoBarrier && name != colKiBarrier)
                    {
                        Utils.MyMergedCell cell = new Utils.MyMergedCell(handle, this.bandedGridView1.Bands[j].Columns[0], this.bandedGridView1.Bands[j].Columns[1]);
                        this.myGridPainter.DrawMergedCell(cell, e);
                    }
                    // Points, Forward, Spot and deposit rows are merged only in bands after the
                    // first.
                    if (name == colPoints || name == colForward || name == colSpot || name.Contains("Depo"))
                    {
                        if (j != 1)
                        {
                            Utils.MyMergedCell cell = new Utils.MyMergedCell(handle, this.bandedGridView1.Bands[j].Columns[0], this.bandedGridView1.Bands[j].Columns[1]);
                            this.myGridPainter.DrawMergedCell(cell, e);
                        }
                    }
                }
                // In the label band, Name and Name1 are merged except for rows whose Name1 holds a
                // unit or button; those get each cell drawn on its own below.
                if (name != colPremium && name != colSpot && name != colPrice && name != colForward && name != colVol && name != colDelta)
                {
                    Utils.MyMergedCell cell = new Utils.MyMergedCell(handle, this.bandedGridView1.Bands[0].Columns[0], this.bandedGridView1.Bands[0].Columns[1]);
                    this.myGridPainter.DrawMergedCell(cell, e);
                }
                if (name == colVol || name == colPremium || name == colPrice || name == colForward || name == colSpot || name == colDelta)
                {
                    Utils.MyMergedCell cellName = new Utils.MyMergedCell(handle, this.bandedGridView1.Bands[0].Columns[0], this.bandedGridView1.Bands[0].Columns[0]);
                    this.myGridPainter.DrawMergedCell(cellName, e);
                    Utils.MyMergedCell cellName1 = new Utils.MyMergedCell(handle, this.bandedGridView1.Bands[0].Columns[1], this.bandedGridView1.Bands[0].Columns[1]);
                    this.myGridPainter.DrawMergedCell(cellName1, e);
                }
                index++;
            }
        }

        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            // A click on a cell unlocks it for editing if isEditBool allows it; focus changes lock
            // it again through EndEditing.
            this.BeginEditing();
        }

        private void BeginEditing()
        {
            // Needs a selected row and at least one leg band besides the label band.
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count <= 1) return;
            DevExpress.XtraGrid.Columns.GridColumn gridColumn = this.bandedGridView1.FocusedColumn;
            if (gridColumn != null)
            {
                int selectIndex = this.bandedGridView1.GetSelectedRows()[0];
                selectIndex = this.bandedGridView1.GetDataSourceRowIndex(selectIndex);
                this.rowHandle = selectIndex;
                LogHelper.Info("BeginEditing..............");
                if (this.isEditBool(this.rowHandle, gridColumn))
                {
                    // Editing is enabled on the whole focused column; editingColumn remembers it,
                    // so EndEditing can relock the same column even after focus has moved.
                    gridColumn.OptionsColumn.AllowEdit = true;
                    this.editingColumn = gridColumn;
                    this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }
        }

        private void EndEditing()
        {
            // Falls back to the focused column when nothing was unlocked.
            DevExpress.XtraGrid.Columns.GridColumn gridColumn = this.editingColumn ?? this.bandedGridView1.FocusedColumn;
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count <= 1) return;
            if (this.bandedGridView1.GetSelectedRows().Length != 0)
            {
                int numberBand = this.bandedGridView1.Bands.Count;
                for (int i = 1; i < numberBand; i++)
                {
                    GridBand band = this.bandedGridView1.Bands[i];
                    // Only a column inside a leg band is relocked; a label band column leaves the
                    // state unchanged.
                    if (gridColumn != null && (gridColumn == band.Columns[0] || gridColumn == band.Columns[1]))
                    {
                        gridColumn.OptionsColumn.AllowEdit = false;
                        this.editingColumn = null;
                        this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int selectIndex = this.bandedGridView1.GetSelectedRows()[0];
                        selectIndex = this.bandedGridView1.GetDataSourceRowIndex(selectIndex);
                        this.rowHandle = selectIndex;
                        // Redraws the cell so it loses its editing look.
                        this.bandedGridView1.RefreshRowCell(this.rowHandle, gridColumn);
                        this.rowHandle = -1;
                    }
                }
            }
        }

        private bool isEditBool(int RowHandle, DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            bool edit = false;
            DataRow dr = this.dt.Rows[RowHandle];
            String name = dr["name"] == null ? "" : dr["name"].ToString();
            GridBand band = this.bandedGridView1.Bands[1];
            // Both deposit rows share the "Depo%" edit rule.
            if (name.Contains("Depo%"))
                name = "Depo%";
            // Under a volatility, strike or notional solve target the base ColumnEditAble decides;
            // otherwise editName1 allows the first leg band's Leg0, editName2 its value cell, and
            // dicEditInt any listed field.
            if (this.sTarge == SolveTargeType.Volatility || this.sTarge == SolveTargeType.Strike || this.sTarge == SolveTargeType.Notional)
            {
                edit = this.ColumnEditAble(name, gc);
            }
            else if (gc == band.Columns[0] && this.editName1.Contains(name))
            {
                edit = true;
            }
            else if (gc == band.Columns[1] && this.editName2.Contains(name))
            {
                edit = true;
            }
            else if (this.dicEditInt.ContainsKey(name))
            {
                foreach (string fieldName in this.dicEditInt[name])
                {
                    if (gc == this.bandedGridView1.Columns[fieldName])
                    {
                        edit = true;
                        break;
                    }
                }
            }
            return edit;
        }

        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info != null)
            {
                // GroupName holds the group index, so 0 to 4 map to the five group captions; other
                // values keep the default text.
                switch (info.EditValue.ToString())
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

        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Moving to another row or column ends the current edit and relocks the unlocked
            // column.
            this.EndEditing();
        }

        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            this.EndEditing();
        }

        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            // The solve target comes from the base SolveTarget editor's text; STarge refreshes the
            // grid so highlights follow.
            this.STarge = this.SolveTarget.Text;
        }

        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Returns early with no selection, during programmatic loads, or when the last
            // validation failed.
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (this.LoadStatus) return;
            if (!this.formatStatus) return;
            // The overlay stays until the final setUIStatus(true). An exception in a branch would
            // skip that call and leave the overlay shown.
            this.setUIStatus(false);
            int selectIndex = this.bandedGridView1.GetSelectedRows()[0];
            selectIndex = this.bandedGridView1.GetDataSourceRowIndex(selectIndex);
            DataRow dr = this.dt.Rows[selectIndex];
            String Name = dr["name"] == null ? "" : dr["name"].ToString();
            int numberBand = this.bandedGridView1.Bands.Count;
            int band = this.getBandIndex(e.Column);
            int dps = this.iFxoPricingToolBLLService.getDps(this.SelectPair);
            dps = (dps == 0 ? 5 : dps);
            // Records the edited field under the row name, e.g. editing Strike's Leg0 stores
            // Strike -> [Leg0]. CustomDrawCell paints it teal until a refresh or rebuild removes
            // the entry.
            if (!this.dicCellChanged.ContainsKey(Name))
            {
                List<string> changed = new List<string>();
                changed.Add(e.Column.FieldName);
                this.dicCellChanged.Add(Name, changed);
            }
            else
            {
                List<string> changed = this.dicCellChanged[Name];
                if (!changed.Contains(e.Column.FieldName))
                    changed.Add(e.Column.FieldName);
            }
            String cellValue = e.Value == null ? "" : e.Value.ToString();
            switch (Name)
            {
                case colStrike:
                    // Lower-cased text matching "dns" or a number followed by one letter (e.g.
                    // "25d", "10.5d") only reruns Greeks. Any other value, such as a price, "atmf"
                    // or "5%itms", reruns vol, Greeks and delta first.
                    this.StrikePriceOrType(e);
                    String strikeValue = e.Value.ToString().ToLower();
                    Regex strikeRegex = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                    if (strikeValue == "dns" || strikeRegex.IsMatch(strikeValue))
                    {
                        this.setGreeks("");
                    }
                    else
                    {
                        this.setAllVol();
                        this.setGreeks("");
                        this.setAllDelta("");
                    }
                    // The solve target decides the follow-up: keep deltas and rescale delta
                    // amount, solve notional from delta amount, or solve vol for the strike on the
                    // shown column.
                    if (this.sTarge == SolveTargeType.DeltaAmount)
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                    else if (this.sTarge == SolveTargeType.Notional)
                        this.setNotionalByDetlaAmount(this.getBandIndex(e.Column));
                    else if (this.sTarge == SolveTargeType.Volatility)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn showColumn = this.getShowGridColumn(band);
                        this.setVolByStrikeOrP(band, showColumn);
                    }
                    else
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                    this.setVega();
                    this.setPrice("");
                    this.setPremium("");
                    this.gridControl1.RefreshDataSource();
                    if (this.UIValueChanged != null)
                        this.UIValueChanged(this.getPayoffPo());
                    break;
                case colKoBarrier:
                case colKiBarrier:
                    // Barrier edits convert between price and type for the edited row and follow
                    // the same vol/Greeks and solve-target rules as the strike.
                    this.BarrierPriceOrType(e, Name);
                    String barrierValue = e.Value.ToString().ToLower();
                    Regex barrierRegex = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                    if (barrierValue == "dns" || barrierRegex.IsMatch(barrierValue))
                    {
                        this.setGreeks("");
                    }
                    else
                    {
                        this.setAllVol();
                        this.setGreeks("");
                        this.setAllDelta("");
                    }
                    if (this.sTarge == SolveTargeType.DeltaAmount)
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                    else if (this.sTarge == SolveTargeType.Notional)
                        this.setNotionalByDetlaAmount(this.getBandIndex(e.Column));
                    else
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                    this.setVega();
                    this.setPrice("");
                    this.setPremium("");
                    this.gridControl1.RefreshDataSource();
                    if (this.UIValueChanged != null)
                        this.UIValueChanged(this.getPayoffPo());
                    break;
                case colRebateDown:
                case colRebateUp:
                case colRebate:
                    // A rebate changes premium and Greeks but not vol or strike, so only Greeks
                    // onward are recalculated.
                    this.setGreeks("");
                    if (this.sTarge == SolveTargeType.DeltaAmount)
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                    else if (this.sTarge == SolveTargeType.Notional)
                        this.setNotionalByDetlaAmount(this.getBandIndex(e.Column));
                    else
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                    this.setVega();
                    this.setPrice("");
                    this.setPremium("");
                    this.gridControl1.RefreshDataSource();
                    if (this.UIValueChanged != null)
                        this.UIValueChanged(this.getPayoffPo());
                    break;
                case colSpot:
                    // Only the spot value cell reprices; its Leg0 Full/Mid cell is handled by the
                    // Full/Mid editor. A typed spot updates the cache, then strike, forward from
                    // points, vol and the rest.
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        this.setPricePo(cellValue, colSpot, selectIndex);
                        this.setFullMidChanged(colSpot, "");
                        this.setAllStrike();
                        this.setForwardByPoints(band);
                        this.setAllVol();
                        this.setGreeks("");
                        this.setDelta(band);
                        this.setVega();
                        this.setPrice("");
                        this.setPremium("");
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                        this.gridControl1.RefreshDataSource();
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(this.getPayoffPo());
                    }
                    break;
                case colNotional:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // Notional edits rescale delta amount, or under a strike target solve
                        // strike from the resulting delta; otherwise delta is derived from delta
                        // amount and notional.
                        this.setNotional(e, selectIndex);
                        if (this.sTarge == SolveTargeType.DeltaAmount)
                            this.setAllDeltaAmountByDeltaAndNotional(true);
                        else if (this.sTarge == SolveTargeType.Strike)
                        {
                            this.setDeltaAmountByDeltaAndNotional(this.getBandIndex(e.Column), true);
                            this.setPremium("");
                            this.setStrikePriceAndTypeByDelta(this.getBandIndex(e.Column));
                            this.setAllVol();
                            this.setGreeks("");
                            this.setVega();
                            this.setPrice("");
                        }
                        else
                            this.setDeltaByDeltaAmountAndNotional(this.getBandIndex(e.Column), true);
                        this.setPremium("");
                        String caption = this.bandedGridView1.Bands[this.getBandIndex(e.Column)].Caption;
                        // Vega is recomputed a second time only for a band whose caption contains
                        // "Leg2".
                        if (caption.Contains("Leg2"))
                            this.setVega();
                        this.gridControl1.RefreshDataSource();
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(this.getPayoffPo());
                    }
                    break;
                case colPricingDate:
                    DevExpress.XtraGrid.Columns.GridColumn pricingGBP = this.bandedGridView1.Bands[1].Columns[0];
                    DevExpress.XtraGrid.Columns.GridColumn pricingVALUE = this.bandedGridView1.Bands[1].Columns[1];
                    DateTime pricingDate = DateTime.Now;
                    // Typed dates are normalised to yyyy/MM/dd and times to HH:mm; text that does
                    // not parse leaves the cell as typed. The pricing date does not reprice.
                    if (e.Column == pricingGBP)
                    {
                        if (DateTime.TryParse(cellValue, out pricingDate))
                        {
                            dr[pricingGBP.FieldName] = pricingDate.ToString("yyyy/MM/dd");
                        }
                    }
                    else
                    {
                        if (DateTime.TryParse(cellValue, out pricingDate))
                        {
                            dr[pricingVALUE.FieldName] = pricingDate.ToString("HH:mm");
                            this.gridControl1.RefreshDataSource();
                        }
                    }
                    break;
                case colWindowStart:
                    DevExpress.XtraGrid.Columns.GridColumn startGBP = this.bandedGridView1.Bands[1].Columns[0];
                    DateTime startDate = DateTime.Now;
                    if (e.Column == startGBP)
                    {
                        if (DateTime.TryParse(cellValue, out startDate))
                        {
                            dr[startGBP.FieldName] = startDate.ToString("yyyy/MM/dd");
                        }
                    }
                    break;
                case colWindowEnd:
                    DevExpress.XtraGrid.Columns.GridColumn endGBP = this.bandedGridView1.Bands[1].Columns[0];
                    DateTime endDate = DateTime.Now;
                    if (e.Column == endGBP)
                    {
                        if (DateTime.TryParse(cellValue, out endDate))
                        {
                            dr[endGBP.FieldName] = endDate.ToString("yyyy/MM/dd");
                        }
                    }
                    break;
                case colExpireDate:
                    DateTime expireDate = DateTime.Now;
                    // A parsed expiry is copied into every leg band's value cell. Repricing for a
                    // picked date runs in ricobDate_EditValueChanged.
                    if (DateTime.TryParse(cellValue, out expireDate))
                    {
                        for (int i = 1; i < numberBand; i++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[i].Columns[1];
                            dr[gridColumnVALUE.FieldName] = expireDate.ToString("yyyy/MM/dd");
                        }
                        this.gridControl1.RefreshDataSource();
                    }
                    break;
                case colPoints:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // Points are stored with 2 decimals, then forward, strike-from-forward and
                        // pricing are rerun for the edited band.
                        dr[e.Column.FieldName] = this.toFormat(e.Value, 2);
                        this.setPricePo(cellValue, colPoints, selectIndex);
                        this.setForwardByPoints(band);
                        this.setStrikePriceByForward(band);
                        this.setGreeks("");
                        this.setDelta(band);
                        this.setVega();
                        this.setPremium("");
                        this.setPrice("");
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                        this.gridControl1.RefreshDataSource();
                    }
                    break;
                case colForward:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // The forward is stored with the pair's decimals; points are backed out of
                        // it before strike and pricing.
                        dr[e.Column.FieldName] = this.toStr(e.Value, dps);
                        this.setPricePo(cellValue, colForward, selectIndex);
                        this.setPointsdByForward(band);
                        this.setStrikePriceByForward(band);
                        this.setGreeks("");
                        this.setDelta(band);
                        this.setVega();
                        this.setPremium("");
                        this.setPrice("");
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                        this.gridControl1.RefreshDataSource();
                    }
                    break;
                case colVol:
                    // Vol is stored with 4 decimals. Under a strike target the strike is solved
                    // from the vol; otherwise the vol spread is updated from it.
                    this.dt.Rows[selectIndex][e.Column.FieldName] = this.toFormat(e.Value, 4);
                    if (this.sTarge == SolveTargeType.Strike)
                    {
                        this.setStrikeByPOrVol(band, e.Column);
                    }
                    else
                    {
                        this.setVolSpreadbyVol(e.Column, this.toDouble(e.Value, 2));
                    }
                    this.setGreeks("");
                    this.setDelta(band);
                    this.setVega();
                    this.setPrice("");
                    this.setPremium("");
                    this.setAllDeltaAmountByDeltaAndNotional(true);
                    this.gridControl1.RefreshDataSource();
                    if (this.UIValueChanged != null)
                        this.UIValueChanged(this.getPayoffPo());
                    break;
                case colPrice:
                    if (e.Column.FieldName.Contains("Leg") || e.Column.FieldName.Contains("NGridColumn"))
                    {
                        bool pips = false;
                        if (this.dt.Rows[selectIndex]["name1"].ToString().Contains("Pips"))
                            pips = true;
                        this.dt.Rows[selectIndex][e.Column.FieldName] = pips ? this.toFormat(e.Value, 4) : this.toStr(e.Value, 4);
                        int priceBand = this.getBandIndex(e.Column);
                        // The typed price sets P. The solve target then picks strike, vol, or both
                        // vol and strike as the unknown, and setGreeks("P") keeps the typed
                        // bid/ask.
                        this.setPByPrice(priceBand, e.Column);
                        if (this.sTarge == SolveTargeType.Strike)
                        {
                            this.setStrikeByPOrVol(band, e.Column);
                        }
                        else if (this.sTarge == SolveTargeType.Volatility)
                        {
                            this.setVolByStrikeOrP(band, this.getShowGridColumn(band));
                        }
                        else
                        {
                            this.setVolAndStrikePriceByP(band, e.Column);
                        }
                        this.setGreeks("P");
                        this.setDelta(band);
                        this.setVega();
                        this.setPremium("");
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                        this.gridControl1.RefreshDataSource();
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(this.getPayoffPo());
                    }
                    break;
                case colDelta:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        this.dt.Rows[selectIndex][e.Column.FieldName] = this.toFormat(e.Value, 4);
                        double delta = 0;
                        // A typed delta of 25 sets vol at delta 0.25 and solves the strike from
                        // it; text that fails to parse counts as 0.
                        Double.TryParse(cellValue, out delta);
                        this.setVol(delta / 100, "D", this.getBandIndex(e.Column));
                        this.setStrikePriceAndTypeByDelta(this.getBandIndex(e.Column));
                        this.setGreeks("");
                        this.setVega();
                        this.setPrice("");
                        this.setPremium("");
                        this.setDeltaAmountByDeltaAndNotional(this.getBandIndex(e.Column), true);
                        this.gridControl1.RefreshDataSource();
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(this.getPayoffPo());
                    }
                    break;
                case colDeltaAmount:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        double deltaAmount = 0;
                        Double.TryParse(cellValue, out deltaAmount);
                        // Delta amount is parsed first, so "1,500.5" stored with 2 decimals
                        // becomes a clean number before notional or strike is solved from it.
                        this.dt.Rows[selectIndex][e.Column.FieldName] = this.toFormat(deltaAmount, 2);
                        if (this.sTarge == SolveTargeType.Notional)
                            this.setNotionalByDetlaAmount(this.getBandIndex(e.Column));
                        else if (this.sTarge == SolveTargeType.Strike)
                        {
                            this.setDeltaByDeltaAmountAndNotional(this.getBandIndex(e.Column), false);
                            this.setStrikePriceAndTypeByDelta(this.getBandIndex(e.Column));
                            this.setAllVol();
                            this.setGreeks("");
                            this.setVega();
                            this.setPrice("");
                        }
                        this.setPremium("");
                        this.gridControl1.RefreshDataSource();
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(this.getPayoffPo());
                    }
                    break;
                case colVega:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        this.dt.Rows[selectIndex][e.Column.FieldName] = this.toFormat(e.Value, 2);
                        // A typed vega solves the notional, and delta amount and premium follow.
                        this.setNotionalByVega(this.getBandIndex(e.Column));
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                        this.setPremium("");
                        this.gridControl1.RefreshDataSource();
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(this.getPayoffPo());
                    }
                    break;
                case colVolSpreed:
                    dr[e.Column.FieldName] = this.toFormat(e.Value, 2);
                    // A vol spread edit changes the vol, then the rest of the chain reruns.
                    this.setVolByVolSpread(this.getBandIndex(e.Column));
                    this.setGreeks("");
                    this.setAllDelta("");
                    this.setVega();
                    this.setPrice("");
                    this.setPremium("");
                    this.setAllDeltaAmountByDeltaAndNotional(true);
                    this.gridControl1.RefreshDataSource();
                    if (this.UIValueChanged != null)
                        this.UIValueChanged(this.getPayoffPo());
                    break;
                case colType:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // A knock type change writes the stored default barrier types into the KO
                        // and KI value cells and turns them into prices before repricing.
                        DataRow[] drBarrier = this.dt.Select(string.Format("name='{0}'", colKoBarrier));
                        drBarrier[0][e.Column.FieldName] = this.HBarrierType;
                        drBarrier = this.dt.Select(string.Format("name='{0}'", colKiBarrier));
                        drBarrier[0][e.Column.FieldName] = this.LBarrierType;
                        this.BarrierPriceOrType(e, colKoBarrier);
                        this.BarrierPriceOrType(e, colKiBarrier);
                        this.setAllVol();
                        this.setGreeks("");
                        this.setAllDelta("");
                        if (this.sTarge == SolveTargeType.DeltaAmount)
                            this.setAllDeltaAmountByDeltaAndNotional(true);
                        else if (this.sTarge == SolveTargeType.Notional)
                            this.setNotionalByDetlaAmount(this.getBandIndex(e.Column));
                        else
                            this.setAllDeltaAmountByDeltaAndNotional(true);
                        this.setVega();
                        this.setPrice("");
                        this.setPremium("");
                        this.gridControl1.RefreshDataSource();
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(this.getPayoffPo());
                    }
                    break;
                default:
                    // Deposit value edits update the cached price, forward from rates, points,
                    // strike and the full pricing chain.
                    if (Name.Contains("Depo%") && e.Column.FieldName.Contains("NGridColumn"))
                    {
                        this.dt.Rows[selectIndex][e.Column.FieldName] = cellValue;
                        this.setPricePo(cellValue, Name, selectIndex);
                        this.setForwardByRdRf(1);
                        this.setAllPointsdByForward();
                        this.setAllStrike();
                        this.setAllVol();
                        this.setGreeks("");
                        this.setAllDelta("");
                        this.setVega();
                        this.setPrice("");
                        this.setPremium("");
                        this.gridControl1.RefreshDataSource();
                        if (this.UIValueChanged != null)
                            this.UIValueChanged(this.getPayoffPo());
                    }
                    break;
            }
            // Hides the overlay for every branch, including rows with no case.
            this.setUIStatus(true);
        }

        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            DevExpress.XtraGrid.Columns.GridColumn nameColumn = this.bandedGridView1.Bands[0].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn name1Column = this.bandedGridView1.Bands[0].Columns[1];
            int index = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            String name = this.dt.Rows[index]["name"] == null ? "" : this.dt.Rows[index]["name"].ToString();
            // Value cells only: the solve target's row is white on red, and cells isEditBool
            // rejects get the theme's back colour.
            if (nameColumn != e.Column && name1Column != e.Column)
            {
                if (this.sTarge == SolveTargeType.Strike && name == colStrike)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (this.sTarge == SolveTargeType.DeltaAmount && name == colDeltaAmount)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (this.sTarge == SolveTargeType.Notional && name == colNotional)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (this.sTarge == SolveTargeType.Volatility && name == colVol)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (!this.isEditBool(index, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            }
            // User-changed cells are painted last, so teal overrides the red or theme colour.
            if (this.dicCellChanged != null && this.dicCellChanged.Count > 0)
            {
                if (this.dicCellChanged.ContainsKey(name))
                {
                    foreach (string fieldName in this.dicCellChanged[name])
                    {
                        if (e.Column.FieldName == fieldName)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
        }

        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int selectIndex = this.bandedGridView1.GetSelectedRows()[0];
            selectIndex = this.bandedGridView1.GetDataSourceRowIndex(selectIndex);
            String name = this.dt.Rows[selectIndex]["name"] == null ? "" : this.dt.Rows[selectIndex]["name"].ToString();
            // Starts false. Every case below sets it again, and a failed check also sets e.Valid
            // false so the editor rejects the value.
            this.formatStatus = false;
            String value = e.Value == null ? "" : e.Value.ToString();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn = this.bandedGridView1.FocusedColumn;
            switch (name)
            {
                case colStrike:
                    if (gridColumn.FieldName.Contains("Leg"))
                    {
                        // A strike price in Leg0 needs 1 to 10 digits with up to 6 decimals, e.g.
                        // "6.4512"; signs and thousands separators fail.
                        Regex regex = new Regex(@"^(\d){1,10}(\.\d{0,6}){0,1}$");
                        if (!regex.IsMatch(value))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            this.formatStatus = false;
                        }
                        else
                        {
                            this.formatStatus = true;
                        }
                    }
                    else
                    {
                        // Strike type forms: "ATMF/ATMS/ATMD", a moneyness like "5%ITMS" or
                        // "2.5%OTMF", a delta like "25D", or "DNS". The letter checks are
                        // case-insensitive.
                        Regex regexAtm = new Regex("^[A-Za-z]{4}$");
                        Regex regexMoney = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})%[A-Za-z]{4}$");
                        Regex regexDelta = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                        Regex regexDns = new Regex("^[A-Za-z]{3}$");
                        if (regexAtm.IsMatch(value))
                        {
                            String head = value.Substring(0, 3).ToUpper();
                            String tail = value.Substring(3).ToUpper();
                            if (head == "ATM" && (tail == "F" || tail == "S" || tail == "D"))
                            {
                                this.formatStatus = true;
                            }
                            else
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                this.formatStatus = false;
                            }
                        }
                        else if (regexMoney.IsMatch(value))
                        {
                            String type = value.Split('%')[1];
                            String head = type.Substring(0, 3).ToUpper();
                            String tail = type.Substring(3).ToUpper();
                            if ((head == "ITM" || head == "OTM") && (tail == "F" || tail == "S" || tail == "D"))
                            {
                                this.formatStatus = true;
                            }
                            else
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                this.formatStatus = false;
                            }
                        }
                        else if (regexDelta.IsMatch(value))
                        {
                            String last = value.Substring(value.Length - 1);
                            if (last.ToUpper() == "D")
                            {
                                this.formatStatus = true;
                            }
                            else
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                this.formatStatus = false;
                            }
                        }
                        else if (regexDns.IsMatch(value))
                        {
                            if (value.ToUpper() == "DNS")
                            {
                                this.formatStatus = true;
                            }
                            else
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                this.formatStatus = false;
                            }
                        }
                        else
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            this.formatStatus = false;
                        }
                    }
                    break;
                case colSpot:
                    if (gridColumn.FieldName.Contains("NGridColumn"))
                    {
                        Regex regex = new Regex(@"^(\d){1,10}(\.\d{0,6}){0,1}$");
                        // Spot value is checked against the Spot row's mode: Full needs "bid/ask",
                        // e.g. "6.4512/6.4530", Mid a single number.
                        DataRow[] drs = this.dt.Select("name ='Spot'");
                        String type = drs[0]["Leg0"] == null ? "" : drs[0]["Leg0"].ToString();
                        if (!this.checkText(type, value, regex))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            this.formatStatus = false;
                        }
                        else
                            this.formatStatus = true;
                    }
                    else
                        this.formatStatus = true;
                    break;
                case colNotional:
                    // Commas are removed first, so "1,000,000.00" passes the up-to-20-digit,
                    // 2-decimal rule.
                    value = value.Replace(",", "");
                    if (this.dicEditInt.ContainsKey(name))
                    {
                        foreach (string fieldName in this.dicEditInt[name])
                        {
                            // The loop over the row's edit fields lets the matching field's check
                            // set formatStatus, while non-matching fields set it to true.
                            if (this.bandedGridView1.Columns[fieldName] == gridColumn && gridColumn.FieldName != "Leg0")
                            {
                                Regex regex = new Regex(@"^(\d){1,20}(\.\d{0,2}){0,1}$");
                                if (!regex.IsMatch(value))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    this.formatStatus = false;
                                }
                                else
                                    this.formatStatus = true;
                            }
                            else
                                this.formatStatus = true;
                        }
                    }
                    else
                        this.formatStatus = true;
                    break;
                case colPoints:
                    if (!gridColumn.FieldName.Contains("NGridColumn"))
                    {
                        this.formatStatus = true;
                        break;
                    }
                    if (this.dicEditInt.ContainsKey(name))
                    {
                        foreach (string fieldName in this.dicEditInt[name])
                        {
                            if (this.bandedGridView1.Columns[fieldName] == gridColumn)
                            {
                                DataRow[] drs = this.dt.Select("name ='Points'");
                                String type = drs[0]["Leg0"] == null ? "" : drs[0]["Leg0"].ToString();
                                // Points may start with one '-', '/' or '+' and have up to 5
                                // integer digits and 6 decimals, checked per part in Full mode.
                                Regex regex = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                if (!this.checkText(type, value, regex))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    this.formatStatus = false;
                                }
                                else
                                    this.formatStatus = true;
                            }
                            else
                                this.formatStatus = true;
                        }
                    }
                    else
                        this.formatStatus = true;
                    break;
                case colVol:
                case colDelta:
                    if (this.dicEditInt.ContainsKey(name))
                    {
                        foreach (string fieldName in this.dicEditInt[name])
                        {
                            if (this.bandedGridView1.Columns[fieldName] == gridColumn)
                            {
                                // Vol and delta allow an optional sign character, 1 to 5 digits
                                // and up to 6 decimals.
                                Regex regex = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                if (!regex.IsMatch(value))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    this.formatStatus = false;
                                }
                                else
                                    this.formatStatus = true;
                            }
                            else
                                this.formatStatus = true;
                        }
                    }
                    else
                        this.formatStatus = true;
                    break;
                case colPrice:
                    value = value.Replace(",", "");
                    if (gridColumn.FieldName.Contains("Name"))
                    {
                        this.formatStatus = true;
                        break;
                    }
                    if (this.dicEditInt.ContainsKey(name))
                    {
                        foreach (string fieldName in this.dicEditInt[name])
                        {
                            if (this.bandedGridView1.Columns[fieldName] == gridColumn)
                            {
                                // Price allows a sign and up to 10 digits; edits on the Name1 unit
                                // column are not checked.
                                Regex regex = new Regex(@"^[-/+]{0,1}(\d){1,10}(\.\d{0,6}){0,1}$");
                                if (!regex.IsMatch(value))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    this.formatStatus = false;
                                }
                                else
                                    this.formatStatus = true;
                            }
                            else
                                this.formatStatus = true;
                        }
                    }
                    else
                        this.formatStatus = true;
                    break;
                case colForward:
                    if (!gridColumn.FieldName.Contains("NGridColumn"))
                    {
                        this.formatStatus = true;
                        break;
                    }
                    if (this.dicEditInt.ContainsKey(name))
                    {
                        foreach (string fieldName in this.dicEditInt[name])
                        {
                            if (this.bandedGridView1.Columns[fieldName] == gridColumn)
                            {
                                // Forward has no sign, up to 5 digits and 6 decimals, and follows
                                // the Forward row's Full/Mid mode.
                                Regex regex = new Regex(@"^(\d){1,5}(\.\d{0,6}){0,1}$");
                                DataRow[] drs = this.dt.Select("name ='Forward'");
                                String type = drs[0]["Leg0"] == null ? "" : drs[0]["Leg0"].ToString();
                                if (!this.checkText(type, value, regex))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    this.formatStatus = false;
                                }
                                else
                                    this.formatStatus = true;
                            }
                            else
                                this.formatStatus = true;
                        }
                    }
                    else
                        this.formatStatus = true;
                    break;
                case colDeltaAmount:
                    value = value.Replace(",", "");
                    if (this.dicEditInt.ContainsKey(name))
                    {
                        foreach (string fieldName in this.dicEditInt[name])
                        {
                            if (this.bandedGridView1.Columns[fieldName] == gridColumn)
                            {
                                // Delta amount accepts only unsigned numbers with up to 2 decimals
                                // after commas are removed.
                                Regex regex = new Regex(@"^(\d){1,20}(\.\d{0,2}){0,1}$");
                                if (!regex.IsMatch(value))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    this.formatStatus = false;
                                }
                                else
                                    this.formatStatus = true;
                            }
                            else
                                this.formatStatus = true;
                        }
                    }
                    else
                        this.formatStatus = true;
                    break;
                case colVega:
                    value = value.Replace(",", "");
                    if (this.dicEditInt.ContainsKey(name))
                    {
                        foreach (string fieldName in this.dicEditInt[name])
                        {
                            if (this.bandedGridView1.Columns[fieldName] == gridColumn)
                            {
                                // Vega's sign must match the side in the band's Direction cell: a
                                // Sell needs a leading '-', e.g. "-1500.25"; a Buy accepts an
                                // optional '+'.
                                DataRow[] drs = this.dt.Select(string.Format("name='{0}'", colDirection));
                                DevExpress.XtraGrid.Columns.GridColumn gridColumnGBP = this.bandedGridView1.Bands[this.getBandIndex(gridColumn)].Columns[0];
                                String direction = drs[0][gridColumnGBP.FieldName] == null ? "" : drs[0][gridColumnGBP.FieldName].ToString();
                                if (direction.Contains("Sell"))
                                {
                                    Regex regex = new Regex(@"^[-](\d){1,20}(\.\d{0,2}){0,1}$");
                                    if (!regex.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        this.formatStatus = false;
                                    }
                                    else
                                        this.formatStatus = true;
                                }
                                else
                                {
                                    Regex regex = new Regex(@"^[+]{0,1}(\d){1,20}(\.\d{0,2}){0,1}$");
                                    if (!regex.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        this.formatStatus = false;
                                    }
                                    else
                                        this.formatStatus = true;
                                }
                            }
                            else
                                this.formatStatus = true;
                        }
                    }
                    else
                        this.formatStatus = true;
                    break;
                case colVolSpreed:
                    if (gridColumn.FieldName.Contains("Leg"))
                    {
                        if (this.dicEditInt.ContainsKey(name))
                        {
                            foreach (string fieldName in this.dicEditInt[name])
                            {
                                if (this.bandedGridView1.Columns[fieldName] == gridColumn)
                                {
                                    // Vol spread is checked only on the Leg0 column: up to 4
                                    // digits and 5 decimals, unsigned.
                                    Regex regex = new Regex(@"^(\d){1,4}(\.\d{0,5}){0,1}$");
                                    if (!regex.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        this.formatStatus = false;
                                    }
                                    else
                                        this.formatStatus = true;
                                }
                                else
                                    this.formatStatus = true;
                            }
                        }
                        else
                            this.formatStatus = true;
                    }
                    else
                        this.formatStatus = true;
                    break;
                default:
                    // Deposit value cells use the shared "Depo%" rule and the row's own Full/Mid
                    // mode, with sign and up to 6 decimals.
                    if (name.Contains("Depo%"))
                    {
                        if (!gridColumn.FieldName.Contains("NGridColumn"))
                        {
                            this.formatStatus = true;
                        }
                        else
                        {
                            name = "Depo%";
                            if (this.dicEditInt.ContainsKey(name))
                            {
                                foreach (string fieldName in this.dicEditInt[name])
                                {
                                    if (this.bandedGridView1.Columns[fieldName] == gridColumn)
                                    {
                                        Regex regex = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                        if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
                                        DataRow drDepo = this.dt.Rows[selectIndex];
                                        String type = drDepo["Leg0"] == null ? "" : drDepo["Leg0"].ToString();
                                        if (!this.checkText(type, value, regex))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            this.formatStatus = false;
                                        }
                                        else
                                            this.formatStatus = true;
                                    }
                                    else
                                        this.formatStatus = true;
                                }
                            }
                            else
                                this.formatStatus = true;
                        }
                    }
                    else
                        this.formatStatus = true;
                    break;
            }
        }

        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                // Marshals to the UI thread; false shows the overlay over the grid, true hides it.
                this.Invoke(new SimpleBool(setUIStatus), new object[] { status });
            }
            else
            {
                if (status)
                {
                    this.loading.Hide();
                }
                else
                {
                    this.loading.Show(this.gridControl1);
                }
            }
        }

        private void BarrierPriceOrType(CellValueChangedEventArgs e, string rowName)
        {
            String ccy1 = this.SelectPair.Split('/')[0];
            String ccy2 = this.SelectPair.Split('/')[1];
            DataRow[] drBarrier = this.dt.Select("name='" + rowName + "'");
            int band = this.getBandIndex(e.Column);
            int dps = this.iFxoPricingToolBLLService.getDps(this.SelectPair);
            dps = (dps == 0 ? 5 : dps);
            // An edit in the value cell of the edited band is taken as a type string and
            // setBarrier turns it into a price for the row.
            if (e.Column.FieldName.Contains("NGridColumn"))
            {
                DataRow[] drs = this.dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'or name='" + ccy1 + " Depo%' or name='" + ccy2 + " Depo%' or name='Vol %' or name='Vol Spread %' or name='KO Barrier' or name='KI Barrier' or name='Rebate' or name='Rebate Up' or name='Rebate Down'");
                DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[band].Columns[1];
                if (gridColumnVALUE == e.Column)
                {
                    this.setBarrier(drs, band, e.Value, rowName);
                }
            }
            else if (e.Column.FieldName.Contains("Leg"))
            {
                // An edit in Leg0 is taken as a barrier price. The typed number is passed to
                // getPricingData and the resulting type label is computed for KO (HBarrier) or KI
                // (LBarrier).
                DataRow[] drs = this.dt.Select("name='Call/Put' or  name ='Expire Date' or name='Spot' or name='" + rowName + "'or name='" + ccy1 + " Depo%' or name='" + ccy2 + " Depo%' or name='Vol %'");
                DevExpress.XtraGrid.Columns.GridColumn gridColumnGBP = this.bandedGridView1.Bands[band].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[band].Columns[1];
                if (gridColumnGBP == e.Column)
                {
                    double barrier = 0;
                    // Text that does not parse becomes a barrier of 0.
                    Double.TryParse(e.Value == null ? "" : e.Value.ToString(), out barrier);
                    PricingData data = this.getPricingData(drs, gridColumnGBP, gridColumnVALUE, barrier);
                    double barrierPrice = 0;
                    if (colKoBarrier.Equals(rowName))
                    {
                        barrierPrice = data.HBarrier;
                    }
                    else if (colKiBarrier.Equals(rowName))
                    {
                        barrierPrice = data.LBarrier;
                    }
                    double years = this.iFxoPricingToolBLLService.Days2Year(DateTime.Now.ToString("yyyyMMdd"), data.ExpireDate.Replace("/", ""));
                    // The type label is derived from the price with the current spot, rates, vol
                    // and expiry, then the price is written with the pair's decimals alongside it.
                    String barrierType = this.iFxoPricingToolBLLService.CalTypebyStrike(data.GlobalType, barrierPrice, data.CPType, data.Spot, data.Rd, data.Rf, data.V, this.TraderDate, data.ExpireDate);
                    if (drBarrier != null && drBarrier.Count() > 0)
                    {
                        drBarrier[0][gridColumnGBP.FieldName] = this.toStr(barrier, dps);
                        drBarrier[0][gridColumnVALUE.FieldName] = barrierType;
                    }
                }
            }
        }

        private void CalBarrier()
        {
            String ccy1 = this.SelectPair.Split('/')[0];
            String ccy2 = this.SelectPair.Split('/')[1];
            // Initial barriers are computed for the first leg band only, with an empty value, so
            // setBarrier falls back to each row's stored type.
            int band = 1;
            DataRow[] drs = this.dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'or name='" + ccy1 + " Depo%' or name='" + ccy2 + " Depo%' or name='Vol %' or name='Vol Spread %' or name='KO Barrier' or name='KI Barrier' or name='Rebate' or name='Rebate Up' or name='Rebate Down'");
            this.setBarrier(drs, band, "", colKoBarrier);
            this.setBarrier(drs, band, "", colKiBarrier);
        }

        private void setBarrier(DataRow[] drS, int i, object Value, string colName)
        {
            DataRow[] drBarrier = this.dt.Select("name='" + colName + "'");
            DevExpress.XtraGrid.Columns.GridColumn gridColumnGBP = this.bandedGridView1.Bands[i].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[i].Columns[1];
            PricingData data = this.getPricingData(drS, gridColumnGBP, gridColumnVALUE, Value);
            double years = this.iFxoPricingToolBLLService.Days2Year(DateTime.Now.ToString("yyyyMMdd"), data.ExpireDate.Replace("/", ""));
            String barrierType = "";
            // The KO row uses the high barrier type and the KI row the low one, as returned by
            // getPricingData.
            if (colKoBarrier.Equals(colName))
            {
                barrierType = data.HBarrierType;
            }
            else
            {
                barrierType = data.LBarrierType;
            }
            String valueStr = Value != null ? Value.ToString() : "";
            // An empty value means "recompute from the stored type", e.g. "5%ITMS" for KO on a
            // fresh table.
            if (string.IsNullOrEmpty(valueStr))
            {
                if (colKoBarrier.Equals(colName))
                {
                    Value = data.HBarrierType;
                }
                else
                {
                    Value = data.LBarrierType;
                }
            }
            String type = Value.ToString().ToLower();
            int band = i;
            double barrier = 0;
            DataRow[] drDelta = this.dt.Select(string.Format("name='{0}'", colDelta));
            String strikeType = "";
            // Matches a number plus one letter, e.g. "25d" or "0.5d"; "0d" fails because whole
            // numbers must start with 1 to 9.
            Regex regex = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
            int dps = this.iFxoPricingToolBLLService.getDps(this.SelectPair);
            if (dps == 0)
                dps = 5;
            // DNS sets vol at delta 0.5 and writes Delta as 50, or -50 for a put, before the
            // barrier is solved.
            if (type == "dns")
            {
                this.setVol(0.5, "D", band);
                if (data.CPType.ToUpper().Contains("P"))
                    drDelta[0][gridColumnGBP.FieldName] = "-50";
                else
                    drDelta[0][gridColumnGBP.FieldName] = "50";
                // Pricing data is read again so the vol just set is used in the barrier solve.
                data = this.getPricingData(drS, gridColumnGBP, gridColumnVALUE, Value);
                barrier = this.iFxoPricingToolBLLService.CalStrikeByType(barrierType, data.CPType, data.Spot, data.Rd, data.Rf, data.V, this.TraderDate, data.ExpireDate);
                barrier = this.toDouble(barrier, dps);
                strikeType = this.iFxoPricingToolBLLService.CalTypebyStrike(data.GlobalType, barrier, data.CPType, data.Spot, data.Rd, data.Rf, data.V, this.TraderDate, data.ExpireDate);
                drBarrier[0][gridColumnGBP.FieldName] = this.toStr(barrier, dps);
                drBarrier[0][gridColumnVALUE.FieldName] = strikeType;
            }
            else if (regex.IsMatch(type) && type.Contains("d"))
            {
                // For "25d" the number before 'd' is 25; Delta becomes 25 or -25 for puts, vol is
                // set at delta 0.25, and the barrier is solved and shown with the label
                // upper-cased, "25D".
                String deltaStr = type.Split('d')[0];
                double delta = 0;
                Double.TryParse(deltaStr, out delta);
                if (data.CPType.ToUpper().Contains("P"))
                    drDelta[0][gridColumnGBP.FieldName] = "-" + delta.ToString();
                else
                    drDelta[0][gridColumnGBP.FieldName] = delta.ToString();
                this.setVol(delta / 100, "D", band);
                data = this.getPricingData(drS, gridColumnGBP, gridColumnVALUE, Value);
                barrier = this.iFxoPricingToolBLLService.CalStrikeByType(barrierType, data.CPType, data.Spot, data.Rd, data.Rf, data.V, this.TraderDate, data.ExpireDate);
                strikeType = this.iFxoPricingToolBLLService.CalTypebyStrike(data.GlobalType, barrier, data.CPType, data.Spot, data.Rd, data.Rf, data.V, this.TraderDate, data.ExpireDate);
                barrier = this.toDouble(barrier, dps);
                drBarrier[0][gridColumnGBP.FieldName] = this.toStr(barrier, dps);
                drBarrier[0][gridColumnVALUE.FieldName] = Value.ToString().ToUpper();
            }
            else
            {
                // Moneyness and ATM types convert straight to a price with the current data; only
                // the price cell is rewritten and the typed label stays.
                this.getPricingData(drS, gridColumnGBP, gridColumnVALUE, Value);
                barrier = this.iFxoPricingToolBLLService.CalStrikeByType(barrierType, data.CPType, data.Spot, data.Rd, data.Rf, data.V, this.TraderDate, data.ExpireDate);
                barrier = this.toDouble(barrier, dps);
                if (drBarrier != null && drBarrier.Count() > 0)
                {
                    drBarrier[0][gridColumnGBP.FieldName] = this.toStr(barrier, dps);
                }
            }
        }

        private void setSpot(string spot, int index)
        {
            // Writes to the value cell of the row at that data-source index.
            DataRow dr = this.dt.Rows[index];
            dr["NGridColumn0"] = spot;
        }

        private bool checkText(string type, string value, Regex rg)
        {
            bool result = false;
            // In Full mode the text must be "bid/ask" with both parts matching the pattern, e.g.
            // "6.45/6.46". Fewer than two parts fail, and parts after the second are not checked.
            if (type == "Full")
            {
                String[] values = value.Split('/');
                if (values.Length < 2)
                    return false;
                String bid = values[0];
                String ask = values[1];
                if (!rg.IsMatch(bid))
                    return false;
                if (!rg.IsMatch(ask))
                    return false;
                result = true;
            }
            else
            {
                if (!rg.IsMatch(value))
                    return false;
                result = true;
            }
            return result;
        }

        private BandedGridView CreateBandedGridView(string name, GridControl gridControl)
        {
            // Returned in BeginInit state; the view shows no column headers, group panel,
            // horizontal lines or row indicator, so the sheet reads as a form.
            BandedGridView bandedGridView = new BandedGridView();
            bandedGridView.BeginInit();
            bandedGridView.GridControl = gridControl;
            bandedGridView.GroupFormat = "{0}:[#image]{1} {2}";
            bandedGridView.Name = name;
            bandedGridView.OptionsView.ColumnAutoWidth = false;
            bandedGridView.OptionsView.ShowColumnHeaders = false;
            bandedGridView.OptionsView.ShowGroupPanel = false;
            bandedGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            bandedGridView.OptionsView.ShowIndicator = false;

            return bandedGridView;
        }
        private RepositoryItemComboBox CreateReposComboBox(string name)
        {
            RepositoryItemComboBox repositoryItemComboBox = new RepositoryItemComboBox();
            repositoryItemComboBox.BeginInit();
            repositoryItemComboBox.AutoHeight = false;
            repositoryItemComboBox.Buttons.AddRange(new EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBox.Name = name;
            // DisableTextEditor means values can only be picked from the list, so handlers receive
            // known item texts.
            repositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
            return repositoryItemComboBox;
        }
        private RepositoryItemDateEdit CreateReposDateEdit(string name)
        {
            RepositoryItemDateEdit repositoryItemDateEdit = new RepositoryItemDateEdit();
            repositoryItemDateEdit.BeginInit();
            repositoryItemDateEdit.AutoHeight = false;

            this.serializableAppearanceObject1.Options.UseTextOptions = true;
            // The date editor shows, edits and masks yyyy/MM/dd, the format the date cells are
            // written in.
            repositoryItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), this.serializableAppearanceObject1, "", null, null, true) });
            repositoryItemDateEdit.DisplayFormat.FormatString = "yyyy/MM/dd";
            repositoryItemDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repositoryItemDateEdit.EditFormat.FormatString = "yyyy/MM/dd";
            repositoryItemDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repositoryItemDateEdit.Mask.EditMask = "yyyy/MM/dd";
            repositoryItemDateEdit.Name = name;
            repositoryItemDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            return repositoryItemDateEdit;
        }
        private RepositoryItemButtonEdit CreateReposButtonEdit(string name)
        {
            RepositoryItemButtonEdit repositoryItemButtonEdit = new RepositoryItemButtonEdit();
            repositoryItemButtonEdit.BeginInit();
            repositoryItemButtonEdit.AutoHeight = false;
            // A glyph button with the refresh image and no text box; UI_MainColorChanged swaps its
            // image by colour.
            repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh, new KeyShortcut(System.Windows.Forms.Keys.None), this.serializableAppearanceObject2, "", null, null, true) });
            repositoryItemButtonEdit.Name = name;
            repositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            return repositoryItemButtonEdit;
        }
        private RepositoryItemTimeEdit CreateReposTimeEdit(string name)
        {
            RepositoryItemTimeEdit repositoryItemTimeEdit = new RepositoryItemTimeEdit();
            repositoryItemTimeEdit.BeginInit();
            repositoryItemTimeEdit.AutoHeight = false;
            repositoryItemTimeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemTimeEdit.Name = name;
            return repositoryItemTimeEdit;
        }
        private RepositoryItemTextEdit CreateReposTextEidt(string name)
        {
            RepositoryItemTextEdit repositoryItemTextEdit = new RepositoryItemTextEdit();
            repositoryItemTextEdit.BeginInit();
            repositoryItemTextEdit.AutoHeight = false;
            repositoryItemTextEdit.Name = name;
            return repositoryItemTextEdit;
        }
        public override PayoffPo getPayoffPo()
        {
            // Builds one Leg per leg band from the table. Direction, Call/Put and Type are read
            // first so buy and call are set before Spot, Vol and deposit prices are looked up for
            // that side.
            PayoffPo po = new PayoffPo();
            po.BankClient = this.CustomerType;
            int numberBand = this.bandedGridView1.Bands.Count;
            String ccy1 = this.SelectPair.Split('/')[0];
            String ccy2 = this.SelectPair.Split('/')[1];
            // All input rows in one select; window rows exist only for an American setup, and
            // absent rows leave the leg's defaults.
            DataRow[] drForCPU = dt.Select("name ='Spot' or name='Direction' or name='Expire Date' or name ='Vol %' or " +
                "name='Call/Put' or name='Strike' or name='Notional' or name='" + ccy1 + " Depo%' or name='" + ccy2 + " Depo%' or name ='KO Barrier' " +
                "or name='Rebate' or name='Window Start' or name='Window End' or name='Rebate Up' or name='Rebate Down' or name='KI Barrier'");
            po.Pair = this.SelectPair;

            int i = 1;
            DataRow[] drStandard = dt.Select("name='Direction' or name ='Call/Put' or name='Type'");
            List<Leg> legs = new List<Leg>();
            for (; i < numberBand; i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn gridColumnGBP = this.bandedGridView1.Bands[i].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gridColumnVALUE = this.bandedGridView1.Bands[i].Columns[1];
                String bankey = this.getBandKey(i);
                Leg leg = new Leg();
                leg.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                String call = "";
                String buy = "";
                int band = this.getBandIndex(gridColumnGBP);
                leg.OptionType = this.UIOptionType;
                foreach (DataRow dr in drStandard)
                {
                    String Name = dr["name"] == null ? "" : dr["name"].ToString();
                    if (Name == colCallPut)
                        call = dr[gridColumnVALUE.FieldName] == null ? "" : dr[gridColumnVALUE.FieldName].ToString();
                    else if (Name == colDirection)
                    {
                        String Value = dr[gridColumnGBP.FieldName] == null ? "" : dr[gridColumnGBP.FieldName].ToString();
                        // Only the presence of "Buy" matters, so "Bank Buy" and "Client Buy" both
                        // give a buy; anything else is a sell.
                        if (Value.Contains("Buy"))
                            buy = "Buy";
                        else
                            buy = "Sell";
                    }
                    else if (Name == colType)
                    {
                        String Value = dr[gridColumnGBP.FieldName] == null ? "" : dr[gridColumnGBP.FieldName].ToString();
                        // Exercise style comes from the Type row's Leg0 text; any other text
                        // leaves ExType at its default.
                        if ("European".Equals(Value))
                        {
                            leg.ExType = ExType.European;
                        }
                        else if ("American".Equals(Value))
                        {
                            leg.ExType = ExType.American;
                        }
                    }
                }
                foreach (DataRow dr in drForCPU)
                {
                    String Name = dr["name"] == null ? "" : dr["name"].ToString();
                    switch (Name)
                    {
                        case colExpireDate:
                            String ExpTenor = dr[gridColumnVALUE.FieldName] == null ? "" : dr[gridColumnVALUE.FieldName].ToString();
                            leg.ExpireDate = ExpTenor.Replace("/", "");
                            break;
                        case colCallPut:
                            String PutCall = dr[gridColumnVALUE.FieldName] == null ? "" : dr[gridColumnVALUE.FieldName].ToString();
                            leg.CallPutFlag = PutCall;
                            break;
                        case colSpot:
                            //2018-05-26 不同行之间价格不同，不取全局的Spot，getPrice来取Spot
                            leg.S = this.getPricByName(bankey + colSpot, buy, call);
                            break;
                        case colStrike:
                            // Strike is read from Leg0 as a number; a type string there would
                            // parse as 0.
                            Double.TryParse(dr[gridColumnGBP.FieldName] == null ? "" : dr[gridColumnGBP.FieldName].ToString(), out leg.K);
                            break;
                        case colVol:
                            // Vol and rates are looked up per band and side, then divided by 100,
                            // e.g. a deposit of 2.5 becomes 0.025.
                            leg.V = this.getPricByName(bankey + colVol, buy);
                            leg.V = leg.V / 100;
                            break;
                        case colNotional:
                            String Notional = dr[gridColumnVALUE.FieldName] == null ? "" : dr[gridColumnVALUE.FieldName].ToString();
                            Notional = Notional.Replace(",", "");
                            Double.TryParse(Notional, out leg.NotionalAmount);
                            break;
                        case colDirection:
                            if (buy.Contains("Buy"))
                                leg.DealDirection = DealDirection.Buy;
                            else
                                leg.DealDirection = DealDirection.Sell;
                            break;
                        // Barriers and rebates have commas removed before parsing; KO goes to H,
                        // KI to L, Rebate and Rebate Up to Rebate, Rebate Down to RebateL.
                        case colKoBarrier:
                            String HBarrier = dr[gridColumnGBP.FieldName] == null ? "" : dr[gridColumnGBP.FieldName].ToString();
                            HBarrier = HBarrier.Replace(",", "");
                            Double.TryParse(HBarrier, out leg.H);
                            break;
                        case colKiBarrier:
                            String LBarrier = dr[gridColumnGBP.FieldName] == null ? "" : dr[gridColumnGBP.FieldName].ToString();
                            LBarrier = LBarrier.Replace(",", "");
                            Double.TryParse(LBarrier, out leg.L);
                            break;
                        case colRebate:
                            String rebate = dr[gridColumnGBP.FieldName] == null ? "" : dr[gridColumnGBP.FieldName].ToString();
                            rebate = rebate.Replace(",", "");
                            Double.TryParse(rebate, out leg.Rebate);
                            break;
                        case colRebateUp:
                            String rebateup = dr[gridColumnGBP.FieldName] == null ? "" : dr[gridColumnGBP.FieldName].ToString();
                            rebateup = rebateup.Replace(",", "");
                            Double.TryParse(rebateup, out leg.Rebate);
                            break;
                        case colRebateDown:
                            String rebateDown = dr[gridColumnGBP.FieldName] == null ? "" : dr[gridColumnGBP.FieldName].ToString();
                            rebateDown = rebateDown.Replace(",", "");
                            Double.TryParse(rebateDown, out leg.RebateL);
                            break;
                        case colWindowStart:
                            String windowStart = dr[gridColumnGBP.FieldName] == null ? "" : dr[gridColumnGBP.FieldName].ToString();
                            // Window dates are sent as yyyyMMdd by removing the slashes.
                            leg.StartWindow = windowStart.Replace("/", "");
                            break;
                        case colWindowEnd:
                            String windowEnd = dr[gridColumnGBP.FieldName] == null ? "" : dr[gridColumnGBP.FieldName].ToString();
                            leg.EndWindow = windowEnd.Replace("/", "");
                            break;
                        default:
                            if (Name == ccy1 + colDepo)
                            {
                                // The first currency's deposit gives rf and the second's rd,
                                // matching the row order built in setDataTable.
                                leg.rf = this.getPricByRf(bankey + ccy1 + colDepo, buy, call);
                                leg.rf = leg.rf / 100;
                            }
                            else if (Name == ccy2 + colDepo)
                            {
                                leg.rd = this.getPricByName(bankey + ccy2 + colDepo, buy, call);
                                leg.rd = leg.rd / 100;
                            }
                            break;
                    }
                }

                legs.Add(leg);
            }
            po.Legs = legs;
            return po;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container before the base control disposes the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: font-based scaling, the control name and a default size.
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
