/*
 * Builds and drives an editable pricing sheet for a commodity digital option on a DevExpress
 * banded grid, where each parameter is a DataTable row and each value band holds a primary and a
 * secondary column. On Load the band layout is created, and setValue pulls the first futures
 * contract with its underlying, currency, mid price and historical volatility from the pricing
 * service. setColumnData then turns the grouped row names in dicNames into rows, and Refresh fills
 * the combo editors and recomputes dependent cells. Editors are picked per cell and editing is
 * switched on and off per column, while value changes flow through CellValueChanged and the combo
 * handlers, which rewrite linked rows, call setGreeks2 and mostly raise UIValueChanged. Shared
 * state lives in the dt table, the dicEditInt and dicCellChanged2 maps and the current po, poAsset
 * and PublicFuturesCode.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using System.Data;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Pricing form for the commodity digital option type; the grid, view and lookup maps come from
    /// base members, and this class adds the row layout, editing rules and recalculation chain for
    /// this option.
    /// </summary>
    public class CommodityDigitalUI : BaseCommodityUI
    {
        /// <summary>
        /// Wires the view options, the repository editors and the grid events; the rows themselves
        /// are built later, when Load fires.
        /// </summary>
        public CommodityDigitalUI()
        {
            InitializeComponent();
            #region 初始化列表数据数据
            // The banded view is attached as the grid's main view; column headers, group panel and
            // row indicator are hidden so the sheet reads as grouped label/value rows.
            gridControl1.MainView = this.bandedGridView1;
            bandedGridView1.GridControl = gridControl1;
            bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            bandedGridView1.Name = "bandedGridView1";
            bandedGridView1.OptionsView.ColumnAutoWidth = false;
            bandedGridView1.OptionsView.ShowColumnHeaders = false;
            bandedGridView1.OptionsView.ShowGroupPanel = false;
            bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            bandedGridView1.OptionsView.ShowIndicator = false;
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)bandedGridView1).BeginInit();
            this.SuspendLayout();

            // HideTextEditor makes these combos pick-only, so a value can only come from the item
            // list, not be typed.
            ricobBroker.AutoHeight = false;
            ricobBroker.Name = "ricobBroker";
            ricobBroker.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobBroker.EditValueChanged += new EventHandler(ricobBroker_EditValueChanged);

            ricobSide.AutoHeight = false;
            // These two entries are replaced by CustomerType-prefixed ones whenever
            // setComboxDirection runs.
            ricobSide.Items.AddRange(new object[] { "Clients Buy", "Clients Sell" });
            ricobSide.Name = "ricobSide";
            ricobSide.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobSide.EditValueChanged += new EventHandler(ricobSide_EditValueChanged);

            ricobCallPut.AutoHeight = false;
            ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });
            ricobCallPut.Name = "ricobCallPut";
            ricobCallPut.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobCallPut.EditValueChanged += new EventHandler(ricobCallPut_EditValueChanged);

            // ricobData serves both the Pricing Date value and the Expiry date column; its change
            // handler acts only when the focused row is Expiry.
            ricobData.AutoHeight = false;
            ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            ricobData.Mask.EditMask = "yyyy/MM/dd";
            ricobData.Name = "ricobData";
            ricobData.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            ricobData.EditValueChanged += new EventHandler(ricobData_EditValueChanged);

            // Time editor for the secondary Pricing Date cell, kept in HH:mm to match what
            // CellValueChanged writes back.
            riTime.AutoHeight = false;
            riTime.DisplayFormat.FormatString = "HH:mm";
            riTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            riTime.EditFormat.FormatString = "HH:mm";
            riTime.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            riTime.Mask.EditMask = "HH:mm";
            riTime.Name = "riTime";

            ricobAsset.AutoHeight = false;
            ricobAsset.Name = "ricobAsset";
            ricobAsset.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobAsset.EditValueChanged += new EventHandler(ricobAsset_EditValueChanged);

            ricobModel.AutoHeight = false;
            ricobModel.Name = "ricobModel";
            // These starting items are replaced by SetPricingModel, which setColumnData calls
            // while filling the Model row.
            ricobModel.Items.AddRange(new object[] { "Black-Scholes", "Black PDE" });
            ricobModel.TextEditStyle = TextEditStyles.HideTextEditor;

            ricobTenor.AutoHeight = false;
            ricobTenor.Name = "ricobTenor";
            ricobTenor.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobTenor.EditValueChanged += new EventHandler(ricobTenor_EditValueChanged);

            ricobhisvol.AutoHeight = false;
            ricobhisvol.Name = "ricobhisvol";
            ricobhisvol.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobhisvol.EditValueChanged += new EventHandler(ricobhisvol_EditValueChanged);

            ricobEuropean.AutoHeight = false;
            // Items are ExType values, and ricobEuropean_EditValueChanged turns the picked text
            // back into ExType with Enum.Parse, so the displayed text has to stay the enum member
            // name.
            ricobEuropean.Items.AddRange(new object[] { ExType.AMERICAN, ExType.EUROPEAN });
            ricobEuropean.Name = "ricobEuropean";
            ricobEuropean.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobEuropean.EditValueChanged += new EventHandler(ricobEuropean_EditValueChanged);

            gridControl1.ViewCollection.AddRange(new BaseView[] { bandedGridView1 });
            // Every editor except riTime is registered with the grid here; riTime is still handed
            // to cells through CustomRowCellEdit.
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { ricobBroker, ricobSide, ricobCallPut, ricobData, ricobAsset, ricobModel, ricobTenor, ricobhisvol, ricobEuropean });
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)bandedGridView1).EndInit();
            ((ISupportInitialize)ricobSide).EndInit();
            ((ISupportInitialize)ricobCallPut).EndInit();
            ((ISupportInitialize)ricobBroker).EndInit();
            ((ISupportInitialize)ricobData).EndInit();
            ((ISupportInitialize)riTime).EndInit();
            ((ISupportInitialize)ricobAsset).EndInit();
            ((ISupportInitialize)ricobModel).EndInit();
            ((ISupportInitialize)ricobTenor).EndInit();
            ((ISupportInitialize)ricobhisvol).EndInit();
            ((ISupportInitialize)ricobEuropean).EndInit();
            this.ResumeLayout(false);

            // Paint draws merged label/value cells over the grid; Load builds the table and
            // RefreshMktData reloads market data and rebuilds every row.
            gridControl1.Paint += new PaintEventHandler(gridControl2_Paint);
            bandedGridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(bandedGridView2_CustomRowCellEdit);
            bandedGridView1.FocusedColumnChanged += new FocusedColumnChangedEventHandler(bandedGridView2_FocusedColumnChanged);
            bandedGridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(bandedGridView2_FocusedRowChanged);
            bandedGridView1.Click += new EventHandler(bandedGridView2_Click);
            bandedGridView1.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(bandedGridView2_CustomDrawGroupRow);
            bandedGridView1.MouseMove += new MouseEventHandler(bandedGridView2_MouseMove);
            bandedGridView1.CellValueChanged += new CellValueChangedEventHandler(bandedGridView2_CellValueChanged);
            bandedGridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(bandedGridView2_CustomDrawCell);
            Load += new EventHandler(CommodityOptionUI_Load);
            RefreshMktData.Click += new EventHandler(RefreshMktData_Click);
            #endregion
        }

        /// <summary>
        /// Shared repository editors: one instance serves every cell it is assigned to in
        /// CustomRowCellEdit, so its item list is the same for all those cells.
        /// </summary>
        RepositoryItemComboBox ricobBroker = new RepositoryItemComboBox();
        RepositoryItemComboBox ricobSide = new RepositoryItemComboBox();
        RepositoryItemComboBox ricobCallPut = new RepositoryItemComboBox();
        RepositoryItemDateEdit ricobData = new RepositoryItemDateEdit();
        RepositoryItemTimeEdit riTime = new RepositoryItemTimeEdit();
        RepositoryItemComboBox ricobAsset = new RepositoryItemComboBox();
        RepositoryItemComboBox ricobModel = new RepositoryItemComboBox();
        RepositoryItemComboBox ricobTenor = new RepositoryItemComboBox();
        RepositoryItemComboBox ricobhisvol = new RepositoryItemComboBox();
        RepositoryItemComboBox ricobEuropean = new RepositoryItemComboBox();
        IFxoPricingToolBLLService iFxoPricingToolBLLService;
        /// <summary>
        /// Group caption mapped to its ordered row names; setColumnData walks it to create rows and
        /// stamps each row with its group's position.
        /// </summary>
        Dictionary<String, List<String>> dicNames;
        /// <summary>
        /// Current solve target text; compared with SolveTargeType.Strike and Volatility to choose
        /// the red highlight, editability and whether a Vol edit solves for strike.
        /// </summary>
        String solveTarge;
        /// <summary>
        /// Historical volatility settings for the current underlying, loaded by setValue; only the
        /// first entry's Volsample1 is used there.
        /// </summary>
        List<Historicalvolsetting> setData;
        /// <summary>
        /// Created in the Load handler after the table exists; until then the Paint handler draws
        /// no merged cells.
        /// </summary>
        MyGridPainter myGridPainter = null;
        /// <summary>
        /// Contract currently shown in the Contract row; getVol and setForward use its Shortname
        /// and skip the quote lookup when it is null.
        /// </summary>
        private FuturesCode PublicFuturesCode;
        /// <summary>
        /// Underlying looked up in FuMap, either from the first contract's FuturesShortname in
        /// setValue or from the picked broker.
        /// </summary>
        public Futures poAsset = null;
        /// <summary>
        /// Historical volatility from setValue; NaN until a contract is loaded.
        /// </summary>
        private double Vol = double.NaN;
        private HisVolArgument args = new HisVolArgument();
        /// <summary>
        /// Becomes true the first time Refresh finds no underlying and is not reset in this class;
        /// while true, later Refresh calls copy poAsset's names into the Instrument, Contract and
        /// Product rows.
        /// </summary>
        private bool isAssethave = false;
        /// <summary>
        /// Data-source index of the row being edited; EndEditing sets it before refreshing the cell
        /// and puts it back to -1 afterwards.
        /// </summary>
        private int rowHandle = -1;
        /// <summary>
        /// Column whose AllowEdit was turned on by BeginEditing, remembered so EndEditing can turn
        /// it off even after focus has moved elsewhere.
        /// </summary>
        private GridColumn editingColumn = null;
        /// <summary>
        /// Last futures quote fetched by getVol; its mid price feeds the historical volatility
        /// request.
        /// </summary>
        private Futuresdata data = new Futuresdata();
        private IContainer components = null;

        /// <summary>
        /// Raised with getPayoffPo() after Load and after edits to strike, expiry, forward, vol,
        /// depo, style and the contract.
        /// </summary>
        public override event PricingUIValue UIValueChanged;

        /// <summary>
        /// Stores the trimmed solve target, which refreshes the grid through the SolveTarge setter.
        /// A non-empty target adds Leg0 of the Price row to dicEditInt so that cell passes
        /// isEditBool's last check; clearing the target removes the entry. A second non-empty
        /// target leaves the existing entry as it is.
        /// </summary>
        public override void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            SolveTarge = cobSolveTarget.Text.Trim();
            if (SolveTarge != "")
            {
                List<string> list = new List<string>();
                list.Add("Leg0");
                if (!this.dicEditInt.ContainsKey(colPrice))
                    this.dicEditInt.Add(colPrice, list);
            }
            else
            {
                if (this.dicEditInt.ContainsKey(colPrice))
                    this.dicEditInt.Remove(colPrice);
            }
        }
        /// <summary>
        /// 场外类型
        /// </summary>
        /// <value>The UI option type.</value>
        public override OptionType UIOptionType
        {
            // The option type is fixed: the getter returns COMMODITY_DIGITAL_OPTION and the setter
            // passes that same value to the base, ignoring the value given.
            get
            {
                return Ats.Foundation.Common.FxOptionPricing.Model.OptionType.COMMODITY_DIGITAL_OPTION;
            }
            set
            {
                base.UIOptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.COMMODITY_DIGITAL_OPTION;
            }
        }
        /// <summary>
        /// 覆盖gridcongrol 的名字
        /// </summary>
        private GridControl gridControl1
        {
            // Alias for the base grid control.
            get
            {
                return base.GridCongrol;
            }
        }
        /// <summary>
        /// Pass-through to the base BandedGridView; every grid access in this class goes through
        /// it.
        /// </summary>
        public BandedGridView bandedGridView1
        {
            get
            {
                return base.BandedGridView;
            }
            set
            {
                base.BandedGridView = value;
            }
        }

        /// <summary>
        /// 定价业务处理类
        /// </summary>
        /// <value>The i fxo pricing tool B LL service.</value>
        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            // Service behind every market data lookup here; setValue dereferences it when
            // FuturesMap has entries, so it must be set before Load.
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
        /// Prefix for the Direction values; starts as Bank.
        /// </summary>
        string customerType = "Bank";
        public override string CustomerType
        {
            get
            {
                return customerType;
            }
            set
            {
                // Rebuilds the side combo, rewrites the Direction cell with the new prefix and,
                // once a currency is known, reprices. Example: with type Corporate, a cell holding
                // Clients Sell becomes Corporate Sell.
                customerType = value;
                setComboxDirection(customerType);
                setDirection();
                if (Curreny != null)
                    setGreeks2("");

            }
        }

        /// <summary>
        /// Keeps the Buy/Sell side of the Direction row's Leg0 cell (column index 2) and swaps its
        /// prefix for customerType; any value without Buy, an empty cell included, becomes Sell.
        /// Does nothing when the table is empty or has no Direction row.
        /// </summary>
        private void setDirection()
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] dr = dt.Select("name='Direction'");
                if (dr == null || !(dr.Count() > 0))
                    return;
                DataRow d = dr[0];
                String direction = d[2] == null ? "" : d[2].ToString();
                if (direction.Contains("Buy"))
                    d[2] = customerType + " Buy";
                else d[2] = customerType + " Sell";
            }
        }

        /// <summary>
        /// Runs on the UI thread, re-invoking itself through Invoke when called from another
        /// thread, and replaces the side items with s followed by Buy and by Sell.
        /// </summary>
        private void setComboxDirection(String s)
        {
            if (InvokeRequired)
            {
                Invoke(new SimpleStr(setComboxDirection), new object[] { s });
            }
            else
            {
                this.ricobSide.Items.Clear();
                this.ricobSide.Items.Add(s + " Buy");
                this.ricobSide.Items.Add(s + " Sell");
            }
        }

        String optionType = "";
        /// <summary>
        /// 期权类型
        /// </summary>
        /// <value>The type of the option.</value>
        public override String OptionType
        {
            // Text written into the secondary Style cell of every value band by setColumnData.
            get
            {
                return optionType;
            }
            set
            {
                optionType = value;
            }
        }

        /// <summary>
        /// 求解目标值
        /// </summary>
        /// <value>The solve targe.</value>
        String SolveTarge
        {
            get
            {
                return solveTarge;
            }
            set
            {
                solveTarge = value;
                // Refreshing the data source repaints the grid, so CustomDrawCell re-applies the
                // red highlight for the new target.
                gridControl1.RefreshDataSource();
            }
        }
        /// <summary>
        /// 大写请注意。
        /// </summary>
        /// <value>The c bo solve target.</value>
        private ComboBoxEdit cobSolveTarget
        {
            get
            {
                return base.SolveTarget;
            }
        }

        /// <summary>
        /// 表单加载时
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void CommodityOptionUI_Load(object sender, EventArgs e)
        {
            // loadUI has to run first: the Paint handler walks dt, which loadUI creates, and skips
            // merging until myGridPainter exists.
            loadUI();

            myGridPainter = new MyGridPainter(bandedGridView1);
        }
        /// <summary>
        /// Builds a single-leg layout: setBandedGridColumn(1) creates the bands before setDataTable
        /// reads Bands, then listeners get the initial payoff object.
        /// </summary>
        private void loadUI()
        {
            setBandedGridColumn(1);
            setDataTable(1);
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// Default contract used until setValue loads the first entry of FuturesMap; setColumnData
        /// copies its names into the Broker, Asset and Product rows.
        /// </summary>
        FuturesCode po = new FuturesCode();
        /// <summary>
        /// Strings derived from the contract maturity by setValue; exdate and tenor1 fill the
        /// Expiry row and unit the Unit row, and all stay empty when FuturesMap has no entries.
        /// </summary>
        String delvdate = "";
        String exdate = "";
        String tenor1 = "";
        String tenor2 = "";
        String unit = "";
        /// <summary>
        /// Resets every per-table map, so edits, highlights and editable cells from a previous
        /// table are dropped. Only leg 1 adds the Leg0 and NGridColumn0 value columns, giving the
        /// layout Name, Name1, Leg0, NGridColumn0, GroupName that setColumnData writes by index.
        /// </summary>
        private void setDataTable(int leg)
        {
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();
            dt.Columns.Add("Name", Type.GetType("System.String"));
            dt.Columns.Add("Name1", Type.GetType("System.String"));
            if (leg == 1)
            {
                dt.Columns.Add("Leg0", Type.GetType("System.String"));
                dt.Columns.Add("NGridColumn0", Type.GetType("System.String"));
            }
            dt.Columns.Add("GroupName", Type.GetType("System.String"));

            // Row names by group; the group order here matches the captions CustomDrawGroupRow
            // assigns to indexes 0 Basis, 1 More Market Data, 2 Greeks and 3 Result.
            dicNames = new Dictionary<string, List<string>>();

            List<string> listname0 = new List<string>();//基础要素
            listname0.Add(colPricingDate);
            listname0.Add(colBroker);
            listname0.Add(colAsset);
            listname0.Add(colProduct);
            listname0.Add(colQuote);
            listname0.Add(colStyle);
            listname0.Add(colDirection);
            listname0.Add(colCallPut);
            listname0.Add(colExpiry);
            listname0.Add(colStrike);
            listname0.Add(colUnitmetrictonne);
            listname0.Add(colModel);

            dicNames.Add("Basis", listname0);

            List<string> listname1 = new List<string>();//市场要素
            listname1.Add(colVol);
            listname1.Add(colVolSpreed);
            listname1.Add(colForward);
            // Marker name; setColumnData replaces it with the current currency followed by
            // colDepo.
            listname1.Add("CNY Depo%1");

            dicNames.Add("More Market Data", listname1);

            List<string> listname2 = new List<string>();//greeks
            listname2.Add(colGamma);
            listname2.Add(colTheta);
            listname2.Add(colVega);
            listname2.Add(colVolga);
            listname2.Add(colRho);

            dicNames.Add("Greeks", listname2);

            List<string> listname3 = new List<string>();//结果
            listname3.Add(colPrice);
            listname3.Add(colPremium);
            listname3.Add(colDelta);

            dicNames.Add("Result", listname3);


            // setValue must run before setColumnData, which copies po, exdate, tenor1, unit and
            // Vol into the new rows; Refresh then fills the combos and recomputes dependent cells
            // on the finished rows.
            setValue();

            setColumnData();
            dicCellChanged2 = new Dictionary<string, List<string>>();
            Refresh();
        }


        /// <summary>
        /// Rebuilds all rows from dicNames and refills dicEditInt with the value fields that stay
        /// editable. Band 0 is skipped by the value loop; each later band k supplies a primary
        /// Columns[0] and a secondary Columns[1] field. An empty currency falls back to CNY before
        /// any row is labelled.
        /// </summary>
        private void setColumnData()
        {
            if (string.IsNullOrEmpty(Curreny)) Curreny = "CNY";
            int bandCounts = this.bandedGridView1.Bands.Count;

            int i = 0;
            // Random source for the starting Price, Delta and Vol Spread figures.
            Random r = new Random();
            int dnum = 4;
            int listCount = 1;
            List<string> listdate = new List<string>();
            List<string> listbroker = new List<string>();
            List<string> listasset = new List<string>();
            List<string> listproduct = new List<string>();
            List<string> listmodel = new List<string>();
            List<string> liststyle = new List<string>();
            List<string> listvol = new List<string>();
            List<string> callput = new List<string>();
            // Only rows are cleared, columns stay; dicEditInt must not already hold Direction,
            // Call/Put or Strike, since Add below throws on a duplicate key.
            dt.Rows.Clear();

            foreach (string s1 in dicNames.Keys)
            {
                List<string> list = dicNames[s1];
                foreach (string s in list)
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = s;
                    dr[1] = "";
                    // The Depo row takes the currency as its name; Price carries the currency plus
                    // Pips as its unit label, Premium the currency, and Delta the label Fwd.
                    if (s == "CNY Depo%1")
                        dr[0] = Curreny + colDepo;
                    else if (s == colPrice)
                    {
                        dr[1] = Curreny + " Pips";
                    }
                    else if (s == colPremium)
                        dr[1] = Curreny;
                    else dr[1] = "";
                    if (s == colDelta)
                    {
                        dr[0] = s;
                        dr[1] = "Fwd";
                    }
                    // listCount stays 1, so line is 3 and dr[line + 1] is column 4, GroupName.
                    int line = 0;
                    if (listCount == 1)
                        line = 2 + 1;
                    else line = listCount * 2 + 1;
                    // Direction, Call/Put and Strike write straight to Leg0 (index 2) and
                    // NGridColumn0 (index 3) and skip the band loop; Strike starts with 6.813 and
                    // ATMF.
                    if (s == colDirection)
                    {
                        List<String> edit = new List<string>();
                        dr[2] = "Clients Buy";
                        dr[3] = "Physical";
                        edit.Add("Leg0");
                        edit.Add("NGridColumn0");
                        dicEditInt.Add(colDirection, edit);
                    }

                    else if (s == colCallPut)
                    {
                        List<String> edit = new List<string>();
                        dr[2] = "Call";
                        edit.Add("Leg0");
                        edit.Add("NGridColumn0");
                        dicEditInt.Add(s, edit);
                    }
                    else if (s == colStrike)
                    {
                        List<String> edit = new List<string>();
                        dr[2] = "6.813";
                        dr[3] = "ATMF";
                        edit.Add("Leg0");
                        edit.Add("NGridColumn0");
                        dicEditInt.Add(s, edit);
                    }
                    else
                    {
                        for (int k = 1; k < bandCounts; k++)
                        {
                            GridColumn gridColumn = bandedGridView1.Bands[k].Columns[0];
                            GridColumn gridColumn1 = bandedGridView1.Bands[k].Columns[1];
                            switch (s)
                            {
                                case colPricingDate:
                                    // Only band 1 gets the current date and time; any further band
                                    // starts blank.
                                    if (k == 1)
                                    {
                                        dr[gridColumn.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        dr[gridColumn1.FieldName] = DateTime.Now.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        dr[gridColumn.FieldName] = "";
                                        dr[gridColumn1.FieldName] = "";
                                    }

                                    listdate.Add(gridColumn.FieldName);
                                    listdate.Add(gridColumn1.FieldName);
                                    break;
                                case colBroker:
                                    dr[gridColumn.FieldName] = this.po.FuturesShortname;
                                    listbroker.Add(gridColumn.FieldName);
                                    break;
                                case colAsset:
                                    dr[gridColumn.FieldName] = this.po.Shortname;
                                    listasset.Add(gridColumn.FieldName);
                                    break;
                                case colProduct:
                                    dr[gridColumn.FieldName] = this.po.Name;
                                    listproduct.Add(gridColumn.FieldName);
                                    break;
                                case colQuote:
                                    dr[gridColumn.FieldName] = Curreny;
                                    break;
                                case colStyle:
                                    dr[gridColumn.FieldName] = "American";
                                    dr[gridColumn1.FieldName] = OptionType;
                                    liststyle.Add(gridColumn.FieldName);
                                    break;
                                case colExpiry:
                                    dr[gridColumn.FieldName] = tenor1;
                                    dr[gridColumn1.FieldName] = exdate;
                                    break;
                                case colUnitmetrictonne:
                                    dr[gridColumn.FieldName] = unit;
                                    break;
                                case colModel:
                                    // SetPricingModel also reloads ricobModel's items for American
                                    // exercise, and its first item becomes the Model value.
                                    dr[gridColumn.FieldName] = SetPricingModel(ExType.AMERICAN);
                                    listmodel.Add(gridColumn.FieldName);
                                    break;
                                // Name1 shows colHistorical. The secondary cell gets Vol to four
                                // decimals only when exactly one sample length is set; when
                                // VolDays is null it is blanked, and any other length leaves it
                                // unset.
                                case colVol:
                                    dr[1] = colHistorical;
                                    dr[gridColumn.FieldName] = "";
                                    if (args.VolDays != null)
                                    {
                                        if (args.VolDays.GetLength(0) == 1)
                                            dr[gridColumn1.FieldName] = toFormat(Vol, 4);
                                    }
                                    else
                                    {
                                        dr[gridColumn1.FieldName] = "";
                                    }
                                    listvol.Add(gridColumn.FieldName);
                                    listvol.Add(gridColumn1.FieldName);
                                    break;
                                case colForward:
                                    dr[gridColumn.FieldName] = "0.000%";
                                    break;
                                case colPrice:
                                    // N4 and N2 format the random fraction to four and two
                                    // decimals, e.g. 0.12345678 becomes 0.1235 and 0.12.
                                    dr[gridColumn.FieldName] = r.NextDouble().ToString("N" + dnum.ToString());
                                    dr[gridColumn1.FieldName] = r.NextDouble().ToString("N" + dnum.ToString());
                                    break;
                                case colDelta:
                                    dr[gridColumn.FieldName] = r.NextDouble().ToString("N2");
                                    dr[gridColumn1.FieldName] = r.NextDouble().ToString("N2");
                                    break;
                                case colVolSpreed:
                                    dr[gridColumn.FieldName] = r.NextDouble().ToString("N2");
                                    break;
                                case colType:
                                    dr[gridColumn.FieldName] = "European";
                                    dr[gridColumn1.FieldName] = "Digital";
                                    break;
                            }
                        }
                    }

                    // Group index: 0 for every Basis row, 1 for More Market Data and so on,
                    // because i increases once per dicNames key.
                    dr[line + 1] = i;
                    dt.Rows.Add(dr);
                }
                i++;
            }
            // The entries added above for Direction, Call/Put and Strike are dropped here;
            // afterwards only the lists built in the loop, plus Leg0 of the Depo row, mark cells
            // editable through dicEditInt.
            dicEditInt.Clear();
            List<String> listright = new List<string>();
            listright.Add("Leg0");
            dicEditInt.Add(colPricingDate, listdate);
            dicEditInt.Add(colBroker, listbroker);
            dicEditInt.Add(colProduct, listproduct);
            dicEditInt.Add(colModel, listmodel);
            dicEditInt.Add(colAsset, listasset);
            dicEditInt.Add(colStyle, liststyle);
            dicEditInt.Add(colVol, listvol);
            dicEditInt.Add(Curreny + colDepo, listright);
            // The grid is bound to dt itself, so later writes to its rows show after
            // RefreshDataSource; expanding groups keeps every row visible.
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// Loads the first contract from FuturesMap and everything derived from it: underlying,
        /// Expiry text, unit, currency, mid price and historical volatility. Does nothing when
        /// FuturesMap is empty, so po and the derived strings keep their previous values.
        /// </summary>
        private void setValue()
        {
            int fc = 2;
            if (this.FuturesMap.Count > 0)
            {
                string futuresCodeStr = this.FuturesMap.GetAllT1()[0];
                this.po = this.FuturesMap.GetT2(futuresCodeStr);
                this.poAsset = this.FuMap.GetT2(this.po.FuturesShortname);
                // MaturityDate has to be yyyyMMdd, or ParseExact throws; tenor1 is the tenor to
                // maturity and delvdate and tenor2 are for the following day.
                exdate = DateFormat(this.po.MaturityDate);
                DateTime t = DateTime.ParseExact(this.po.MaturityDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                tenor1 = this.getTenor(t);
                delvdate = t.AddDays(1).ToString("yyyy/MM/dd");
                tenor2 = this.getTenor(t.AddDays(1));
                Futuresdata data;
                // Unit is the round lot followed by the unit name from comdtyUnitMap when a lot
                // unit is set, otherwise the bare round lot.
                if (this.poAsset.Lotunit != null)
                    unit = this.poAsset.Roundlot.ToString() + this.comdtyUnitMap.GetT2(this.poAsset.Lotunit);
                else unit = this.poAsset.Roundlot + "";
                Curreny = this.iFxoPricingToolBLLService.GetValueByShortName(this.FuMap.GetT2(this.po.FuturesShortname).MarketShortname);
                data = this.iFxoPricingToolBLLService.SelectFuturesdata(this.poAsset.MarketShortname, this.poAsset.Shortname, this.po.Shortname);
                setData = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(this.poAsset.MarketShortname, this.poAsset.Shortname);
                args.FuturesCodeShortname = futuresCodeStr;
                if (data != null)
                {
                    // Mid price: with bid 100 and ask 102, (102 + 100) / 2 gives 101.
                    args.FuturesNewPrice = Convert.ToDouble((data.Spotask + data.Spotbid) / fc);
                }
                // The sample length is the first setting's Volsample1 text with colHistorical
                // removed, parsed as an integer; without settings, args.VolDays keeps whatever it
                // held before.
                if (setData.Count > 0)
                {
                    args.VolDays = new int[1];
                    String volday = hisvoldaysMap.GetT2(setData[0].Volsample1);
                    if (volday.Contains(colHistorical))
                        volday = volday.Replace(colHistorical, "").Trim();
                    args.VolDays[0] = Convert.ToInt32(volday);
                }
                Vol = this.iFxoPricingToolBLLService.GetHisVol(args);
            }
        }

        string oldCurreny = "";
        /// <summary>
        /// 一些初始化
        /// </summary>
        private void Refresh()
        {
            // Fills the broker, asset and tenor combos and recomputes depo, forward, strike, vol
            // and greeks for the current underlying. When no underlying is loaded it shows a
            // message and fills only the broker list. The Direction row is re-prefixed at the end.
            if (this.poAsset == null)
            {
                isAssethave = true;
            }

            // PublicFuturesCode becomes the first contract, or an empty FuturesCode when none is
            // loaded, so it is not null after this step.
            if (FuturesMap.Count > 0) PublicFuturesCode = FuturesMap.GetAllT2()[0];
            else
            {
                PublicFuturesCode = new FuturesCode();
            }
            if (this.poAsset == null)
            {
                MsgBox.InfoMsgBox("不存在合约！");
                if (FuMap.Count > 0)
                {
                    setBroker(FuMap.GetAllT1());
                }
            }
            else
            {
                setBroker(FuMap.GetAllT1());
                initAsset();
                setAsset(FuturesMap.GetAllT1());
                setComboxTenors(TenorsList);
                if (isAssethave)
                {
                    // These Select calls need the Instrument, Contract and Product rows to exist,
                    // since [0] is read from each result.
                    DataRow[] drIns = dt.Select("Name='Instrument'");
                    DataRow[] dr = dt.Select("Name='Contract'");
                    DataRow[] drPro = dt.Select("Name='Product'");
                    drIns[0]["Leg0"] = poAsset.Shortname;
                    dr[0]["Leg0"] = poAsset.Shortname;
                    drPro[0]["Leg0"] = poAsset.Name;
                }
                setComboxDirection(customerType);
                setDirection();
            }
        }
        /// <summary>
        /// Reloads market data through the base getFuturesData, then repeats setDataTable's fill
        /// without recreating columns or maps, so every row returns to its loaded value and
        /// changed-cell highlights are cleared.
        /// </summary>
        private void RefreshMktData_Click(object sender, EventArgs e)
        {
            getFuturesData();
            setValue();

            setColumnData();
            Refresh();
            dicCellChanged2.Clear();
        }
        /// <summary>
        /// 绘制列表的 单元格合并
        /// </summary>
        private void gridControl2_Paint(object sender, PaintEventArgs e)
        {
            // For each row, the two columns of each value band are drawn as one merged cell unless
            // the row carries two values (Style, Strike, Pricing Date, Direction, Vol, Expiry and
            // similar), and band 0's two label columns are merged unless the row is Premium, Spot,
            // Price or Forward, which keep a separate Name1 cell. Row handles come from
            // GetRowHandle on the dt index.
            if (myGridPainter == null) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0) return;

            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr["Name"].ToString();
                int rowHandle = bandedGridView1.GetRowHandle(i);
                int j = 1;
                for (int maxCount = bandedGridView1.Bands.Count; j < maxCount; j++)
                {
                    if (name != colStyle && name != colStrike && name != colNotional && name != colPricingDate && name != colDirection && name != colVol && name != colExpiry && name != colSpot && name != colExpireDate && name != colType && name != colPoints && name != colVol)
                    {
                        MyMergedCell cell = new MyMergedCell(rowHandle, bandedGridView1.Bands[j].Columns[0], bandedGridView1.Bands[j].Columns[1]);
                        myGridPainter.DrawMergedCell(cell, e);
                    }
                }
                if (name != colPremium && name != colSpot && name != colPrice && name != colForward)
                {
                    MyMergedCell cell = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(cell, e);
                }
                i++;
            }
        }
        /// <summary>
        /// 单元格编辑控件
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void bandedGridView2_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Picks the editor from the row name: fields containing Leg take the primary editor,
            // fields containing NGridColumn the secondary one, and unlisted rows keep the grid's
            // default. Example: Expiry gets ricobTenor in Leg0 and ricobData in NGridColumn0.
            if (e.RowHandle < 0)
                return;
            int indexNum = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            if (indexNum < 0)
                return;
            string name = dt.Rows[indexNum]["Name"].ToString();
            if (e.Column.FieldName.Contains("Leg"))
            {

                switch (name)
                {
                    case colPricingDate:
                        e.RepositoryItem = ricobData;
                        break;
                    case colDirection:
                        e.RepositoryItem = ricobSide;
                        break;
                    case colCallPut:
                        e.RepositoryItem = ricobCallPut;
                        break;
                    case colModel:
                        e.RepositoryItem = ricobModel;
                        break;
                    case colAsset:
                        e.RepositoryItem = ricobAsset;
                        break;
                    case colExpiry:
                        e.RepositoryItem = ricobTenor;
                        break;
                    case colVol:
                        e.RepositoryItem = ricobhisvol;
                        break;
                    case colBroker:
                        e.RepositoryItem = ricobBroker;
                        break;
                    case colStyle:
                        e.RepositoryItem = ricobEuropean;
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
                    case colExpiry:
                        e.RepositoryItem = ricobData;
                        break;
                }
            }
        }
        /// <summary>
        /// 单元格点击事件
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void bandedGridView2_Click(object sender, EventArgs e)
        {
            // Editing is switched on by a click and off again on any focus change, so a column is
            // editable only while one of its cells is being worked on.
            BeginEditing();
        }
        /// <summary>
        /// 选择某一行时
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void bandedGridView2_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }
        /// <summary>
        /// 选择某一单元格时
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void bandedGridView2_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// 开始编辑
        /// </summary>
        private void BeginEditing()
        {
            // Uses the first selected row, converts it to a dt index and enables AllowEdit on the
            // focused column when isEditBool allows that cell. AllowEdit covers the whole column,
            // which is why EndEditing turns it off again.
            if (this.bandedGridView1.GetSelectedRows().Count() <=0 )
                return;
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count <= 1)
                return;
            var cell = this.bandedGridView1.FocusedColumn;
            GridBand b = this.bandedGridView1.Bands[1];
            if (cell != null)
            {
                int rowIndex = this.bandedGridView1.GetSelectedRows()[0];
                rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
                rowHandle = rowIndex;
                if (isEditBool(rowHandle, cell))
                {
                    cell.OptionsColumn.AllowEdit = true;
                    this.editingColumn = cell;
                    bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }
        }



        /// <summary>
        /// 编辑结束
        /// </summary>
        private void EndEditing()
        {
            // Turns AllowEdit off for the column enabled in BeginEditing, or for the focused one
            // if none was recorded, but only when it belongs to a value band (index 1 onward).
            // Does nothing without a selected row.
            var cell = this.editingColumn ?? this.bandedGridView1.FocusedColumn;
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count <= 1)
                return;
            if (this.bandedGridView1.GetSelectedRows().Length != 0)
            {
                for (int i = 1, maxCount = bandedGridView1.Bands.Count; i < maxCount; i++)
                {
                    GridBand gb = this.bandedGridView1.Bands[i];
                    if (cell != null && (cell == gb.Columns[0] || cell == gb.Columns[1]))
                    {
                        cell.OptionsColumn.AllowEdit = false;
                        this.editingColumn = null;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
                        rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
                        this.rowHandle = rowHandle;
                        bandedGridView1.RefreshRowCell(rowHandle, cell);
                        this.rowHandle = -1;
                    }
                }
            }
        }
        /// <summary>
        /// 鼠标滑动时 只对 Strike 有效果
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void bandedGridView2_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests the mouse position and reads the row name; for the Strike row with more
            // than two bands it returns on the NGridColumn0 cell.
            BandedGridHitInfo ghi = this.bandedGridView1.CalcHitInfo(new Point(e.X, e.Y));
            if (ghi.RowHandle < 0 || ghi.Column == null)
            {
                return;
            }
            else
            {
                DataRow dr = this.bandedGridView1.GetDataRow(ghi.RowHandle);
                if (dr == null)
                {
                    return;
                }
                string name = dr["name"] == null ? "" : dr["name"].ToString();
                if (name == colStrike)
                {
                    string fieldName = ghi.Column.FieldName;
                    int leg = this.bandedGridView1.Bands.Count;
                    if (leg > 2 && fieldName == "NGridColumn0")//当手动修改数据选择两leg 时，主键不允许修改
                    {
                        return;
                    }
                }

            }
        }
        /// <summary>
        /// 单元格值改变
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void bandedGridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Handles each committed cell edit. The row comes from the first selected row, not
            // from e.RowHandle. drs holds the rows getPricingData2 reads when solving for strike;
            // Pricing Date appears twice in the filter, which Select tolerates. After the switch,
            // the row name and field are recorded in dicCellChanged2 so CustomDrawCell paints them
            // teal.
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            int rowIndex = this.bandedGridView1.GetSelectedRows()[0];
            rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
            int bandCounts = this.bandedGridView1.Bands.Count;
            int bandindex = getBandIndex(e.Column);

            DataRow[] drs = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' " +
                "or name='{4}' or name='{5}' or name='{6}' or name='{7}' or name='{8}' or name='{9}' or name='{10}' or name='{11}'" +
                "or name='{12}'or name='{13}'or name='{14}'or name='{15}'or name='{16}'or name='{17}'or name='{18}'" +
                "or name='{19}'" +
                "", colCallPut, colExpiry, colSpot, colStrike, colPoints, colVol, colDirection,
                 colPayOff, colNotional, colVolSurface, colForward, colPricingDate, colStyle,
                 Curreny + colDepo, colPricingDate, colModel, colAsset, colUpBarrier, colLowBarrier, colPremium));
            GridColumn gridColumn0 = this.bandedGridView1.Bands[1].Columns[0];
            GridColumn gridColumn1 = this.bandedGridView1.Bands[1].Columns[1];
            // Pricing engine fetched from SpringHelper by name; used only when a Vol edit solves
            // for strike.
            IFxOptionPricing ifxop = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
            DataRow dr = dt.Rows[rowIndex];
            String name = dr["Name"] == null ? "" : dr["Name"].ToString();
            switch (name)
            {
                // Strike edits go through StrikePriceOrType2; when solving for volatility the
                // band's vol is solved from the new strike, otherwise greeks are recalculated.
                case colStrike:
                    StrikePriceOrType2(e);
                    if (solveTarge == SolveTargeType.Volatility)
                    {
                        GridColumn col = getShowGridColumn(bandindex);
                        setVolByStrikeOrP(bandindex, col);
                    }
                    else
                    {
                        setGreeks2("");
                    }
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;
                case colPricingDate:
                    GridColumn date = this.bandedGridView1.Bands[1].Columns[0];
                    GridColumn time = this.bandedGridView1.Bands[1].Columns[1];
                    DateTime d = DateTime.Now;
                    // Parsed input is rewritten in the sheet's formats, a date as yyyy/MM/dd and a
                    // time as HH:mm, e.g. 9:05 becomes 09:05; text that does not parse keeps what
                    // the editor stored.
                    if (e.Column == date)
                    {
                        string strDate = e.Value == null ? null : e.Value.ToString();
                        if (strDate == null)
                        {
                            strDate = "";
                        }
                        if (DateTime.TryParse(strDate, out d))
                        {
                            dr[date.FieldName] = d.ToString("yyyy/MM/dd");
                        }
                    }
                    else
                    {
                        string strDate = e.Value == null ? null : e.Value.ToString();
                        if (DateTime.TryParse(strDate, out d))
                        {
                            dr[time.FieldName] = d.ToString("HH:mm");
                            gridControl1.RefreshDataSource();
                        }
                    }
                    break;
                // A parsed expiry date goes into the secondary cell of every value band; greeks
                // and listeners are updated even when parsing fails.
                case colExpiry:
                    DateTime dd = DateTime.Now;
                    string strDate1 = e.Value == null ? null : e.Value.ToString();
                    if (strDate1 == null)
                    {
                        strDate1 = "";
                    }
                    if (DateTime.TryParse(strDate1, out dd))
                    {
                        for (int i = 1; i < bandCounts; i++)
                        {
                            GridColumn gridColumn = this.bandedGridView1.Bands[i].Columns[1];
                            dr[gridColumn.FieldName] = dd.ToString("yyyy/MM/dd");
                        }
                        gridControl1.RefreshDataSource();
                    }
                    setGreeks2("");
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;
                case colForward:
                    // Only the primary cell is handled; the text passes through ValueFormat with
                    // precision 4, then strikes are re-derived before greeks.
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        string strDate0 = e.Value == null ? null : e.Value.ToString();
                        if (strDate0 == null)
                        {
                            strDate0 = "";
                        }
                        string strNumber = this.ValueFormat(name, strDate0, 4);
                        dr[e.Column.FieldName] = strNumber;
                        setAllStrike2();
                        setGreeks2("");
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVol:
                    // When solving for strike, a vol edit prices from band 1's columns:
                    // CalStrikePriceByPremiumAndVol returns the strike, written at five decimals,
                    // and CalTypebyStrike labels it against the forward in the secondary cell.
                    // Otherwise only an edit to NGridColumn0 stores the value and reprices.
                    if (solveTarge == SolveTargeType.Strike)
                    {
                        PricingData pricingData = this.getPricingData2(drs, gridColumn0, gridColumn1, null);
                        FxArguments fx = this.getFxArguments(pricingData);
                        double strike = ifxop.CalStrikePriceByPremiumAndVol(fx);
                        DataRow[] drss = dt.Select("name='Strike'");
                        drss[0][gridColumn0.FieldName] = toFormat(strike, 5);

                        string ctype = this.IFxoPricingToolBLLService.CalTypebyStrike(strike, pricingData.CPType, pricingData.Forward);
                        drss[0][gridColumn1.FieldName] = ctype;
                    }
                    else if (e.Column.FieldName.Equals("NGridColumn0"))
                    {
                        dr[e.Column.FieldName] = e.Value;
                        setGreeks2("");
                    }
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;
                default:
                    // A Depo rate edit is copied into the primary cell of every value band, so all
                    // bands share one rate; any other row just reprices.
                    if (name.Contains(colDepo))
                    {
                        DataRow[] drs2 = dt.Select("Name='" + Curreny + " Depo%'");

                        for (int line = 1; line < bandCounts; line++)
                        {
                            GridColumn gCol = bandedGridView1.Bands[line].Columns[0];
                            drs2[0][gCol.FieldName] = e.Value;
                        }
                    }
                    setGreeks2("");
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;
            }

            // Each name keeps a list of distinct fields, e.g. two edits to Strike's Leg0 leave one
            // entry.
            if (!dicCellChanged2.ContainsKey(name))
            {
                List<String> li = new List<string>();
                li.Add(e.Column.FieldName);
                dicCellChanged2.Add(name, li);
            }
            else
            {
                List<String> li = dicCellChanged2[name];
                if (!li.Contains(e.Column.FieldName))
                    li.Add(e.Column.FieldName);
            }
        }

        /// <summary>
        /// 单元格绘制
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void bandedGridView2_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Band 0 holds the labels and is not recoloured. In value bands the solved row shows
            // white on red, other non-editable cells get CStyle.BackColor, and cells recorded in
            // dicCellChanged2 are painted last in teal with white text, so a changed cell
            // overrides both.
            if (e.RowHandle < 0) return;
            int index = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[index]["name"] == null ? "" : dt.Rows[index]["name"].ToString();
            string Leg = dt.Rows[index]["Leg0"] == null ? "" : dt.Rows[index]["Leg0"].ToString();
            GridColumn col = this.bandedGridView1.Bands[0].Columns[0];
            GridColumn col1 = this.bandedGridView1.Bands[0].Columns[1];
            if (col != e.Column && col1 != e.Column)
            {
                if (col != e.Column && col1 != e.Column)
                {
                    if (solveTarge == SolveTargeType.Strike && name == colStrike)
                    {
                        e.Appearance.ForeColor = Color.White;
                        e.Appearance.BackColor = Color.Red;
                    }
                    else if (solveTarge == SolveTargeType.Volatility && name == colVol)
                    {
                        e.Appearance.ForeColor = Color.White;
                        e.Appearance.BackColor = Color.Red;
                    }
                    else
                    {
                        if (!isEditBool(index, e.Column))
                            e.Appearance.BackColor = CStyle.BackColor;
                    }
                }
            }
            if (dicCellChanged2 != null && dicCellChanged2.Count > 0)
            {
                if (dicCellChanged2.ContainsKey(name))
                {
                    foreach (String s1 in dicCellChanged2[name])
                    {
                        if (e.Column.FieldName == s1)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 文件头单元格类型绘制
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void bandedGridView2_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // The group value is the row's group index, so the caption is replaced by the matching
            // dicNames key; an index outside 0 to 3 keeps the default text.
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info != null)
            {
                string str = info.EditValue.ToString();
                switch (str)
                {
                    case "0":
                        info.GroupText = "Basis";
                        break;
                    case "1":
                        info.GroupText = "More Market Data";
                        break;
                    case "2":
                        info.GroupText = "Greeks";
                        break;
                    case "3":
                        info.GroupText = "Result";
                        break;
                }
            }
        }

        /// <summary>
        /// Delegate types that let the combo fillers re-invoke themselves on the UI thread.
        /// </summary>
        private delegate void ComboxTenors(List<DdlnDefTbl> list);
        private delegate void setList(List<string> futuerlist);
        /// <summary>
        /// Replaces the tenor list with each entry's DdlnNm, marshalling to the UI thread first.
        /// </summary>
        private void setComboxTenors(List<DdlnDefTbl> list)
        {
            if (InvokeRequired)
            {
                Invoke(new ComboxTenors(setComboxTenors), new object[] { list });
            }
            else
            {
                this.ricobTenor.Items.Clear();
                foreach (DdlnDefTbl t in list)
                {
                    this.ricobTenor.Items.Add(t.DdlnNm);
                }
            }
        }
        /// <summary>
        /// Switching the broker, an underlying key in FuMap, resets the whole contract chain: it
        /// relabels currency-dependent rows, reloads FuturesMap from the service, picks its first
        /// contract, refreshes Expiry, Unit and Forward, reruns initAsset and writes a fresh
        /// historical vol.
        /// </summary>
        private void ricobBroker_EditValueChanged(object sender, EventArgs e)
        {
            int fc = 2;
            // The event comes from the active combo editor, so its Text is the picked broker.
            string broker = (sender as ComboBoxEdit).Text;
            poAsset = FuMap.GetT2(broker);
            DataRow[] drIns = dt.Select("Name='Instrument'");
            drIns[0]["Leg0"] = broker;
            DataRow[] dr = dt.Select("Name='Contract'");
            // The old currency is kept because the Depo row is still named after it and has to be
            // found before it is renamed.
            oldCurreny = Curreny;
            Curreny = this.IFxoPricingToolBLLService.GetValueByShortName(this.FuMap.GetT2(broker).MarketShortname);
            DataRow[] drs2 = dt.Select("Name= '" + oldCurreny + " Depo%'");
            DataRow[] price = dt.Select("Name= 'Price'");
            DataRow[] pr = dt.Select("Name= 'Premium'");
            price[0]["Name1"] = Curreny + " Pips";
            pr[0]["Name1"] = Curreny;
            drs2[0]["Name"] = Curreny + colDepo;
            // An empty currency only shows a message; the rows have already been relabelled with
            // it.
            if (string.IsNullOrEmpty(Curreny))
                MsgBox.InfoMsgBox("该产品不存在币种！");
            DataRow[] dr1 = dt.Select("Name='Quote'");
            dr1[0]["Leg0"] = Curreny;
            DataRow[] drPro = dt.Select("Name='Product'");
            DataRow[] dr5 = dt.Select("Name='Expiry'");
            GridColumn gcDate = this.bandedGridView1.Bands[1].Columns[0];
            GridColumn gcDay = this.bandedGridView1.Bands[1].Columns[1];

            DataRow[] dr4 = dt.Select("Name='Forward'");
            DataRow[] dr10 = dt.Select(string.Format("Name= '{0}'", colVol));
            List<FuturesCode> fulist = this.IFxoPricingToolBLLService.SelectFuturescode(broker);
            FuturesMap.Clear();
            // Contracts are keyed by Shortname; a repeated Shortname keeps its first entry.
            foreach (FuturesCode f in fulist)
            {
                if (!FuturesMap.ContainsT1(f.Shortname))
                    FuturesMap.Add(f.Shortname, f);
            }
            if (FuturesMap.Count > 0)
            {
                PublicFuturesCode = FuturesMap.GetAllT2()[0];
                setAsset(FuturesMap.GetAllT1());
                dr[0]["Leg0"] = PublicFuturesCode.Shortname;
                drPro[0]["Leg0"] = PublicFuturesCode.Name;
            }
            else
            {
                PublicFuturesCode = new FuturesCode();
                setAsset(null);
                // With no contracts, an underlying of market type S stands as its own contract;
                // any other type shows a message and blanks Contract and Product from the empty
                // FuturesCode.
                if ("S".Equals(poAsset.Markettype))
                {
                    dr[0]["Leg0"] = poAsset.Shortname;
                    drPro[0]["Leg0"] = poAsset.Name;
                }
                else
                {
                    MsgBox.InfoMsgBox("该产品下不存在合约！");
                    dr[0]["Leg0"] = PublicFuturesCode.Shortname;
                    drPro[0]["Leg0"] = PublicFuturesCode.Name;
                }
            }
            if (PublicFuturesCode != null)
            {
                if (!string.IsNullOrEmpty(PublicFuturesCode.MaturityDate))
                {
                    // yyyyMMdd is split into yyyy/MM/dd for the secondary cell, and DateToTennor
                    // gives the day-count tenor for the primary one.
                    dr5[0][gcDay.FieldName] = string.Format("{0}/{1}/{2}", PublicFuturesCode.MaturityDate.Substring(0, 4), PublicFuturesCode.MaturityDate.Substring(4, 2), PublicFuturesCode.MaturityDate.Substring(6, 2));
                    dr5[0][gcDate.FieldName] = DateToTennor(PublicFuturesCode.MaturityDate);
                }
                else
                {
                    dr5[0][gcDate.FieldName] = "";
                    dr5[0][gcDay.FieldName] = "";
                }
            }
            DataRow[] drUnit = dt.Select("Name='Unit metric tonne'");
            if (this.FuMap.GetT2(broker).Lotunit != null )
                drUnit[0]["Leg0"] = FuMap.GetT2(broker).Roundlot + comdtyUnitMap.GetT2(this.FuMap.GetT2(broker).Lotunit);
            else
            {
                drUnit[0]["Leg0"] = this.FuMap.GetT2(broker).Roundlot;
            }

            Futuresdata data8 = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);

            if (data8 != null)
            {
                // Forward shows the mid of the new contract's bid and ask.
                dr4[0]["Leg0"] = (data8.Spotbid + data8.Spotask) / fc;
            }
            // initAsset reprices with the new underlying; PublicFuturesCode is then reset to the
            // first contract, or null when there is none, which makes getVol skip the quote
            // lookup.
            initAsset();
            if (FuturesMap.Count > 0) PublicFuturesCode = FuturesMap.GetAllT2()[0];
            else
            {
                PublicFuturesCode = null;
            }
            // An empty sample text makes getVol use the first setting's default sample length.
            dr10[0][gcDay.FieldName] = toFormat(getVol(""), 4);

            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// Switching the contract within the current broker updates Contract, Product, Expiry and
        /// Unit from FuturesMap, then the vol value and Forward mid price, and notifies listeners.
        /// MaturityDate must be at least eight characters for the Substring calls.
        /// </summary>
        private void ricobAsset_EditValueChanged(object sender, EventArgs e)
        {
            string asset = (sender as ComboBoxEdit).Text;
            PublicFuturesCode = FuturesMap.GetT2(asset);
            DataRow[] dr = dt.Select("Name='Contract'");
            DataRow[] drPro = dt.Select("Name='Product'");
            DataRow[] dr5 = dt.Select("Name='Expiry'");
            DataRow[] dr10 = dt.Select(string.Format("Name= '{0}'", colVol));
            GridColumn gcDate = this.bandedGridView1.Bands[1].Columns[0];
            GridColumn gcDay = this.bandedGridView1.Bands[1].Columns[1];
            dr[0]["Leg0"] = asset;
            drPro[0]["Leg0"] = FuturesMap.GetT2(asset).Name;
            dr5[0][gcDay.FieldName] = string.Format("{0}/{1}/{2}", FuturesMap.GetT2(asset).MaturityDate.Substring(0, 4), FuturesMap.GetT2(asset).MaturityDate.Substring(4, 2), FuturesMap.GetT2(asset).MaturityDate.Substring(6, 2));
            dr5[0][gcDate.FieldName] = DateToTennor(dr5[0][gcDay.FieldName]==null?"": dr5[0][gcDay.FieldName].ToString());
            DataRow[] drUnit = dt.Select("Name='Unit metric tonne'");
            if (this.FuMap.GetT2(this.FuturesMap.GetT2(asset).FuturesShortname).Lotunit != null)
                drUnit[0]["Leg0"] = FuMap.GetT2(this.FuturesMap.GetT2(asset).FuturesShortname).Roundlot + comdtyUnitMap.GetT2(this.FuMap.GetT2(this.FuturesMap.GetT2(asset).FuturesShortname).Lotunit);
            else
            {
                drUnit[0]["Leg0"] = FuMap.GetT2(this.FuturesMap.GetT2(asset).FuturesShortname).Roundlot;
            }
            // An implied vol choice sets the value to 5; any other choice recomputes the
            // historical vol for that sample at four decimals.
            if (dr10[0][gcDate.FieldName].ToString().Contains(colImpliedVol))
                dr10[0][gcDay.FieldName] = 5;
            else
            {
                dr10[0][gcDay.FieldName] = toFormat(getVol(dr10[0][gcDate.FieldName]==null?"": dr10[0][gcDate.FieldName].ToString()), 4);
            }
            setForward();
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// Computes historical volatility for the current contract. The quote is stored in the
        /// shared field data, so when no contract is set the previous quote's mid price is reused.
        /// With settings present, the sample length comes from volday with colHistorical stripped
        /// or, when volday is empty, from the first setting's Volsample1; without settings VolDays
        /// stays null.
        /// </summary>
        private double getVol(string volday)
        {
            int fc = 2;
            double volvol = double.NaN;
            List<Historicalvolsetting> his = new List<Historicalvolsetting>();
            if (PublicFuturesCode != null && this.poAsset != null)
            {
                data = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);
                his = IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
            }
            else
            {
                if (poAsset != null)
                {
                    his = IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
                }
            }
            HisVolArgument hisvol = new HisVolArgument();
            hisvol.FuturesCodeShortname = PublicFuturesCode == null ? null : PublicFuturesCode.Shortname;
            if (data != null)
            {
                hisvol.FuturesNewPrice = Convert.ToDouble((data.Spotask + data.Spotbid) / fc);
            }
            if (his.Count > 0)
            {
                if (!string.IsNullOrEmpty(volday))
                    volday = volday.Replace(colHistorical, "");
                hisvol.VolDays = new int[1];
                // The regex removes the digits, and removing that leftover text from the original
                // keeps the digits, e.g. 20D gives D and then 20; this isolates the number only
                // when the non-digit characters form one run.
                Regex reText = new Regex("[0-9]*");
                string hisvolday = hisvoldaysMap.GetT2(his[0].Volsample1);
                hisvolday = hisvolday.Replace(reText.Replace(hisvolday, ""), "");
                hisvol.VolDays[0] = string.IsNullOrEmpty(volday) ? Convert.ToInt32(hisvolday) : Convert.ToInt32(volday);
            }
            volvol = this.IFxoPricingToolBLLService.GetHisVol(hisvol);
            return volvol;
        }

        private void ricobTenor_EditValueChanged(object sender, EventArgs e)
        {
            // The tenor text goes to Leg0, and the expiry date is the spot date moved on by
            // AdvanceDate for the currency, written as yyyy/MM/dd; listeners are not notified
            // here.
            string d = (sender as TextEdit).Text;
            DataRow[] dr6 = dt.Select("Name='Expiry'");
            dr6[0]["Leg0"] = d;
            string value = calValueDate("SPOT", Curreny);
            string dd = this.IFxoPricingToolBLLService.AdvanceDate(Curreny, timeToInt(value), d).ToString("yyyy/MM/dd");
            dr6[0]["NGridColumn0"] = dd;
            setGreeks2("");
        }

        private void ricobData_EditValueChanged(object sender, EventArgs e)
        {
            DataRow focusedRow = bandedGridView1.GetFocusedDataRow();
            // ricobData also edits Pricing Date; this guard keeps those edits from rewriting the
            // Expiry row. With no focused row the handler still proceeds.
            if (focusedRow != null && (focusedRow["Name"]?.ToString() ?? "") != colExpiry) return;
            DataRow[] dr6 = dt.Select("Name='Expiry'");
            string value = calValueDate("SPOT", Curreny);
            string strDate = (sender as TextEdit).Text;
            dr6[0]["NGridColumn0"] = strDate;
            dr6[0]["Leg0"] = DateToTennor(strDate);
            setGreeks2("");
        }
        /// <summary>
        /// 将手动输入日期转换为Today
        /// </summary>
        /// <param name="date">yyyy/mm/dd </param>
        /// <returns></returns>
        private string DateToTennor(string date)
        {
            // Turns a date in yyyy/MM/dd, yyyy-MM-dd or yyyyMMdd form into whole days from the CNY
            // spot date plus D, e.g. 30 days after spot gives 30D. If the spot value does not
            // parse the result is 0D; input that is not eight digits after stripping makes
            // ParseExact throw.
            string TenorValue = "";
            int Timeday = 0;
            string value = calValueDate("SPOT", "CNY");
            if (date.Contains("/") || date.Contains("-"))
                date = date.Replace("/", "").Replace("-", "");
            DateTime dt = DateTime.ParseExact(date, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
            DateTime date2 = DateTime.Now;
            if (DateTime.TryParse(value, out date2))
            {
                Timeday = (dt - date2).Days;
            }
            TenorValue = Timeday + "D";

            return TenorValue;
        }
        /// <summary>
        /// 欧式美式选择
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void ricobEuropean_EditValueChanged(object sender, EventArgs e)
        {
            // The picked ExType name sets Style in band 1 and, through SetPricingModel, reloads
            // the model list and sets Model to its first entry, then reprices and notifies.
            string str = (sender as TextEdit).Text;
            DataRow[] dr = dt.Select(string.Format("Name='{0}' or Name='{1}'", colStyle, colModel));
            if (!dr.Any()) return;
            GridColumn gc = this.bandedGridView1.Bands[1].Columns[0];
            foreach (DataRow d in dr)
            {
                string name = d["name"] == null ? "" : d["name"].ToString();
                switch (name)
                {
                    case colStyle:
                        d[gc.FieldName] = str;
                        break;
                    case colModel:
                        d[gc.FieldName] = SetPricingModel((ExType)Enum.Parse(typeof(ExType), str));
                        break;
                }
            }

            setGreeks2("");
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// European exercise offers only BS_Formula; any other value offers BS_PDE and BS_MC. The
        /// first item's text is what Model rows store.
        /// </summary>
        private string SetPricingModel(ExType exType)
        {
            ricobModel.Items.Clear();
            if (exType.Equals(ExType.EUROPEAN))
            {
                ricobModel.Items.AddRange(new PricingModel[1] { PricingModel.BS_Formula });
            }
            else
            {
                ricobModel.Items.AddRange(new PricingModel[2] { PricingModel.BS_PDE, PricingModel.BS_MC});
            }
            return ricobModel.Items[0] == null ? "" : ricobModel.Items[0].ToString();
        }
        /// <summary>
        /// Stores the chosen vol source in Leg0; implied vol sets the value to 5, a historical
        /// sample recomputes it through getVol at four decimals, then the sheet reprices and
        /// notifies.
        /// </summary>
        private void ricobhisvol_EditValueChanged(object sender, EventArgs e)
        {
            DataRow[] drGreeks = dt.Select(string.Format("Name= '{0}'", colVol));
            string vol = (sender as TextEdit).Text;
            drGreeks[0]["Leg0"] = vol;
            if (colImpliedVol.Equals(vol)) drGreeks[0]["NGridColumn0"] = 5;
            else
            {
                drGreeks[0]["NGridColumn0"] = toFormat(getVol(vol), 4);
            }
            setGreeks2("");
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// 设置 call put 列的 所有列数据
        /// </summary>
        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            // The editor serves both cells of the Call/Put row, but the choice is stored in Leg0
            // only; strikes are re-derived before repricing.
            string s = (sender as TextEdit).Text;
            DataRow[] dr = dt.Select("Name='Call/Put'");
            dr[0]["Leg0"] = s;
            setAllStrike2();
            setGreeks2("");
        }
        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            // Stores the side in Leg0 and reprices; listeners are not notified here.
            string direction = (sender as TextEdit).Text;
            DataRow[] dr = dt.Select("Name='Direction'");
            dr[0]["Leg0"] = direction;
            setGreeks2("");
        }
        /// <summary>
        /// 按照选择过后  对某些单元格进行设值
        /// </summary>
        private void initAsset()
        {
            // Recalculation order is rate, forward, strikes, vol list, then greeks, so setGreeks2
            // runs on inputs already refreshed.
            setDepo();
            setForward();
            setAllStrike2();
            setHisvol();
            setGreeks2("");
        }
        /// <summary>
        /// 设置Depo百分比值
        /// </summary>
        private void setDepo()
        {
            // Today and the Expiry secondary cell are read as yyyyMMdd integers, and text that
            // does not parse leaves 0. An exception from GetFloatingRate leaves the Depo cell
            // unchanged; otherwise the rate goes to Leg0 at five decimals.
            if (string.IsNullOrEmpty(Curreny)) return;
            string strF = Curreny + "  Depo%";
            List<Ats.Model.DalreTor.Curves> cu = this.IFxoPricingToolBLLService.selectCurves();
            List<Ats.Model.DalreTor.Curves> cus = cu.Where(a => Curreny == a.Currencies).ToList();
            // The first curve whose Currencies equals Curreny is used. When the currency has no
            // curve, the Depo cell keeps its value.
            if (cus.Count == 0) return;
            string fixedcurvename = cus[0].CurvesName;
            int date = 0;
            int maturitydate = 0;
            double rate = 0;
            DataRow[] dr = dt.Select("Name= 'Expiry'");
            string value = dr[0]["NGridColumn0"] == null ? "" : dr[0]["NGridColumn0"].ToString();
            int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out date);
            int.TryParse(value.Replace("/", "").Replace("-", ""), out maturitydate);
            try
            {
                rate = this.IFxoPricingToolBLLService.GetFloatingRate(fixedcurvename, date, maturitydate);
            }
            catch (Exception)
            {
                return;
            }
            DataRow[] dr1 = dt.Select("Name= '" + Curreny + " Depo%'");
            dr1[0]["Leg0"] = toFormat(rate, 5);
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Writes the mid of the contract quote to Forward's Leg0; nothing changes without an
        /// underlying, a contract or a quote.
        /// </summary>
        private void setForward()
        {
            int fc = 2;
            if (this.poAsset == null || PublicFuturesCode == null) return;
            DataRow[] dr = dt.Select("Name='Forward'");
            Futuresdata data = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);
            if (data != null)
            {
                dr[0]["Leg0"] = (data.Spotbid + data.Spotask) / fc;
            }
        }
        /// <summary>
        /// 设置下拉框列表
        /// </summary>
        private void setAsset(List<string> futuerlist)
        {
            // Replaces the asset list on the UI thread; null leaves it empty.
            if (InvokeRequired)
            {
                Invoke(new setList(setAsset), new object[] { futuerlist });
            }
            else
            {
                ricobAsset.Properties.Items.Clear();
                if (futuerlist == null) return;
                ricobAsset.Properties.Items.AddRange(futuerlist);
            }
        }
        /// <summary>
        /// Replaces the broker list on the UI thread.
        /// </summary>
        private void setBroker(List<string> futuerlist)
        {
            if (InvokeRequired)
            {
                Invoke(new setList(setBroker), new object[] { futuerlist });
            }
            else
            {
                ricobBroker.Properties.Items.Clear();
                ricobBroker.Properties.Items.AddRange(futuerlist);
            }
        }
        /// <summary>
        /// Rebuilds the vol source list, implied vol first and then up to four sample texts of the
        /// first setting without duplicates, and resets the Vol row to implied with value 5. Needs
        /// poAsset set; with no settings the list stays empty and the row is untouched.
        /// </summary>
        private void setHisvol()
        {
            if (InvokeRequired)
            {
                Action a = setHisvol;
                Invoke(a, null);
            }
            else
            {
                var setVol = IFxoPricingToolBLLService.SelectHistoricalvolsetting(this.poAsset.MarketShortname, this.poAsset.Shortname);
                ricobhisvol.Properties.Items.Clear();
                if (setVol.Count > 0)
                {
                    ricobhisvol.Properties.Items.Add(colImpliedVol);
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(setVol[0].Volsample1)))
                        ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(setVol[0].Volsample1));
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(setVol[0].Volsample2)))
                        ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(setVol[0].Volsample2));
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(setVol[0].Volsample3)))
                        ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(setVol[0].Volsample3));
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(setVol[0].Volsample4)))
                        ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(setVol[0].Volsample4));
                    DataRow[] dr10 = dt.Select(string.Format("Name= '{0}'", colVol));
                    dr10[0]["Leg0"] = ricobhisvol.Items[0];
                    dr10[0]["NGridColumn0"] = 5;
                }
            }
        }
        List<String> editName1 = null;
        List<String> editName2 = null;
        /// <summary>
        /// 检测输入类型 这里写默认编辑 列中的string 值
        /// </summary>
        private void setDefaultEditColumn()
        {
            // editName1 lists rows whose band 1 primary cell is editable and editName2 those whose
            // secondary cell is, e.g. Pricing Date's time and Expiry's date.
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colPricingDate);//"Pricing Date"
            editName1.Add(colExpiry);//"Expiry Tenor"
            editName1.Add(colCallPut);
            editName1.Add(colVol);
            editName1.Add(colAsset);
            editName1.Add(colBroker);
            editName1.Add(colStrike);
            editName1.Add(colForward);
            editName2.Add(colStrike);
            editName2.Add(colPricingDate);
            editName2.Add(colExpiry);
        }
        /// <summary>
        /// RowHandle is a dt index here. The Volatility and Strike solve modes defer to the base
        /// ColumnEditAble; otherwise the band 1 lists decide first and dicEditInt fields decide the
        /// rest. Example: Broker's secondary cell is in neither list and dicEditInt holds only its
        /// primary field, so it stays read-only.
        /// </summary>
        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            bool isEdit = false;
            var dataRow = dt.Rows[RowHandle];
            string name = dataRow["name"] == null ? "" : dataRow["name"].ToString();
            GridBand b = this.bandedGridView1.Bands[1];
            if (solveTarge == SolveTargeType.Volatility || solveTarge == SolveTargeType.Strike)
            {
                isEdit = ColumnEditAble(name, gc);
                return isEdit;
            }
            if (gc == b.Columns[0] && editName1.Contains(name))
            {
                isEdit = true;
                return isEdit;
            }
            if (gc == b.Columns[1] && editName2.Contains(name))
            {
                isEdit = true;
                return isEdit;
            }
            else
            {
                if (dicEditInt.ContainsKey(name))
                {
                    List<string> list = dicEditInt[name];
                    foreach (string s1 in list)
                    {
                        if (gc == this.bandedGridView1.Columns[s1])
                        {
                            isEdit = true;
                            return isEdit;
                        }
                    }
                }
                return isEdit;
            }
        }
       
        public override DataTable getDataTable()
        {
            // Returns a detached copy: Copy brings schema and rows, Clear empties it, and the rows
            // are re-added from dt's ItemArrays, so changes to the result do not reach the grid.
            DataTable dt1 = dt.Copy();
            dt1.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt1.Rows.Add(dt.Rows[i].ItemArray);
            }
            return dt1;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container when disposing, then lets the base dispose the
            // control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the component container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

    }
}
