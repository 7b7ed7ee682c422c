/*
 * Runs a double-touch commodity option pricing screen on a DevExpress banded grid: each row of the
 * DataTable dt is one field (pricing date, broker, contract, barriers, vol, Greeks, premium) and
 * each data band holds a value column and a second column. On load, setBandedGridColumn builds the
 * bands and setDataTable lays out grouped rows. setValue then reads the first contract, its
 * currency, forward mid and historical vol from IFxoPricingToolBLLService, setColumnData writes
 * them into dt, and Refresh fills the combo boxes and, when a product exists, runs initAsset to
 * recompute depo, forward, barrier prices, vol choices and Greeks. Combo and cell-change handlers
 * edit dt in place, call setGreeks2 and raise UIValueChanged with getPayoffPo. Editing is opt-in
 * per cell: a click unlocks the focused column only when isEditBool allows it, and moving focus
 * locks it again, while edited cells are kept in dicCellChanged2 for highlighting until market
 * data is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ats.Model.DataManager.StaticData;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using System.Drawing;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Ats.Model.DX;
using Ats.Model.DalreTor;
using Ats.Foundation.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Repository;

using System.Globalization;
using System.Text.RegularExpressions;

using Ats.Foundation.Common.FxOptionPricing.Model;
using System.Threading;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;

using Brivalin.DalreTor.Plugin.Trading.Utils;

using System.Xml.Linq;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Row layout used throughout: Name holds the row key, Name1 a unit or sub-label, Leg0 and
    /// NGridColumn0 the two cells of the first data band, and GroupName the section number. Almost
    /// every lookup goes through dt.Select on Name, so changing a row constant changes every query
    /// that finds that row.
    /// </summary>
    public class CommodityDoubleTouchUI : BaseCommodityUI
    {
        #region 变量定义
        /// <summary>
        /// gridControl1 and bandedGridView1 only forward to the base class's GridCongrol and
        /// BandedGridView, so assigning through this setter replaces the view for the base class as
        /// well.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1
        {
            get { return GridCongrol; }
        }
        public DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1
        {
            get { return BandedGridView; }
            set { BandedGridView = value; }
        }
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobBroker;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobSide;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCallPut;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ricobData;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobAsset;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobTenor;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobhisvol;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobEuropean;

        private IFxoPricingToolBLLService iFxoPricingToolBLLService;

        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            get { return iFxoPricingToolBLLService; }
            set { iFxoPricingToolBLLService = value; }
        }

        string customerType = "Bank";
        string optionType = "";
        /// <summary>
        /// The setter first rebuilds the Direction combo items, then rewrites the Direction row's
        /// Leg0 text with the new prefix, and reprices through setGreeks2 only when Curreny is
        /// non-null.
        /// </summary>
        public override string CustomerType
        {
            get { return customerType; }
            set
            {
                customerType = value;
                setComboxDirection(customerType);
                setDirection();
                if (Curreny != null) setGreeks2("");
            }
        }

        /// <summary>
        /// Keeps Buy or Sell but swaps the prefix in the Direction row's Leg0 cell (column index
        /// 2). With customerType "Bank", "Clients Buy" becomes "Bank Buy", and any text without
        /// "Buy", including an empty cell, becomes "Bank Sell". Returns without change when dt is
        /// empty or has no Direction row.
        /// </summary>
        void setDirection()
        {

            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] dLen = dt.Select($"name='{colDirection}'");
                if (dLen == null || dLen.Count() <= 0) return;
                DataRow row = dLen[0];
                string direction = row[2]?.ToString() ?? "";
                if (direction.Contains("Buy"))
                    row[2] = customerType + " Buy";
                else
                    row[2] = customerType + " Sell";
            }

        }
        /// <summary>
        /// Rebuilds the two side choices from the customer type, so "Bank" gives "Bank Buy" and
        /// "Bank Sell". Off the UI thread it calls itself again through Invoke, so the repository
        /// item is only changed on the control's thread.
        /// </summary>
        void setComboxDirection(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setComboxDirection), s);
                return;
            }
            ricobSide.Items.Clear();
            ricobSide.Items.Add(s + " Buy");
            ricobSide.Items.Add(s + " Sell");
        }
        public override string OptionType
        {
            get { return optionType; }
            set
            {
                optionType = value;
            }
        }
        string solveTarge;
        /// <summary>
        /// Each assignment refreshes the grid's data source so that cells which depend on the solve
        /// target repaint at once.
        /// </summary>
        private string SolveTarge
        {
            get { return solveTarge; }
            set
            {
                solveTarge = value;
                gridControl1.RefreshDataSource();
            }
        }

        private DevExpress.XtraEditors.ComboBoxEdit cobSolveTarget { get { return SolveTarget; } }

        /// <summary>
        /// Created in the Load handler after loadUI; until then gridControl2_Paint returns without
        /// merging any cells.
        /// </summary>
        MyGridPainter myGridPainter = null;

        /// <summary>
        /// Historical vol settings for the current product as read by setValue; only the first
        /// entry's Volsample1 is used there.
        /// </summary>
        List<Historicalvolsetting> setData;

        /// <summary>
        /// The getter writes DTOUCH into the base property before reading it back, so a read always
        /// stores DTOUCH first, whatever the setter stored before.
        /// </summary>
        public override Ats.Foundation.Common.FxOptionPricing.Model.OptionType UIOptionType
        {
            get
            {
                base.UIOptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.DTOUCH;
                return base.UIOptionType;
            }
            set
            {
                base.UIOptionType = value;
            }
        }

        /// <summary>
        /// Futures product chosen through the broker combo and looked up in FuMap. Refresh, getVol
        /// and setForward check it for null, while the broker and contract handlers use it
        /// directly.
        /// </summary>
        public Futures poAsset = null;

        /// <summary>
        /// Contract taken by setValue from the first FuturesMap entry; setColumnData copies its
        /// FuturesShortname, Shortname and Name into the Broker, Instrument and Product rows.
        /// </summary>
        FuturesCode po = new FuturesCode();

        /// <summary>
        /// Contract whose market data feeds the forward, vol and barriers. Refresh and the broker
        /// handler set it to the first FuturesMap value, to an empty FuturesCode, or to null when
        /// the broker has no contracts; getVol and setForward treat null as no market data.
        /// </summary>
        FuturesCode PublicFuturesCode;

        /// <summary>
        /// Filled by setValue from po.MaturityDate: exdate holds the maturity as text, delvdate the
        /// following day in yyyy/MM/dd, and tenor1 and tenor2 their tenors from getTenor.
        /// setColumnData writes exdate and tenor1 into the Expiry row.
        /// </summary>
        string delvdate = "";
        string exdate = "";
        string tenor1 = "";
        string tenor2 = "";

        /// <summary>
        /// Lot size text, made of Roundlot followed by the unit name from comdtyUnitMap when
        /// Lotunit is set; written into the Unit row.
        /// </summary>
        string unit = "";
        /// <summary>
        /// Historical volatility from setValue. It stays NaN until a product is loaded and is shown
        /// in the Vol row only when args.VolDays has exactly one entry.
        /// </summary>
        double Vol = Double.NaN;
        /// <summary>
        /// Kept between setValue calls, so VolDays still holds the previous window when a new
        /// product has no vol settings; getVol builds its own local HisVolArgument.
        /// </summary>
        HisVolArgument args = new HisVolArgument();
        /// <summary>
        /// Set by Refresh when no product is loaded; once it is true, a Refresh that does have a
        /// product rewrites the Instrument, Contract and Product rows from poAsset.
        /// </summary>
        bool isAssethave = false;
        /// <summary>
        /// Holds a data-source row index, not a view handle, while BeginEditing or EndEditing run;
        /// EndEditing puts it back to -1.
        /// </summary>
        int rowHandle = -1;
        /// <summary>
        /// Column unlocked by BeginEditing. EndEditing relocks this column rather than the focused
        /// one, because by the time FocusedColumnChanged fires the focus has already moved.
        /// </summary>
        private GridColumn editingColumn = null;
        /// <summary>
        /// Currency in use before a broker change; it is needed to find the depo row, whose Name
        /// still carries the old currency, before that row is renamed.
        /// </summary>
        string oldCurreny = "";
        /// <summary>
        /// Last market data read by getVol. When getVol cannot query (no contract or no product),
        /// it keeps this earlier value and reuses its prices.
        /// </summary>
        Futuresdata data = new Futuresdata();
        /// <summary>
        /// Row names editable in band 1's first column (editName1) and second column (editName2);
        /// filled by setDefaultEditColumn and read by isEditBool.
        /// </summary>
        List<string> editName1 = null;
        List<string> editName2 = null;
        private System.ComponentModel.IContainer components = null;

        #endregion

        public CommodityDoubleTouchUI()
        {
            InitializeComponent();

            // The base class supplies the view. Here it becomes the grid's MainView and is added
            // to ViewCollection before the editors and event handlers below are attached.
            gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.bandedGridView1 });
            #region  UI设置
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView1.OptionsView.ShowIndicator = false;

            this.ricobBroker = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobCallPut = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobData = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.riTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.ricobSide = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ricobBroker
            // 
            this.ricobBroker.AutoHeight = false;
            this.ricobBroker.Name = "ricobBroker";
            this.ricobBroker.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ricobBroker.EditValueChanged += ricobBroker_EditValueChanged;

            // 
            // ricobSide
            // 
            this.ricobSide.AutoHeight = false;
            // Default sides, used until setComboxDirection replaces them with the customer-type
            // prefix; setColumnData writes "Clients Buy" into the Direction row to match this
            // list.
            this.ricobSide.Items.AddRange(new object[] {
            "Clients Buy",
            "Clients Sell"});
            this.ricobSide.Name = "ricobSide";
            this.ricobSide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ricobSide.EditValueChanged += ricobSide_EditValueChanged;
            // 
            // ricobCallPut
            // 
            this.ricobCallPut.AutoHeight = false;
            this.ricobCallPut.Items.AddRange(new object[] {
            "Call",
            "Put"});
            this.ricobCallPut.Name = "ricobCallPut";
            this.ricobCallPut.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ricobCallPut.EditValueChanged += ricobCallPut_EditValueChanged;

            // 
            // ricobData
            // 
            this.ricobData.AutoHeight = false;
            // Display, edit and mask all use yyyy/MM/dd, the same format the handlers write back
            // into dt, so DateToTennor and setDepo can strip the separators and parse the digits.
            this.ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.Mask.EditMask = "yyyy/MM/dd";
            this.ricobData.Name = "ricobData";
            this.ricobData.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ricobData.EditValueChanged += ricobData_EditValueChanged;
            // 
            // riTime
            // 
            this.riTime.AutoHeight = false;
            this.riTime.DisplayFormat.FormatString = "HH:mm";
            this.riTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.EditFormat.FormatString = "HH:mm";
            this.riTime.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.Mask.EditMask = "HH:mm";
            this.riTime.Name = "riTime";
            // 
            // ricobAsset
            // 
            this.ricobAsset = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobAsset.AutoHeight = false;
            this.ricobAsset.Name = "ricobAsset";
            this.ricobAsset.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ricobAsset.EditValueChanged += ricobAsset_EditValueChanged;

            this.ricobModel = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobModel.AutoHeight = false;
            this.ricobModel.Name = "ricobModel";
            this.ricobModel.Items.AddRange(new object[]
            {
                "Black-Scholes",
                "Black PDE",
            });
            this.ricobModel.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ricobTenor
            // 
            this.ricobTenor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobTenor.AutoHeight = false;
            this.ricobTenor.Name = "ricobTenor";
            this.ricobTenor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ricobTenor.EditValueChanged += ricobTenor_EditValueChanged;
            // 
            // ricobhisvol
            // 
            this.ricobhisvol = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobhisvol.AutoHeight = false;
            this.ricobhisvol.Name = "ricobhisvol";
            this.ricobhisvol.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ricobhisvol.EditValueChanged += ricobhisvol_EditValueChanged;

            this.ricobEuropean = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobEuropean.AutoHeight = false;
            // The items are ExType values. The Style branch of bandedGridView2_CellValueChanged
            // turns the chosen text back with Enum.Parse and passes it to SetPricingModel, which
            // sets the model choices.
            this.ricobEuropean.Items.AddRange(new object[]
            {
                ExType.YES,
                ExType.NO,

            });
            this.ricobEuropean.Name = "ricobEuropean";
            this.ricobEuropean.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            //
            // gridControl1
            //
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.ricobBroker,
            this.ricobSide,
            this.ricobCallPut,
            this.ricobData,
            this.ricobAsset,
            this.ricobModel,this.ricobTenor,this.ricobhisvol,this.ricobEuropean });

            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCallPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobBroker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobAsset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobhisvol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobEuropean)).EndInit();
            this.ResumeLayout(false);
            #endregion


            // Each paint pass draws merged cell pairs through myGridPainter; gridControl2_Paint
            // decides which rows stay split.
            this.gridControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.gridControl2_Paint);

            // 
            // bandedGridView1
            // 
            this.bandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.bandedGridView2_CustomRowCellEdit);
            // Any focus change relocks the column a click unlocked, so edit mode lasts only while
            // the same cell keeps focus.
            this.bandedGridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.bandedGridView2_FocusedColumnChanged);
            this.bandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bandedGridView2_FocusedRowChanged);
            // A click is what opens a cell for editing, through BeginEditing.
            this.bandedGridView1.Click += new System.EventHandler(this.bandedGridView2_Click);
            this.bandedGridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.bandedGridView2_CustomDrawGroupRow);
            this.bandedGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bandedGridView2_MouseMove);
            this.bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView2_CellValueChanged);
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView2_CustomDrawCell);
            //
            this.bandedGridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.bandedGridView1_ValidatingEditor);

            // Load builds the rows and the painter. RefreshMktData re-reads market data and
            // rebuilds every row, which also clears the change highlights.
            this.Load += CommodityOptionUI_Load;//控件加载刷新事件
            this.RefreshMktData.Click += RefreshMktData_Click;
        }

        #region 界面初始化
        /// <summary>
        /// loadUI runs before the painter exists, so any paint during the first layout draws
        /// unmerged cells.
        /// </summary>
        void CommodityOptionUI_Load(object sender, EventArgs e)
        {
            loadUI();
            myGridPainter = new MyGridPainter(bandedGridView1);
        }

        /// <summary>
        /// Builds the bands for one leg, then the row table, and passes the initial payoff to
        /// listeners through UIValueChanged.
        /// </summary>
        void loadUI()
        {
            setBandedGridColumn(1);

            setDataTable(1);

            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        Dictionary<string, List<string>> dicNames = null;
        /// <summary>
        /// Starts over with a new DataTable and fresh dicCellChanged, dicPricPo and dicEditInt,
        /// then resets the editable-name lists. For leg 1 the columns are Name (0), Name1 (1), Leg0
        /// (2), NGridColumn0 (3) and GroupName (4); any other leg value adds no value columns.
        /// </summary>
        void setDataTable(int leg)
        {
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();

            dt.Columns.Add(new DataColumn("Name", typeof(string)));

            dt.Columns.Add(new DataColumn("Name1", typeof(string)));

            if (leg == 1)
            {
                dt.Columns.Add(new DataColumn("Leg0", typeof(string)));
                dt.Columns.Add(new DataColumn("NGridColumn0", typeof(string)));
            }
            dt.Columns.Add(new DataColumn("GroupName", typeof(string)));


            // Maps section name to row names. The order of keys, and of names within each key, is
            // the order rows are written, and the key's position becomes the group number shown by
            // bandedGridView2_CustomDrawGroupRow.
            dicNames = new Dictionary<string, List<string>>();
            List<string> lsBasis =
                new List<string>()
                    {colPricingDate,
                     colBroker,
                    colAsset,colProduct,colQuote,colStyle, colDirection,colCallPut,
                    colExpiry,colUpBarrier,colLowBarrier,
                    colUnitmetrictonne, colModel,
                    };
            dicNames.Add("Basis", lsBasis);

            // "CNY Depo%1" is a marker and not a final name: setColumnData renames that row to
            // Curreny + colDepo, so the depo row carries the current currency.
            List<string> lsMarket =

                 new List<string> { colVol, colForward, "CNY Depo%1" };
            dicNames.Add("More Market Data", lsMarket);

            List<string> lsGreeks
                = new List<string> {

                     colDelta, colGamma, colTheta, colVega,colVolga, colRho
            };
            dicNames.Add("Greeks", lsGreeks);

            List<string> lsResult
                = new List<string>()
                {
                    colPrice, colPremium,

                }; dicNames.Add("Result", lsResult);
            // setValue runs before setColumnData because the row values come from po, Curreny,
            // tenor1, exdate, unit and Vol, which setValue sets. Refresh then fills the combos
            // and, when a product exists, runs initAsset on the new rows.
            setValue();
            setColumnData();
            dicCellChanged2 = new Dictionary<string, List<string>>();
            Refresh();
        }
        /// <summary>
        /// Writes every row of dicNames into dt and records in dicEditInt which columns each row
        /// may edit. Curreny falls back to CNY when it is empty. Value rows fill the first two
        /// columns of every band after band 0; band 0 holds Name and Name1.
        /// </summary>
        void setColumnData()
        {
            if (string.IsNullOrEmpty(Curreny)) Curreny = "CNY";
            int bandCount = bandedGridView1.Bands.Count;

            int ng = 0;
            Random rd = new Random();
            int decimalS = 4;
            int LEG = 1;
            List<string> lsDate = new List<string>();

            List<string> lsCom = new List<string>();
            List<string> lsNInstrument = new List<string>();
            List<string> lsNProuct = new List<string>();
            List<string> lsModel = new List<string>();
            List<string> lsPrice = new List<string>();
            List<string> lsDelta = new List<string>();
            List<string> lsForward = new List<string>();
            List<string> lsVolSpread = new List<string>();
            List<string> lsUpperBarrier = new List<string>();
            List<string> lsLowerBarrier = new List<string>();
            List<string> lsWindowStart = new List<string>();
            List<string> lsWindowEnd = new List<string>();
            List<string> lsDepo = new List<string>();
            List<string> lsEur = new List<string>();
            List<string> lsVol = new List<string>();
            dt.Rows.Clear();

            // Spot value date in the current currency; it becomes the start of the
            // observation-window rows.
            string date = calValueDate("SPOT", Curreny);
            foreach (string key in dicNames.Keys)
            {
                foreach (string s in dicNames[key])
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = s;
                    dr[1] = "";

                    // Name1 holds the unit label: Price gets the currency plus " Pips", Premium
                    // the bare currency and Delta "Fwd"; the depo marker row is renamed here.
                    if (s == "CNY Depo%1")
                        dr[0] = Curreny + colDepo;
                    else if (s == colPrice)
                    {
                        dr[1] = Curreny + " Pips";
                    }
                    else if (s == colPremium)
                        dr[1] = Curreny;
                    else
                        dr[1] = "";

                    if (s == colDelta)
                    {
                        dr[0] = s;
                        dr[1] = "Fwd";
                    }

                    // With LEG fixed at 1, LL is 3, so dr[LL + 1] writes column 4, GroupName.
                    int LL = 0;
                    if (LEG == 1)
                        LL = 3;
                    else
                        LL = LEG * 2 + 1;
                    // Direction and Call/Put get fixed first-band values directly (Direction: Leg0
                    // "Clients Buy", NGridColumn0 "Physical"; Call/Put: Leg0 "Call") and do not go
                    // through the band loop.
                    if (s == colDirection)
                    {
                        List<string> dll = new List<string>();
                        dr[2] = "Clients Buy"; dr[3] = "Physical";
                        dll.Add("Leg0");
                        dll.Add("NGridColumn0");
                        dicEditInt.Add(colDirection, dll);

                    }
                    else if (s == colCallPut)
                    {
                        List<string> dll = new List<string>();
                        dr[2] = "Call"; dll.Add("Leg0");
                        dll.Add("NGridColumn0");
                        dicEditInt.Add(s, dll);
                    }
                    else if (s == colStrike)
                    {
                        List<string> dll = new List<string>();
                        dr[2] = "6.813"; dr[3] = "ATMF";

                        dll.Add("Leg0");
                        dll.Add("NGridColumn0");
                        dicEditInt.Add(s, dll);

                    }
                    else

                    {
                        // Every other row walks the data bands, skipping band 0 because it shows
                        // the row labels. The pricing date gets today's date and time only in band
                        // 1; other bands get blanks.
                        for (int i = 1; i < bandCount; i++)
                        {
                            GridColumn g1 = bandedGridView1.Bands[i].Columns[0];

                            GridColumn g2 = bandedGridView1.Bands[i].Columns[1];


                            switch (s)
                            {
                                case colPricingDate:
                                    if (i == 1)
                                    {
                                        dr[g1.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        dr[g2.FieldName] = DateTime.Now.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        dr[g1.FieldName] = "";
                                        dr[g2.FieldName] = "";
                                    }
                                    lsDate.Add(g1.FieldName);
                                    lsDate.Add(g2.FieldName);
                                    break;
                                case colBroker:
                                    dr[g1.FieldName] = po.FuturesShortname;
                                    lsCom.Add(g1.FieldName);
                                    break;
                                case colAsset:
                                    dr[g1.FieldName] = po.Shortname;
                                    lsNInstrument.Add(g1.FieldName); break;
                                case colProduct:
                                    dr[g1.FieldName] = po.Name;
                                    lsNProuct.Add(g1.FieldName);
                                    break;
                                case colQuote:
                                    dr[g1.FieldName] = Curreny;
                                    break;
                                case colStyle:
                                    dr[g1.FieldName] = "American";
                                    dr[g2.FieldName] = optionType;
                                    lsEur.Add(g1.FieldName);
                                    break;
                                case colExpiry:
                                    dr[g1.FieldName] = tenor1;
                                    dr[g2.FieldName] = exdate;
                                    break;
                                case colUnitmetrictonne:
                                    dr[g1.FieldName] = unit;
                                    break;
                                case colModel:
                                    // SetPricingModel(ExType.YES) refills the model combo and
                                    // returns its first entry, so the Model row starts on
                                    // PricingModel.BLACK_SCHOLES.
                                    dr[g1.FieldName] = SetPricingModel(ExType.YES);
                                    lsModel.Add(g1.FieldName);
                                    break;
                                // The Vol row's Name1 becomes colHistorical. Its value cell gets
                                // Vol at four decimals when args.VolDays holds exactly one window,
                                // is emptied when VolDays is null, and keeps the new row's DBNull
                                // for any other length.
                                case colVol:
                                    dr[1] = colHistorical;
                                    dr[g1.FieldName] = "";
                                    if (args.VolDays != null)
                                    {
                                        if (args.VolDays.GetLength(0) == 1)
                                            dr[g2.FieldName] = toFormat(Vol, 4);
                                    }
                                    else
                                    {
                                        dr[g2.FieldName] = "";
                                    }
                                    lsVol.Add("NGridColumn0");
                                    lsVol.Add("Leg0");
                                    lsVol.Add(g1.FieldName);
                                    lsVol.Add(g2.FieldName);
                                    break;
                                case colForward:
                                    dr[g1.FieldName] = "0.000%";
                                    lsForward.Add(g1.FieldName);
                                    break;
                                case colPrice:
                                    // Price and Delta start with random values in [0, 1),
                                    // formatted with four and two decimals respectively.
                                    dr[g1.FieldName] = rd.NextDouble().ToString($"N{decimalS}");
                                    dr[g2.FieldName] = rd.NextDouble().ToString($"N{decimalS}");
                                    lsPrice.Add(g1.FieldName);
                                    lsPrice.Add(g2.FieldName);
                                    break;
                                case colDelta:
                                    dr[g1.FieldName] = rd.NextDouble().ToString("N2");
                                    dr[g2.FieldName] = rd.NextDouble().ToString($"N2");
                                    lsDelta.Add(g1.FieldName);
                                    lsDelta.Add(g2.FieldName);
                                    break;
                                case colVolSpreed:
                                    dr[g1.FieldName] = rd.NextDouble().ToString("N2");
                                    lsVolSpread.Add(g1.FieldName);
                                    lsVolSpread.Add(g2.FieldName);
                                    break;
                                // Barriers start with price 0 and the types "5%OTMF" for the upper
                                // and "5%ITMF" for the lower; CalBarrier in initAsset later turns
                                // these types into barrier prices.
                                case colUpBarrier:
                                    dr[g1.FieldName] = "0";
                                    dr[g2.FieldName] = "5%OTMF";
                                    lsUpperBarrier.Add(g1.FieldName);
                                    lsUpperBarrier.Add(g2.FieldName);
                                    break;
                                case colLowBarrier:
                                    dr[g1.FieldName] = "0";
                                    dr[g2.FieldName] = "5%ITMF";
                                    lsLowerBarrier.Add(g1.FieldName);
                                    lsLowerBarrier.Add(g2.FieldName);
                                    break;
                                case colWindowStart:
                                    dr[g1.FieldName] = date;
                                    lsWindowStart.Add(g1.FieldName);
                                    break;
                                case colWindowEnd:
                                    dr[g1.FieldName] = exdate;
                                    lsWindowEnd.Add(g1.FieldName);
                                    break;
                            }

                        }
                    }
                    // GroupName gets the section counter. ng grows once per dicNames key, so Basis
                    // rows get 0, More Market Data 1, Greeks 2 and Result 3.
                    dr[LL + 1] = ng;
                    dt.Rows.Add(dr);
                }
                ng++;
            }
            // Clear drops the Direction and Call/Put entries added inside the loop, so editing
            // those rows then depends on editName1. The lists added below name the columns each
            // row may edit: some come from the band loop and some are fixed, such as Leg0 for the
            // depo row.
            dicEditInt.Clear();
            lsDepo.Add("Leg0");
            dicEditInt.Add(colPricingDate, lsDate);
            dicEditInt.Add(colBroker, lsCom);

            dicEditInt.Add(colProduct, lsNProuct);
            dicEditInt.Add(colModel, lsModel);
            dicEditInt.Add(colAsset, lsNInstrument);

            dicEditInt.Add(colUpBarrier, lsUpperBarrier);

            dicEditInt.Add(colLowBarrier, lsLowerBarrier);
            dicEditInt.Add(colWindowStart, lsWindowStart);
            dicEditInt.Add(colWindowEnd, lsWindowEnd);
            dicEditInt.Add(colForward, lsForward);
            dicEditInt.Add(Curreny + colDepo, lsDepo);
            dicEditInt.Add(colStyle, lsEur);
            dicEditInt.Add(colVol, lsVol);

            // Rebinds the grid to dt and expands all groups so that the four sections show open.
            this.gridControl1.DataSource = dt;
            this.gridControl1.RefreshDataSource();
            this.bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// Loads the first contract in FuturesMap, with its product, currency, forward mid and
        /// historical vol, into the fields that setColumnData writes to the grid. Does nothing when
        /// FuturesMap is empty, and stops before currency and market data when FuMap has no product
        /// for the contract.
        /// </summary>
        private void setValue()
        {
            int cons = 2;

            if (FuturesMap.Count > 0)

            {
                string futuercdoe = FuturesMap.GetAllT1()[0];

                po = FuturesMap.GetT2(futuercdoe);

                poAsset = FuMap.GetT2(po.FuturesShortname);

                exdate = DateFormat(po.MaturityDate);

                // MaturityDate must be in yyyyMMdd form; ParseExact throws otherwise.
                DateTime date = DateTime.ParseExact(po.MaturityDate, "yyyyMMdd", CultureInfo.CurrentCulture);

                tenor1 = getTenor(date);

                delvdate = date.AddDays(1).ToString("yyyy/MM/dd");

                tenor2 = getTenor(date.AddDays(1));
                if (poAsset == null) return;
                // This local Futuresdata dt hides the DataTable field of the same name for the
                // rest of the method.
                Futuresdata dt;
                // Roundlot followed by the comdtyUnitMap unit name when Lotunit is set, otherwise
                // Roundlot alone as text.
                unit = poAsset.Lotunit != null ? (poAsset.Roundlot.ToString() + comdtyUnitMap.GetT2(poAsset.Lotunit)) : poAsset.Roundlot.ToString() ?? "";

                Curreny = iFxoPricingToolBLLService.GetValueByShortName(FuMap.GetT2(po.FuturesShortname).MarketShortname);

                dt = iFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, po.Shortname);

                setData = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);

                args.FuturesCodeShortname = futuercdoe;

                // FuturesNewPrice is the bid/ask mid: a Spotask of 101 and a Spotbid of 99 give
                // (101 + 99) / 2 = 100.
                if (dt != null)

                    args.FuturesNewPrice = Convert.ToDouble((dt.Spotask + dt.Spotbid) / cons);
                // The first setting's Volsample1 is mapped through hisvoldaysMap and colHistorical
                // is removed. What remains must be an integer day count, because Convert.ToInt32
                // throws on anything else.
                if (setData.Count > 0)
                {
                    args.VolDays = new int[1];
                    string s = hisvoldaysMap.GetT2(setData[0].Volsample1);
                    if (s.Contains(colHistorical)) s = s.Replace(colHistorical, "").Trim();
                    args.VolDays[0] = Convert.ToInt32(s);
                }

                // Runs even when there are no settings; args.VolDays then keeps whatever an
                // earlier call left in it.
                Vol = iFxoPricingToolBLLService.GetHisVol(args);
            }

        }

        /// <summary>
        /// Has the same name as Control.Refresh but is private and not an override, so calls inside
        /// this class land here and do not repaint the control. With a product it fills the broker,
        /// contract, tenor and side combos and runs initAsset; without one it only shows a message
        /// and fills the broker list.
        /// </summary>
        private void Refresh()
        {
            if (poAsset == null)
            {
                isAssethave = true;
            }
            // PublicFuturesCode falls back to an empty FuturesCode, not to null, so later code can
            // read its fields.
            if (FuturesMap.Count > 0) PublicFuturesCode = FuturesMap.GetAllT2()[0]; else
            {
                PublicFuturesCode = new FuturesCode();
            }


            // When the first contract has no product, an info box says the contract does not
            // exist, and only the broker list is filled so the user can pick a product.
            if (poAsset == null)
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("不存在合约！");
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
                // Instrument and Contract both take the product's Shortname and Product takes its
                // Name, overwriting what setColumnData copied from po.
                if (isAssethave)
                {
                    var rowInstrument = dt.Select("Name='Instrument'");
                    var rowContract = dt.Select("Name='Contract'");
                    var rowProduct = dt.Select($"Name='{colProduct}'");

                    rowInstrument[0]["Leg0"] = poAsset.Shortname;
                    rowContract[0]["Leg0"] = poAsset.Shortname;
                    rowProduct[0]["Leg0"] = poAsset.Name;
                }
                // Runs after initAsset, so the side combo and the Direction row follow
                // customerType even though setColumnData reset Direction to "Clients Buy".
                setComboxDirection(customerType);
                setDirection();
            }
        }
        /// <summary>
        /// Refills the model combo for the exercise type and returns the first entry's text, or ""
        /// when that entry is null. ExType.YES offers BLACK_SCHOLES and then BLACK_PDE; ExType.NO
        /// adds the single element of a new one-element PricingModel array. The first call drops
        /// the model names added in the constructor.
        /// </summary>
        private string SetPricingModel(ExType exType)
        {
            ricobModel.Items.Clear();
            if (exType.Equals(ExType.NO))
            {
                ricobModel.Items.AddRange(new PricingModel[1]);
            }
            else
                ricobModel.Items.AddRange(new PricingModel[] { PricingModel.BLACK_SCHOLES, PricingModel.BLACK_PDE });

            return ricobModel.Items[0]?.ToString() ?? "";
        }
        #endregion
        #region  界面事件
        /// <summary>
        /// The order matters. getFuturesData refreshes market data, setValue re-reads the contract,
        /// setColumnData rebuilds every row and discards user edits, Refresh recomputes, and
        /// clearing dicCellChanged2 removes the edit highlights.
        /// </summary>
        void RefreshMktData_Click(object sender, EventArgs e)
        {
            getFuturesData();
            setValue();

            setColumnData();
            Refresh();
            dicCellChanged2.Clear();
        }
        /// <summary>
        /// Draws merged cells over the grid, walking dt in data order and turning each index into a
        /// view handle with GetRowHandle. In data bands, rows with two separate inputs (barriers,
        /// strike, notional, pricing date, direction, vol, expiry, spot, expire date, type, points)
        /// stay split and all other rows show one merged value. In band 0, Name and Name1 merge
        /// except for Premium, Spot and Price, whose Name1 shows the unit.
        /// </summary>
        private void gridControl2_Paint(object sender, PaintEventArgs e)
        {
            if (myGridPainter == null)
                return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0)
                return;
            // This local rowHandle is a data index and hides the field of the same name.
            int rowHandle = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string text = dr["Name"].ToString();
                int handle = bandedGridView1.GetRowHandle(rowHandle);
                for (int k = bandedGridView1.Bands.Count, i = 1; i < k; i++)
                {
                    if (text == colLowBarrier || text == colUpBarrier || text == colStrike || text == colNotional
                             || text == colPricingDate || text == colDirection || text == colVol || text == colExpiry
                             || text == colSpot || text == colExpireDate || text == colType || text == colPoints || text == colVol)
                    {
                        continue;
                    }
                    MyMergedCell myMergedCell = new MyMergedCell(handle, bandedGridView1.Bands[i].Columns[0], bandedGridView1.Bands[i].Columns[1]);
                    myGridPainter.DrawMergedCell(myMergedCell, e);

                }

                if (text != colPremium && text != colSpot && text != colPrice)
                {
                    MyMergedCell myMergedCell = new MyMergedCell(handle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(myMergedCell, e);
                }

                rowHandle++;
            }
        }
        /// <summary>
        /// Checks a barrier edit against the other barrier in band 1's first column. Price cells
        /// (Leg) lose their commas and go through ValidateCheck; type cells go through
        /// StrOrNumberCheck, and GetBarrierValue turns the typed text into a price before the
        /// comparison. iw is cleared first, and the comparison runs only when iw is true
        /// afterwards.
        /// </summary>
        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            var focusRow = bandedGridView1.GetSelectedRows()[0];
            focusRow = bandedGridView1.GetDataSourceRowIndex(focusRow);
            string rowName = dt.Rows[focusRow]["name"]?.ToString() ?? "";
            iw = false;
            int decimals = 4;
            string value = e.Value?.ToString() ?? "";
            GridColumn gridColumn = bandedGridView1.FocusedColumn;
            var lowerRow = dt.Select($"Name='{colLowBarrier}'");
            GridColumn bandColumn = bandedGridView1.Bands[1].Columns[0];
            var upperRow = dt.Select($"Name='{colUpBarrier}'");
            switch (rowName)
            {
                case colUpBarrier:
                    if (gridColumn.FieldName.Contains("Leg"))
                    {
                        value = value.Replace(",", "");
                        ValidateCheck(e, value);
                        // An upper barrier is rejected only when the lower one is greater: with a
                        // lower barrier of 100, an upper of 100 compares as 0 and passes, while an
                        // upper of 90 compares as 1 and fails.
                        if (iw && CompareBarrier(lowerRow[0][bandColumn.FieldName].ToString(), value) >= 1)
                        {
                            e.ErrorText = "Upper Barrier必须大于Lower Barrier！";
                            e.Valid = false;
                            iw = false;
                        }
                    }
                    else
                    {
                        StrOrNumberCheck(e);
                        if (iw)
                        {
                            double barrier = GetBarrierValue(decimals, value, colUpBarrier);
                            if (CompareBarrier(lowerRow[0][bandColumn.FieldName].ToString(), barrier.ToString()) >= 1)
                            {
                                e.ErrorText = "Upper Barrier必须大于Lower Barrier！";
                                e.Valid = false;
                                iw = false;
                            }
                        }
                    }
                    break;
                case colLowBarrier:
                    if (gridColumn.FieldName.Contains("Leg"))
                    {
                        value = value.Replace(",", "");
                        ValidateCheck(e, value);
                        // A lower barrier is rejected when the upper one is not greater: with an
                        // upper barrier of 100, a lower of 100 compares as 0 and fails, while a
                        // lower of 90 gives 1 and passes.
                        if (iw && CompareBarrier(upperRow[0][bandColumn.FieldName].ToString(), value) <= 0)
                        {
                            e.ErrorText = "Upper Barrier必须大于Lower Barrier！";
                            e.Valid = false;
                            iw = false;
                        }
                    }
                    else
                    {
                        StrOrNumberCheck(e);
                        if (iw)
                        {
                            double barrier = GetBarrierValue(decimals, value, colLowBarrier);
                            if (CompareBarrier(upperRow[0][bandColumn.FieldName].ToString(), barrier.ToString()) <= 0)
                            {
                                e.ErrorText = "Upper Barrier必须大于Lower Barrier！";
                                e.Valid = false;
                                iw = false;
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Compares as numbers when both sides parse after their commas are removed, so "1,200"
        /// ranks above "900". Otherwise it falls back to string comparison, where only the sign of
        /// the result carries meaning.
        /// </summary>
        private static int CompareBarrier(string left, string right)
        {
            double l, r;
            if (double.TryParse(left.Replace(",", ""), out l) && double.TryParse(right.Replace(",", ""), out r))
                return l.CompareTo(r);
            return left.CompareTo(right);
        }
        /// <summary>
        /// Chooses the editor for each cell by row name. Value columns (Leg) get the combo or date
        /// editor for their field. Second columns (NGridColumn) get the time editor for the pricing
        /// date, the Call/Put combo, or the date editor for Expiry. Rows not listed keep the
        /// default text editor.
        /// </summary>
        private void bandedGridView2_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {

            if (e.RowHandle < 0) return;


            // Row names are read from dt by data-source index, because view handles need not match
            // table positions once rows are grouped.
            int index = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            if (index < 0) return;
            string name = dt.Rows[index][0].ToString();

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
                    case colWindowStart:
                        e.RepositoryItem = ricobData;
                        break;
                    case colWindowEnd:
                        e.RepositoryItem = ricobData;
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
        private void bandedGridView2_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }

        private void bandedGridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView2_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }
        /// <summary>
        /// Unlocks the focused column only when isEditBool allows it for the selected row, records
        /// it in editingColumn and turns on focused-cell highlighting. Does nothing when no row is
        /// selected or no data band exists.
        /// </summary>
        private void BeginEditing()
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1) return;

            GridColumn gridColumn = bandedGridView1.FocusedColumn;
            GridBand gridBand = bandedGridView1.Bands[1];
            if (gridColumn != null)
            {
                var focusRow = bandedGridView1.GetSelectedRows()[0];
                focusRow = bandedGridView1.GetDataSourceRowIndex(focusRow);
                rowHandle = focusRow;
                if (isEditBool(rowHandle, gridColumn))
                {
                    gridColumn.OptionsColumn.AllowEdit = true;
                    editingColumn = gridColumn;
                    this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;

                }
            }
        }
        /// <summary>
        /// Relocks the column BeginEditing unlocked, or the focused one if none was recorded, but
        /// only when it is one of the first two columns of a data band; columns outside the data
        /// bands are left as they are. It then refreshes that cell and clears rowHandle.
        /// </summary>
        private void EndEditing()
        {
            GridColumn gridColumn = editingColumn ?? bandedGridView1.FocusedColumn;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1) return;
            int index;
            if (bandedGridView1.GetSelectedRows().Length != 0)
            {
                for (int k = bandedGridView1.Bands.Count, i = 1; i < k; i++)
                {
                    GridBand gridBand = bandedGridView1.Bands[i];
                    if (gridColumn != null && (gridColumn == gridBand.Columns[0] || gridColumn == gridBand.Columns[1]))
                    {
                        gridColumn.OptionsColumn.AllowEdit = false;
                        editingColumn = null;

                        this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;

                        index = bandedGridView1.GetSelectedRows()[0];
                        index = bandedGridView1.GetDataSourceRowIndex(index);
                        rowHandle = index;
                        this.bandedGridView1.RefreshRowCell(rowHandle, gridColumn);
                        rowHandle = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Hit-tests the mouse position; only the Strike row is examined further, and on a grid
        /// with more than two bands its NGridColumn0 cell is skipped.
        /// </summary>
        private void bandedGridView2_MouseMove(object sender, MouseEventArgs e)
        {
            BandedGridHitInfo bandedGridHitInfo = this.bandedGridView1.CalcHitInfo(new Point(e.X, e.Y));
            if (bandedGridHitInfo.RowHandle < 0 || bandedGridHitInfo.Column == null) { return; }
            DataRow dr = bandedGridView1.GetDataRow(bandedGridHitInfo.RowHandle);
            if (dr == null) { return; }
            string name = dr["name"]?.ToString() ?? "";
            if (name == colStrike)
            {
                string fieldName = bandedGridHitInfo.Column.FieldName;
                int bandsCount = bandedGridView1.Bands.Count;
                if (bandsCount > 2)
                {
                    if (fieldName == "NGridColumn0")
                    {
                        return;
                    }
                }
                if (fieldName.Contains("NGridColumn"))
                {

                }
                else
                {

                }
            }

        }

        /// <summary>
        /// Main reaction to a committed cell: normalises the value, updates dependent rows,
        /// reprices with setGreeks2 and raises UIValueChanged. It then records the cell in
        /// dicCellChanged2 so that bandedGridView2_CustomDrawCell highlights it.
        /// </summary>
        private void bandedGridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            var focusRow = bandedGridView1.GetSelectedRows()[0];
            focusRow = bandedGridView1.GetDataSourceRowIndex(focusRow);
            int bandCount = bandedGridView1.Bands.Count;
            DataRow dataRow = dt.Rows[focusRow];
            string rowName = dataRow["Name"]?.ToString() ?? "";

            string ifLeg = "";
            string ifNG = "";
            int legTo = 0;
            // Finds the partner column of the edited cell: "Leg0" pairs with "NGridColumn0" and
            // "NGridColumn2" with "Leg2". The Style branch uses ifLeg to write into the value
            // column of the same band.
            if (e.Column.FieldName.Contains("Leg"))
            {
                if (e.Column.FieldName.Equals("Leg0")) legTo = 0;
                else { legTo = 1; };
                ifLeg = e.Column.FieldName;
                ifNG = "NGridColumn" + ifLeg.Replace("Leg", "");
            }
            else
            {
                if (e.Column.FieldName.Equals("NGridColumn0")) legTo = 0;
                else { legTo = 2; };
                ifNG = e.Column.FieldName;
                ifLeg = "Leg" + ifNG.Replace("NGridColumn", "");
            }


            switch (rowName)
            {
                // Date and time cells are rewritten as yyyy/MM/dd and HH:mm, whatever format the
                // editor returned; input that does not parse stays as entered.
                case colPricingDate:
                    var bandColumn = bandedGridView1.Bands[1].Columns[0];
                    var bandColumn1 = bandedGridView1.Bands[1].Columns[1];
                    DateTime time = DateTime.Now;
                    if (e.Column == bandColumn)
                    {
                        if (DateTime.TryParse((e.Value?.ToString() ?? ""), out time))
                            dataRow[bandColumn.FieldName] = $"{time.ToString("yyyy/MM/dd")}";
                    }
                    else
                    {
                        if (DateTime.TryParse((e.Value?.ToString() ?? ""), out time))
                        {
                            dataRow[bandColumn1.FieldName] = ((DateTime.Parse(e.Value?.ToString() ?? "")).ToString("HH:mm"));
                            gridControl1.RefreshDataSource();
                        }
                    }
                    break;
                // An expiry date is written into the second column of every data band; the tenor
                // is filled by ricobData_EditValueChanged. Repricing and notification run even
                // when the date does not parse.
                case colExpiry:
                    DateTime date = DateTime.Now;
                    if (DateTime.TryParse((e.Value?.ToString() ?? ""), out date))
                    {
                        for (int i = 1; i < bandCount; i++)
                        {
                            var v = bandedGridView1.Bands[i].Columns[1];
                            dataRow[v.FieldName] = $"{date.ToString("yyyy/MM/dd")}";
                        }
                    }
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                // Barrier edits go through BarrierPriceOrType, which turns a price into its type
                // text or a type into a price; the grid is then repriced and listeners are
                // notified.
                case colUpBarrier:
                case colLowBarrier:

                    BarrierPriceOrType(e, rowName);
                    string v3 = e.Value.ToString().ToLower();
                    Regex r = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");

                    setGreeks2("");
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                // Only the value column reacts. The forward is reformatted to four decimals, and
                // then both Greeks and barrier prices are recomputed, because CalStrikeByType
                // prices each barrier type from the forward.
                case colForward:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        string value = ValueFormat(rowName, e.Value?.ToString() ?? "", 4);
                        dataRow[e.Column.FieldName] = value;

                        setGreeks2("");
                        CalBarrier();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                // A style change updates the Style cell and rebuilds the Model choices for the
                // same band, putting the first allowed model into the Model cell. The text must be
                // an ExType name or Enum.Parse throws. When there are no Style or Model rows, the
                // handler returns before recording the change.
                case colStyle:
                    var style = dt.Select($"Name='{colStyle}' or Name='{colModel}'");
                    if (style.Any())
                    {
                        foreach (DataRow d in style)
                        {
                            string name = d["name"]?.ToString() ?? "";

                            switch (name)
                            {
                                case colStyle:
                                    d[ifLeg] = e.Value;
                                    break;
                                case colModel:
                                    d[ifLeg] = SetPricingModel((ExType)Enum.Parse(typeof(ExType), e.Value?.ToString() ?? ""));
                                    break;
                                default:
                                    continue;
                            }

                        }
                        setGreeks2("");
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    else
                    {
                        return;
                    }
                    break;
                // The depo row copies the new rate into the first column of every data band,
                // looked up by Curreny + " Depo%"; any other row only triggers repricing and
                // notification.
                default:
                    if (rowName.Contains(colDepo))
                    {
                        var depo = dt.Select($"Name='" + Curreny + " Depo%'");
                        for (int i = 1; i < bandCount; i++)
                        {
                            var v = bandedGridView1.Bands[i].Columns[0];
                            depo[0][v.FieldName] = e.Value;
                        }

                    }
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
            }

            // Records each row name and column once. The list is rebuilt in setDataTable and
            // cleared by a market data refresh.
            if (!dicCellChanged2.ContainsKey(rowName))
            {
                List<string> ls = new List<string>();
                ls.Add(e.Column.FieldName);
                dicCellChanged2.Add(rowName, ls);
            }
            else
            {
                var ls = dicCellChanged2[rowName];
                if (!ls.Contains(e.Column.FieldName)) ls.Add(e.Column.FieldName);
            }


        }
        /// <summary>
        /// Colours cells. In data bands, cells that isEditBool rejects take CStyle.BackColor; any
        /// cell recorded in dicCellChanged2 then gets a teal background (11, 118, 136) with white
        /// text, which wins because it is set later.
        /// </summary>
        private void bandedGridView2_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;


            int focusRow = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[focusRow]["name"]?.ToString() ?? "";
            string direction = dt.Rows[focusRow]["Leg0"]?.ToString() ?? "";
            //设置Band中单元格的颜色
            DevExpress.XtraGrid.Columns.GridColumn k1 = bandedGridView1.Bands[0].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn k2 = bandedGridView1.Bands[0].Columns[1];
            if (k1 != e.Column && k2 != e.Column)
                if (!isEditBool(focusRow, e.Column))

                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            if (dicCellChanged2 != null && dicCellChanged2.Count > 0)
            {
                if (dicCellChanged2.ContainsKey(name))
                {
                    foreach (var d in dicCellChanged2[name])
                    {

                        if (e.Column.FieldName == d)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Group values are the GroupName numbers written by setColumnData and stored as strings,
        /// so "0" to "3" map back to the section titles; any other value keeps the default text.
        /// </summary>
        private void bandedGridView2_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo obj = e.Info as GridGroupRowInfo;
            if (obj != null)
            {
                string s = obj.EditValue.ToString();
                switch (s)
                {
                    case "0": obj.GroupText = "Basis";
                        break;
                    case "1": obj.GroupText = "More Market Data";
                        break;
                    case "2": obj.GroupText = "Greeks";
                        break;
                    case "3": obj.GroupText = "Result";
                        break;
                }

            }
        }
        delegate void ComboxTenors(List<DdlnDefTbl> list);

        /// <summary>
        /// Fills the tenor combo with each entry's DdlnNm, moving to the UI thread first when
        /// needed.
        /// </summary>
        private void setComboxTenors(List<DdlnDefTbl> list)
        {
            if (this.InvokeRequired)
            {
                Invoke(new ComboxTenors(setComboxTenors), new object[] { list });
                return;
            }

            ricobTenor.Items.Clear();

            foreach (var l in list)
            {
                ricobTenor.Items.Add(l.DdlnNm);
            }

        }

        /// <summary>
        /// Switching broker (the futures product) rebuilds everything tied to it: the currency and
        /// the labels that carry it, the contract list in FuturesMap, the Contract, Product, Expiry
        /// and Unit rows, the forward, then initAsset, the vol and the barrier prices. Every
        /// dt.Select result here is indexed at [0], so all these rows must exist.
        /// </summary>
        private void ricobBroker_EditValueChanged(object sender, EventArgs e)
        {
            int cons = 2;
            var f = (sender as ComboBoxEdit).Text;
            poAsset = FuMap.GetT2(f);
            var g = dt.Select("Name='Instrument'");
            g[0]["Leg0"] = f;
            var r = dt.Select("Name='Contract'");

            //记录旧的币种
            oldCurreny = Curreny;
            Curreny = this.IFxoPricingToolBLLService.GetValueByShortName(FuMap.GetT2(f).MarketShortname);
            // The depo row is still named with the old currency, so it is found with oldCurreny
            // and renamed below.
            var nColorPips = dt.Select("Name= '" + oldCurreny + " Depo%'");
            var nPrice = dt.Select("Name= 'Price'");
            var nPr = dt.Select("Name= 'Premium'");
            nPrice[0]["Name1"] = Curreny + " Pips";
            nPr[0]["Name1"] = Curreny;
            nColorPips[0]["Name"] = Curreny + colDepo;
            // The info box says the product has no currency; by this point the labels above have
            // already been rewritten without one.
            if (string.IsNullOrEmpty(Curreny)) Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("该产品不存在币种！");
            var quote = dt.Select($"Name='{colQuote}'");
            quote[0]["Leg0"] = Curreny;
            var row5 = dt.Select($"Name='{colProduct}'");
            var row6 = dt.Select($"Name='{colExpiry}'");
            var row7 = dt.Select($"Name='{colForward}'");
            var volRow = dt.Select($"Name='{colVol}'");
            var bandColumn1 = bandedGridView1.Bands[1].Columns[0];
            var bandColumn2 = bandedGridView1.Bands[1].Columns[1];
            List<FuturesCode> list = this.IFxoPricingToolBLLService.SelectFuturescode(f);
            // FuturesMap is replaced by the broker's contracts; a Shortname that is already
            // present is skipped, so the first occurrence wins.
            FuturesMap.Clear();
            foreach (FuturesCode l in list)
            {
                if (!FuturesMap.ContainsT1(l.Shortname)) FuturesMap.Add(l.Shortname, l);
            }
            if (FuturesMap.Count > 0)
            {
                PublicFuturesCode = FuturesMap.GetAllT2()[0];
                setAsset(FuturesMap.GetAllT1());
                r[0]["Leg0"] = PublicFuturesCode.Shortname;
                row5[0]["Leg0"] = PublicFuturesCode.Name;
            }
            else
            {
                PublicFuturesCode = new FuturesCode();
                setAsset(null);
                // With no contracts, a product whose Markettype is "S" fills Contract and Product
                // from itself. Any other product shows a "no contract under this product" box and
                // fills those rows from a blank FuturesCode.
                if ("S".Equals(poAsset.Markettype))
                {
                    r[0]["Leg0"] = poAsset.Shortname;
                    row5[0]["Leg0"] = poAsset.Name;
                }
                else
                {
                    Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("该产品下不存在合约！");
                    r[0]["Leg0"] = PublicFuturesCode.Shortname;
                    row5[0]["Leg0"] = PublicFuturesCode.Name;
                }
            }
            if (PublicFuturesCode != null)
            {
                if (!string.IsNullOrEmpty(PublicFuturesCode.MaturityDate))
                {
                    // The yyyyMMdd maturity is sliced 4-2-2 into yyyy/MM/dd, and DateToTennor
                    // turns the same date into a day-count tenor.
                    row6[0][bandColumn2.FieldName]
                    = $"{PublicFuturesCode.MaturityDate.Substring(0, 4)}/{PublicFuturesCode.MaturityDate.Substring(4, 2)}"
                    + $"/{PublicFuturesCode.MaturityDate.Substring(6, 2)}";

                    row6[0][bandColumn1.FieldName] = DateToTennor(PublicFuturesCode.MaturityDate);
                    DateTime delvDateTime = DateTime.ParseExact(PublicFuturesCode.MaturityDate, "yyyyMMdd", CultureInfo.CurrentCulture);
                }
                else
                {
                    row6[0][bandColumn1.FieldName] = "";
                    row6[0][bandColumn2.FieldName] = "";
                }



            }
            var unit = dt.Select($"Name='Unit metric tonne'");
            if (FuMap.GetT2(f).Lotunit != null)
                unit[0]["Leg0"] = FuMap.GetT2(f).Roundlot.ToString() + comdtyUnitMap.GetT2(FuMap.GetT2(f).Lotunit);
            else
                unit[0]["Leg0"] = FuMap.GetT2(f).Roundlot;
            // Forward (Leg0) becomes the bid/ask mid of the selected contract; when no market data
            // comes back, the previous forward stays.
            Futuresdata futuresdata = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);
            if (futuresdata != null)

                row7[0]["Leg0"] = (futuresdata.Spotbid + futuresdata.Spotask) / cons;
            // initAsset reruns depo, forward, barriers, vol choices and Greeks for the new
            // currency and contract before the vol cell is set below.
            initAsset();

            // Unlike Refresh, this leaves PublicFuturesCode null when there are no contracts, so
            // getVol reads only the vol settings and keeps the last market data.
            if (FuturesMap.Count > 0) PublicFuturesCode = FuturesMap.GetAllT2()[0]; else
            {
                PublicFuturesCode = null;
            }

            // getVol("") uses the product's default window, taken from the first setting's
            // Volsample1.
            volRow[0][bandColumn2.FieldName] = toFormat(getVol(""), 4);

            CalBarrier();


            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// Selecting a contract updates Contract, Product, the Expiry date and tenor, Unit (from
        /// the contract's product), the vol, the forward and the barrier prices. MaturityDate must
        /// be yyyyMMdd, or Substring and ParseExact throw.
        /// </summary>
        private void ricobAsset_EditValueChanged(object sender, EventArgs e)
        {
            var f = (sender as ComboBoxEdit).Text;
            PublicFuturesCode = FuturesMap.GetT2(f);
            var row4 = dt.Select("Name='Contract'");
            var row5 = dt.Select($"Name='{colProduct}'");
            var row6 = dt.Select($"Name='{colExpiry}'");
            var volRow = dt.Select($"Name='{colVol}'");
            var bandColumn1 = bandedGridView1.Bands[1].Columns[0];
            var bandColumn2 = bandedGridView1.Bands[1].Columns[1];
            row4[0]["Leg0"] = f;
            row5[0]["Leg0"] = FuturesMap.GetT2(f).Name;
            row6[0][bandColumn2.FieldName] = $"{FuturesMap.GetT2(f).MaturityDate.Substring(0, 4)}/{FuturesMap.GetT2(f).MaturityDate.Substring(4, 2)}"
                + $"/{FuturesMap.GetT2(f).MaturityDate.Substring(6, 2)}";
            row6[0][bandColumn1.FieldName] = DateToTennor(row6[0][bandColumn2.FieldName]?.ToString() ?? "");
            DateTime delvDateTime = DateTime.ParseExact(FuturesMap.GetT2(f).MaturityDate, "yyyyMMdd", CultureInfo.CurrentCulture);
            var unit = dt.Select($"Name='Unit metric tonne'");
            if (FuMap.GetT2(FuturesMap.GetT2(f).FuturesShortname).Lotunit != null)
                unit[0]["Leg0"] = FuMap.GetT2(FuturesMap.GetT2(f).FuturesShortname).Roundlot.ToString() + comdtyUnitMap.GetT2(FuMap.GetT2(FuturesMap.GetT2(f).FuturesShortname).Lotunit);
            else
                unit[0]["Leg0"] = FuMap.GetT2(FuturesMap.GetT2(f).FuturesShortname).Roundlot;
            // An implied-vol choice sets the vol to 5.0; otherwise the historical vol is
            // recomputed for the window shown in the first column.
            if (volRow[0][bandColumn1.FieldName].ToString().Contains(colImpliedVol))
                volRow[0][bandColumn2.FieldName] = 5.0;
            else
                volRow[0][bandColumn2.FieldName] = toFormat(getVol(volRow[0][bandColumn1.FieldName]?.ToString() ?? ""), 4);
            setForward();

            CalBarrier();


            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// Returns the historical vol for the current contract. volday is the combo text:
        /// colHistorical is removed and the rest is parsed as the day count, and an empty volday
        /// takes the default window from the first setting's Volsample1. With no settings, VolDays
        /// is left unset and the service is still called.
        /// </summary>
        private double getVol(string volday)
        {
            int cons = 2;
            double vol = Double.NaN;
            List<Historicalvolsetting> l = new List<Historicalvolsetting>();
            // Market data is re-read only when both a contract and a product exist; otherwise the
            // data field keeps its previous value and still feeds FuturesNewPrice.
            if (PublicFuturesCode != null && poAsset != null)
            {
                data = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);

                l = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);

            }
            else
            {
                if (poAsset != null)
                {

                    l = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
                }
            }
            HisVolArgument args = new HisVolArgument();
            args.FuturesCodeShortname = PublicFuturesCode == null ? null : PublicFuturesCode.Shortname;
            if (data != null)
                args.FuturesNewPrice = Convert.ToDouble((data.Spotask + data.Spotbid) / cons);
            if (l.Count > 0)
            {
                if (!string.IsNullOrEmpty(volday))
                    volday = volday.Replace(colHistorical, "");
                args.VolDays = new int[1];

                // [0-9]* matches runs of digits, so replacing them with "" leaves only the
                // non-digit text, and removing that text from s leaves the digits. For "20abc",
                // the non-digit text is "abc" and s becomes "20".
                Regex reg = new Regex(@"[0-9]*");

                string s = hisvoldaysMap.GetT2(l[0].Volsample1);

                s = s.Replace(reg.Replace(s, ""), "");

                // An explicit window takes priority over the default. Convert.ToInt32 accepts
                // surrounding spaces but throws on any other leftover text.
                args.VolDays[0] = string.IsNullOrEmpty(volday) ? Convert.ToInt32(s) : Convert.ToInt32(volday);

            }
            vol = this.IFxoPricingToolBLLService.GetHisVol(args);
            return vol;
        }

        /// <summary>
        /// A tenor choice sets Leg0 of the Expiry row, passes the currency, spot value date and
        /// tenor to AdvanceDate and writes the returned date into NGridColumn0. setDepo then reads
        /// that date, and Greeks are recomputed.
        /// </summary>
        private void ricobTenor_EditValueChanged(object sender, EventArgs e)
        {
            var f = (sender as TextEdit).Text;

            var r = dt.Select($"Name='{colExpiry}'");
            r[0]["Leg0"] = f;
            string date = calValueDate("SPOT", Curreny);
            string dd2 = this.IFxoPricingToolBLLService.AdvanceDate(Curreny, timeToInt(date), f).ToString("yyyy/MM/dd");
            r[0]["NGridColumn0"] = dd2;

            setDepo();

            setGreeks2("");

        }

        /// <summary>
        /// ricobData is shared by the pricing-date, window and expiry cells, so only an edit on the
        /// Expiry row goes on. The text date becomes NGridColumn0 and its day-count tenor becomes
        /// Leg0.
        /// </summary>
        private void ricobData_EditValueChanged(object sender, EventArgs e)
        {
            var focusedRow = bandedGridView1.GetFocusedDataRow();
            if (focusedRow == null || (focusedRow["Name"]?.ToString() ?? "") != colExpiry) return;

            var r = dt.Select($"Name='{colExpiry}'");

            string date = calValueDate("SPOT", Curreny);

            var f = (sender as TextEdit).Text;

            var d = (sender as DateEdit).DateTime;



            r[0]["NGridColumn0"] = f;
            r[0]["Leg0"] = DateToTennor(f);

            setDepo();

            setGreeks2("");


        }
        /// <summary>
        /// Counts days from the CNY spot value date to the given date and returns them as
        /// "&lt;n&gt;D": 30 days after spot gives "30D", and a date before spot gives a negative
        /// count. The input may use / or - separators but must be yyyyMMdd once they are removed.
        /// If the spot date text does not parse, the result is "0D"; CNY is used whatever the
        /// current currency is.
        /// </summary>
        private string DateToTennor(string date)
        {
            string s = "";
            int iDay = 0;
            string date1 = calValueDate("SPOT", "CNY");
            if (date.Contains("/") || date.Contains("-"))
                date = date.Replace("/", "").Replace("-", "");

            DateTime maturityDate = DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.CurrentCulture);

            DateTime nowDate = DateTime.Now;
            if (DateTime.TryParse(date1, out nowDate))
            {
                iDay = (maturityDate - nowDate).Days;
            }
            s = iDay.ToString() + "D";
            return s;
        }

        /// <summary>
        /// For the vol choice, implied vol shows a fixed 5.0, and any historical window recomputes
        /// the vol to four decimals.
        /// </summary>
        private void ricobhisvol_EditValueChanged(object sender, EventArgs e)
        {
            var r = dt.Select($"Name='{colVol}'");
            string si = (sender as TextEdit).Text;
            r[0]["Leg0"] = si;
            if (si.Contains(colImpliedVol))
                r[0]["NGridColumn0"] = 5.0;
            else
                r[0]["NGridColumn0"] = toFormat(getVol(si), 4);
            setGreeks2("");

        }

        /// <summary>
        /// The Call/Put and side choices write Leg0 of their row, found by literal name, and then
        /// reprice.
        /// </summary>
        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            var f = (sender as TextEdit).Text;
            var r = dt.Select($"Name='Call/Put'");
            r[0]["Leg0"] = f;
            setGreeks2("");

        }

        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            var f = (sender as TextEdit).Text;
            var d = dt.Select($"Name='Direction'");
            d[0]["Leg0"] = f;

            setGreeks2("");
        }
        #endregion

        #region 界面刷新
        /// <summary>
        /// Recompute order: setDepo reads the Expiry date, and the forward must be set before
        /// CalBarrier turns barrier types into prices; vol choices follow, and Greeks come last.
        /// </summary>
        private void initAsset()
        {
            setDepo();

            setForward();

            CalBarrier();

            setHisvol();
            //greek
            setGreeks2("");
        }
        /// <summary>
        /// Takes the first curve whose Currencies equals Curreny and asks GetFloatingRate with its
        /// name, today and the Expiry date. The result is rounded to seven decimals and shown as a
        /// percent with five decimals, so 0.023456789 becomes 0.0234568 and displays as 2.34568.
        /// Any failure, such as no curve for the currency, is swallowed and the row keeps its old
        /// value; the grid refreshes either way.
        /// </summary>
        private void setDepo()
        {
            if (string.IsNullOrEmpty(Curreny)) return;

            try
            {
                string depoBaseKey = $"{Curreny}  Depo%";
                List<Curves> l = this.IFxoPricingToolBLLService.selectCurves();

                List<Curves> cs = l.Where((Curves a) => { if (Curreny == a.Currencies) { return true; } else return false; }).ToList();

                string cNames = cs[0].CurvesName;
                int year = 0;
                int maturityDate = 0;
                double depo = 0;
                var row23 = dt.Select($"Name= 'Expiry'");
                string dd2 = row23[0]["NGridColumn0"]?.ToString() ?? "";
                // Both dates become yyyyMMdd integers; if the Expiry text does not parse,
                // maturityDate stays 0.
                int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out year);
                int.TryParse(dd2.Replace("/", "").Replace("-", ""), out maturityDate);

                //根据币种日期获取Depo
                depo = this.IFxoPricingToolBLLService.GetFloatingRate(cNames, year, maturityDate);
                depo = Math.Round(depo, 7, MidpointRounding.AwayFromZero);//四舍五入

                depo = depo * 100;//将模型中的小数利率值转成%的。

                var rowColorpips = dt.Select($"Name= '" + Curreny + " Depo%'");
                rowColorpips[0]["Leg0"] = toFormat(depo, 5);
            }
            catch (Exception)
            {
            }
            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// Writes the bid/ask mid of the current contract into the Forward row; with no contract,
        /// no product or no market data, the row is unchanged.
        /// </summary>
        private void setForward()
        {
            int cons = 2;
            if (poAsset == null || PublicFuturesCode == null) return;
            var rowForward = dt.Select("Name='Forward'");
            Futuresdata data = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);
            if (data != null)

                rowForward[0]["Leg0"] = (data.Spotbid + data.Spotask) / cons;
        }

        /// <summary>
        /// Replaces the contract list on the UI thread; a null list clears the list and adds
        /// nothing.
        /// </summary>
        private void setAsset(List<string> futuerlist)
        {
            if (this.InvokeRequired)
            {
                Invoke(new setList(setAsset), new object[] { futuerlist });
                return;
            }

            ricobAsset.Properties.Items.Clear();
            if (futuerlist == null) return;
            ricobAsset.Properties.Items.AddRange(futuerlist);

        }
        private void setBroker(List<string> futuerlist)
        {
            if (this.InvokeRequired)
            {
                Invoke(new setList(setBroker), new object[] { futuerlist });
                return;
            }

            ricobBroker.Properties.Items.Clear();

            ricobBroker.Properties.Items.AddRange(futuerlist);

        }
        delegate void setList(List<string> futuerlist);

        /// <summary>
        /// Rebuilds the vol choices with colImpliedVol first, then the labels for up to four sample
        /// windows of the first setting, skipping duplicates. Every data band's Vol row is then set
        /// to the first item, implied vol, with the value 5.0. With no settings, only implied vol
        /// is offered and the rows are untouched; errors inside are swallowed, and poAsset must be
        /// non-null.
        /// </summary>
        private void setHisvol()
        {

            if (this.InvokeRequired)
            {
                Action act = () => setHisvol();
                Invoke((Delegate)act);
                return;
            }
            List<Historicalvolsetting> l = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
            ricobhisvol.Properties.Items.Clear();
            ricobhisvol.Properties.Items.Add(colImpliedVol);
            if (l.Count > 0)
            {
                try
                {
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(l[0].Volsample1)))
                        ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(l[0].Volsample1));
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(l[0].Volsample2)))
                        ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(l[0].Volsample2));
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(l[0].Volsample3)))
                        ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(l[0].Volsample3));
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(l[0].Volsample4)))
                        ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(l[0].Volsample4));

                    var r = dt.Select(string.Format("Name= '{0}'", colVol));
                    int k = bandedGridView1.Bands.Count;
                    for (int i = 1; i < k; i++)
                    {
                        var v = bandedGridView1.Bands[i].Columns[0];
                        var d = bandedGridView1.Bands[i].Columns[1];
                        r[0][v.FieldName] = ricobhisvol.Properties.Items[0];
                        r[0][d.FieldName] = 5.0;
                    }
                }
                catch (Exception)
                {
                }


            }
        }
        /// <summary>
        /// Fixed editable rows for band 1: the first column for pricing date, expiry, Call/Put,
        /// vol, asset, broker, strike and direction, and the second column for strike, pricing date
        /// and expiry.
        /// </summary>
        private void setDefaultEditColumn()
        {
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colPricingDate);
            editName1.Add(colExpiry);
            editName1.Add(colCallPut);
            editName1.Add(colVol);
            editName1.Add(colAsset);
            editName1.Add(colBroker);
            editName1.Add(colStrike);
            editName1.Add(colDirection);

            editName2.Add(colStrike);
            editName2.Add(colPricingDate);
            editName2.Add(colExpiry);

        }
        /// <summary>
        /// RowHandle here is a data-source index. A cell is editable when it is band 1's first or
        /// second column and the row name is in editName1 or editName2, or when its column is
        /// listed under the row name in dicEditInt, which also covers the other bands.
        /// </summary>
        bool isEditBool(int RowHandle, GridColumn gc)
        {
            bool isEdit = false;
            var dr = dt.Rows[RowHandle];
            string name = dr["name"]?.ToString() ?? "";
            var b = bandedGridView1.Bands[1];
            if (gc == b.Columns[0] && editName1.Contains(name))
            {
                isEdit = true;
                return isEdit;
            }
            else if (gc == b.Columns[1] && editName2.Contains(name))
            {
                isEdit = true;
                return isEdit;
            }
            if (dicEditInt.ContainsKey(name))
            {
                List<string> ls = dicEditInt[name];
                foreach (var l in ls)
                {
                    if (gc == bandedGridView1.Columns[l])
                    {
                        isEdit = true;
                        return isEdit;
                    }
                }
            }

            return isEdit;
        }
        /// <summary>
        /// Returns a separate table: Copy keeps the schema and rows, Clear empties the rows, and
        /// dt's rows are then re-added in order from their values.
        /// </summary>
        public override DataTable getDataTable()
        {
            DataTable dataTable = dt.Copy();
            dataTable.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dataTable.Rows.Add(dt.Rows[i].ItemArray);
            }
            return dataTable;
        }

        /// <summary>
        /// Handles a barrier edit. In a type column (NGridColumn) of the edited band, the typed
        /// text goes to setBarrier, which computes the price. In a price column (Leg), the number
        /// is parsed (0 if parsing fails) and CalTypebyStrike turns it, with Call/Put and the
        /// forward, into type text; the price is written back at five decimals alongside that type.
        /// </summary>
        private void BarrierPriceOrType(DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e, string rowName)
        {
            var dr = dt.Select($"name='" + rowName + "'");

            // getBandIndex gives the band that holds the edited column, so the column pair used
            // below belongs to that band.
            int Index = getBandIndex(e.Column);
            var bandCount = bandedGridView1.Bands.Count;
            const int decimals = 5;
            if (e.Column.FieldName.Contains("NGridColumn"))
            {
                var bandCounts = bandedGridView1.Bands.Count;
                string rows = $"name='{colCallPut}' or name='{colExpiry}' or " +
                    $"name='{colSpot}' or name='{colStrike}'or name='{colVol}'or name='{colForward}' or " +
                    $"name='{colVolSpreed}' or name='{colUpBarrier}' or name='{colLowBarrier}' or name='{colBarrier}' or " +
                    $"name='{colRebate}' or name='{colUpBarrierRebate}' or name='{colLowBarrierRebate}'";
                var dr1 = dt.Select(rows);
                var gridColumn1 = bandedGridView1.Bands[Index].Columns[0];
                var gridColumn = bandedGridView1.Bands[Index].Columns[1];
                if (gridColumn == e.Column)
                {
                    setBarrier(dr1, Index, e.Value, rowName);
                }
            }
            else if (e.Column.FieldName.Contains("Leg"))
            {

                var bandCounts = bandedGridView1.Bands.Count;
                string rows = $"name='{colCallPut}' or " +
                    $" name ='{colExpiry}'or name='{colForward}' or name='{colSpot}' or name='" + rowName + "' or name='" + colVol + "'";
                var dr1 = dt.Select(rows);
                var gridColumn1 = bandedGridView1.Bands[Index].Columns[0];
                var gridColumn = bandedGridView1.Bands[Index].Columns[1];
                if (gridColumn1 == e.Column)
                {
                    double value = 0;
                    double.TryParse(e.Value?.ToString() ?? "", out value);
                    PricingData pd = getPricingData2(dr1, gridColumn1, gridColumn, value);
                    double pa = 0;
                    if (colUpBarrier.Equals(rowName) || colBarrier.Equals(rowName))
                    {
                        pa = pd.HBarrier;
                    }
                    else if (colLowBarrier.Equals(rowName))
                    {
                        pa = pd.LBarrier;
                    }
                    double expiryYear1 = iFxoPricingToolBLLService.Days2Year(DateTime.Now.ToString("yyyyMMdd"), pd.ExpireDate.Replace("/", ""));
                    //更新Strike

                    string v = iFxoPricingToolBLLService.CalTypebyStrike(value, pd.CPType, pd.Forward);
                    if (dr != null && dr.Count() > 0)
                    {
                        dr[0][gridColumn1.FieldName] = toStr(value, decimals);
                        dr[0][gridColumn.FieldName] = v;
                    }
                }
            }

        }

        /// <summary>
        /// Recomputes both barrier prices in band 1 from their current type text by passing an
        /// empty value to setBarrier.
        /// </summary>
        private void CalBarrier()
        {
            const int Index = 1;

            string rows = $"name='{colCallPut}' or name='{colExpiry}' or name='{colSpot}' or name='{colStrike}' or " +
                $"name='{colVol}' or name='{colForward}' or " +
                $"name='{colVolSpreed}' or name='{colUpBarrier}' or name='{colLowBarrier}' or name='{colBarrier}' or " +
                $"name='{colRebate}' or name='{colUpBarrierRebate}' or name='{colLowBarrierRebate}'";
            var dr1 = dt.Select(rows);

            setBarrier(dr1, Index, "", colUpBarrier);
            setBarrier(dr1, Index, "", colLowBarrier);
        }
        /// <summary>
        /// Turns a barrier type into a price for band i; an empty Value means the type is read from
        /// the rows through getPricingData2. "dns" and delta types such as "25d" write into the
        /// single Barrier row, or the upper or lower row when there is none. Other types, such as
        /// "5%OTMF", go to the row named by optType, and an empty optType falls back to OptionType.
        /// </summary>
        public override void setBarrier(DataRow[] drS, int i, object Value, string optType)
        {
            var bandCount = bandedGridView1.Bands.Count;

            var drBarrier = dt.Select($"name='{colBarrier}'");

            var drUBarrier = dt.Select($"name='{colUpBarrier}'");
            var drLBarrier = dt.Select($"name='{colLowBarrier}'");
            var gridColumn1 = bandedGridView1.Bands[i].Columns[0];
            var gridColumn = bandedGridView1.Bands[i].Columns[1];


            PricingData pd = getPricingData2(drS, gridColumn1, gridColumn, Value);


            if (string.IsNullOrEmpty(optType))
            {
                optType = OptionType;
            }
            if (string.IsNullOrEmpty(Value?.ToString() ?? ""))
            {
                if (optType.Equals(colUpBarrier)) Value = pd.HBarrierType;
                else Value = pd.LBarrierType;

            }
            // Without a single Barrier row, the delta branches write into the lower row for
            // colLowBarrier and the upper row otherwise.
            if (drBarrier.Length == 0) drBarrier = optType == colLowBarrier ? drLBarrier : drUBarrier;
            string type = Value.ToString().ToLower();
            #region  上界Strike
            int bandIndex = i;
            int bandIndexs = i;
            double strike = 0;
            var bandColumn1 = bandedGridView1.Bands[bandIndex].Columns[0];
            var bandColumn = bandedGridView1.Bands[bandIndex].Columns[1];
            var more = dt.Select(string.Format("name='{0}'", colDelta));

            string type1 = "";
            // The delta pattern, applied after lower-casing, is 1 to 9999 with no leading zero, or
            // up to four digits with one or two decimals, followed by one letter. With the d
            // check, "25d" and "12.5d" match, while "5%otmf" does not.
            Regex r = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");

            int handles = 5;
            // "dns" sets the delta row to 50 (or -50 for puts), takes the vol at 0.5 delta and
            // writes the result into the single-barrier row, or, when the table has none, into the
            // upper or lower row named by optType.
            if (type == "dns")
            {

                // The vol and delta rows are updated before getPricingData2 is called again, so
                // the strike is computed from the new vol.
                setVol(0.5, "D", bandIndexs);
                if (pd.CPType.ToUpper().Contains("P"))
                    more[0][bandColumn1.FieldName] = (-50).ToString() ?? "";
                else
                    more[0][bandColumn1.FieldName] = 50.ToString() ?? "";
                #region 

                pd = getPricingData2(drS, gridColumn1, gridColumn, Value);

                strike = this.IFxoPricingToolBLLService.CalStrikeByType(pd.HBarrierType, pd.CPType, pd.Forward);

                strike = toDouble(strike, handles);

                type1 = this.IFxoPricingToolBLLService.CalTypebyStrike(strike, pd.CPType, pd.Forward);

                drBarrier[0][bandColumn1.FieldName] = toFormat(strike, handles);
                drBarrier[0][bandColumn.FieldName] = type1;
                #endregion

            }
            else if (r.IsMatch(type) && type.Contains("d"))
            {
                // The number before d is the delta in percent: "25d" gives 25, the delta row shows
                // 25 (or -25 for puts), and setVol gets 0.25.
                string pers = type.Split(new char[] { 'd' })[0];
                double per = 0;

                double.TryParse(pers, out per);
                if (pd.CPType.ToUpper().Contains("P"))
                    more[0][bandColumn1.FieldName] = "-" + per.ToString();
                else
                    more[0][bandColumn1.FieldName] = (per.ToString() ?? "");

                setVol((per / 100.0), "D", bandIndexs);

                #region 
                pd = getPricingData2(drS, gridColumn1, gridColumn, Value);
                // Both delta branches price from HBarrierType, whichever barrier optType names.
                strike = this.IFxoPricingToolBLLService.CalStrikeByType(pd.HBarrierType, pd.CPType, pd.Forward);
                type1 = this.IFxoPricingToolBLLService.CalTypebyStrike(strike, pd.CPType, pd.Forward);

                strike = toDouble(strike, handles);

                drBarrier[0][bandColumn1.FieldName] = toFormat(strike, handles);
                // The type cell keeps the user's text upper-cased, such as "25D", while the dns
                // branch writes the type derived from the strike.
                drBarrier[0][bandColumn.FieldName] = Value?.ToString()?.ToUpper() ?? "";
                #endregion
            }
            #endregion
            else
            {
                #region 
                // Plain types price only the barrier named by optType and leave the other barrier
                // and the delta row untouched; any optType other than colLowBarrier or
                // colUpBarrier writes nothing.
                pd = getPricingData2(drS, gridColumn1, gridColumn, Value);
                if (optType == colLowBarrier)
                {
                    strike = this.IFxoPricingToolBLLService.CalStrikeByType(pd.LBarrierType, pd.CPType, pd.Forward);
                    drLBarrier[0][bandColumn1.FieldName] = toFormat(strike, handles);
                    drLBarrier[0][bandColumn.FieldName] = Value?.ToString()?.ToUpper() ?? "";
                }
                else if (optType == colUpBarrier)
                {
                    strike = this.IFxoPricingToolBLLService.CalStrikeByType(pd.HBarrierType, pd.CPType, pd.Forward);
                    drUBarrier[0][bandColumn1.FieldName] = toFormat(strike, handles);
                    drUBarrier[0][bandColumn.FieldName] = Value?.ToString()?.ToUpper() ?? "";
                }
                #endregion
            }
        }
        #endregion
        #region 获取UI
        /// <summary>
        /// Raised with getPayoffPo() after loading and after most edits; every raise checks for
        /// null first, so having no subscriber is fine.
        /// </summary>
        public override event PricingUIValue UIValueChanged;
        #endregion

        /// <summary>
        /// Disposes the components container created in InitializeComponent, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the components container and sets font scaling; all grid setup happens in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
