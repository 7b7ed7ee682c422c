/*
 * Prices vanilla FX option legs in a DevExpress banded grid. Each DataTable row is one named
 * quantity (Spot, Strike, Vol, Price and so on), and each band from index 1 is one leg, stored in
 * the table columns Leg(i-1) and NGridColumn(i-1). loadUI fills the table from poList through
 * setDataTableNew, and setDateTOpo rebuilds poList from the table, so band order, list order and
 * column positions must match. An edit first passes bandedGridView1_ValidatingEditor, which sets
 * iw, then bandedGridView1_CellValueChanged, which reprices that leg through the pricing service.
 * The per-cell combo editors run their own recalculation chains, and several of them end by
 * raising UIValueChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using Ats.Model.DX;
using Ats.Model.DataManager.StaticData;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using System.Text.RegularExpressions;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using DevExpress.Utils;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Inherits from BasePricingUI the grid, the view, the table field dt, the dictionaries
    /// dicCellChanged, dicPricPo and dicEditInt, the col* row-name constants and many set*
    /// recalculation steps. This class adds the cell editors, the validation rules, band-wise
    /// repricing and the round trip between poList and the table.
    /// </summary>
    public class VanillaUI_ExtenSion : BasePricingUI
    {
        #region private varialbe
        /// <summary>
        /// Created in the Load handler. gridControl1_Paint returns at once while this is null, so
        /// merged cells are drawn only after the control has loaded.
        /// </summary>
        MyGridPainter myGridPainter = null;
        /// <summary>
        /// Maps each group caption to the ordered row names of that group. Each table build
        /// recreates it, and the position of a group among the keys becomes the number written into
        /// the GroupName column.
        /// </summary>
        private Dictionary<string, List<string>> dicNames;
        /// <summary>
        /// Overlay that setUIStatus(false) shows over gridControl1 and setUIStatus(true) hides,
        /// around the longer recalculations.
        /// </summary>
        Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
        /// <summary>
        /// Filled by setDefaultEditColumn and read by isEditBool together with editName2. Deposit
        /// rows are listed once as "Depo%", because isEditBool shortens any name containing "Depo%"
        /// before the lookup.
        /// </summary>
        List<string> editName1 = null;//选中grid的第一列可编辑
        /// <summary>
        /// Holds only Price and the vol spread row. Outside the Price special case, these are the
        /// only rows whose second column can be opened for editing.
        /// </summary>
        List<string> editName2 = null;//选中grid的第二列可编辑
        /// <summary>
        /// Backing store for the IFxoPricingToolBLLService property. Every date, rate, strike and
        /// vol lookup in this class goes through it, so it must be assigned before Load runs
        /// loadUI.
        /// </summary>
        private IFxoPricingToolBLLService iFxoPricingToolBLLService;
        string optionType = "";
        /// <summary>
        /// Written by setDataTable and setDataTableNew as a "yyyy/MM/dd" string from
        /// calValueDate("SPOT", ...). ricobData_EditValueChanged parses it back to count the days
        /// to a picked expiry.
        /// </summary>
        string SpotDate_Pair = "";//T+2计算日期
        /// <summary>
        /// Prefix for the Direction texts. With the default "Bank" the combo offers "Bank Buy" and
        /// "Bank Sell", the same strings the pricing methods compare poList entries against.
        /// </summary>
        string customerType = "Bank";
        /// <summary>
        /// Compared with the SolveTargeType values in bandedGridView1_CustomDrawCell to paint the
        /// row being solved for. It is set through the SolveTarge property so that the grid
        /// repaints.
        /// </summary>
        string solveTarge;//主动求解值
        /// <summary>
        /// True only while loadUI rebuilds the grid. bandedGridView1_CellValueChanged returns at
        /// once while it is set, so filling cells does not start repricing.
        /// </summary>
        bool LoadStatus = false;//载入完成状态
        /// <summary>
        /// Quote mode that setDataTable writes into the first column of the Spot, Points, Forward
        /// and deposit rows. checkText treats "Full" as a "bid/ask" pair and any other mode as one
        /// number.
        /// </summary>
        string FullMid = "Mid";
        /// <summary>
        /// Unit suffix with a leading space, so the currency "CNY" gives the label "CNY Pips" that
        /// setComboxPrice writes into the Price row.
        /// </summary>
        string PriceType = " Pips"; //BugNo:7639

        /// <summary>
        /// Holds a data-source row index, not a grid handle. BeginEditing and EndEditing store
        /// GetDataSourceRowIndex of the selected row here, and EndEditing sets it back to -1 after
        /// refreshing the cell.
        /// </summary>
        int rowHandle = -1;
        /// <summary>
        /// The column whose AllowEdit BeginEditing turned on. EndEditing prefers it over the
        /// focused column, so the right column is locked again even after focus has moved.
        /// </summary>
        private GridColumn editingColumn = null;

        /// <summary>
        /// One entry per value band, in band order: entry k belongs to band k+1, which is why the
        /// repricing methods take index = band index - 1. setDateTOpo replaces the whole list with
        /// a new one built from the table after edits.
        /// </summary>
        public List<po> poList = new List<po>();
        /// <summary>
        /// Source list for Lastest, which rebuilds the grid from it and then makes it the current
        /// poList.
        /// </summary>
        public List<po> poList1 = new List<po>();

        /// <summary>
        /// Set by setDataTableNew to the from-currency deposit row name (fromCcy + colDepo).
        /// setDateTOpo maps table rows whose name contains it back to the key "Depo%1", and uses
        /// depo2 the same way for "Depo%2".
        /// </summary>
        private string depo1 = "";
        private string depo2 = "";
        /// <summary>
        /// Set by CalGreeks, when it prices leg index 2 of a three-leg list, to that leg's price
        /// with four decimals. Pricing legs 0 or 1 afterwards adds this stored value to their own
        /// price for the following band.
        /// </summary>
        public string PriceNew = "";
        /// <summary>
        /// Strike type text taken from CalStrikeTypeByValue at load. setStrikePriceByForward
        /// recomputes a strike only when this ends with "f" in any case, and CalStrike passes it to
        /// the service unchanged.
        /// </summary>
        string strikeType = "";
        /// <summary>
        /// Decimal places used by CalStrike, CalGreeks and calP. setStrikePriceByForward overwrites
        /// it with the pair's setting (0 becomes 5), while several methods declare a local dps that
        /// hides this field.
        /// </summary>
        int dps = 4;//取小数位数
        /// <summary>
        /// Disposed in Dispose(bool) when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region public variable
        /// <summary>
        /// Override over the private field. Assign it before the control loads, because Load
        /// reaches calValueDate, getDps and the other service calls through loadUI.
        /// </summary>
        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            get { return iFxoPricingToolBLLService; }
            set { iFxoPricingToolBLLService = value; }
        }
        /// <summary>
        /// Exposed read-only. The constructor hides the button and wires its Click to
        /// SendToCombined_Click.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton SendToCombined { get { return base.SendToCombined; } }
        /// <summary>
        /// Passes through to the base property. ricobPair_EditValueChanged sets it before
        /// reloading, and setComboxPair gives it its first value.
        /// </summary>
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
        /// Alias of the base view, so the constructor's grid setup can refer to it by this name.
        /// </summary>
        public DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1 { get { return base.BandedGridView; } set { base.BandedGridView = value; } }

        /// <summary>
        /// Alias of the base grid control. The constructor links it and bandedGridView1 to each
        /// other as owner and main view.
        /// </summary>
        private GridControl gridControl1 { get { return base.GridCongrol; } }

        public override string CustomerType
        {
            get
            {
                return customerType;
            }
            set
            {
                // The side combo is rebuilt before the early return, so the new Buy/Sell texts are
                // offered even when no table has been built yet.
                customerType = value;
                setComboxDirection(customerType);
                // Without table rows there is nothing to relabel or reprice, so only the combo
                // changes.
                if (dt == null || dt.Rows.Count == 0) return;
                // The Direction text is relabelled first. The editable columns, price and premium
                // then follow from it, and listeners receive the payoff last.
                setDirection();
                ChanagedColumnEdit();
                setPrice("");
                setPremium("");
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null)
                    UIValueChanged(getPayoffPo());
            }
        }
        /// <summary>
        /// Stored only; nothing else in this class reads optionType.
        /// </summary>
        public override string OptionType
        {
            get
            {
                return optionType;
            }
            set
            {
                optionType = value;
            }
        }

        //赋值触发重新计算
        private string SolveTarge
        {
            get { return solveTarge; }
            set
            {
                solveTarge = value;
                // Refreshing the data source repaints every cell, so
                // bandedGridView1_CustomDrawCell shows the new target highlight at once.
                gridControl1.RefreshDataSource();
            }
        }

        #endregion

        #region UI new Control
        /// <summary>
        /// Hidden in the Load handler. Its EditValueChanged still sets SolveTarge to colPrice,
        /// whatever was chosen.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cobSolveTarget { get { return base.SolveTarget; } }

        /// <summary>
        /// Hidden in the Load handler. Its Click runs RefreshMktData_Click.
        /// </summary>
        public override SimpleButton RefreshMktData
        {
            get { return base.RefreshMktData; }
        }
        #endregion

        #region RepositoryItem 定义区域
        /// <summary>
        /// These editors are registered with gridControl1 in the constructor.
        /// bandedGridView1_CustomRowCellEdit hands them to individual cells by row name and by
        /// whether the column is a Leg or an NGridColumn column.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobSide;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCallPut;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobType;
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ricobData;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobPair;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riBtnRefresh;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCurrency;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobPrice;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobPremium;
        DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTime;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobFullMid;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobTenors;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobEuropean;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobVolSurface;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobStrikeType;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteNotional;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobDeltaType;
        #endregion

        /// <summary>
        /// Builds the editors and grid options in code after InitializeComponent. Their setup is
        /// bracketed by BeginInit/EndInit and SuspendLayout/ResumeLayout, and the grid, load and
        /// button events are hooked only after the editors exist.
        /// </summary>
        public VanillaUI_ExtenSion()
        {
            InitializeComponent();
            // Appearance objects for the custom buttons of ricobData, riBtnRefresh and riTime.
            // Each gets UseTextOptions set before its button is created.
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();

            #region 控件初始定义
            riBtnRefresh = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ricobSide = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobCallPut = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobData = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            ricobCurrency = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobPair = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobPrice = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobPremium = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            riTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            ricobFullMid = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobTenors = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobEuropean = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobVolSurface = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobStrikeType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            riteNotional = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ricobDeltaType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            // The grid and the view both come from the base class, so they are tied together here
            // in both directions.
            gridControl1.MainView = bandedGridView1;
            bandedGridView1.GridControl = gridControl1;
            bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            bandedGridView1.Name = "bandedGridView1";
            bandedGridView1.OptionsView.ColumnAutoWidth = false;
            // Column headers are hidden. Rows are identified by their band 0 cells, whose two
            // columns gridControl1_Paint draws as one merged cell.
            bandedGridView1.OptionsView.ShowColumnHeaders = false;
            bandedGridView1.OptionsView.ShowGroupPanel = false;
            bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            bandedGridView1.OptionsView.ShowIndicator = false;
            // Group rows show the captions set in bandedGridView1_CustomDrawGroupRow instead of
            // the raw group number.
            bandedGridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(bandedGridView1_CustomDrawGroupRow);
            // Cell edits pass ValidatingEditor first, which sets iw, then CellValueChanged, which
            // goes on to reprice only when iw is true.
            bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(bandedGridView1_CellValueChanged);
            bandedGridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(bandedGridView1_CellValueChanging);
            // Colours for solve targets, read-only cells, editable prices and changed cells all
            // come from bandedGridView1_CustomDrawCell.
            bandedGridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(bandedGridView1_CustomDrawCell);
            bandedGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(bandedGridView1_KeyPress);
            bandedGridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(bandedGridView1_ValidatingEditor);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobSide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCallPut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobData.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBtnRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPremium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobFullMid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobEuropean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobVolSurface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobStrikeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteNotional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDeltaType)).BeginInit();
            // Layout stays suspended until ResumeLayout(false), after every editor has been
            // configured.
            this.SuspendLayout();
            // 
            // ricobSide
            // 
            this.ricobSide.AutoHeight = false;
            this.ricobSide.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Default texts only. setComboxDirection replaces them with CustomerType + " Buy" and
            // CustomerType + " Sell" whenever CustomerType is set.
            this.ricobSide.Items.AddRange(new object[] {
            "Clients Buy",
            "Clients Sell"});
            this.ricobSide.Name = "ricobSide";
            // DisableTextEditor limits the user to the listed items, which keeps values within the
            // strings the handlers compare against.
            this.ricobSide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Picking a side relabels the Direction cell and reprices; see
            // ricobSide_EditValueChanged.
            this.ricobSide.EditValueChanged += new EventHandler(ricobSide_EditValueChanged);
            // 
            // ricobCallPut
            // 
            this.ricobCallPut.AutoHeight = false;
            this.ricobCallPut.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobCallPut.Items.AddRange(new object[] {
            "Call",
            "Put"});
            this.ricobCallPut.Name = "ricobCallPut";
            this.ricobCallPut.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobCallPut.EditValueChanged += new EventHandler(ricobCallPut_EditValueChanged);
            // 
            // ricobType
            // 
            this.ricobType.AutoHeight = false;
            this.ricobType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobType.Items.AddRange(new object[] {
            "Plain Vanilla",
            "Risk Reversal",
            "Butterfly",
            "Straddle",
            "Call/Put Spread",
            "Strangle",
            "Participating Forward",
            "Vega Neatual Butterfly"});
            this.ricobType.Name = "ricobType";
            this.ricobType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobType.EditValueChanged += new EventHandler(ricobType_EditValueChanged);
            // 
            // ricobData
            // 
            this.ricobData.AutoHeight = false;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            this.ricobData.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            // The same "yyyy/MM/dd" pattern is used for SpotDate_Pair and the Pricing Date
            // strings, so picked dates line up with the stored ones.
            this.ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.Mask.EditMask = "yyyy/MM/dd";
            this.ricobData.Name = "ricobData";
            this.ricobData.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // Only the Expire Date row reacts to a picked date. The same editor also serves the
            // Pricing Date row, where the handler does nothing.
            this.ricobData.EditValueChanged += new EventHandler(ricobData_EditValueChanged);
            // 
            // ricobPair
            // 
            this.ricobPair.AutoHeight = false;
            this.ricobPair.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Replaced on Load by setComboxPair with the pairs from FxoPairList.
            this.ricobPair.Items.AddRange(new object[] {
            "USD/CNY",
            "EUR/USD"});
            this.ricobPair.Name = "ricobPair";
            this.ricobPair.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPair.EditValueChanged += new EventHandler(ricobPair_EditValueChanged);
            // 
            // riBtnRefresh
            // 
            this.riBtnRefresh.AutoHeight = false;
            // PricingUI_MainColorChanged swaps this image between refresh2 and refresh to suit the
            // theme.
            this.riBtnRefresh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.riBtnRefresh.Name = "riBtnRefresh";
            this.riBtnRefresh.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.riBtnRefresh.Click += new EventHandler(riBtnRefresh_Click);
            // 
            // ricobCurrency
            // 
            this.ricobCurrency.AutoHeight = false;
            this.ricobCurrency.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Replaced by setComboxCurrency with the two currencies of the pair whenever a table
            // is built.
            this.ricobCurrency.Items.AddRange(new object[] {
            "USD",
            "CNY"});
            this.ricobCurrency.Name = "ricobCurrency";
            this.ricobCurrency.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobCurrency.EditValueChanged += new EventHandler(ricobCurrency_EditValueChanged);
            // 
            // ricobPrice
            // 
            this.ricobPrice.AutoHeight = false;
            this.ricobPrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Starts empty; setComboxPrice fills it with "<ccy> %" and "<ccy> Pips".
            this.ricobPrice.Name = "ricobPrice";
            this.ricobPrice.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPrice.EditValueChanged += new EventHandler(ricobPrice_EditValueChanged);
            // 
            // ricobPremium
            // 
            this.ricobPremium.AutoHeight = false;
            this.ricobPremium.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobPremium.Name = "ricobPremium";
            this.ricobPremium.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // A premium currency change relabels the Premium row and rebuilds the price units; see
            // ricobPremium_EditValueChanged.
            this.ricobPremium.EditValueChanged += new EventHandler(ricobPremium_EditValueChanged);
            // 
            // riTime
            // 
            this.riTime.AutoHeight = false;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            this.riTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            // Shows and edits "HH:mm", matching the time string stored for the Pricing Date.
            this.riTime.DisplayFormat.FormatString = "HH:mm";
            this.riTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.EditFormat.FormatString = "HH:mm";
            this.riTime.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.Mask.EditMask = "HH:mm";
            this.riTime.Name = "riTime";
            // 
            // ricobFullMid
            // 
            this.ricobFullMid.AutoHeight = false;
            this.ricobFullMid.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // "Full" makes checkText expect a "bid/ask" pair in the row's value column; "Mid"
            // expects a single number.
            this.ricobFullMid.Items.AddRange(new object[] {
            "Full",
            "Mid"});
            this.ricobFullMid.Name = "ricobFullMid";
            this.ricobFullMid.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobFullMid.EditValueChanged += new EventHandler(ricobFullMid_EditValueChanged);
            // 
            // ricobTenors
            // 
            this.ricobTenors.AutoHeight = false;
            this.ricobTenors.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Replaced on Load by setComboxTemors with the DdlnNm of each TenorsList entry.
            this.ricobTenors.Items.AddRange(new object[] {
            "2D",
            "1M",
            "2M"});
            this.ricobTenors.Name = "ricobTenors";
            this.ricobTenors.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobTenors.EditValueChanged += new EventHandler(ricobTenors_EditValueChanged);
            // 
            // ricobEuropean
            // 
            this.ricobEuropean.AutoHeight = false;
            this.ricobEuropean.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // "European" is the only item, so this cell of the Type row can only show that value.
            this.ricobEuropean.Items.AddRange(new object[] {
            "European"});
            this.ricobEuropean.Name = "ricobEuropean";
            this.ricobEuropean.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobVolSurface
            // 
            this.ricobVolSurface.AutoHeight = false;
            this.ricobVolSurface.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Filled by setComboxVolSurface from the dicVolsurface entries for the pair.
            this.ricobVolSurface.Name = "ricobVolSurface";
            this.ricobVolSurface.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobStrikeType
            // 
            this.ricobStrikeType.AutoHeight = false;
            this.ricobStrikeType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // The first two items are the colSpot and colForward constants.
            // ricobStrikeType_EditValueChanged compares the chosen text with them and turns them
            // into the strike suffix letters S and F, with "DNS" giving D.
            this.ricobStrikeType.Items.AddRange(new object[] {
                colSpot,
                colForward,
            "DNS"});
            this.ricobStrikeType.Name = "ricobStrikeType";
            this.ricobStrikeType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobStrikeType.EditValueChanged += new EventHandler(ricobStrikeType_EditValueChanged);
            // 
            // riteNotional
            // 
            this.riteNotional.AutoHeight = false;
            this.riteNotional.Name = "riteNotional";
            // The key handler expands M, K and B into zeros while a notional is being typed.
            this.riteNotional.KeyPress += new KeyPressEventHandler(riteNotional_KeyPress);
            // 
            // ricobDeltaType
            // 
            this.ricobDeltaType.AutoHeight = false;
            this.ricobDeltaType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // The chosen text is passed straight to setAllDelta.
            this.ricobDeltaType.Items.AddRange(new object[] {
                colSpot,
                "Fwd"});
            this.ricobDeltaType.Name = "ricobDeltaType";
            this.ricobDeltaType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobDeltaType.EditValueChanged += new EventHandler(ricobDeltaType_EditValueChanged);
            #endregion

            #region gridcontrol define初始定义
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            bandedGridView1});
            // Editors must be in the grid's RepositoryItems before CustomRowCellEdit can assign
            // them to cells.
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            ricobSide,
            ricobCallPut,
            ricobType,
            ricobData,
            ricobPair,
            riBtnRefresh,
            ricobCurrency,
            ricobPrice,
            ricobPremium,
            riTime,
            ricobFullMid,
            ricobTenors,
            ricobEuropean,
            ricobVolSurface,
            ricobStrikeType,
            riteNotional,
            ricobDeltaType});
            #endregion
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCallPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobData.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobData)).EndInit();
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
            this.ResumeLayout(false);
            // Hidden here, although its Click handler is still wired below.
            this.SendToCombined.Visible = false;
            // A theme change swaps the refresh button image.
            this.MainColorChanged += new Ats.Foundation.Utils.SimpleStr(PricingUI_MainColorChanged);
            // loadUI runs in the Load handler, so the service and the pair and tenor lists must be
            // in place by then.
            this.Load += new EventHandler(VanillaUI_ExtenSion_Load);
            this.bandedGridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(bandedGridView1_CustomRowCellEdit);
            this.gridControl1.Paint += new PaintEventHandler(gridControl1_Paint);
            this.bandedGridView1.Click += new EventHandler(bandedGridView1_Click);
            // Moving focus to another row or column ends editing and locks the column that
            // BeginEditing opened.
            this.bandedGridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(bandedGridView1_FocusedColumnChanged);
            this.bandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);

            this.cobSolveTarget.EditValueChanged += new EventHandler(cobSolveTarget_EditValueChanged);
            this.SendToCombined.Click += new EventHandler(SendToCombined_Click);
            this.RefreshMktData.Click += new EventHandler(RefreshMktData_Click);
        }

        /// <summary>
        /// Reloads the spot mid for SelectPair and resets the Spot, Points and deposit modes in
        /// band 1 to "Mid". It stamps the Pricing Date with the current local date and time and
        /// recalculates the whole chain. Finally it clears the change marks of the refreshed rows,
        /// so they lose the highlight bandedGridView1_CustomDrawCell gives entries of
        /// dicCellChanged.
        /// </summary>
        private void RefreshMktData_Click(object sender, EventArgs e)
        {

            int dps = iFxoPricingToolBLLService.getDps(SelectPair);
            // A pricing rule with 0 decimal places falls back to 5.
            dps = dps == 0 ? 5 : dps;

            // Only band 1 (columns Leg0 and NGridColumn0) receives the new spot; the other bands
            // keep their values.
            DataRow[] rows = dt.Select("name='Spot'");
            PricPo spotpricPo = getMidPric(SelectPair);
            rows[0]["Leg0"] = "Mid";
            rows[0]["NGridColumn0"] = toStr(spotpricPo.Mid, dps);
            // The fresh quote is also stored through addPricPo under the colSpot key.
            addPricPo(colSpot, spotpricPo);
            DataRow[] dateRows = dt.Select("name ='Pricing Date'");
            if (dateRows != null && dateRows.Count() > 0)
            {
                // The Pricing Date row keeps its date in Leg0 and its "HH:mm" time in
                // NGridColumn0.
                dateRows[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                dateRows[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
            }
            // The Spot and Pricing Date marks are dropped before recalculating, since both values
            // come from the market again.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(colSpot))
                {
                    dicCellChanged.Remove(colSpot);
                }
                if (dicCellChanged.ContainsKey(colPricingDate))
                    dicCellChanged.Remove(colPricingDate);
            }
            //刷新Market data点值
            string fCcy = SelectPair.Split('/')[0];
            // The pair "USD/CNY" gives fCcy "USD" and tCcy "CNY". Deposit rows are named currency
            // + colDepo, so the query picks Points and both deposit rows.
            string tCcy = SelectPair.Split('/')[1];
            DataRow[] pointRows = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, fCcy + colDepo, tCcy + colDepo));
            foreach (DataRow row in pointRows)
            {
                row["Leg0"] = "Mid";
            }
            DataRow[] spotRows = dt.Select(string.Format("name='{0}'", colSpot));
            // The Spot mode was just set to "Mid", so setForwordType receives that mode here.
            setForwordType(colSpot, spotRows[0]["Leg0"]?.ToString()??"");
            // The deposit rates are written before the forward, points, vol, Greek, price and
            // premium steps that follow read the table.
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
            // This second clean-up runs after the chain, so the marks for Points, Forward and both
            // deposit rows are gone in the final paint.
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
                if (dicCellChanged.ContainsKey(fCcy + colDepo))
                {
                    dicCellChanged.Remove(fCcy + colDepo);
                }
                if (dicCellChanged.ContainsKey(tCcy + colDepo))
                {
                    dicCellChanged.Remove(tCcy + colDepo);
                }
            }

            gridControl1.RefreshDataSource();
            // Listeners receive the payoff only after the grid has been refreshed.
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        public override event Ats.Foundation.Utils.SimpleObj ToCombinedValue;
        /// <summary>
        /// Packs the pair, a detached copy of the table, the leg count and the price and vega
        /// dictionaries into a CombinedPo for ToCombinedValue listeners. The dictionaries are
        /// passed as the same instances, not as copies.
        /// </summary>
        void SendToCombined_Click(object sender, EventArgs e)
        {
            CombinedPo combinedPo = new CombinedPo();
            combinedPo.selctPair = SelectPair;
            combinedPo.dt = getDataTable();
            combinedPo.dicPricPo = this.dicPricPo;
            // Band 0 is not a leg, so four bands give a legNum of 3.
            combinedPo.legNum = this.bandedGridView1.Bands.Count - 1;
            combinedPo.dicVega = this.dicVega;
            if (this.ToCombinedValue != null)
                this.ToCombinedValue(combinedPo);
        }


        /// <summary>
        /// First hides the solve-target combo and the refresh button, then fills the pair combo
        /// (which also sets SelectPair) and the tenors. It then builds the grid from poList,
        /// creates the painter that gridControl1_Paint waits for, and finally derives strikeType
        /// from the last poList entry.
        /// </summary>
        private void VanillaUI_ExtenSion_Load(object sender, EventArgs e)
        {
            this.cobSolveTarget.Visible = false;
            this.RefreshMktData.Visible = false;
            setComboxPair(this.FxoPairList);
            setComboxTemors(this.TenorsList);
            loadUI();
            myGridPainter = new MyGridPainter(bandedGridView1);
            strikeType = CalStrikeTypeByValue();
        }

        void PricingUI_MainColorChanged(string str)
        {
            // Lower-casing makes "Black" and "BLACK" match alike. Any theme other than black or
            // white leaves the image as it is.
            string s = str.ToLower();
            switch (s)
            {
                case "black":
                    riBtnRefresh.Buttons[0].Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;
                    break;
                case "white":
                    riBtnRefresh.Buttons[0].Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
                    break;
            }
        }

        #region 创建datatable
        /// <summary>
        /// Builds a one-leg table. It resets the change, price and edit dictionaries and fills
        /// fixed defaults for pair, spot, a six-month expiry, direction, call/put, an ATMF strike
        /// and a notional of 1,000,000. It records which cells of the trade rows may be edited in
        /// dicEditInt, then runs the recalculation chain and binds the table.
        /// </summary>
        private void setDataTable(int leg)
        {

            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();

            // editName1 and editName2 are refilled with every new table, since isEditBool reads
            // them for every painted cell.
            setDefaultEditColumn();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));

            if (leg == 1)
            {
                dt.Columns.Add("Leg0", typeof(string));
                dt.Columns.Add("NGridColumn0", typeof(string));
                dt.Columns.Add("1", typeof(string));
                dt.Columns.Add("2", typeof(string));
            }

            dt.Columns.Add("GroupName", typeof(string));
            dicNames = new Dictionary<string, List<string>>();
            List<string> leg0 = new List<string>();
            leg0.Add(colPricingDate);
            leg0.Add(colPair);
            leg0.Add(colSpot);
            leg0.Add(colSpotDate);
            leg0.Add(colType);
            leg0.Add(colExpireDate);
            leg0.Add(colDirection);
            leg0.Add(colCallPut);
            leg0.Add(colStrike);
            leg0.Add(colNotional);
            dicNames.Add("Basis Terms", leg0);
            List<string> leg1_ = new List<string>();
            leg1_.Add(colVolSurface);
            leg1_.Add(colPoints);
            leg1_.Add(colForward);
            leg1_.Add("Depo%1");
            leg1_.Add("Depo%2");

            dicNames.Add("Market Data", leg1_);
            List<string> leg1 = new List<string>();
            leg1.Add(colVolSpreed);
            dicNames.Add("Spread Data", leg1);

            List<string> leg2 = new List<string>();
            leg2.Add(colGamma);
            leg2.Add(colTheta);
            leg2.Add(colVega);
            leg2.Add(colVolga);
            leg2.Add(colRho);
            dicNames.Add("Greeks", leg2);
            List<string> leg3 = new List<string>();
            leg3.Add("model");
            leg3.Add(colVol);
            leg3.Add(colPrice);
            leg3.Add(colPremium);
            leg3.Add(colDelta);
            leg3.Add(colDeltaAmount);
            dicNames.Add("Result", leg3);
            Random rd = new Random();
            string fromCcy = SelectPair.Split('/')[0];
            string toCcy = SelectPair.Split('/')[1];
            // The spot date is the "SPOT" tenor rolled from the database date for the
            // from-currency. The six-month expiry below is counted from it.
            SpotDate_Pair = calValueDate("SPOT", fromCcy);

            PricPo temp = getMidPric(SelectPair);

            // The spot mid quote is kept under the colSpot key for later lookups.
            dicPricPo.Add(colSpot, temp);

            int bandCount = this.bandedGridView1.Bands.Count;
            // The expiry is six months after the spot date, rolled by the service for the pair and
            // shown as "yyyy/MM/dd". It also feeds the rate lookup on the next line.
            string experiyDate = iFxoPricingToolBLLService.AdvanceDate(SelectPair, timeToInt(SpotDate_Pair), "6M").ToString("yyyy/MM/dd");
            InterestRate interRate = getRdRf(SelectPair, experiyDate);
            //取pricingrule中的decimalPlaces
            int dps = iFxoPricingToolBLLService.getDps(SelectPair);
            // A pricing rule with 0 decimal places falls back to 5.
            dps = dps == 0 ? 5 : dps;
            // The currency combo and the premium combo both get the pair's two currencies.
            setComboxCurrency(new string[] { fromCcy, toCcy });
            int rowIndex = 0;
            List<string> fwdsKindered = new List<string>();
            List<string> forwardKindered = new List<string>();
            List<string> volKindered = new List<string>();
            List<string> priceKindered = new List<string>();
            List<string> depoKindered = new List<string>();
            List<string> deltaKindered = new List<string>();
            List<string> spreadKindered = new List<string>();
            foreach (string groupName in dicNames.Keys)
            {
                foreach (string name in dicNames[groupName])
                {
                    DataRow row = dt.NewRow();
                    // The keys "Depo%1" and "Depo%2" become real row names, for example "USD" +
                    // colDepo and "CNY" + colDepo for USD/CNY.
                    if (name == "Depo%1") row[0] = fromCcy + colDepo;
                    else if (name == "Depo%2") row[0] = toCcy + colDepo;
                    else row[0] = name;
                    if (name == colPrice)
                    {
                        // Price is labelled in pips of the quote currency, for example "CNY Pips",
                        // and the price unit combo is rebuilt for that currency.
                        row[1] = toCcy + " Pips";
                        setComboxPrice(toCcy);
                    }
                    else if (name == colPremium) row[1] = toCcy;
                    else row[1] = "";
                    if (name == colDelta)
                    {
                        row[0] = name;
                        row[1] = "Fwd";
                    }
                    int k = 0;
                    if (leg == 1) k = 3;
                    else k = leg * 2 + 1;
                    // The four trade rows fill only columns 2 and 3 (Leg0 and NGridColumn0), and
                    // both columns are registered as editable in dicEditInt.
                    if (name == colDirection)
                    {
                        List<string> names = new List<string>();
                        // With CustomerType "Bank" this gives "Bank Buy", and the direction
                        // currency is the from-currency.
                        row[2] = CustomerType + " Buy";
                        row[3] = fromCcy;
                        names.Add("Leg0");
                        names.Add("NGridColumn0");
                        dicEditInt.Add(colDirection, names);
                    }
                    else if (name == colCallPut)
                    {
                        List<string> names = new List<string>();
                        row[2] = fromCcy;
                        row[3] = "Call";
                        names.Add("Leg0");
                        names.Add("NGridColumn0");
                        dicEditInt.Add(name, names);
                    }
                    else if (name == colStrike)
                    {
                        List<string> names = new List<string>();
                        // The strike starts at the spot mid, with the type text "ATMF".
                        row[2] = temp.Mid;
                        row[3] = "ATMF";
                        names.Add("Leg0");
                        names.Add("NGridColumn0");
                        dicEditInt.Add(name, names);
                    }
                    else if (name == colNotional)
                    {
                        // "{0:N}" formats with group separators and two decimals, for example
                        // "1,000,000.00" under an English culture.
                        string notional = string.Format("{0:N}", 1000000);
                        List<string> names = new List<string>();
                        row[2] = fromCcy;
                        row[3] = notional;
                        names.Add("Leg0");
                        names.Add("NGridColumn0");
                        dicEditInt.Add(name, names);
                    }
                    else
                    {
                        // Band 0 holds no values, so filling starts at band 1, and each remaining
                        // row gets its band columns set per band.
                        for (int i = 1; i < bandCount; i++)
                        {
                            GridColumn NewColumn = this.bandedGridView1.Bands[i].Columns[0];
                            GridColumn column2 = this.bandedGridView1.Bands[i].Columns[1];
                            switch (name)
                            {
                                case colPricingDate:
                                    {
                                        // Only the first value band shows the pricing date and
                                        // time; later bands stay empty.
                                        if (i == 1)
                                        {
                                            row[NewColumn.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                            row[column2.FieldName] = DateTime.Now.ToString("HH:mm");
                                        }
                                        else
                                        {
                                            row[NewColumn.FieldName] = "";
                                            row[column2.FieldName] = "";
                                        }
                                    }
                                    break;
                                case colPair:
                                    {
                                        row[NewColumn.FieldName] = SelectPair;
                                    }
                                    break;
                                case colSpotDate:
                                    {
                                        row[NewColumn.FieldName] = SpotDate_Pair;
                                    }
                                    break;
                                case colType:
                                    {
                                        row[NewColumn.FieldName] = "European";
                                        row[column2.FieldName] = "Plain Vanilla";
                                    }
                                    break;
                                case colSpot:
                                    {
                                        row[NewColumn.FieldName] = FullMid;
                                        row[column2.FieldName] = toStr(temp.Mid, dps);
                                    }
                                    break;
                                case colExpireDate:
                                    {
                                        row[NewColumn.FieldName] = "6M";
                                        row[column2.FieldName] = experiyDate;
                                    }
                                    break;
                                case "model":
                                    {
                                        row[NewColumn.FieldName] = "Black-Scholes";
                                    }
                                    break;
                                case colVolSurface:
                                    {
                                        row[NewColumn.FieldName] = getVolSurface(SelectPair);
                                    }
                                    break;
                                // Depo%1 (the from-currency) carries Rf and Depo%2 (the quote
                                // currency) carries Rd, each formatted to four places. Only the
                                // first deposit's value column is recorded as editable.
                                case "Depo%1":
                                    {
                                        row[NewColumn.FieldName] = FullMid;
                                        row[column2.FieldName] = toFormat(interRate.Rf, 4);
                                        depoKindered.Add(column2.FieldName);
                                    }
                                    break;
                                case "Depo%2":
                                    {
                                        row[NewColumn.FieldName] = FullMid;
                                        row[column2.FieldName] = toFormat(interRate.Rd, 4);
                                    }
                                    break;
                                case colPoints:
                                    {
                                        row[NewColumn.FieldName] = FullMid;
                                        row[column2.FieldName] = rd.NextDouble().ToString("N2");
                                        fwdsKindered.Add(NewColumn.FieldName);
                                        fwdsKindered.Add(column2.FieldName);
                                    }
                                    break;
                                case colForward:
                                    {
                                        row[NewColumn.FieldName] = FullMid;
                                        row[column2.FieldName] = rd.NextDouble().ToString("N" + dps.ToString());
                                        forwardKindered.Add(column2.FieldName);
                                    }
                                    break;
                                case colVol:
                                    {
                                        row[NewColumn.FieldName] = rd.NextDouble().ToString("N2");
                                        row[column2.FieldName] = rd.NextDouble().ToString("N2");
                                        volKindered.Add(NewColumn.FieldName);
                                        volKindered.Add(column2.FieldName);
                                    }
                                    break;
                                case colPrice:
                                    {
                                        row[NewColumn.FieldName] = rd.NextDouble().ToString("N" + dps.ToString());
                                        row[column2.FieldName] = rd.NextDouble().ToString("N" + dps.ToString());
                                        priceKindered.Add(NewColumn.FieldName);
                                        priceKindered.Add(column2.FieldName);
                                    }
                                    break;
                                case colDelta:
                                    {
                                        row[NewColumn.FieldName] = rd.NextDouble().ToString("N2");
                                        row[column2.FieldName] = rd.NextDouble().ToString("N2");
                                        deltaKindered.Add(NewColumn.FieldName);
                                        deltaKindered.Add(column2.FieldName);
                                    }
                                    break;
                                case colVolSpreed:
                                    {
                                        row[NewColumn.FieldName] = rd.NextDouble().ToString("N2");
                                        row[column2.FieldName] = rd.NextDouble().ToString("N2");
                                        spreadKindered.Add(NewColumn.FieldName);
                                        spreadKindered.Add(column2.FieldName);
                                    }
                                    break;

                                default:
                                    {
                                        row[NewColumn.FieldName] = rd.NextDouble().ToString("N" + dps.ToString());
                                        row[column2.FieldName] = rd.NextDouble().ToString("N" + dps.ToString());
                                    }
                                    break;
                            }
                        }
                    }
                    row[k + 1] = rowIndex;
                    dt.Rows.Add(row);
                }
                rowIndex++;
            }
            // The collected column lists become the editable-cell lists that
            // bandedGridView1_ValidatingEditor checks against. "Depo%" is the shared key for both
            // deposit rows.
            dicEditInt.Add(colVol, volKindered);
            dicEditInt.Add(colPrice, priceKindered);
            dicEditInt.Add(colForward, forwardKindered);
            dicEditInt.Add(colPoints, fwdsKindered);
            dicEditInt.Add("Depo%", depoKindered);
            dicEditInt.Add(colDelta, deltaKindered);
            dicEditInt.Add(colDeltaAmount, volKindered);
            dicEditInt.Add(colVolSpreed, spreadKindered);
            dicEditInt.Add(colVega, volKindered);
            // The recalculation runs before the table is bound, so the first paint already shows
            // the derived values.
            ChanagedColumnEdit();
            setDirection();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllStrike();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setPrice(toCcy + PriceType);
            setPremium(toCcy);
            setAllDeltaAmountByDeltaAndNotional(true);
            CalFwd(SelectPair);

            // The table is bound last, then ExpandAllGroups opens every group row.
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            bandedGridView1.ExpandAllGroups();
        }
        #endregion
        /// <summary>
        /// Resets the two editable-row lists. Price, vol surface, Points, Forward, deposits and vol
        /// spread may be edited in a band's first column, and Price and vol spread in its second,
        /// subject to the band rules in isEditBool.
        /// </summary>
        private void setDefaultEditColumn()
        {
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colPrice);
            editName2.Add(colPrice);
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);
            editName1.Add(colForward);
            editName1.Add("Depo%");
            editName1.Add(colVolSpreed);
            editName2.Add(colVolSpreed);
        }

        /// <summary>
        /// Draws merged cells after the grid paints. It walks the table rows in data-source order
        /// and converts each position to a grid handle with GetRowHandle.
        /// </summary>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            if (myGridPainter == null)
                return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0) return;
            int rowIndex = 0;
            foreach (DataRow row in dt.Rows)
            {
                string cellValue = row["Name"].ToString();

                int rowHandle = this.bandedGridView1.GetRowHandle(rowIndex);
                int bondCount = this.bandedGridView1.Bands.Count;
                for (int i = 1; i < bondCount; i++)
                {
                    // Rows not in this list, such as the Greeks and model rows, hold one value per
                    // band, so their two band columns are drawn as one merged cell.
                    if (cellValue != colVolSpreed &&
                        cellValue != colStrike &&
                        cellValue != colNotional &&
                        cellValue != colPricingDate &&
                       cellValue != colDirection &&
                         cellValue != colCallPut &&
                        cellValue != colSpot &&
                        cellValue != colExpireDate &&
                        cellValue != colType &&
                        cellValue != colPoints &&
                        cellValue != colForward &&
                        !cellValue.Contains("Depo") &&

                        cellValue != colVol &&
                        cellValue != colPrice &&
                        cellValue != colPremium)
                    {

                        var mergedCell = new Utils.MyMergedCell(rowHandle, this.bandedGridView1.Bands[i].Columns[0], this.bandedGridView1.Bands[i].Columns[1]);
                        myGridPainter.DrawMergedCell(mergedCell, e);
                    }
                    // Spot, Points, Forward, the deposit rows and Expire Date also show one merged
                    // value per band, although the first test skips them. Rows in neither list,
                    // such as Strike or Vol, keep two separate cells.
                    if (cellValue == colPoints ||
                       cellValue == colForward ||
                       cellValue == colSpot ||
                       cellValue.Contains("Depo") || cellValue == colExpireDate)
                    {
                        var mergedCell = new Utils.MyMergedCell(rowHandle, this.bandedGridView1.Bands[i].Columns[0], this.bandedGridView1.Bands[i].Columns[1]);
                        myGridPainter.DrawMergedCell(mergedCell, e);
                    }
                }
                // Band 0's two columns are merged on every row.
                var mergedCell1 = new Utils.MyMergedCell(rowHandle, this.bandedGridView1.Bands[0].Columns[0], this.bandedGridView1.Bands[0].Columns[1]);
                myGridPainter.DrawMergedCell(mergedCell1, e);
                rowIndex++;
            }


        }

        /// <summary>
        /// Picks the editor for each cell. Columns whose field name contains "Leg" (a band's first
        /// column) and "NGridColumn" columns (its second) get different editors per row name, and
        /// rows with no case keep the column's default editor.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Group rows have negative handles and get no custom editor.
            if (e.RowHandle < 0) return;
            // The view may sort or group rows, so the handle is mapped to the table index before
            // the row name is read.
            int sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[sourceRowIndex]["Name"].ToString();
            if (e.Column.FieldName.Contains("Leg"))
            {

                switch (name)
                {
                    case colPair:
                        e.RepositoryItem = ricobPair;
                        break;
                    case colPricingDate:
                        e.RepositoryItem = ricobData;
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
                    // Call/Put and Notional both offer a currency choice in the first column.
                    // Their second column gets the Call/Put combo or the notional text box below.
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

                }
                // Band 1's first column overrides the switch with the Full/Mid combo for the
                // Points, Forward and deposit rows. The same rows in later bands keep their
                // default editor.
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
                        e.RepositoryItem = ricobData;
                        break;
                    case colDirection:
                        // Direction's second column holds the currency of the direction.
                        e.RepositoryItem = ricobCurrency;
                        break;
                    case colNotional:
                        e.RepositoryItem = riteNotional;
                        break;
                }
            }
        }

        private void ricobType_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the grid from poList with LoadStatus set, so the cell changes caused by filling
        /// are ignored. It then captions the bands, raises UIValueChanged and clears LoadStatus.
        /// </summary>
        private void loadUI()
        {
            LoadStatus = true;
            if (poList != null)
            {
                setBandedGridColumn(poList.Count);
                setDataTableNew(poList);
                // Three legs get the original, hedge and new trade captions on bands 1 to 3. Any
                // other count takes the two-caption branch, which reads Bands[2] and so needs at
                // least three bands.
                if (poList.Count == 3)
                {
                    this.bandedGridView1.Bands[1].OptionsBand.ShowCaption = true;
                    this.bandedGridView1.Bands[1].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    this.bandedGridView1.Bands[2].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    this.bandedGridView1.Bands[3].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    this.bandedGridView1.Bands[1].Caption = "原交易";
                    this.bandedGridView1.Bands[2].Caption = "对冲交易";
                    this.bandedGridView1.Bands[3].Caption = "新交易";
                }
                else
                {
                    this.bandedGridView1.Bands[1].OptionsBand.ShowCaption = true;
                    this.bandedGridView1.Bands[1].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    this.bandedGridView1.Bands[2].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    this.bandedGridView1.Bands[1].Caption = "原交易";
                    this.bandedGridView1.Bands[2].Caption = "对冲交易";
                }
            }
            else
            {

                // With poList null, three USD/CNY entries are used instead, and poList itself
                // stays null.
                List<po> polist = new List<po>();
                po po = new po();
                po.Pair = "USD/CNY";
                po po1 = new po();
                po1.Pair = "USD/CNY";
                po po2 = new po();
                po2.Pair = "USD/CNY";
                polist.Add(po);
                polist.Add(po1);
                polist.Add(po2);
                setBandedGridColumn(polist.Count);
                setDataTableNew(polist);
            }
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
            LoadStatus = false;

        }

        /// <summary>
        /// Re-invokes itself on the UI thread when needed. True means work is done and hides the
        /// overlay; false shows it over gridControl1.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                // The overlay is a control, so showing or hiding it must happen on the thread that
                // owns this control.
                this.Invoke(new SimpleBool(setUIStatus), status);
            }
            else
            {
                if (status)
                {
                    loading.Hide();
                }
                else
                {
                    loading.Show(gridControl1);
                }
            }
        }

        /// <summary>
        /// Changing the pair rebuilds the whole grid through loadUI, which resets the change marks
        /// and edit lists along with the table.
        /// </summary>
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            string pair = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            SelectPair = pair;

            loadUI();
        }

        /// <summary>
        /// The same currency list feeds both the currency combo and the premium currency combo.
        /// </summary>
        private void setComboxCurrency(string[] strs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setCombox(setComboxCurrency), strs);
            }
            else
            {
                ricobCurrency.Items.Clear();
                ricobPremium.Items.Clear();
                foreach (string str in strs)
                {
                    ricobCurrency.Items.Add(str);
                    ricobPremium.Items.Add(str);
                }
            }
        }

        /// <summary>
        /// The first pair becomes SelectPair, and "USD/CNY" replaces it if present. For [EUR/USD,
        /// USD/CNY] SelectPair ends as "USD/CNY", and an empty list gives "".
        /// </summary>
        private void setComboxPair(List<FxoPair> pairs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setList(setComboxPair), pairs);
            }
            else
            {
                ricobPair.Items.Clear();
                SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
                foreach (FxoPair value in pairs)
                {
                    // This check runs for every pair, so the match wins wherever it sits in the
                    // list.
                    if (value.Pair == "USD/CNY")
                        SelectPair = value.Pair;
                    ricobPair.Items.Add(value.Pair);
                }
            }
        }

        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// A click opens the clicked cell for editing only if isEditBool allows it; a focus change
        /// closes it again.
        /// </summary>
        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }
        /// <summary>
        /// Columns stay read-only until this turns AllowEdit on for the focused column. That needs
        /// a selected row, at least one value band, and a cell that isEditBool accepts.
        /// </summary>
        private void BeginEditing()
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1) return;
            GridColumn FocusColumn = bandedGridView1.FocusedColumn;

            GridBand gbInfo = bandedGridView1.Bands[1];
            // Without a focused column nothing is opened.
            if (FocusColumn != null)
            {
                // The first selected row's handle is turned into a table index, because isEditBool
                // reads dt.Rows by that index.
                int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];
                sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
                rowHandle = sourceRowIndex;

                if (isEditBool(rowHandle, FocusColumn))
                {
                    // AllowEdit is set per column, so the whole column opens; EndEditing switches
                    // it off again on the next focus change.
                    FocusColumn.OptionsColumn.AllowEdit = true;
                    editingColumn = FocusColumn;
                    bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }



        }
        /// <summary>
        /// Locks whichever band column BeginEditing opened, or else the focused column, and
        /// repaints that cell. Band 0 columns never match the loop below, so they are left as they
        /// are.
        /// </summary>
        private void EndEditing()
        {
            GridColumn FocusColumn = editingColumn ?? bandedGridView1.FocusedColumn;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1)
                return;

            if (bandedGridView1.GetSelectedRows().Length == 0) return;
            {
                int bandCount = bandedGridView1.Bands.Count;
                for (int bandIndex = 1; bandIndex < bandCount; bandIndex++)
                {
                    GridBand gbInfo = bandedGridView1.Bands[bandIndex];
                    // Only a column belonging to a value band is locked; the loop checks both
                    // columns of every band from 1 upward.
                    if (FocusColumn != null && (FocusColumn == gbInfo.Columns[0] || FocusColumn == gbInfo.Columns[1]))
                    {
                        FocusColumn.OptionsColumn.AllowEdit = false;
                        editingColumn = null;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;

                        int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];
                        sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
                        rowHandle = sourceRowIndex;
                        // Repaints the cell so it drops the focused-cell look at once.
                        bandedGridView1.RefreshRowCell(rowHandle, FocusColumn);
                        // -1 marks that no cell is being edited.
                        rowHandle = -1;

                    }
                }
            }
        }

        private void riBtnRefresh_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Refreshes both deposit rates for the expiry found in band 1's second column of the
        /// Expire Date row, with "/" removed. It writes Rf to the from-currency deposit row and Rd
        /// to the quote-currency row, in the second column of every value band, at four places.
        /// </summary>
        private void setRefreshRdRf()
        {
            //刷新期限表
            DataRow[] rows = dt.Select("name ='Expire Date'");
            // A missing value becomes "" rather than failing on the conversion.
            string experityDate = (rows[0][bandedGridView1.Bands[1].Columns[1].FieldName])?.ToString()??"";
            InterestRate getInter = getRdRf(SelectPair, experityDate.Replace("/", ""));
            string fromCcy = SelectPair.Split('/')[0];
            string toCcy = SelectPair.Split('/')[1];


            int bondCount = this.bandedGridView1.Bands.Count;
            //获取Depo%1、Depo%2合并计息
            PricPo fromPricPo = new PricPo();
            PricPo fromBid = fromPricPo;
            PricPo fromAsk = fromPricPo;
            double temp;
            fromPricPo.Mid = temp = getInter.Rf;
            fromBid.Bid = temp = temp;
            fromAsk.Ask = temp;

            PricPo toPricPo = new PricPo();
            PricPo toBid = toPricPo;
            PricPo toAsk = toPricPo;
            toPricPo.Mid = temp = getInter.Rd;
            toBid.Bid = temp = temp;
            toAsk.Ask = temp;

            // For USD/CNY this selects the rows named "USD" + colDepo and "CNY" + colDepo.
            DataRow[] rows1 = dt.Select(string.Format("name = '{0}{1}' or name='{2}{3}'", fromCcy, colDepo, toCcy, colDepo));
            int bandIndex = 1;

            for (; bandIndex < bondCount; bandIndex++)
            {
                GridColumn firstColumn = this.bandedGridView1.Bands[bandIndex].Columns[0];
                GridColumn secondColumn = this.bandedGridView1.Bands[bandIndex].Columns[1];

                foreach (DataRow row in rows1)
                {
                    string name = row["name"]?.ToString()??"";
                    if (name == fromCcy + colDepo)
                    {
                        row[secondColumn.FieldName] = toFormat(getInter.Rf, 4);
                    }
                    else if (name == toCcy + colDepo)
                    {
                        row[secondColumn.FieldName] = toFormat(getInter.Rd, 4);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the database time into an int of the form yyyyMMdd and asks the service to roll it
        /// by the tenor for the currency. The result is returned as "yyyy/MM/dd".
        /// </summary>
        public virtual string calValueDate(string tenor, string ccy)//T+2计算日期
        {
            string date = "";
            DateTime dbNow = DBTime;
            int traderdateInt = 0;
            // An eight-digit yyyyMMdd string always fits in an int, so TryParse succeeds for any
            // date.
            int.TryParse(dbNow.ToString("yyyyMMdd"), out traderdateInt);
            // A currency name written with "." is passed with "/" instead, for example "USD.CNY"
            // becomes "USD/CNY".
            dbNow = iFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), traderdateInt, tenor);

            date = dbNow.ToString("yyyy/MM/dd");
            return date;
        }


        /// <summary>
        /// Refreshes the vol surface combo from the cached dicVolsurface list for the pair, whether
        /// or not the service finds a surface. It returns the found surface's short name, or ""
        /// when there is none.
        /// </summary>
        public virtual string getVolSurface(string pair)
        {
            DxVolsurface volsurface = iFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (volsurface != null)
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                // The short name is what the vol surface row shows and what the combo lists.
                return volsurface.VolsurfaceShortname;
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

        /// <summary>
        /// Marshals to the UI thread, then lists each surface by its short name.
        /// </summary>
        private void setComboxVolSurface(List<DxVolsurface> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxVolSurface(setComboxVolSurface), list);
            }
            else
            {
                ricobVolSurface.Items.Clear();
                foreach (DxVolsurface data in list)
                    ricobVolSurface.Items.Add(data.VolsurfaceShortname);
            }
        }

        /// <summary>
        /// Replaces the numeric group value with a caption. The numbers 0 to 4 follow the group
        /// order in which setDataTableNew writes GroupName, and any other value keeps its default
        /// text.
        /// </summary>
        private void bandedGridView1_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;

            if (info != null)
            {
                string s = info.EditValue.ToString();
                switch (s)
                {
                    case "0":
                        info.GroupText = "Basis";
                        break;
                    case "1":
                        info.GroupText = "Result";
                        break;
                    case "2":
                        info.GroupText = "Market Data";
                        break;
                    case "3":
                        info.GroupText = "Greeks";
                        break;
                    case "4":
                        info.GroupText = "Spread Data";
                        break;
                }
            }
        }

        /// <summary>
        /// Reprices the leg of an edited cell. It skips the call without a selection, while
        /// loading, or when validation left iw false. It then records the cell in dicCellChanged
        /// for highlighting, updates the dependent rows of that band according to the edited row,
        /// and syncs poList through setDateTOpo.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (LoadStatus) return;
            // iw was set by bandedGridView1_ValidatingEditor just before; a rejected or unchecked
            // edit leaves it false and stops here.
            if (!iw) return;
            // Shows the loading overlay; setUIStatus(true) at the end hides it.
            setUIStatus(false);
            int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];
            // Table row index of the selected grid row, which is where the edited value lives.
            sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
            DataRow currentRow = dt.Rows[sourceRowIndex];
            string name = currentRow["name"]?.ToString()??"";
            int bondCount = this.bandedGridView1.Bands.Count;
            int dps = iFxoPricingToolBLLService.getDps(SelectPair);
            // A pricing rule with 0 decimal places falls back to 5.
            dps = dps == 0 ? 5 : dps;
            // Band index minus one is the poList index of the edited leg, so an edit in band 2
            // prices poList[1].
            int indexthCalIndex = getBandIndex(e.Column) - 1;
            // Each row's list holds every edited field name once, so repeated edits of the same
            // cell add no duplicates.
            if (!dicCellChanged.ContainsKey(name))
            {
                List<string> list = new List<string>();
                list.Add(e.Column.FieldName);
                dicCellChanged.Add(name, list);
            }
            else
            {
                List<string> list = dicCellChanged[name];
                if (!list.Contains(e.Column.FieldName))
                    list.Add(e.Column.FieldName);
            }

            List<RiskPo> greeks = null;
            switch (name)
            {
                case colPrice:
                    {
                        // Band 2's columns are Leg1 and NGridColumn1, so a price there goes to
                        // setPriem as leg 1; any other band goes as leg 2.
                        if (e.Column.FieldName.Contains("Leg1") || e.Column.FieldName.Contains("NGridColumn1"))
                            setPriem(e.Value.ToString(), 1, e.RowHandle);
                        else setPriem(e.Value.ToString(), 2, e.RowHandle);
                        setDateTOpo();
                    }
                    break;
                case colForward:
                    {
                        // The forward is reformatted to four places and written back, then parsed
                        // with group separators removed.
                        string s = toFormat(e.Value, 4);
                        currentRow[e.Column.FieldName] = s;
                        double value =toDouble( s.Replace(",", ""),4);
                        //计算point
                        SetPointsByForward(value, indexthCalIndex);
                        double forward = 0;
                        // The points follow from the new forward, then the strike from the
                        // forward, then the Greeks for the same leg.
                        setStrikePriceByForward(indexthCalIndex, value, out forward);
                        // CalGreeks writes its results into the table and syncs poList itself; the
                        // setDateTOpo call after it syncs once more.
                        greeks = CalGreeks("", indexthCalIndex);
                        setDateTOpo();

                    }
                    break;
                case colPoints:
                    {
                        // Points are kept to two places. The forward is derived from them, then
                        // the strike from that forward.
                        string s = toFormat(e.Value, 2);
                        currentRow[e.Column.FieldName] = s;
                        double point = toDouble(s.Replace(",", ""),2);

                        double forward = 0;
                        SetForwardByPoint(point, out forward, indexthCalIndex);
                        double strike = 0;
                        setStrikePriceByForward(indexthCalIndex, forward, out strike);
                        greeks = CalGreeks("", indexthCalIndex);
                        setDateTOpo();
                    }
                    break;
                case colVol:
                    {
                        // The new vol is written with four places before the spread is derived
                        // from it.
                        dt.Rows[sourceRowIndex][e.Column.FieldName] = toFormat(e.Value,4);
                        double VolSp = 0;

                        // A "Bank Sell" leg is measured against Vollity2 and any other leg against
                        // Vollity1, the values read back from the vol row's two columns.
                        if (poList[indexthCalIndex].BuySell == "Bank Sell")
                        {
                            VolSp = toDouble(poList[indexthCalIndex].Vollity2,4);
                        }
                        else
                        {
                            VolSp = toDouble(poList[indexthCalIndex].Vollity1,4);
                        }


                        //计算Vol，引发VolSpreed的变化（VolSpreed Shift Method），Price,Delta变化
                        double dValue = toDouble(e.Value, 4) - VolSp;
                        // Spread = new vol minus reference: 10.5 against 10.0 gives 0.5, written
                        // by setValue to the spread row of band index+1.
                        setValue(colVolSpreed, toFormat(dValue,2), indexthCalIndex + 1);
                        greeks = CalGreeks("", indexthCalIndex);
                        setDateTOpo();
                    }
                    break;
                case colVolSpreed:
                    {
                        // The spread is kept to two places. The vol becomes spread plus the same
                        // direction-based reference, so 0.25 on 10.0 gives 10.25.
                        dt.Rows[sourceRowIndex][e.Column.FieldName] = toFormat(e.Value,2);
                        double VolSp = 0;
                        if (poList[indexthCalIndex].BuySell == "Bank Sell")
                        {
                            VolSp = toDouble(poList[indexthCalIndex].Vollity2, 4);
                        }
                        else
                        {
                            VolSp = toDouble(poList[indexthCalIndex].Vollity1, 4);
                        }
                        //计算Spread,VS Method不变（引发Vol变化，Price,Delta变化）
                        double vol = toDouble(e.Value,2) + VolSp;
                        setValue(colVol, toFormat(vol, 4), indexthCalIndex + 1);

                        greeks = CalGreeks("", indexthCalIndex);
                        setDateTOpo();
                    }
                    break;
                default:
                    {
                        //精确计算价格，当计算完成之后，在回填相关的数据。
                        double forward = getForwardByRdRf(0, indexthCalIndex);
                        // Any other row reprices from scratch: the forward from the deposit rates,
                        // the points from that forward, and the strike for the current strike
                        // type.
                        setValue(colForward, toFormat(forward, 4), indexthCalIndex + 1);
                        SetPointsByForward(forward, indexthCalIndex);
                        double strike = CalStrike(0, indexthCalIndex);
                        setValue(colStrike, toFormat(strike,4), indexthCalIndex + 1);

                        // Implied vol at the new strike, requested with type "S".
                        double vol = CalVol(strike, "S", indexthCalIndex);
                        DataRow[]  volSpreadrow = dt.Select("name='Vol Spread %'");
                        if (volSpreadrow == null || volSpreadrow.Length == 0) return;
                       
                        // The spread is read from the first column of band index+1.
                        string forwordName = ((GridColumn)BandedGridView.Bands[indexthCalIndex + 1].Columns[0]).FieldName;
                        double volSpread = toDouble(volSpreadrow[0][forwordName]?.ToString()??"",2);
                        // The band's spread is added on top, so vol = implied vol + spread, for
                        // example 9.8 + 0.5 = 10.3.
                        double volValue = volSpread + vol;
                        setValue(colVol, toFormat(volValue, 4), indexthCalIndex + 1);
                        greeks = CalGreeks("", indexthCalIndex);
                        setDateTOpo();

                    }
                    break;
            }
            // Hides the loading overlay shown at the start.
            setUIStatus(true);
        }

        /// <summary>
        /// Colours value cells. The solve-target row gets white text on red, other read-only cells
        /// the base style colour, and editable Price cells red text in Tahoma 12 on a fixed
        /// background. Changed cells get their own fixed colour last, so that colour overrides the
        /// others.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            GridColumn col0 = bandedGridView1.Bands[0].Columns[0];
            GridColumn col1 = bandedGridView1.Bands[0].Columns[1];
            int sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[sourceRowIndex]["name"]?.ToString()??"";
            // Band 0's two columns skip these rules; only the changed-cell colour below can reach
            // them.
            if (col0 != e.Column && col1 != e.Column)
            {
                if (solveTarge == SolveTargeType.Strike && name == colStrike)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (solveTarge == SolveTargeType.DeltaAmount && name == colDeltaAmount)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (solveTarge == SolveTargeType.Notional && name == colNotional)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (solveTarge == SolveTargeType.Volatility && name == colVol)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (solveTarge == SolveTargeType.Price && name == colPrice)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (!isEditBool(sourceRowIndex, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }

                // This runs after the target check, so an editable Price cell shows the price
                // colours even when Price is the solve target.
                if (name == colPrice && isEditBool(sourceRowIndex, e.Column))
                {
                    e.Appearance.ForeColor = Color.Red;
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    e.Appearance.Font = new Font("Tahoma", 12, FontStyle.Regular);
                }


            }
            // dicCellChanged is filled by CellValueChanged and partly cleared by
            // RefreshMktData_Click.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name))
                {
                    List<string> list = dicCellChanged[name];
                    foreach (string str in list)
                    {
                        if (e.Column.FieldName == str)
                        {
                            // Every field name recorded for this row gets the changed-cell
                            // colours, whichever band it belongs to.
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Decides whether a cell may be edited from the row name and the column's band. Only bands
        /// 2 up to poList.Count are checked, so band 1 is never editable. RowHandle here is a table
        /// row index, not a grid handle.
        /// </summary>
        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            bool retBool = false;
            DataRow row = dt.Rows[RowHandle];
            string name = row["name"]?.ToString()??"";

            for (int i = 2; i <= poList.Count; i++)
            {

                GridBand gbInfo = bandedGridView1.Bands[i];

                // Price follows the first leg's direction. With "Bank Buy", band 2 opens its
                // second column and band 3 its first; with "Bank Sell", band 2 opens its first and
                // band 3 its second. Any other text opens the first column in both.
                if (name == colPrice)
                {
                    if (i == 2)
                    {
                        if (poList[0].BuySell == "Bank Buy")
                        {
                            if (gc == gbInfo.Columns[1] && editName2.Contains(name))
                            {
                                retBool = true;
                                return retBool;
                            }
                        }
                        else
                        {
                            if (gc == gbInfo.Columns[0] && editName1.Contains(name))
                            {
                                retBool = true;
                                return retBool;
                            }
                        }
                    }
                    else
                    {
                        if (poList[0].BuySell == "Bank Sell")
                        {
                            if (gc == gbInfo.Columns[1] && editName2.Contains(name))
                            {
                                retBool = true;
                                return retBool;
                            }
                        }
                        else
                        {
                            if (gc == gbInfo.Columns[0] && editName1.Contains(name))
                            {
                                retBool = true;
                                return retBool;
                            }
                        }
                    }
                }
                else
                {
                    // Both deposit rows share the "Depo%" entry in editName1.
                    if (name.Contains("Depo%"))
                    {
                        name = "Depo%";
                    }
                    // First columns follow editName1 and second columns editName2; a match in any
                    // checked band returns true at once.
                    if (gc == gbInfo.Columns[0] && editName1.Contains(name))
                    {
                        retBool = true;
                        return retBool;
                    }
                    if (gc == gbInfo.Columns[1] && editName2.Contains(name))
                    {
                        retBool = true;
                        return retBool;
                    }
                }
            }
            return retBool;
        }

        /// <summary>
        /// Only the Premium row reacts. Its unit becomes the chosen currency, the price unit combo
        /// and the Price label follow that currency, and setPremium runs with it.
        /// </summary>
        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];
            sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
            string name = dt.Rows[sourceRowIndex]["name"]?.ToString()??"";
            string s = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;

            if (name == colPremium)
            {
                dt.Rows[sourceRowIndex]["name1"] = s;
                setComboxPrice(s);
                setPremium(s);
                gridControl1.RefreshDataSource();

            }
        }

        /// <summary>
        /// Rewrites the last letter of the selected row's second-column value in bands 2 onward,
        /// for example "ATMF" becomes "ATMS" when the colSpot item is chosen. It then recomputes
        /// strikes, vols, Greeks, deltas, vega and delta amounts.
        /// </summary>
        private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];
            sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
            string s = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            DataRow currentRow = dt.Rows[sourceRowIndex];
            int bondCount = this.bandedGridView1.Bands.Count;
            for (int i = 2; i < bondCount; i++)
            {
                GridColumn column = bandedGridView1.Bands[i].Columns[0];
                GridColumn column2 = bandedGridView1.Bands[i].Columns[1];
                string val = (currentRow[column2.FieldName])?.ToString()??"";
                int len = val.Length - 1;
                // A value of one character or less returns from the whole handler, so later bands
                // are left unchanged and nothing is recalculated.
                if (len <= 0) return;
                if (s == colSpot)
                {
                    val = val.Substring(0, len) + "S";
                    currentRow[column2.FieldName] = val;
                }
                else if (s == colForward)
                {
                    val = val.Substring(0, len) + "F";
                    currentRow[column2.FieldName] = val;
                }
                else if (s == "DNS")
                {
                    val = val.Substring(0, len) + "D";
                    currentRow[column2.FieldName] = val;
                }
            }

            gridControl1.RefreshDataSource();
            setAllStrike();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Marshals to the UI thread, then lists each tenor by its DdlnNm.
        /// </summary>
        private void setComboxTemors(List<DdlnDefTbl> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxTenors(setComboxTemors), list);
            }
            else
            {
                ricobTenors.Items.Clear();
                foreach (DdlnDefTbl data in list)
                {
                    ricobTenors.Items.Add(data.DdlnNm);
                }
            }
        }

        /// <summary>
        /// A tenor choice sets the expiry from the from-currency's calendar and reloads the rates
        /// for that tenor and date. It then runs the forward, points, vol, Greek, premium, price,
        /// vega and delta-amount steps under the loading overlay.
        /// </summary>
        private void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {
            string s = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            setUIStatus(false);
            string experityDate = CalExperityDate(SelectPair.Split('/')[0], s);

            setRdRf(s, experityDate);
            setAllForwardByRdRf();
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

        /// <summary>
        /// Writes the choice to band 1's second column of the Call/Put row, whichever cell was
        /// focused, then recomputes the strikes and all results.
        /// </summary>
        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            string s = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.FocusedColumn;
            int bandCount = this.bandedGridView1.Bands.Count;
            DataRow[] rows = dt.Select("name='Call/Put'");
            // Without a Call/Put row nothing is recomputed.
            if (rows == null || rows.Count()==0) return;
            rows[0]["NGridColumn0"] = s;
            setAllStrike();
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
        /// Writes the chosen side into column 2 (Leg0) of the selected row, then updates which
        /// columns are editable and recomputes Greeks, vega, price and premium.
        /// </summary>
        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];

            string s = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;

            sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
            DataRow row = dt.Rows[sourceRowIndex];
            string ncys = "";
            if (s.Contains("Buy")) ncys = "Sell";
            else ncys = "Buy";
            row[2] = s;
            ChanagedColumnEdit();

            setGreeks("");
            setVega();
            setPrice("");
            setPremium("");
            gridControl1.RefreshDataSource();

            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// If the focused column is band 1's first column, the currency is copied into the first
        /// column of every band. If it is band 1's second column, the currency goes into every
        /// second column. A focused column anywhere else changes nothing.
        /// </summary>
        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {

            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];
            sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
            DataRow row = dt.Rows[sourceRowIndex];
            string ccy = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.FocusedColumn;
            int bandCount = this.bandedGridView1.Bands.Count;
            GridColumn leg1 = this.bandedGridView1.Bands[1].Columns[0];
            GridColumn leg2 = this.bandedGridView1.Bands[1].Columns[1];

            if (column.FieldName == leg1.FieldName)
            {
                for (int i = 1; i < bandCount; i++)
                {
                    GridColumn gridColumn1 = this.bandedGridView1.Bands[i].Columns[0];
                    row[leg1.FieldName] = ccy;
                    row[gridColumn1.FieldName] = ccy;
                }
            }
            else if (column.FieldName == leg2.FieldName)
            {
                for (int i = 1; i < bandCount; i++)
                {
                    GridColumn gridColumn2 = this.bandedGridView1.Bands[i].Columns[1];
                    row[leg2.FieldName] = ccy;
                    row[gridColumn2.FieldName] = ccy;
                }
            }
            gridControl1.RefreshDataSource();
        }

        private void bandedGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// With "Bank" the items become "Bank Buy" and "Bank Sell".
        /// </summary>
        private void setComboxDirection(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setComboxDirection), s);
            }
            else
            {
                ricobSide.Items.Clear();
                ricobSide.Items.Add(s + " Buy");
                ricobSide.Items.Add(s + " Sell");
            }
        }

        /// <summary>
        /// Keeps buy or sell but swaps the prefix, so "Clients Sell" becomes "Bank Sell" when
        /// CustomerType is "Bank". Any value without "Buy", including an empty one, becomes a Sell.
        /// </summary>
        private void setDirection()//设置价格方向及GridColumn
        {

            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] rows = dt.Select("name='Direction'");
                if (rows == null || rows.Count() <= 0) return;
                DataRow row = rows[0];
                string val = row[2]?.ToString()??"";
                if (val.Contains("Buy")) row[2] = CustomerType + " Buy";
                else row[2] = CustomerType + " Sell";
            }
        }

        /// <summary>
        /// Labels the Price row with the currency plus PriceType, for example "CNY Pips", and
        /// passes that label to setPrice. It then rebuilds the price unit combo with the "%" and
        /// "Pips" choices for that currency.
        /// </summary>
        private void setComboxPrice(string s)
        {
            DataRow[] rows = dt.Select("name='Price'");
            if (rows != null && rows.Count() > 0)
            {
                rows[0]["name1"] = s + PriceType;
                setPrice(s + PriceType);
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setComboxPrice), s);
            }
            else
            {
                ricobPrice.Items.Clear();
                ricobPrice.Items.Add(s + " %");
                ricobPrice.Items.Add(s + " Pips");
            }
        }
        private void ricobPrice_EditValueChanged(object sender, EventArgs e)
        {
            string s = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            //下拉框的方式去确定PricType
            setPrice(s);
            // The chosen label, for example "CNY %", went to setPrice unchanged; only a refresh
            // follows.
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Checks a typed value before it is stored. iw starts false, and each row case sets it
        /// true only for a value it accepts, while e.Valid = false with an ErrorText makes the grid
        /// reject the edit.
        /// </summary>
        private void bandedGridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];
            sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
            string name = dt.Rows[sourceRowIndex]["name"]?.ToString()??"";
            iw = false;
            string value = ((object)e.Value)?.ToString()??"";
            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.FocusedColumn;
            switch (name)
            {
                case colExpireDate:
                    {
                        // Only band 1's second column is checked, and the new expiry must be later
                        // than the date in the Spot Date row's first column. Edits in other
                        // columns of this row leave iw false, so no repricing follows from them.
                        if (column.FieldName.Equals("NGridColumn0"))
                        {
                            DataRow[] calRows = dt.Select("name ='Spot Date'");
                            DateTime valueDate = DateTime.Parse((calRows[0]["Leg0"]?.ToString()??""));
                            if (DateTime.Parse(value.ToString()) > valueDate)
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
                    }
                    break;
                case colStrike:
                    {
                        // Strike values in the Leg columns allow up to ten digits, an optional
                        // point and up to six decimals, for example "6.8523", with no sign.
                        if (column.FieldName.Contains("Leg"))
                        {
                            Regex rg = new Regex(@"^(\d){1,10}(\.\d{0,6}){0,1}$");
                            if (!rg.IsMatch(value))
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
                            // Strike type texts accept four forms, in any case: "ATM" plus F, S or
                            // D ("ATMF"); a number, "%", then ITM or OTM plus F, S or D
                            // ("25%OTMF", "1.5%ITMS"); a number plus D ("25D"); or "DNS".
                            Regex rg = new Regex(@"^[A-Za-z]{4}$");
                            Regex rg1 = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})%[A-Za-z]{4}$");
                            Regex rg2 = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                            Regex rg3 = new Regex(@"^[A-Za-z]{3}$");
                            if (rg.IsMatch(value))
                            {
                                string atm = value.Substring(0, 3).ToUpper();
                                string dns = value.Substring(3).ToUpper();
                                if (atm == "ATM" && (dns == "F" || dns == "S" || dns == "D"))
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
                            else if (rg1.IsMatch(value))
                            {
                                string itmotm = value.Split('%')[1];
                                string itm = itmotm.Substring(0, 3).ToUpper();
                                string dns = itmotm.Substring(3).ToUpper();
                                if ((itm == "ITM" || itm == "OTM") && (dns == "F" || dns == "S" || dns == "D"))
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
                            else if (rg2.IsMatch(value))
                            {
                                // After a bare number only the suffix D is accepted, so "25C" is
                                // rejected.
                                string dns = value.Substring(value.Length - 1);
                                if (dns.ToUpper() == "D")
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
                            else if (rg3.IsMatch(value))
                            {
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
                    }
                    break;
                case colSpot:
                    {
                        // The value columns follow the Spot row's quote mode. With "Full", both
                        // sides of "6.85/6.86" must be numbers; otherwise a single number is
                        // expected.
                        if (column.FieldName.Contains("NGridColumn"))
                        {
                            Regex rg = new Regex(@"^(\d){1,10}(\.\d{0,6}){0,1}$");
                            DataRow[] spotRow = dt.Select("name ='Spot'");

                            string type = spotRow[0]["Leg0"]?.ToString()??"";
                            if (!checkText(type, value, rg))
                            {
                                e.ErrorText = "格式错误";
                                e.Valid = false;
                                iw = false;
                            }
                            else iw = true;
                        }
                        else iw = true;
                    }
                    break;
                case colNotional:
                    {
                        // Group separators are removed first, so "1,000,000.50" is checked as
                        // "1000000.50": up to twenty digits and two decimals, for listed columns
                        // other than Leg0.
                        value = value.Replace(",", "");
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == column && column.FieldName != "Leg0")
                                {
                                    Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,2}){0,1}$");
                                    if (!rg.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else iw = true;
                            }
                        }
                        else iw = true;
                    }
                    break;
                case colPoints:
                    {
                        // Only value columns are checked; the Leg column holds the mode and always
                        // passes.
                        if (!column.FieldName.Contains("NGridColumn"))
                        {
                            iw = true;
                            break;
                        }
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == column)
                                {
                                    DataRow[] spotRow = dt.Select("name ='Points'");

                                    string type = spotRow[0]["Leg0"]?.ToString()??"";
                                    // A points value may start with one sign character and have up
                                    // to five digits and six decimals, checked through the Points
                                    // row's Full/Mid mode.
                                    Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                    if (!checkText(type, value, rg))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else iw = true;
                            }
                        }
                        else iw = true;
                    }
                    break;
                case colVol:
                case colDelta:
                    {
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == column)
                                {
                                    // Vol and delta values use the same signed pattern but have no
                                    // bid/ask mode.
                                    Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                    if (!rg.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else iw = true;
                            }
                        }
                        else iw = true;
                    }
                    break;
                case colPrice:
                    {
                        value = value.Replace(",", "");
                        if (name.Contains("Depo%"))
                            name = "Depo%";
                        // Columns whose field name contains "Name" always pass.
                        if (column.FieldName.Contains("Name"))
                        {
                            iw = true;
                            break;
                        }
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == column)
                                {
                                    Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,10}(\.\d{0,6}){0,1}$");
                                    if (!rg.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else iw = true;
                            }
                        }
                        else iw = true;
                    }
                    break;
                case colForward:
                    {
                        if (!column.FieldName.Contains("NGridColumn"))
                        {
                            iw = true;
                            break;
                        }
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == column)
                                {
                                    // Forward values are unsigned, with up to five digits and six
                                    // decimals, and follow the Forward row's Full/Mid mode.
                                    Regex rg = new Regex(@"^(\d){1,5}(\.\d{0,6}){0,1}$");

                                    DataRow[] spotRow = dt.Select("name ='Forward'");

                                    string type = spotRow[0]["Leg0"]?.ToString()??"";
                                    if (!checkText(type, value, rg))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else iw = true;
                            }
                        }
                        else iw = true;
                    }
                    break;
                case colDeltaAmount:
                    {
                        value = value.Replace(",", "");
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == column)
                                {
                                    // Delta amounts are unsigned, with up to twenty digits and two
                                    // decimals, after separators are removed.
                                    Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,2}){0,1}$");
                                    if (!rg.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else iw = true;
                            }
                        }
                        else iw = true;
                    }
                    break;
                case colVega:
                    {
                        value = value.Replace(",", "");
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == column)
                                {
                                    // The sign rule comes from the Direction text in the first
                                    // column of the same band. A Sell direction needs a plain
                                    // unsigned amount; any other direction also allows a leading
                                    // "+", so "+1,000.5" passes there once separators are removed.
                                    DataRow[] dRow = dt.Select(string.Format("name='{0}'",colDirection));
                                    GridColumn gridColumn = bandedGridView1.Bands[getBandIndex(column)].Columns[0];
                                    string val = (dRow[0][gridColumn.FieldName])?.ToString()??"";
                                    if (val.Contains("Sell"))
                                    {
                                        Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,2}){0,1}$");
                                        if (!rg.IsMatch(value))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else iw = true;
                                    }
                                    else
                                    {
                                        Regex rg = new Regex(@"^[+]{0,1}(\d){1,20}(\.\d{0,2}){0,1}$");
                                        if (!rg.IsMatch(value))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else iw = true;
                                    }
                                }
                                else iw = true;
                            }
                        }
                        else iw = true;
                    }
                    break;
                case colVolSpreed:
                    {
                        // Only the Leg columns of the spread row are checked: unsigned, with up to
                        // four digits and five decimals.
                        if (!column.FieldName.Contains("Leg"))
                        {
                            iw = true;
                            break;
                        }
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (string s in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[s] == column)
                                {
                                    Regex rg = new Regex(@"^(\d){1,4}(\.\d{0,5}){0,1}$");
                                    if (!rg.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else iw = true;
                            }
                        }
                        else iw = true;
                    }
                    break;
                default:
                    {
                        // Deposit rows check their value columns against their own Leg0 mode; all
                        // other rows without a case pass.
                        if (name.Contains("Depo%"))
                        {
                            if (!column.FieldName.Contains("NGridColumn"))
                            {
                                iw = true;
                                break;
                            }
                            if (name.Contains("Depo%")) name = "Depo%";
                            if (dicEditInt.ContainsKey(name))
                            {
                                foreach (string s in dicEditInt[name])
                                {
                                    if (bandedGridView1.Columns[s] == column)
                                    {
                                        Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                        if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
                                        DataRow dRow = dt.Rows[sourceRowIndex];
                                        string type = dRow["Leg0"]?.ToString()??"";
                                        if (!checkText(type, value, rg))
                                        {
                                            e.ErrorText = "格式错误";
                                            e.Valid = false;
                                            iw = false;
                                        }
                                        else iw = true;
                                    }
                                    else iw = true;
                                }
                            }
                            else iw = true;
                        }
                        else iw = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// In "Full" mode the value is split on "/" and both the first and the second part must
        /// match, for example "6.85/6.86". A value without "/" fails, and parts after the second
        /// are not checked. Any other mode matches the whole value, so "6.85/6.86" fails under
        /// "Mid".
        /// </summary>
        private bool checkText(string type, string value, Regex rg)
        {
            bool isBool = false;
            if (type == "Full")
            {
                string[] values = value.Split('/');
                if (values.Length < 2)
                {
                    isBool = false;
                    return isBool;
                }
                string fValue = values[0];
                string tValue = values[1];
                if (!rg.IsMatch(fValue))
                {
                    isBool = false;
                    return isBool;
                }
                else
                    isBool = true;

                if (!rg.IsMatch(tValue))
                {
                    isBool = false;
                    return isBool;
                }
                else
                    isBool = true;
            }
            else
            {
                if (!rg.IsMatch(value))
                {
                    isBool = false;
                    return isBool;
                }
                else
                    isBool = true;
            }
            return isBool;
        }

        /// <summary>
        /// Only the Expire Date row reacts. The tenor label comes from dicExperityDate under the
        /// "yyyy/MM/dd" date text plus the from-currency; otherwise it is the day count from the
        /// spot date, so 10 days gives "10D". Rates and all results are then recalculated.
        /// </summary>
        private void ricobData_EditValueChanged(object sender, EventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];
            sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
            DataRow row = dt.Rows[sourceRowIndex];
            DateTime dt1 = (sender as DevExpress.XtraEditors.DateEdit).DateTime;
            DateTime now = DateTime.Now;
            string name = row["name"]?.ToString()??"";
            if (name == colExpireDate)
            {
                string dt2 = dt1.ToString("yyyy/MM/dd");
                string ts = "";
                if (dicExperityDate.ContainsKey(dt2 + SelectPair.Split('/')[0]))
                {
                    ts = dicExperityDate[dt2 + SelectPair.Split('/')[0]];
                }
                else
                {
                    int days = 0;
                    // If SpotDate_Pair does not parse, days stays 0 and the label is "0D"; the
                    // variable now serves only as the parse target.
                    if (DateTime.TryParse(SpotDate_Pair, out now))
                    {
                        days = (dt1 - now).Days;
                    }
                    ts = days.ToString() + "D";
                }
                setRdRf(ts, dt1.ToString("yyyy/MM/dd"));
                setAllForwardByRdRf();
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

        /// <summary>
        /// Stores the chosen Full/Mid mode in the selected row's Leg0 cell and hands it to
        /// setFullMidChanged. The Spot and Points rows also pass it to setForwordType. No repricing
        /// runs here.
        /// </summary>
        private void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];
            sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
            DataRow row = dt.Rows[sourceRowIndex];
            string name = row["name"]?.ToString()??"";
            string s = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            row["Leg0"] = s;
            setFullMidChanged(name, s);
            if (name == colSpot || name == colPoints)
                 setForwordType(name, s);

            gridControl1.RefreshDataSource();
        }

        private void bandedGridView1_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Shorthand for the Notional row: M, K and B in either case are swallowed and replaced by
        /// six, three or nine zeros through SendKeys, whose "{0 6}" form repeats a key. Typing "5"
        /// then "m" gives "5000000"; with the caret at the start, the letter is swallowed and
        /// nothing is typed.
        /// </summary>
        private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int sourceRowIndex = this.bandedGridView1.GetSelectedRows()[0];
            sourceRowIndex = this.bandedGridView1.GetDataSourceRowIndex(sourceRowIndex);
            DevExpress.XtraGrid.Columns.GridColumn column = bandedGridView1.FocusedColumn;
            string name = dt.Rows[sourceRowIndex]["name"]?.ToString()??"";
            TextEdit edit = sender as TextEdit;
            if (name == colNotional)
            {
                switch (e.KeyChar)
                {

                    case 'M':
                    case 'm':
                        e.Handled = true;
                        if (edit.SelectionStart != 0)
                        {
                            // SendWait types the zeros at the caret after the letter has been
                            // swallowed.
                            SendKeys.SendWait("{0 6}");
                        }
                        break;
                    case 'K':
                    case 'k':
                        e.Handled = true;
                        if (edit.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 3}");
                        }
                        break;
                    case 'B':
                    case 'b':
                        e.Handled = true;
                        if (edit.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 9}");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The chosen delta type goes to setAllDelta, then the delta amounts are rebuilt from the
        /// new deltas and the notionals.
        /// </summary>
        private void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
        {
            string s = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            setAllDelta(s);
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());

        }

        /// <summary>
        /// Whatever is chosen, the solve target becomes colPrice and the grid repaints.
        /// </summary>
        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            SolveTarge = colPrice;
        }


        /// <summary>
        /// Copy then Clear keeps the schema and drops the rows. Re-adding each ItemArray gives a
        /// separate table whose rows are all in the Added state, so changes to it do not reach dt.
        /// </summary>
        public override DataTable  getDataTable()
        {
            DataTable selectDataTable = dt.Copy();
            selectDataTable.Clear();
            for(int i =0;i<dt.Rows.Count;i++)
            {
                selectDataTable.Rows.Add(dt.Rows[i].ItemArray);
            }
            return selectDataTable;
        }

        public override event PricingUIValue UIValueChanged;

        /// <summary>
        /// Builds the table from listpo, one entry per value band: columns Name and Name1, then
        /// Leg{i} and NGridColumn{i} per entry, then GroupName. For three entries GroupName sits at
        /// index 8, which is (3 + 1) * 2. setBandedGridColumn must have created the bands first.
        /// </summary>
        private void setDataTableNew(List<po> listpo)
        {
            // A null list leaves the current table and grid as they are.
            if (listpo == null)
                return;

            int bottomCount = listpo.Count;
            dt = new DataTable();
            // All per-table state is reset here: change marks, stored prices and editable-cell
            // lists.
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            for (int i = 0; i < bottomCount; i++)
            {
                dt.Columns.Add("Leg" + i.ToString(), typeof(string));
                dt.Columns.Add("NGridColumn" + i.ToString(), typeof(string));

            }

            dt.Columns.Add("GroupName", typeof(string));
            dicNames = new Dictionary<string, List<string>>();
            List<string> leg0 = new List<string>();
            leg0.Add(colPricingDate);
            leg0.Add(colPair);
            leg0.Add(colSpot);
            leg0.Add(colType);
            leg0.Add(colExpireDate);
            leg0.Add(colDirection);
            leg0.Add(colCallPut);
            leg0.Add(colStrike);
            leg0.Add(colNotional);
            dicNames.Add("Basis Terms", leg0);
            List<string> leg11 = new List<string>();
            leg11.Add("model");
            leg11.Add(colVol);
            leg11.Add(colPrice);
            leg11.Add(colPremium);
            leg11.Add(colDelta);
            dicNames.Add("Result", leg11);
            List<string> leg1 = new List<string>();
            leg1.Add(colVolSurface);
            leg1.Add(colPoints);
            leg1.Add(colForward);
            leg1.Add("Depo%1");
            leg1.Add("Depo%2");
            dicNames.Add("Market Data", leg1);
            List<string> leg2 = new List<string>();
            leg2.Add(colGamma);
            leg2.Add(colTheta);
            leg2.Add(colVega);
            leg2.Add(colVolga);
            leg2.Add(colRho);
            dicNames.Add("Greeks", leg2);

            List<string> leg3 = new List<string>();
            leg3.Add(colVolSpreed);
            dicNames.Add("Spread Data", leg3);



            Random rd = new Random();
            // The currencies come from the first entry's pair, while the spot quote below comes
            // from SelectPair.
            string fromCcy = listpo[0].Pair.Split('/')[0];
            string toCcy = listpo[0].Pair.Split('/')[1];
            SpotDate_Pair = calValueDate("SPOT", fromCcy);

            PricPo temp = getMidPric(SelectPair);

            dicPricPo.Add(colSpot, temp);

            int bandCount = this.bandedGridView1.Bands.Count;
            //修改触发计算的天数(T+2的情况下)
            InitExperityDate(fromCcy);
            // The six-month expiry is computed after InitExperityDate has run for the same
            // currency, and it feeds the rate lookup.
            string experiyDate = CalExperityDate(fromCcy, "6M");
            InterestRate interRate = getRdRf(SelectPair, experiyDate);
            //取pricingrule中的decimalPlaces
            int dps = iFxoPricingToolBLLService.getDps(SelectPair);
            // A pricing rule with 0 decimal places falls back to 5.
            dps = dps == 0 ? 5 : dps;
            setComboxCurrency(new string[] { fromCcy, toCcy });
            int rowIndex = 0;
            foreach (string groupName in dicNames.Keys)
            {
                foreach (string name in dicNames[groupName])
                {
                    DataRow row = dt.NewRow();
                    // The actual deposit row names are also kept in depo1 and depo2, for
                    // setDateTOpo.
                    if (name == "Depo%1")
                    {
                        row[0] = fromCcy + colDepo;
                        depo1 = fromCcy + colDepo;
                    }
                    else if (name == "Depo%2")
                    {
                        row[0] = toCcy + colDepo;
                        depo2 = toCcy + colDepo;
                    }
                    else row[0] = name;
                    if (name == colDelta)
                    {
                        row[0] = name;
                    }
                    // Band i is filled from listpo[i - 1]. Single-value rows such as Spot, Points,
                    // Forward and the Greeks set only the band's first column.
                    for (int i = 1; i <= bottomCount; i++)
                    {
                        GridColumn NewColumn = this.bandedGridView1.Bands[i].Columns[0];
                        GridColumn column2 = this.bandedGridView1.Bands[i].Columns[1];

                        switch (name)
                        {
                            case colPricingDate:
                                {
                                    // The Pricing Date row takes its date and time from the entry.
                                    row[NewColumn.FieldName] = listpo[i - 1].Date;
                                    row[column2.FieldName] = listpo[i - 1].Time;
                                }
                                break;
                            case colPair:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Pair;
                                }
                                break;
                            case colSpot:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].SpotValue;
                                }
                                break;
                            case colSpotDate:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].SpotDate;
                                }
                                break;
                            case colType:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Type;
                                    row[column2.FieldName] = listpo[i - 1].OptType;
                                }
                                break;
                            case colExpireDate:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].ExpireDate;
                                }
                                break;
                            case colDirection:
                                {
                                    // Direction keeps BuySell and BuySellCCY; BuySell is the text
                                    // that repricing compares with "Bank Buy" and "Bank Sell".
                                    row[NewColumn.FieldName] = listpo[i - 1].BuySell;
                                    row[column2.FieldName] = listpo[i - 1].BuySellCCY;
                                }
                                break;
                            case colCallPut:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].CallPutCCY;
                                    row[column2.FieldName] = listpo[i - 1].CallPut;
                                }
                                break;
                            case colStrike:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Strike;
                                    row[column2.FieldName] = listpo[i - 1].StrikeType;
                                }
                                break;
                            case colNotional:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].NotionalCCY;
                                    row[column2.FieldName] = listpo[i - 1].NotionalAmount;
                                }
                                break;
                            case colVolSurface:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Vol;
                                }
                                break;
                            case colPoints:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].PointValue;

                                }
                                break;
                            case colForward:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].ForwardValue;
                                }
                                break;
                            case "Depo%1":
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Deop1Value;
                                }
                                break;
                            case "Depo%2":
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Deop2Value;
                                }
                                break;
                            case colVolSpreed:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Spread1;
                                    row[column2.FieldName] = listpo[i - 1].Spread2;
                                }
                                break;
                            case colGamma:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Gamma;
                                }
                                break;
                            case colTheta:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Theta;
                                }
                                break;
                            case colVega:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Vega;
                                }
                                break;
                            case colVolga:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Volga;
                                }
                                break;
                            case colRho:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Rho;
                                }
                                break;
                            case "model":
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Model;
                                }
                                break;
                            case colVol:
                                {
                                    // The vol row keeps Vollity1 in the first column and Vollity2
                                    // in the second, which the direction rules read back.
                                    row[NewColumn.FieldName] = listpo[i - 1].Vollity1;
                                    row[column2.FieldName] = listpo[i - 1].Vollity2;

                                }
                                break;
                            case colPrice:
                                {
                                    // Price1 and Price2 go to the first and second columns;
                                    // CalGreeks uses them as base prices for the new-trade band.
                                    row[NewColumn.FieldName] = listpo[i - 1].Price1;
                                    row[column2.FieldName] = listpo[i - 1].Price2;
                                }
                                break;
                            case colPremium:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Premium1;
                                    row[column2.FieldName] = listpo[i - 1].Premium2;
                                }
                                break;
                            case colDelta:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].Delta;
                                }
                                break;
                            case colDeltaAmount:
                                {
                                    row[NewColumn.FieldName] = listpo[i - 1].DeltaAmount;
                                }
                                break;
                        }
                    }
                    // The group's position is stored in the last column, GroupName, which
                    // CustomDrawGroupRow turns into a caption.
                    row[(bottomCount + 1) * 2] = rowIndex;
                    dt.Rows.Add(row);
                }
                rowIndex++;
            }

            // Binding here starts no repricing, because loadUI holds LoadStatus during the build.
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            bandedGridView1.ExpandAllGroups();
        }

       /// <summary>
       /// Rebuilds poList from the table. Band i reads its first value from column i * 2 and its
       /// second from i * 2 + 1, so band 2 reads columns 4 and 5 (Leg1 and NGridColumn1). Deposit
       /// rows are matched back through depo1 and depo2, and the new list replaces poList and goes
       /// to orderChange listeners.
       /// </summary>
       private void setDateTOpo()
        {
            List<po> list = new List<po>();
            // A null poList produces an empty list, which then replaces it.
            if (poList != null)
            {
                int bottomCount = poList.Count;
                List<string> names = new List<string>();
                for (int i = 1; i <= bottomCount; i++)
                {
                    po po = new po();
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // Deposit row names carry their currency, so they are mapped back to the
                        // fixed keys the switch uses.
                        if (dt.Rows[j][0].ToString().Contains(depo1))
                        {
                            names.Add("Depo%1");
                        }
                        else if (dt.Rows[j][0].ToString().Contains(depo2))
                        {
                            names.Add("Depo%2");
                        }
                        else
                        {
                            names.Add(dt.Rows[j][0].ToString());
                        }

                        switch (names[j])
                        {
                            case colPricingDate:
                                {
                                    po.Date = dt.Rows[j][i * 2].ToString();
                                    po.Time = dt.Rows[j][i * 2 + 1].ToString();
                                }
                                break;
                            case colPair:
                                {
                                    po.Pair = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case colSpot:
                                {
                                    po.SpotValue = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case colSpotDate:
                                {
                                    po.SpotDate = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case colType:
                                {
                                    po.Type = dt.Rows[j][i * 2].ToString();
                                    po.OptType= dt.Rows[j][i * 2 + 1].ToString();
                                }
                                break;
                            case colExpireDate:
                                {
                                    po.ExpireDate = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case colDirection:
                                {
                                    po.BuySell = dt.Rows[j][i * 2].ToString();
                                    po.BuySellCCY = dt.Rows[j][i * 2 + 1].ToString();
                                }
                                break;
                            case colCallPut:
                                {
                                    po.CallPutCCY = dt.Rows[j][i * 2].ToString();
                                    po.CallPut = dt.Rows[j][i * 2 + 1].ToString();
                                }

                                break;
                            case colStrike:
                                {
                                    po.Strike = dt.Rows[j][i * 2].ToString();
                                    po.StrikeType = dt.Rows[j][i * 2 + 1].ToString();
                                }
                                break;
                            case colNotional:
                                {
                                    po.NotionalCCY = dt.Rows[j][i * 2].ToString();
                                    po.NotionalAmount = dt.Rows[j][i * 2 + 1].ToString();

                                }
                                break;
                            case colVolSurface:
                                {
                                    po.Vol = dt.Rows[j][i * 2].ToString();

                                }
                                break;
                            case colPoints:
                                {
                                    po.PointValue = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case colForward:
                                {
                                    po.ForwardValue = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case "Depo%1":
                                {
                                    po.Deop1Value = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case "Depo%2":
                                {
                                    po.Deop2Value = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case colVolSpreed:
                                {
                                    po.Spread1 = dt.Rows[j][i * 2].ToString();
                                    po.Spread2 = dt.Rows[j][i * 2 + 1].ToString();
                                }
                                break;
                            case colGamma:
                                {
                                    po.Gamma = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case colTheta:
                                {
                                    po.Theta = dt.Rows[j][i * 2].ToString();

                                }
                                break;
                            case colVega:
                                {
                                    po.Vega = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case colVolga:
                                {
                                    po.Volga = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case colRho:
                                {
                                    po.Rho = dt.Rows[j][i * 2].ToString();

                                }
                                break;
                            case "model":
                                {
                                    po.Model = dt.Rows[j][i * 2].ToString();


                                }
                                break;
                            case colVol:
                                {
                                    po.Vollity1 = dt.Rows[j][i * 2].ToString();
                                    po.Vollity2 = dt.Rows[j][i * 2 + 1].ToString();
                                }
                                break;
                            case colPrice:
                                {
                                    po.Price1 = dt.Rows[j][i * 2].ToString();
                                    po.Price2 = dt.Rows[j][i * 2 + 1].ToString();
                                }
                                break;
                            case colPremium:
                                {
                                    po.Premium1 = dt.Rows[j][i * 2].ToString();
                                    po.Premium2 = dt.Rows[j][i * 2 + 1].ToString();
                                }
                                break;
                            case colDelta:
                                {
                                    po.Delta = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                            case colDeltaAmount:
                                {
                                    po.DeltaAmount = dt.Rows[j][i * 2].ToString();
                                }
                                break;
                        }
                    }
                    list.Add(po);


                }
            }
            // A new list instance replaces poList on every call.
            poList = list;
            // orderChange receives the same instance that poList now holds.
            if (orderChange != null)
            {
                orderChange(list);
            }
        }

        public event SimpleObj orderChange;


        /// <summary>
        /// Computes a premium from an edited price, which must parse as a decimal or nothing
        /// happens. Leg 1 uses poList[1]'s notional and band 2's columns 4/5; leg 2 uses poList[2]
        /// and band 3's columns 6/7, in the row after the price row (Premium, in setDataTableNew's
        /// order). A notional of "1,000,000.00" times 0.0123 gives "12,300.00".
        /// </summary>
        private void setPriem(string a, int i, int RowHandle)
        {
            decimal b;
            b = 0;
            if (decimal.TryParse(a, out b))
            {
                if (i == 1)
                {
                    DataRow row = dt.Rows[RowHandle + 1];
                    // With the first leg "Bank Buy", band 2's premium goes to its second column,
                    // otherwise to its first. Band 3 uses its second column only when the first
                    // leg is "Bank Sell".
                    if (poList[0].BuySell == "Bank Buy")
                    {
                        row[5] = (decimal.Parse(poList[1].NotionalAmount) * b).ToString("N2");
                    }
                    else
                    {
                        row[4] = (decimal.Parse(poList[1].NotionalAmount) * b).ToString("N2");
                    }
                }
                else
                {
                    DataRow row = dt.Rows[RowHandle + 1];
                    if (poList[0].BuySell == "Bank Sell")
                    {
                        row[7] = (decimal.Parse(poList[2].NotionalAmount) * b).ToString("N2");
                    }
                    else
                    {
                        row[6] = (decimal.Parse(poList[2].NotionalAmount) * b).ToString("N2");
                    }
                }
            }
        }


        public string CalStrikeTypeByValue()
        {
            //获得strike和strike值来反推出strike的处理类型,调用c++无法正确判断,在c#中处理.
            if (poList == null) return "";

            // Uses the last poList entry, so the list must hold at least one entry. The rates are
            // divided by 100 before the call (2.5 becomes 0.025), and the vol side depends on
            // direction.
            int index = poList.Count - 1;
            string callPut = poList[index].CallPut;
            double spot = toDouble(poList[index].SpotValue, 4);
            double foDepo = toDouble(poList[index].Deop2Value, 4);
            double domDepo = toDouble(poList[index].Deop1Value, 4);
            double strike = toDouble(poList[index].Strike, 4);
            double vol = 0;
            if (poList[index].BuySell == "Bank Sell")
            {
                vol = toDouble(poList[index].Vollity2, 4);
            }
            else
            {
                vol = toDouble(poList[index].Vollity1, 4);
            }

            string s = this.IFxoPricingToolBLLService.CalTypebyStrike(null, strike, callPut,
                spot, foDepo / 100, domDepo / 100, vol, TraderDate, poList[index].ExpireDate.Replace("/", ""));
            return s;
        }



        /// <summary>
        /// Recomputes the strike of leg bandIndex from a forward, but only when strikeType ends
        /// with "f" in any case. The service's strike is written to the Strike row in band
        /// bandIndex + 1's first column with the pair's decimals, and stored in poList as "N4". Any
        /// other type returns 0 and writes nothing.
        /// </summary>
        public void setStrikePriceByForward(int bandIndex, double forward, out double strike)
        {
            if (poList == null)
            {
                strike = 0;
                return;
            }
            dps = iFxoPricingToolBLLService.getDps(poList[bandIndex].Pair);
            dps = dps == 0 ? 5 : dps;
            string type = poList[bandIndex].CallPut;
            if (strikeType.ToLower().EndsWith("f"))//strike类型为Forward,在第二个band中设置strike的值,第一个band中也有该值.
            {
                strike = iFxoPricingToolBLLService.CalStrikeByType(strikeType, type, forward);
                DataRow[] strikeRows = dt.Select("Name='Strike'");
                if (strikeRows == null || strikeRows.Length == 0)
                {
                    strike = 0;
                    return;
                }
                string forwardName = ((GridColumn)BandedGridView.Bands[bandIndex + 1].Columns[0]).FieldName;
                strikeRows[0][forwardName] = toStr(strike, dps);
            }
            else
            {
                strike = 0;
                return;
            }
            poList[bandIndex].Strike = strike.ToString("N4");
        }

        /// <summary>
        /// Turns points into a forward: the points are divided by 10^n and added to spot. With n 4,
        /// 25 points and spot 6.8500, the forward is 6.8525, written to the Forward row of band
        /// bandIndex + 1.
        /// </summary>
        private void SetForwardByPoint(double point, out double forward, int bandIndex)
        {
            if (poList == null)
            {
                forward = 0;
                return;
            }
            // The exponent n comes from GetFwdswaptospotadjPctg for the pair, and 0 falls back to
            // 5.
            int points = iFxoPricingToolBLLService.GetFwdswaptospotadjPctg(poList[bandIndex].Pair);
            if (points == 0) points = 5;
            double d1 = Math.Pow(10, points);
            point = point / d1;
            double spot = toDouble(poList[bandIndex].SpotValue, 4);
            forward = point + spot;
            setValue(colForward, toFormat(forward,4), bandIndex + 1);
        }

        /// <summary>
        /// Inverse of SetForwardByPoint: (forward - spot) × 10^n, so (6.8525 - 6.8500) × 10^4 = 25,
        /// written to the Points row with two places.
        /// </summary>
        private void SetPointsByForward(double forward, int bandIndex)
        {
            if (poList == null) return;
            double point = toDouble(forward,4) - toDouble(poList[bandIndex].SpotValue,4);
            int points = iFxoPricingToolBLLService.GetFwdswaptospotadjPctg(poList[bandIndex].Pair);
            if (points == 0) points = 5;
            double d1 = Math.Pow(10, points);
            point *= d1;
            setValue(colPoints, toFormat(point, 2), bandIndex + 1);
        }


        /// <summary>
        /// 计算指定band中strike的值
        /// </summary>
        /// <param name="index">band索引-1</param>
        /// <returns></returns>
        private double CalStrike(int i, int index)
        {
            // Strike for leg index from strikeType, call/put, spot, rates divided by 100, the
            // direction-based vol, the trader date and the expiry, rounded to dps places.
            if (poList == null) return 0;
            DataRow[] rows = dt.Select("name='Strike'");
            string callPut = poList[index].CallPut;
            double spot = toDouble(poList[index].SpotValue, dps);
            double foDepo = toDouble(poList[index].Deop2Value, dps);
            double domDepo = toDouble(poList[index].Deop1Value, dps);
            double vol = 0;
            if (poList[index].BuySell == "Bank Sell")
            {
                vol = toDouble(poList[index].Vollity2, dps);
            }
            else
            {
                vol = toDouble(poList[index].Vollity1, dps);
            }
            double dd1 = iFxoPricingToolBLLService.CalStrikeByType(strikeType, callPut, spot, foDepo / 100, domDepo / 100, vol, TraderDate, poList[index].ExpireDate);

            dd1 = toDouble(dd1, dps);
            return dd1;
        }


        /// <summary>
        /// 计算指定band中vol的值.
        /// </summary>
        /// <param name="strike">计算出来的strike</param>
        /// <param name="index">band索引-1</param>
        private double CalVol(double strike, string type, int index)
        {
            // Asks the service for the implied vol of leg index at the given strike. The direction
            // stays at its zero value unless the leg is "Bank Buy", which gives Sell. The trade
            // date is today as yyyyMMdd, "/" and "-" are stripped from the expiry, and type is
            // passed through ("S" from CellValueChanged).
            double vol = 0;
            if (poList == null) return vol;
            Ats.Foundation.Common.FxOptionPricing.Model.DealDirection d = 0;
            if (poList[index].BuySell == "Bank Buy") d = Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Sell;
            string callPut = poList[index].CallPut;
            double foDepo = toDouble(poList[index].Deop2Value, 4);
            double domDepo = toDouble(poList[index].Deop1Value, 4);
            double spot = toDouble(poList[index].SpotValue, 4);
            string expireDate = poList[index].ExpireDate;
            vol = iFxoPricingToolBLLService.GetImpliedVolByPair(poList[index].Pair, d, callPut,
                                                            spot, foDepo / 100, domDepo / 100, strike, DateTime.Now.ToString("yyyyMMdd"),
                                                            expireDate.Replace("/", "").Replace("-", ""), type);
            return vol;
        }

        /// <summary>
        /// Prices leg index with the FxOptionPricing object taken from SpringHelper and rounds its
        /// Greeks to four places. It writes price, premium and Greeks into the table for that leg's
        /// band, then refreshes poList through setDateTOpo and returns a list holding the one
        /// RiskPo.
        /// </summary>
        public List<RiskPo> CalGreeks(string param, int index)
        {
            List<RiskPo> contents = new List<RiskPo>();
            if (poList == null) return contents;
            string d1 = poList[index].Pair;
            FxArguments arg = new FxArguments();
            UIOptionType = arg.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.Vanilla;
            arg.Type = poList[index].CallPut;
            arg.TradeDate = poList[index].Date.Replace("/", "");
            arg.ExpiryDate = poList[index].ExpireDate.Replace("/", "").Replace("-", "");
            arg.K = toDouble(poList[index].Strike, dps);
            arg.S = toDouble(poList[index].SpotValue, dps);
            arg.Pair = d1;
            arg.rd = toDouble(decimal.Parse(poList[index].Deop2Value) / 100, dps);
            arg.rf = toDouble(decimal.Parse(poList[index].Deop1Value) / 100, dps);
            arg.NCcy = poList[index].NotionalCCY;
            arg.SurfaceShortname = VolsurfaceName;
            if (poList[index].BuySell == "Bank Sell")
            {
                arg.V = toDouble(poList[index].Vollity2, dps);
            }
            else
            {
                arg.V = toDouble(poList[index].Vollity1, dps);
            }
            arg.NotionalAmount = toDouble(poList[index].NotionalAmount, dps);
            Brivalin.DX.Common.Option.IFxOptionPricing test = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.DX.Common.Option.IFxOptionPricing>("FxOptionPricing");
            //松绑交易方向
            arg.DealDirection = (Ats.Foundation.Common.FxOptionPricing.Model.DealDirection)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.DealDirection),
                poList[index].BuySell == "Bank Sell" ? "Buy" : "Sell");
            // CalAll returns the Greeks and the premium P for the filled arguments.
            Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks greeks = test.CalAll(arg);
            RiskPo risk = new RiskPo();

            // Each Greek is rounded to four places before any sign change.
            risk.delta = toDouble(greeks.Delta, 4);
            risk.theta = toDouble(greeks.Theta, 4);
            risk.gamma = toDouble(greeks.Gamma, 4);
            risk.vega = toDouble(greeks.Vega, 4);
            risk.volga = toDouble(greeks.Volga, 4);
            if (param.ToUpper() != "P")
            {
                risk.price = toDouble(calP(index), 4);
            }

            // A "Bank Sell" leg keeps P and negates gamma and vega; any other direction negates P,
            // so the sign of price shows the side.
            if (poList[index].BuySell == "Bank Sell")
            {
                risk.price = toDouble(calP(index), 4);
                risk.gamma = -toDouble(greeks.Gamma, 4);
                risk.vega = -toDouble(greeks.Vega, 4);
            }
            else
            {
                risk.price = -toDouble(calP(index), 4);

            }
            contents.Add(risk);

            string keyName = "";
            string groupName = "";
            string indexKeyName = "";
            // One query gathers the result rows, and each is looked up again by name so the switch
            // can write to it by key.
            DataRow[] rows = dt.Select("name='Price'" + "or name='Gamma'" + "or name='Theta' " + "or name='Vega'" + "or name='Volga' " + "or name='Delta %'" + "or name='Premium'");
            foreach (DataRow row in rows)
            {
                keyName = row["name"]?.ToString()??"";
                DataRow[] rows1 = dt.Select("Name='" + keyName + "'");
                DataRow[] rows2 = dt.Select("Name='Premium'");
                switch (keyName)
                {
                    case colPrice:
                        // The price layout depends on the second leg's direction. With three legs
                        // and "Bank Buy", leg 2 gets poList[1].Price1 plus its own price in band
                        // 3's second column, and its price is kept in PriceNew. Legs 0 and 1 put
                        // their price in their own band's first column. Premium is always price
                        // times notional.
                        if (poList[1].BuySell == "Bank Buy")
                        {
                            if (poList.Count == 3)
                            {
                                if (index == 2)
                                {
                                    groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[1]).FieldName;
                                    rows1[0][groupName] = toDouble(poList[1].Price1, 4) + risk.price;
                                    PriceNew = risk.price.ToString("N4");
                                    // Premium = (Price1 + leg price) × the leg's notional, so
                                    // 0.0100 + 0.0020 on a notional of 1,000,000 gives 12,000.
                                    rows2[0][groupName] = (toDouble(poList[1].Price1, 4) + risk.price) * toDouble(poList[index].NotionalAmount, 2);
                                }
                                else
                                {
                                    groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[0]).FieldName;
                                    rows1[0][groupName] = risk.price;
                                    rows2[0][groupName] = risk.price * toDouble(poList[index].NotionalAmount, 2);
                                    indexKeyName = ((GridColumn)BandedGridView.Bands[index + 2].Columns[1]).FieldName;
                                    // Legs 0 and 1 also fill the next band's second column with
                                    // their price plus PriceNew, the last price stored for leg 2.
                                    rows1[0][indexKeyName] = risk.price + toDouble(PriceNew, 4);
                                    rows2[0][indexKeyName] = (risk.price + toDouble(PriceNew, 4)) * toDouble(poList[index].NotionalAmount, 2);
                                }
                                //index 是指bands的序号 从下开始 1,2(原始交易),3,4这样的索引
                            }
                            else
                            {
                                groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[0]).FieldName;
                                rows1[0][groupName] = risk.price;
                                rows2[0][groupName] = risk.price * toDouble(poList[index].NotionalAmount, 2);
                            }
                        }
                        else
                        {
                            //Price[ind1+1]=Price[0]+Price[ind1]
                            if (poList.Count == 3)
                            {
                                // Mirror of the branch above for any other direction: the columns
                                // swap and poList[1].Price2 becomes the base.
                                if (index == 2)
                                {
                                    groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[0]).FieldName;
                                    rows1[0][groupName] = toDouble(poList[1].Price2, 4) + risk.price;
                                    rows2[0][groupName] = (toDouble(poList[1].Price2, 4) + risk.price) * toDouble(poList[index].NotionalAmount, 2);
                                }
                                else
                                {
                                    groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[1]).FieldName;
                                    rows1[0][groupName] = risk.price;
                                    rows2[0][groupName] = risk.price * toDouble(poList[index].NotionalAmount, 2);
                                    indexKeyName = ((GridColumn)BandedGridView.Bands[index + 2].Columns[0]).FieldName;
                                    rows1[0][indexKeyName] = risk.price + toDouble(PriceNew, 4);
                                    rows2[0][indexKeyName] = (risk.price + toDouble(PriceNew, 4)) * toDouble(poList[index].NotionalAmount, 2);
                                }
                            }
                            else
                            {
                                // With other than three legs, price and premium go to the band's
                                // second column, with the premium formatted "N2".
                                groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[1]).FieldName;
                                rows1[0][groupName] = risk.price;
                                rows2[0][groupName] = (risk.price * toDouble(poList[index].NotionalAmount, 2)).ToString("N2");
                            }
                        }
                        break;
                    case colGamma:
                        // The Greeks go to the first column of band index + 1, one value per band.
                        groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[0]).FieldName;
                        rows1[0][groupName] = risk.gamma;
                        break;
                    case colTheta:
                        groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[0]).FieldName;
                        rows1[0][groupName] = risk.theta;
                        break;
                    case colVega:
                        groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[0]).FieldName;
                        rows1[0][groupName] = risk.vega;
                        break;
                    case colVolga:
                        groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[0]).FieldName;
                        rows1[0][groupName] = risk.volga;
                        break;
                    case colDelta:
                        groupName = ((GridColumn)BandedGridView.Bands[index + 1].Columns[0]).FieldName;
                        rows1[0][groupName] = risk.delta;
                        break;
                }
            }

            // The table now holds the new values, so poList is rebuilt from it before returning.
            setDateTOpo();
            return contents;

        }


        /// <summary>
        /// Uses the same arguments as CalGreeks except that the trade date is today rather than the
        /// leg's date. It returns the raw premium P with no sign change.
        /// </summary>
        private double calP(int index)
        {
            if (poList == null) return 0;
            FxArguments arg = new FxArguments();
            arg.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.Vanilla;
            arg.Type = poList[index].CallPut;
            arg.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            arg.ExpiryDate = poList[index].ExpireDate.Replace("/", "").Replace("-", "");
            arg.K = toDouble(poList[index].Strike,dps);
            arg.Pair = poList[index].Pair;
            Brivalin.DX.Common.Option.IFxOptionPricing test = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.DX.Common.Option.IFxOptionPricing>("FxOptionPricing") ;

            Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks greeks = new Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks();

            //松绑交易方向
            arg.DealDirection = (Ats.Foundation.Common.FxOptionPricing.Model.DealDirection)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.DealDirection),
               poList[index].BuySell == "Bank Sell" ? "Buy" : "Sell");

            arg.S = toDouble(poList[index].SpotValue, dps);
            arg.rd= toDouble(decimal.Parse(poList[index].Deop2Value) / 100, dps);
            arg.rf = toDouble(decimal.Parse(poList[index].Deop1Value) / 100, dps);
            if (poList[index].BuySell == "Bank Sell")
            {
                arg.V = toDouble(poList[index].Vollity2,dps);
            }
            else
            {
                arg.V = toDouble(poList[index].Vollity1, dps);
            }
            arg.NotionalAmount = toDouble(poList[index].NotionalAmount, dps);
            arg.NCcy = poList[index].NotionalCCY;
            arg.SurfaceShortname = VolsurfaceName;
            greeks = test.CalAll(arg);

            double r = greeks.P;
            return r;
        }
        /// <summary>
        /// 根据期限表和远期方向计算远期价格,目前只计算forward的.  BugNo:7971
        /// </summary>
        /// <param name="index">band索引</param>
        /// <returns></returns>
        public virtual double getForwardByRdRf(int i,int index)
        {
            // Forward from spot and both deposit rates (rounded to four places and divided by
            // 100), the trader date and the expiry with "/" removed, computed by the service's
            // CalFwdRate.
            double forward = 0;
            if (poList == null) return forward;
            double spot = toDouble(poList[index].SpotValue, 4);
            double foDepo = toDouble(poList[index].Deop2Value, 4);
            double domDepo = toDouble(poList[index].Deop1Value, 4);
            forward = iFxoPricingToolBLLService.CalFwdRate(spot, foDepo / 100,
                domDepo / 100, TraderDate, poList[index].ExpireDate.Replace("/", ""));

            return forward;
        }

        /// <summary>
        /// Switches to poList1: the bands and table are rebuilt from it and it becomes poList, so
        /// that setDateTOpo sees the right leg count. setDateTOpo then replaces it with a list read
        /// back from the table.
        /// </summary>
        public void Lastest()
        {
            setBandedGridColumn(poList1.Count);
            setDataTableNew(poList1);
            poList = poList1;
            setDateTOpo();
        }

        /// <summary>
        /// 封装设置dt中所有的datarow中的值
        /// </summary>
        private void setValue(string name, string value, int bandIndex)
        {
            // Writes to the first row with that name in band bandIndex; if there is no such row,
            // nothing is written. Vol and vol spread go to the first column for a "Bank Sell" leg
            // and to the second otherwise, so setValue(colVol, "10.2500", 2) with poList[1] "Bank
            // Buy" fills band 2's second column.
            DataRow[] rows = dt.Select("Name='" + name + "'");

            if (rows == null || rows.Length == 0) return;
            int count = this.BandedGridView.Bands.Count;
            string s = "";
            if (name != colVolSpreed && name != colVol)
            {
                s = ((GridColumn)BandedGridView.Bands[bandIndex].Columns[0]).FieldName;
                rows[0][s] = value;
            }
            else
            {
                //volspread和Vol显示策略
                if (poList[bandIndex - 1].BuySell == "Bank Sell")
                {
                    s = ((GridColumn)BandedGridView.Bands[bandIndex].Columns[0]).FieldName;
                    rows[0][s] = value;
                }
                else
                {
                    s = ((GridColumn)BandedGridView.Bands[bandIndex].Columns[1]).FieldName;
                    rows[0][s] = value;
                }
            }
        }

        /// <summary>
        /// Disposes the components container, only when disposing and the container exists, before
        /// the base cleanup.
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
        /// Sets only the control's scaling, name and size; the grid editors are built in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VanillaUI_ExtenSion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VanillaUI_ExtenSion";
            this.Size = new System.Drawing.Size(654, 257);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Delegates for Invoke, so that combo lists are refilled on the UI thread when the call
        /// comes from another thread.
        /// </summary>
        private delegate void ComboxTenors(List<DdlnDefTbl> list);
        private delegate void ComboxVolSurface(List<DxVolsurface> list);
        private delegate void setCombox(string[] strs);
        private delegate void setList(List<FxoPair> pairs);
    }
}
