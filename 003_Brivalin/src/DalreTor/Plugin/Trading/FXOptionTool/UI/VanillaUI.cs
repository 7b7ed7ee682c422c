/*
 * Prices a single-leg FX vanilla option in a DevExpress banded grid. Each grid row is one pricing
 * input or result, and the rows are held in the DataTable dt. The constructor builds one in-place
 * editor per kind of row, CustomRowCellEdit hands the right editor to each cell, and BeginEditing
 * and EndEditing turn a column's AllowEdit on when it is clicked and off when focus moves. Every
 * edit first goes through ValidatingEditor, which sets the shared iw flag. CellValueChanged or an
 * editor's EditValueChanged handler then records the changed cell in dicCellChanged, reruns a
 * chain of base-class recalculation calls, refreshes the grid and raises UIValueChanged with
 * getPayoffPo(). loadUI must run only after the pair combo has set SelectPair, because
 * setDataTable splits SelectPair on '/'.
 */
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
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public class VanillaUI : BasePricingUI
    {
        /// <summary>
        /// Painter that draws merged cells. It stays null until the Load handler creates it, and
        /// gridControl1_Paint returns at once while it is null, so the first build is painted
        /// without merges.
        /// </summary>
        private MyGridPainter myGridPainter = null;
        /// <summary>
        /// Overlay placed over the grid while a recalculation runs. setUIStatus(false) shows it and
        /// setUIStatus(true) hides it.
        /// </summary>
        Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
        /// <summary>
        /// Row names whose first column in band 1 is editable when the solve target does not take
        /// over the rule in isEditBool. setDefaultEditColumn recreates it on every table rebuild.
        /// </summary>
        List<string> editName1 = null;
        /// <summary>
        /// Row names whose second column in band 1 is editable under the same conditions as
        /// editName1.
        /// </summary>
        List<string> editName2 = null;
        string optionType = "";
        /// <summary>
        /// Maps each group title to its ordered row names. setDataTable walks it to create the rows
        /// and numbers the groups 0 to 4 into GroupName, which CustomDrawGroupRow turns back into a
        /// caption.
        /// </summary>
        Dictionary<string, List<string>> dicNames;
        /// <summary>
        /// Spot value date of the selected pair, as "yyyy/MM/dd". It is recomputed when the pricing
        /// date changes, and ricobData_EditValueChanged counts days from it when a picked expiry
        /// has no known tenor.
        /// </summary>
        string SpotDate_Pair = "";
        /// <summary>
        /// Prefix of the Direction row text, so the row reads "Bank Buy" or "Bank Sell" by default.
        /// The CustomerType setter replaces it.
        /// </summary>
        string customerType = "Bank";
        /// <summary>
        /// True while loadUI or the refresh button rewrites the table. CellValueChanged returns
        /// early while it is set, so the writes those methods make do not start a second
        /// recalculation.
        /// </summary>
        private bool LoadStatus = false;
        /// <summary>
        /// Default quote type put in the Leg column of the Spot, Points, Forward and deposit rows.
        /// With "Full", checkText expects a "bid/ask" pair in the value column instead of one
        /// number.
        /// </summary>
        string FullMid = "Mid";
        /// <summary>
        /// Suffix added to a currency to label the Price row, giving for example "CNY Pips". The
        /// leading space makes it equal to the " Pips" item that setComboxPrice adds, so the combo
        /// shows the current unit.
        /// </summary>
        string PriceType = " Pips";
        private System.ComponentModel.IContainer components = null;
        #region 重写属性
        /// <summary>
        /// Local name for the base class grid, so the setup code in the constructor can refer to
        /// gridControl1 throughout.
        /// </summary>
        private GridControl gridControl1 { get { return base.GridCongrol; } }
        public BandedGridView bandedGridView1
        {
            get { return base.BandedGridView; }
            set { base.BandedGridView = value; }
        }
        /// <summary>
        /// Delegate used to re-run setComboxCurrency on the UI thread through Invoke.
        /// </summary>
        private delegate void setCombox(string[] strs);
        /// <summary>
        /// Delegate used to re-run setComboxPair on the UI thread through Invoke.
        /// </summary>
        private delegate void setList(List<FxoPair> pairs);
        IFxoPricingToolBLLService iFxoPricingToolBLLService;

        /// <summary>
        /// Service that supplies decimal places, value dates, vol surfaces and date advancing for
        /// the pair. It must be set before Load, because setDataTable calls it while building the
        /// table.
        /// </summary>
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
        /// Changing the customer type rebuilds the Direction combo items, rewrites the Direction
        /// row prefix and reprices. Before the table exists, only the combo items change.
        /// </summary>
        public override string CustomerType
        {
            get
            {
                return customerType;
            }
            set
            {
                customerType = value;
                setComboxDirection(customerType);
                // There are no rows to relabel or reprice until setDataTable has run.
                if (dt == null || dt.Rows.Count == 0) return;
                // Keeps the Buy or Sell side and swaps only the prefix, so "Bank Buy" becomes
                // "Clients Buy" when the new value is "Clients". ChanagedColumnEdit, price and
                // premium are then refreshed for the new side.
                setDirection();
                ChanagedColumnEdit();
                setPrice("");
                setPremium("");
                gridControl1.RefreshDataSource();
                //发布payoff
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
        }
        /// <summary>
        /// Stored only; nothing else in this class reads it.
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
        public override event PricingUIValue UIValueChanged;
        #endregion
        /// <summary>
        /// Creates the in-place editors in code rather than in InitializeComponent, sets up the
        /// banded view and hooks every grid and editor event. The view hides column headers, the
        /// indicator and the group panel, so rows are set apart only by their GroupName groups. All
        /// editors are registered in gridControl1.RepositoryItems, so CustomRowCellEdit can hand
        /// any of them to a cell.
        /// </summary>
        public VanillaUI()
        {
            InitializeComponent();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.ricobSide = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobCallPut = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobData = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.ricobPair = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.riBtnRefresh = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ricobCurrency = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobPrice = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobPremium = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.riTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.ricobFullMid = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobTenors = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobEuropean = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobVolSurface = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobStrikeType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.riteNotional = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ricobDeltaType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricoPricingModel = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            // The grid and the view both come from the base class; here they are only linked and
            // given their options.
            gridControl1.MainView = bandedGridView1;
            this.bandedGridView1.GridControl = gridControl1;
            this.bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            this.bandedGridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.bandedGridView1_CustomDrawGroupRow);
            this.bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
            this.bandedGridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanging);
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bandedGridView1_KeyPress);
            this.bandedGridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.bandedGridView1_ValidatingEditor);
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
            ((System.ComponentModel.ISupportInitialize)(this.ricoPricingModel)).BeginInit();
            this.SuspendLayout();
            // Initial Direction choices. setComboxDirection replaces them with
            // CustomerType-prefixed items once CustomerType is assigned.
            this.ricobSide.AutoHeight = false;
            this.ricobSide.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobSide.Items.AddRange(new object[] {
            "Clients Buy",
            "Clients Sell"});
            this.ricobSide.Name = "ricobSide";
            // DisableTextEditor limits the combo to its list, so the change handlers only ever see
            // item text.
            this.ricobSide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobSide.EditValueChanged += new System.EventHandler(this.ricobSide_EditValueChanged);

            this.ricobCallPut.AutoHeight = false;
            this.ricobCallPut.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobCallPut.Items.AddRange(new object[] {
            "Call",
            "Put"});
            this.ricobCallPut.Name = "ricobCallPut";
            this.ricobCallPut.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobCallPut.EditValueChanged += new System.EventHandler(this.ricobCallPut_EditValueChanged);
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
            this.ricobType.EditValueChanged += new System.EventHandler(this.ricobType_EditValueChanged);
            // Date editor shared by the Pricing Date Leg column and the Expire Date value column.
            // Null input and the clear button are turned off, so ricobData_EditValueChanged always
            // reads a real DateTime.
            this.ricobData.AutoHeight = false;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            this.ricobData.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.Mask.EditMask = "yyyy/MM/dd";
            this.ricobData.Name = "ricobData";
            this.ricobData.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ricobData.ShowClear = false;
            this.ricobData.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.ricobData.EditValueChanged += new System.EventHandler(this.ricobData_EditValueChanged);
            // Initial pairs. setComboxPair clears them on Load and loads the pairs from
            // FxoPairList.
            this.ricobPair.AutoHeight = false;
            this.ricobPair.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobPair.Items.AddRange(new object[] {
            "USD/CNY",
            "EUR/USD"});
            this.ricobPair.Name = "ricobPair";
            this.ricobPair.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPair.EditValueChanged += new System.EventHandler(this.ricobPair_EditValueChanged);
            // Glyph-only button shown in the label column of the Spot, Forward and Vol rows. Its
            // click handler refreshes the market data of the selected row, and
            // PricingUI_MainColorChanged swaps its image for the skin.
            this.riBtnRefresh.AutoHeight = false;
            this.riBtnRefresh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.riBtnRefresh.Name = "riBtnRefresh";
            this.riBtnRefresh.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.riBtnRefresh.Click += new System.EventHandler(this.riBtnRefresh_Click);
            // setComboxCurrency replaces these items with the pair's two currencies, and gives
            // ricobPremium the same list.
            this.ricobCurrency.AutoHeight = false;
            this.ricobCurrency.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobCurrency.Items.AddRange(new object[] {
            "USD",
            "CNY"});
            this.ricobCurrency.Name = "ricobCurrency";
            this.ricobCurrency.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobCurrency.EditValueChanged += new System.EventHandler(this.ricobCurrency_EditValueChanged);
            // Starts empty. setComboxPrice fills it with "<ccy> %" and "<ccy> Pips" for the
            // premium currency.
            this.ricobPrice.AutoHeight = false;
            this.ricobPrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobPrice.Name = "ricobPrice";
            this.ricobPrice.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPrice.EditValueChanged += new System.EventHandler(this.ricobPrice_EditValueChanged);
            this.ricobPremium.AutoHeight = false;
            this.ricobPremium.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobPremium.Name = "ricobPremium";
            this.ricobPremium.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPremium.EditValueChanged += new System.EventHandler(this.ricobPremium_EditValueChanged);
            // Time editor for the Pricing Date value column, shown and edited as "HH:mm".
            this.riTime.AutoHeight = false;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            this.riTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.riTime.DisplayFormat.FormatString = "HH:mm";
            this.riTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.EditFormat.FormatString = "HH:mm";
            this.riTime.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.Mask.EditMask = "HH:mm";
            this.riTime.Name = "riTime";
            this.ricobFullMid.AutoHeight = false;
            this.ricobFullMid.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobFullMid.Items.AddRange(new object[] {
            "Full",
            "Mid"});
            this.ricobFullMid.Name = "ricobFullMid";
            this.ricobFullMid.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobFullMid.EditValueChanged += new System.EventHandler(this.ricobFullMid_EditValueChanged);
            // Initial tenors. setComboxTemors replaces them with the DdlnNm values from TenorsList
            // on Load.
            this.ricobTenors.AutoHeight = false;
            this.ricobTenors.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobTenors.Items.AddRange(new object[] {
            "2D",
            "1M",
            "2M"});
            this.ricobTenors.Name = "ricobTenors";
            this.ricobTenors.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobTenors.EditValueChanged += new System.EventHandler(this.ricobTenors_EditValueChanged);
            // The items are ExType values, so the handler's Text is an enum name that Enum.Parse
            // turns back into ExType.
            this.ricobEuropean.AutoHeight = false;
            this.ricobEuropean.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobEuropean.Items.AddRange(new object[] {
            ExType.European,
            ExType.American});
            this.ricobEuropean.Name = "ricobEuropean";
            this.ricobEuropean.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobEuropean.EditValueChanged += new System.EventHandler(this.ricobEuropean_EditValueChanged);
            // Filled per pair from dicVolsurface by setComboxVolSurface. It has no change handler,
            // so picking a surface only updates the cell and reprices nothing.
            this.ricobVolSurface.AutoHeight = false;
            this.ricobVolSurface.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobVolSurface.Name = "ricobVolSurface";
            this.ricobVolSurface.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Its items depend on the exercise type and are reset each time SetPricingModel runs.
            this.ricoPricingModel.AutoHeight = false;
            this.ricoPricingModel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricoPricingModel.Name = "ricoPricingModel";
            this.ricoPricingModel.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricoPricingModel.EditValueChanged += new System.EventHandler(this.ricoPricingModel_EditValueChanged);
            // Each choice sets the last letter of a strike type in
            // ricobStrikeType_EditValueChanged: Spot gives "S", Forward gives "F" and DNS gives
            // "D".
            this.ricobStrikeType.AutoHeight = false;
            this.ricobStrikeType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobStrikeType.Items.AddRange(new object[] {
            colSpot,
            colForward,
            "DNS"});
            this.ricobStrikeType.Name = "ricobStrikeType";
            this.ricobStrikeType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobStrikeType.EditValueChanged += new System.EventHandler(this.ricobStrikeType_EditValueChanged);
            // Plain text editor for the notional amount. Its KeyPress handler expands the M, K and
            // B shortcuts into zeros.
            this.riteNotional.AutoHeight = false;
            this.riteNotional.Name = "riteNotional";
            this.riteNotional.KeyPress += new KeyPressEventHandler(riteNotional_KeyPress);
            // Delta convention choices. A change goes through SetDelta and then recomputes the
            // delta amounts.
            this.ricobDeltaType.AutoHeight = false;
            this.ricobDeltaType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobDeltaType.Items.AddRange(new object[] {
            colSpot,
            "Fwd"});
            this.ricobDeltaType.Name = "ricobDeltaType";
            this.ricobDeltaType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobDeltaType.EditValueChanged += new System.EventHandler(this.ricobDeltaType_EditValueChanged);
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricobSide,
            this.ricobCallPut,
            this.ricobType,
            this.ricobData,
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
            this.ricoPricingModel});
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
            ((System.ComponentModel.ISupportInitialize)(this.ricoPricingModel)).EndInit();
            this.ResumeLayout(false);
            // The combined-pricing button is hidden in this view, although its click handler is
            // still attached below.
            this.SendToCombined.Visible = false;
            this.MainColorChanged += new Ats.Foundation.Utils.SimpleStr(PricingUI_MainColorChanged);
            // The Load handler builds dt. The grid events attached below read dt and the bands, so
            // they rely on Load having run first.
            this.Load += VanillaUI_Load;
            this.bandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.bandedGridView1_CustomRowCellEdit);
            this.gridControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.gridControl1_Paint);
            this.bandedGridView1.Click += new System.EventHandler(this.bandedGridView1_Click);
            this.bandedGridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.bandedGridView1_FocusedColumnChanged);
            this.bandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bandedGridView1_FocusedRowChanged);
            this.cobSolveTarget.EditValueChanged += new System.EventHandler(this.cobSolveTarget_EditValueChanged);
            this.SendToCombined.Click += new System.EventHandler(this.SendToCombined_Click);
            this.RefreshMktData.Click += new System.EventHandler(this.RefreshMktData_Click);
        }

        /// <summary>
        /// 刷新全部市场数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshMktData_Click(object sender, EventArgs e)
        {
            // Refreshes market data for every row. Spot is repriced at mid, the pricing date is
            // stamped with the local clock, Points and both deposit rows go back to Mid, and then
            // the whole chain runs from rates to delta amount. The change markers of the refreshed
            // rows are removed, so their cells lose the edited colour.
            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            // getDps returns 0 when the pair has no configured precision, and 5 decimals is used
            // instead. A pair with dps 4 shows spot as 6.8523, while a pair returning 0 shows
            // 6.85231.
            dps = dps == 0 ? 5 : dps;
            // Expects a Spot row to exist; an empty result throws at index 0.
            DataRow[] spotRows = dt.Select("name='Spot'");
            PricPo pricPo = getMidPric(SelectPair);
            spotRows[0]["Leg0"] = "Mid";
            spotRows[0]["NGridColumn0"] = toStr(pricPo.Mid, dps);
            // Stores the full bid, mid and ask quote under the Spot key in dicPricPo, so later
            // Full/Mid switches and calculations read the new quote rather than the old one.
            addPricPo(colSpot, pricPo);
            DataRow[] drs = dt.Select("name ='Pricing Date'");
            if (drs != null && drs.Count() > 0)
            {
                drs[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                drs[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
            }
            // Removing the Spot and Pricing Date entries clears their edited colour in
            // CustomDrawCell.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(colSpot))
                {
                    dicCellChanged.Remove(colSpot);
                }
                if (dicCellChanged.ContainsKey(colPricingDate)) dicCellChanged.Remove(colPricingDate);
            }
            // A pair such as "USD/CNY" gives CCY "USD" and ACCY "CNY". Deposit rows are named by
            // currency plus colDepo, so these two values build the deposit row names.
            string CCY = SelectPair.Split('/')[0];
            string ACCY = SelectPair.Split('/')[1];
            DataRow[] marketRows = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, CCY + colDepo, ACCY + colDepo));
            foreach (var item in marketRows)
            {
                item["Leg0"] = "Mid";
            }
            DataRow[] spotRow = dt.Select(string.Format("name='{0}'", colSpot));
            // Brings the Forward quote type in line with Spot's Full/Mid setting before the
            // forwards are recomputed.
            setForwordType(colSpot, spotRow[0]["Leg0"]?.ToString() ?? "");
            // The order matters because each step reads what the one before it wrote: rates first,
            // forwards from rates, points from forwards, then vol, greeks, vega, price, premium
            // and finally delta amount.
            setRefreshRdRf();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllVol();
            setGreeks("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            // These markers are removed after the recalculation, so cells that the chain rewrote
            // also lose their edited colour.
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
                if (dicCellChanged.ContainsKey(CCY + colDepo))
                {
                    dicCellChanged.Remove(CCY + colDepo);
                }
                if (dicCellChanged.ContainsKey(ACCY + colDepo))
                {
                    dicCellChanged.Remove(ACCY + colDepo);
                }
            }
            gridControl1.RefreshDataSource();
            //UI数值改变
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// 初始化设置
        /// </summary>
        /// <param name="e"></param>
        private void VanillaUI_Load(object sender, EventArgs e)
        {
            // The pair combo must be filled first, because it sets SelectPair, which setDataTable
            // splits on '/'. Tenors are loaded before loadUI so the expiry combo already has its
            // items. The painter is created last, so Paint draws no merges during the first build.
            setComboxPair(FxoPairList);
            setComboxTemors(TenorsList);
            loadUI();
            myGridPainter = new MyGridPainter(bandedGridView1);
        }

        /// <summary>
        /// Skin更换后修改样式
        /// </summary>
        /// <param name="str"></param>
        private void PricingUI_MainColorChanged(string str)
        {
            // The skin name is lower-cased, so "Black" and "black" both pick the dark icon. Any
            // other skin name leaves the current image in place.
            switch (str.ToLower())
            {
                case "black":
                    riBtnRefresh.Buttons[0].Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;
                    break;
                case "white":
                    riBtnRefresh.Buttons[0].Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
                    break;
            }
        }

        #region 定价器方法

        /// <summary>
        /// 初始化表格
        /// </summary>
        ///<param name="leg">腿数</param>
        private void setDataTable(int leg)
        {
            // Rebuilds all per-table state from scratch: the changed-cell map, the stored quotes,
            // the editable-column map and the default editable names. For one leg the columns are
            // Name, Name1, Leg0, NGridColumn0 and GroupName, in that order, and the positional
            // writes below rely on it.
            dt = new DataTable();
            //初始化dicChanged
            dicCellChanged = new Dictionary<string, List<string>>();

            //初始化dicPricePo
            dicPricPo = new Dictionary<string, PricPo>();
            //设置可编辑dictionary
            dicEditInt = new Dictionary<string, List<string>>();
            //设置默认编辑列
            setDefaultEditColumn();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            if (leg == 1)
            {
                dt.Columns.Add("Leg0", typeof(string));
                dt.Columns.Add("NGridColumn0", typeof(string));
            }

            dt.Columns.Add("GroupName", typeof(string));
            // Five groups, in this order. The loop below numbers them 0 to 4 through ii.
            dicNames = new Dictionary<string, List<string>>();
            List<string> list1 = new List<string>();
            list1.Add(colPricingDate);
            list1.Add(colPair);
            list1.Add(colSpot);
            list1.Add(colSpotDate);
            list1.Add(colType);
            list1.Add(colExpireDate);
            list1.Add(colDirection);
            list1.Add(colCallPut);
            list1.Add(colStrike);

            list1.Add(colNotional);
            dicNames.Add("Basis Terms", list1);
            List<string> list2 = new List<string>();
            list2.Add(colVolSurface);
            list2.Add(colPoints);
            list2.Add(colForward);
            list2.Add("Depo%1");
            list2.Add("Depo%2");
            dicNames.Add("Market Data", list2);
            List<string> list3 = new List<string>();
            list3.Add(colVolSpreed);
            dicNames.Add("Spread Data", list3);
            List<string> list4 = new List<string>();
            list4.Add(colGamma);
            list4.Add(colTheta);
            list4.Add(colVega);
            list4.Add(colVolga);
            list4.Add(colRho);
            dicNames.Add("Greeks", list4);
            List<string> list5 = new List<string>();
            list5.Add(colModel);
            list5.Add(colVol);
            list5.Add(colPrice);
            list5.Add(colPremium);
            list5.Add(colDelta);
            list5.Add(colDeltaAmount);
            dicNames.Add("Result", list5);
            // Reads the market inputs before any row is built: price modifiers for the vol spread,
            // the spot value date, the mid quote, a 6M expiry and the rates for that expiry.
            initPriceModifier(SelectPair);
            Random ran = new Random();
            // If SelectPair has no '/', the [1] index throws, so a pair must be chosen before this
            // runs.
            string CCY = SelectPair.Split('/')[0];
            string ACCY = SelectPair.Split('/')[1];

            SpotDate_Pair = calValueDate("SPOT", SelectPair);

            PricPo pricPo = getMidPric(SelectPair);
            dicPricPo.Add(colSpot, pricPo);
            int len = bandedGridView1.Bands.Count;
            InitExperityDate(CCY);
            // The default expiry tenor is 6M. The computed date is shown beside the tenor in the
            // Expire Date row.
            string expireDate = CalExperityDate(CCY, "6M");//计算expire date为六个月
            //获取RdRf信息
            InterestRate RdRf = getRdRf(SelectPair, expireDate);

            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            // Uses 5 decimals when the service returns 0, the same fallback as the other handlers.
            dps = dps == 0 ? 5 : dps;

            //将CCY--ACCY加入baseCcy下拉框中
            setComboxCurrency(new string[] { CCY, ACCY });
            int ii = 0;
            // Equals 10 to the power dps, for example 10000 when dps is 4. It scales the modifiers
            // into the percentage shown in the Vol Spread row.
            double vv = Math.Pow(10, dps);

            // Field names collected per row kind while the rows are filled. After the loop, each
            // list becomes that row's editable columns in dicEditInt.
            List<string> listJG = new List<string>();
            List<string> listCurPair = new List<string>();
            List<string> listVol = new List<string>();
            List<string> listPrice = new List<string>();
            List<string> list10 = new List<string>();
            List<string> list11 = new List<string>();
            List<string> list12 = new List<string>();
            // ii counts groups, not rows, so every row in one group gets the same GroupName value.
            foreach (var v in dicNames.Keys)
            {
                foreach (var item in dicNames[v])
                {
                    DataRow dr = dt.NewRow();
                    // "Depo%1" and "Depo%2" are only markers in dicNames. The stored names become
                    // base currency plus colDepo and quote currency plus colDepo, so USD/CNY gives
                    // a USD deposit row holding Rf and a CNY deposit row holding Rd.
                    if (item == "Depo%1")
                        dr[0] = CCY + colDepo;
                    else if (item == "Depo%2")
                        dr[0] = ACCY + colDepo;
                    else
                        dr[0] = item;
                    // The Price label starts in pips of the quote currency, for example "CNY
                    // Pips", and the Price combo is filled for that currency at the same time.
                    if (item == colPrice)
                    {
                        dr[1] = ACCY + PriceType;
                        setComboxPrice(ACCY);
                    }
                    else if (item == colPremium)
                        dr[1] = ACCY;
                    else
                        dr[1] = "";
                    // The Delta row label defaults to "Fwd", which matches the second
                    // ricobDeltaType item.
                    if (item == colDelta)
                    {
                        dr[0] = item;
                        dr[1] = "Fwd";
                    }
                    // Index of the column just before GroupName. With one leg, start is 3, so
                    // dr[start + 1] is column 4, GroupName.
                    int start = 0;
                    if (leg == 1)
                        start = 3;
                    else
                        start = leg * 2 + 1;
                    // Direction, Call/Put, Strike and Notional are written by position: with one
                    // leg, dr[2] is Leg0 and dr[3] is NGridColumn0. Each of these rows registers
                    // both columns as editable.
                    if (item == colDirection)
                    {
                        List<string> ls = new List<string>();
                        dr[2] = CustomerType + " Buy";
                        dr[3] = CCY;
                        ls.Add("Leg0");
                        ls.Add("NGridColumn0");
                        dicEditInt.Add(colDirection, ls);
                    }
                    else if (item == colCallPut)
                    {
                        List<string> ls = new List<string>();
                        dr[2] = CCY;
                        dr[3] = "Call";
                        ls.Add("Leg0");
                        ls.Add("NGridColumn0");
                        dicEditInt.Add(item, ls);
                    }
                    else if (item == colStrike)
                    {
                        List<string> ls = new List<string>();
                        // The strike starts at the spot mid with type "ATMF", a form that
                        // ValidatingEditor accepts.
                        dr[2] = pricPo.Mid;
                        dr[3] = "ATMF";
                        ls.Add("Leg0");
                        ls.Add("NGridColumn0");
                        dicEditInt.Add(item, ls);
                    }
                    else if (item == colNotional)
                    {
                        // "{0:N}" prints 1000000 with group separators and two decimals in the
                        // current culture, for example "1,000,000.00". ValidatingEditor removes
                        // commas before checking this value.
                        string strN = string.Format("{0:N}", 1000000d);
                        List<string> ls = new List<string>();
                        dr[2] = CCY;
                        dr[3] = strN;
                        ls.Add("Leg0");
                        ls.Add("NGridColumn0");
                        dicEditInt.Add(item, ls);
                    }
                    else
                    {
                        // All other rows are filled per leg band, starting at band 1, because band
                        // 0 is not a leg band.
                        for (int j = 1; j < len; j++)
                        {
                            GridColumn gc = bandedGridView1.Bands[j].Columns[0];
                            GridColumn gc1 = bandedGridView1.Bands[j].Columns[1];

                            switch (item)
                            {
                                case colPricingDate:
                                    if (j == 1)
                                    {
                                        DateTime dateNow = DateTime.Now;
                                        // ADD_ServerTimeTicks shifts the local clock to server
                                        // time. Only band 1 carries the pricing date; later bands
                                        // get empty strings.
                                        DateTime newDate = new DateTime(dateNow.Ticks + Brivalin.Quariro.Utils.Constants.LocalParams.ADD_ServerTimeTicks);
                                        dr[gc.FieldName] = newDate.ToString("yyyy/MM/dd");
                                        dr[gc1.FieldName] = newDate.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        dr[gc.FieldName] = "";
                                        dr[gc1.FieldName] = "";
                                    }
                                    break;
                                case colPair:
                                    dr[gc.FieldName] = SelectPair;
                                    break;
                                case colSpotDate:
                                    dr[gc.FieldName] = SpotDate_Pair;
                                    break;
                                case colType:
                                    dr[gc.FieldName] = "European";
                                    dr[gc1.FieldName] = "Plain Vanilla";
                                    break;
                                // Spot shows its quote type (Mid by default) and the mid rounded
                                // to dps decimals.
                                case colSpot:
                                    dr[gc.FieldName] = FullMid;
                                    dr[gc1.FieldName] = toStr(pricPo.Mid, dps);
                                    break;
                                case colExpireDate:
                                    dr[gc.FieldName] = "6M";
                                    dr[gc1.FieldName] = expireDate;
                                    break;
                                case colModel:
                                    dr[gc.FieldName] = SetPricingModel(ExType.European);
                                    break;
                                case colVolSurface:
                                    dr[gc.FieldName] = getVolSurface(SelectPair);
                                    break;
                                // The base currency deposit row shows Rf and the quote currency
                                // row shows Rd, both to 5 decimals. Only the base row's value
                                // column is added to list11, which becomes the "Depo%" editable
                                // list.
                                case "Depo%1":
                                    dr[gc.FieldName] = FullMid;
                                    dr[gc1.FieldName] = toFormat(RdRf.Rf, 5);
                                    list11.Add(gc1.FieldName);
                                    break;
                                case "Depo%2":
                                    dr[gc.FieldName] = FullMid;
                                    dr[gc1.FieldName] = toFormat(RdRf.Rd, 5);
                                    break;
                                // The Points, Forward, Vol, Price, Delta and default rows get
                                // Random numbers here. The recalculation calls after the loop run
                                // over the table before it is bound to the grid.
                                case colPoints:
                                    dr[gc.FieldName] = FullMid;
                                    dr[gc1.FieldName] = ran.NextDouble().ToString("N5");
                                    listCurPair.Add(gc.FieldName);
                                    listCurPair.Add(gc1.FieldName);
                                    break;
                                case colForward:
                                    dr[gc.FieldName] = FullMid;
                                    dr[gc1.FieldName] = ran.NextDouble().ToString("N" + dps);
                                    listPrice.Add(gc1.FieldName);
                                    break;
                                case colVol: //可编辑
                                    dr[gc.FieldName] = ran.NextDouble().ToString("N5");
                                    dr[gc1.FieldName] = ran.NextDouble().ToString("N5");
                                    listVol.Add(gc.FieldName);
                                    listVol.Add(gc1.FieldName);
                                    break;
                                case colPrice:
                                    dr[gc.FieldName] = ran.NextDouble().ToString("N" + dps);
                                    dr[gc1.FieldName] = ran.NextDouble().ToString("N" + dps);
                                    list10.Add(gc.FieldName);
                                    list10.Add(gc1.FieldName);
                                    break;
                                case colDelta:
                                    dr[gc.FieldName] = ran.NextDouble().ToString("N5");
                                    dr[gc1.FieldName] = ran.NextDouble().ToString("N5");
                                    list12.Add(gc.FieldName);
                                    list12.Add(gc1.FieldName);
                                    break;
                                // Modifiers from initPriceModifier are scaled by 100 over 10 to
                                // the power dps, so 5000 with dps 4 becomes 50.00000.
                                case colVolSpreed://可编辑
                                    bidVolModifier = bidVolModifier / vv * 100;
                                    askVolModifier = askVolModifier / vv * 100;
                                    dr[gc.FieldName] = bidVolModifier.ToString("N5");
                                    dr[gc1.FieldName] = askVolModifier.ToString("N5");
                                    listJG.Add(gc.FieldName);
                                    listJG.Add(gc1.FieldName);
                                    break;
                                default:
                                    dr[gc.FieldName] = ran.NextDouble().ToString("N" + dps);
                                    dr[gc1.FieldName] = ran.NextDouble().ToString("N" + dps);
                                    break;
                            }
                        }
                    }

                    // GroupName receives the group index, which the grid groups by and
                    // CustomDrawGroupRow turns into a caption.
                    dr[start + 1] = ii;
                    dt.Rows.Add(dr);

                }
                ii++;
            }
            // colDeltaAmount and colVega are given the same List instance as colVol, so all three
            // rows share the Vol row's editable columns.
            dicEditInt.Add(colVol, listVol);
            dicEditInt.Add(colPrice, list10);
            dicEditInt.Add(colForward, listPrice);
            dicEditInt.Add(colPoints, listCurPair);
            dicEditInt.Add("Depo%", list11);
            dicEditInt.Add(colDelta, list12);
            dicEditInt.Add(colDeltaAmount, listVol);
            dicEditInt.Add(colVolSpreed, listJG);
            dicEditInt.Add(colVega, listVol);
            //设置可编辑重新载入表格
            ChanagedColumnEdit();
            setDirection();
            //求对齐编辑相应的值
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllStrike();
            setAllVol();
            setGreeks("");
            setVega();
            setPrice(ACCY + PriceType);
            setPremium(ACCY);
            setAllDeltaAmountByDeltaAndNotional(true);
            CalFwd(SelectPair);
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// 重置Pricing Model下拉列表
        /// </summary>
        /// <param name="exType">期权类型(欧式,美式)</param>
        /// <returns>下拉列表第一个</returns>
        private string SetPricingModel(ExType exType)
        {
            // Clears and refills the Pricing Model combo for the exercise type and returns the
            // first entry. European gives BlackScholes; any other type gives Cox_Rubins, with
            // BroadieandDetemple as the alternative.
            ricoPricingModel.Items.Clear();
            if (exType.Equals(ExType.European))
            {
                ricoPricingModel.Items.AddRange(new PricingModel[] { PricingModel.BlackScholes });
            }
            else
            {
                ricoPricingModel.Items.AddRange(new PricingModel[] { PricingModel.Cox_Rubins, PricingModel.BroadieandDetemple });
            }
            return ricoPricingModel.Items[0]?.ToString() ?? "";
        }

        /// <summary>
        /// 设置默认可编辑列
        /// </summary>
        private void setDefaultEditColumn()
        {
            // By default only Spot and Expire Date have both band-1 columns editable; the other
            // names in editName1 allow only the first column.
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colPricingDate);
            editName1.Add(colPair);
            editName1.Add(colSpot);
            editName1.Add(colType);
            editName1.Add(colExpireDate);
            editName1.Add(colModel);
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);
            editName1.Add("Depo%");
            editName2.Add(colSpot);
            editName2.Add(colExpireDate);
        }
        /// <summary>
        /// 合并单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every paint after Load. Each row's handle is found from its index in dt with
            // GetRowHandle.
            if (myGridPainter == null) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0) return;
            int ii = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr[0].ToString();
                int KeyPage = bandedGridView1.GetRowHandle(ii);
                for (int i = bandedGridView1.Bands.Count, j = 1; j < i; j++)
                {

                    // Rows not listed here have their two leg columns drawn as one merged cell in
                    // every leg band.
                    if (name != colVolSpreed && name != colStrike && name != colNotional && name != colPricingDate && name != colDirection &&
                        name != colCallPut && name != colSpot && name != colExpireDate && name != colType && name != colPoints &&
                        name != colForward && !name.Contains("Depo") && name != colVol && name != colPrice && name != colPremium)
                    {
                        MyMergedCell mergedCell = new MyMergedCell(KeyPage, bandedGridView1.Bands[j].Columns[0],
                                                                   bandedGridView1.Bands[j].Columns[1]);
                        myGridPainter.DrawMergedCell(mergedCell, e);
                    }
                    // Points, Forward, Spot and deposit rows keep two cells in band 1 (quote type
                    // and value) and are merged only in later bands.
                    if (name == colPoints || name == colForward || name == colSpot || name.Contains("Depo"))
                    {
                        if (j != 1)
                        {
                            MyMergedCell mergedCell = new MyMergedCell(KeyPage, bandedGridView1.Bands[j].Columns[0],
                                                                       bandedGridView1.Bands[j].Columns[1]);
                            myGridPainter.DrawMergedCell(mergedCell, e);
                        }
                    }
                }
                // In band 0, Name and Name1 merge into one label for most rows. The excluded rows
                // keep a separate Name1 cell for their refresh button or unit combo.
                if (name != colPremium && name != colSpot && name != colPrice && name != colForward && name != colVol
                    && name != colDelta)
                {
                    MyMergedCell mergedCell = new MyMergedCell(KeyPage, bandedGridView1.Bands[0].Columns[0],
                                                               bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(mergedCell, e);
                }
                // For those rows, each band-0 column is drawn as its own one-column merge, so both
                // the label and its Name1 editor stay visible.
                if (name == colVol || name == colPremium || name == colPrice || name == colForward || name == colSpot
                    || name == colDelta)
                {
                    MyMergedCell mergedCell =
                        new MyMergedCell(KeyPage, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[0]);
                    myGridPainter.DrawMergedCell(mergedCell,
                                                  e);
                    MyMergedCell mergedCell1 =
                        new MyMergedCell(KeyPage, bandedGridView1.Bands[0].Columns[1],
                                         bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(mergedCell1,
                                                  e);
                }

                ii++;
            }
        }

        /// <summary>
        /// 设置editinplace可编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {

            // Group rows have negative handles and get no editor.
            if (e.RowHandle < 0) return;
            int rr = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[rr]["Name"].ToString();
            // The editor depends on the row name and on which kind of column is edited: Leg
            // columns, the Name1 label column, or NGridColumn value columns. Cells that match
            // nothing keep the column's default editor.
            if (e.Column.FieldName.Contains("Leg"))
            {
                switch (name)
                {
                    case colPair:
                        {
                            e.RepositoryItem = ricobPair;
                        }
                        break;
                    case colPricingDate:
                        {
                            e.RepositoryItem = ricobData;
                        }
                        break;
                    case colType:
                        {
                            e.RepositoryItem = ricobEuropean;
                            break;
                        }
                    case colExpireDate:
                        {
                            e.RepositoryItem = ricobTenors;
                            break;
                        }
                    case colDirection:
                        {
                            e.RepositoryItem = ricobSide;
                            break;
                        }
                    // The Leg columns of Call/Put and Notional both pick a currency. The Call or
                    // Put side itself is edited in the NGridColumn column.
                    case colCallPut:
                    case colNotional:
                        {
                            e.RepositoryItem = ricobCurrency;
                            break;
                        }
                    case colSpot:
                        {
                            e.RepositoryItem = ricobFullMid;
                            break;
                        }
                    case colVolSurface:
                        {
                            e.RepositoryItem = ricobVolSurface;
                            break;
                        }
                    case colModel:
                        {
                            e.RepositoryItem = ricoPricingModel;
                            break;
                        }

                }
                // Only the first leg's Leg column of the Points, Forward and deposit rows offers
                // the Full/Mid choice.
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
                // The Spot, Forward and Vol labels carry the refresh button. The Price, Premium
                // and Delta labels carry unit or convention combos.
                switch (name)
                {
                    case colSpot:
                    case colForward:
                    case colVol:
                        {
                            e.RepositoryItem = riBtnRefresh;
                        }
                        break;
                    case colPrice:
                        {
                            e.RepositoryItem = ricobPrice;
                            break;
                        }
                    case colPremium:
                        {
                            e.RepositoryItem = ricobPremium;
                            break;
                        }
                    case colDelta:
                        {
                            e.RepositoryItem = ricobDeltaType;
                            break;
                        }
                }

            }
            else if (e.Column.FieldName.Contains("NGridColumn"))
            {
                switch (name)
                {
                    // The Expire Date value column uses the date editor, while its Leg column uses
                    // the tenor combo.
                    case colPricingDate: e.RepositoryItem = riTime; break;
                    case colCallPut: e.RepositoryItem = ricobCallPut; break;
                    case colExpireDate:
                        {
                            e.RepositoryItem = ricobData;
                        }
                        break;
                    case colDirection:
                        {
                            e.RepositoryItem = ricobCurrency;
                            break;
                        }
                    case colNotional:
                        {
                            e.RepositoryItem = riteNotional;
                            break;
                        }
                }

            }
        }

        #endregion

        #region 编辑器
        /// <summary>
        /// type或者side改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobType_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 创建UI
        /// </summary>
        private void loadUI()
        {
            // LoadStatus is set around the rebuild so that cell writes during it do not start a
            // recalculation. One leg band is created, then the table, and then the payoff is
            // published.
            LoadStatus = true;
            setBandedGridColumn(1);
            setDataTable(1);
            //发布payoff
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            LoadStatus = false;
        }

        /// <summary>
        /// 设置UI状态
        /// </summary>
        /// <param name="status"></param>
        private void setUIStatus(bool status)
        {
            // A status of true hides the loading overlay and false shows it. Calls from other
            // threads are re-run on the UI thread through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(setUIStatus), new object[] { status });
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
        /// pair选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            // Switching the pair rebuilds the whole table, which drops every edit and change
            // marker.
            string s = (sender as ComboBoxEdit).Text;
            SelectPair = s;
            loadUI();
        }

        /// <summary>
        /// 插入forward下拉列表的数值
        /// </summary>
        /// <param name="strs"></param>
        private void setComboxCurrency(string[] strs)
        {
            // Invoke re-enters this method on the UI thread with the same array. The currency
            // combo and the premium combo both receive the same list, for example {"USD","CNY"}.
            if (this.InvokeRequired)
            {
                this.Invoke(new setCombox(setComboxCurrency), new object[] { strs });
            }
            else
            {
                ricobCurrency.Items.Clear();
                ricobPremium.Items.Clear();
                foreach (var s in strs)
                {
                    ricobCurrency.Items.Add(s);
                    ricobPremium.Items.Add(s);
                }
            }
        }
        /// <summary>
        /// 插入下拉列表的数值
        /// </summary>
        /// <param name="pairs"></param>
        private void setComboxPair(List<FxoPair> pairs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setList(setComboxPair), new object[] { pairs });
            }
            else
            {
                // The first pair becomes the default unless "USD/CNY" is in the list, in which
                // case that pair wins. A null or empty list leaves SelectPair empty.
                ricobPair.Items.Clear();
                //默认值为USD/CNY
                SelectPair = pairs != null && pairs.Count > 0 ? pairs[0].Pair : "";
                if (pairs != null)
                    foreach (var s in pairs)
                    {
                        if (s.Pair == "USD/CNY") SelectPair = s.Pair;
                        ricobPair.Items.Add(s.Pair);
                    }
            }
        }
        #endregion

        #region 表格事件
        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Leaving a row locks the editing column again.
            EndEditing();
        }

        /// <summary>
        /// 表格列值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            // Moving to another column locks the previous editing column.
            EndEditing();
        }

        /// <summary>
        /// 单击表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            // A click enables in-place editing only where isEditBool allows the focused cell.
            BeginEditing();
        }

        /// <summary>
        /// 设置select行为可编辑
        /// </summary>
        private void BeginEditing()
        {
            //判断当前行是否可以编辑
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                //判断band是否存在
                if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1) return;
                // The first selected row is converted to a data-source index, because isEditBool
                // indexes dt with it.
                GridColumn cur_GridColumn = bandedGridView1.FocusedColumn;//获取当前选中列
                GridBand cur_gridBand = bandedGridView1.Bands[1];
                //处理选中行
                if (cur_GridColumn != null)
                {
                    int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
                    selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
                    rowHandle = selectIndex;
                    if (isEditBool(rowHandle, cur_GridColumn))
                    {
                        cur_GridColumn.OptionsColumn.AllowEdit = true;
                        editingColumn = cur_GridColumn;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                    }
                }
            }
        }
        /// <summary>
        /// 设置editinplace不可编辑
        /// </summary>
        private void EndEditing()
        {
            // Uses the column that BeginEditing enabled, or the focused column if none. Only
            // columns in leg bands, from index 1 up, are locked again.
            GridColumn cur_GridColumn = editingColumn ?? bandedGridView1.FocusedColumn;
            //判断是否存在band
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1) return;
            //判断是否有行选中
            if (bandedGridView1.GetSelectedRows().Length != 0)
            {
                int band_count = bandedGridView1.Bands.Count;
                //循环每一行的bands列
                for (int m = 1, n = band_count; m < n; m++)
                {
                    GridBand cur_gridBand = bandedGridView1.Bands[m];
                    //找到band的焦点定位
                    if (cur_GridColumn != null && (cur_GridColumn == cur_gridBand.Columns[0] || cur_GridColumn == cur_gridBand.Columns[1]))
                    {
                        //此步骤必须要在之后
                        cur_GridColumn.OptionsColumn.AllowEdit = false;
                        editingColumn = null;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
                        selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
                        rowHandle = selectIndex;
                        bandedGridView1.RefreshRowCell(rowHandle, cur_GridColumn); //刷新第selectIndex行的cur_GridColumn列
                        rowHandle = -1;
                    }
                }
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 刷新市场数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void riBtnRefresh_Click(object sender, EventArgs e)
        {
            //判断当前行是否可以编辑
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                // Refreshes the selected row. LoadStatus is set so the writes below do not trigger
                // CellValueChanged.
                LoadStatus = true;
                int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
                selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
                string dtName = dt.Rows[selectIndex]["Name"].ToString();
                // For Spot: takes a fresh mid quote and re-stamps the pricing date, then
                // recomputes strike, vol, greeks, vega, price, premium and delta amount.
                if (dtName == colSpot)
                {
                    PricPo pricPo = getMidPric(SelectPair);
                    dt.Rows[selectIndex]["Leg0"] = "Mid";
                    int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
                    dps = dps == 0 ? 5 : dps;
                    dt.Rows[selectIndex]["NGridColumn0"] = toStr(pricPo.Mid, dps);
                    addPricPo(colSpot, pricPo);

                    // Tells the base class that the spot quote type is now Mid.
                    setFullMidChanged(colSpot, "Mid");
                    DataRow[] drs = dt.Select("name ='Pricing Date'");
                    if (drs != null && drs.Count() > 0)
                    {
                        drs[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                        drs[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
                    }
                    setAllStrike();//spot会带动strike
                    setAllVol();//inplace price 不同会带动vol
                    setGreeks("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    //先removeChanged
                    if (dicCellChanged != null && dicCellChanged.Count > 0)
                    {
                        if (dicCellChanged.ContainsKey(colSpot))
                        {
                            dicCellChanged.Remove(colSpot);
                        }
                        if (dicCellChanged.ContainsKey(colPricingDate)) dicCellChanged.Remove(colPricingDate);
                    }
                    gridControl1.RefreshDataSource();
                    //UI数值改变
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                }
                else if (dtName == colVol)
                {
                    // For Vol: only vol and the results that depend on it are recomputed, and Vol
                    // Spread and Vol lose their change markers.
                    setAllVol();//inplace price 不同会带动vol
                    setGreeks("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);

                    //先removeChanged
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
                    //UI数值改变
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                }
                else if (dtName == colForward)
                {
                    // For Forward: Points and the deposit rows go back to Mid, rates are fetched
                    // again for the current expiry, and forwards and points are rebuilt from them.
                    // Strike and vol are not recalculated on this path.
                    string CCY = SelectPair.Split('/')[0];
                    string ACCY = SelectPair.Split('/')[1];
                    DataRow[] drs = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, CCY + colDepo, ACCY + colDepo));
                    foreach (var item in drs)
                    {
                        item["Leg0"] = "Mid";
                    }
                    DataRow[] spotRow = dt.Select(string.Format("name='{0}'", colSpot));
                    setForwordType(colSpot, spotRow[0]["Leg0"]?.ToString() ?? "");

                    setRefreshRdRf();
                    setAllForwardByRdRf();
                    setAllPointsdByForward();
                    setPrice("");
                    setPremium("");
                    //dic中进行转换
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
                        if (dicCellChanged.ContainsKey(CCY + colDepo))
                        {
                            dicCellChanged.Remove(CCY + colDepo);
                        }
                        if (dicCellChanged.ContainsKey(ACCY + colDepo))
                        {
                            dicCellChanged.Remove(ACCY + colDepo);
                        }
                    }
                    gridControl1.RefreshDataSource();
                    //UI数值改变
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                }
                // Also reached when the selected row is none of these; nothing is changed in that
                // case.
                LoadStatus = false;
            }
        }

        /// <summary>
        /// setRfRd
        /// </summary>
        private void setRefreshRdRf()
        {
            // Reads the expiry from the second band-1 column of the Expire Date row and removes
            // any '/', so "yyyy/MM/dd" becomes "yyyyMMdd" for getRdRf. It then writes Rf into the
            // base currency deposit row and Rd into the quote currency row in every leg band, to 5
            // decimals.
            DataRow[] drs = dt.Select("name ='Expire Date'");
            string expireDate = drs[0][bandedGridView1.Bands[1].Columns[1].FieldName]?.ToString() ?? "";
            //获取RdRf信息
            InterestRate RdRf = getRdRf(SelectPair, expireDate.Replace("/", ""));
            string CCY = SelectPair.Split('/')[0];
            string ACCY = SelectPair.Split('/')[1];
            int len = bandedGridView1.Bands.Count;
            PricPo rf = new PricPo(), rd = new PricPo();
            rf.Mid = rf.Bid = rf.Ask = RdRf.Rf;
            rd.Mid = rd.Bid = rd.Ask = RdRf.Rd;
            DataRow[] drss = dt.Select(string.Format("name = '{0}{1}' or name='{2}{3}'", CCY, colDepo, ACCY, colDepo));
            for (int j = 1; j < len; j++)
            {
                GridColumn gc = bandedGridView1.Bands[j].Columns[0];
                GridColumn gc1 = bandedGridView1.Bands[j].Columns[1];

                foreach (var item in drss)
                {
                    string name = item["name"]?.ToString() ?? "";
                    if (name == CCY + colDepo)
                    {
                        item[gc1.FieldName] = toFormat(RdRf.Rf, 5);
                    }
                    else if (name == ACCY + colDepo)
                    {
                        item[gc1.FieldName] = toFormat(RdRf.Rd, 5);
                    }
                }
            }
        }

        /// <summary>
        /// 计算valueDate
        /// </summary>
        /// <param name="tenor"></param>
        /// <param name="ccy"></param>
        /// <returns>valuedate</returns>
        public override string calValueDate(string tenor, string ccy)
        {
            // Takes the server-adjusted current time and turns it into an int such as yyyyMMdd.
            // That int, the tenor and the pair, with any "." replaced by "/", go to
            // AdvanceDateSimple, and the result is returned as "yyyy/MM/dd".
            string job = "";
            DateTime now = new DateTime(DateTime.Now.Ticks + Brivalin.Quariro.Utils.Constants.LocalParams.ADD_ServerTimeTicks);
            int tradeDate = 0;
            int.TryParse(now.ToString("yyyyMMdd"), out tradeDate);
            now = IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), tradeDate, tenor);
            job = now.ToString("yyyy/MM/dd");
            return job;
        }
        public virtual string getVolSurface(string pair)
        {
            // Fills the surface combo from dicVolsurface whenever the pair has entries, whether or
            // not the service found a default surface. Returns the default surface's short name,
            // or "" when there is none.
            DxVolsurface de = IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (de != null)
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                return de.VolsurfaceShortname;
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
        private void setComboxVolSurface(List<DxVolsurface> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxVolSurface(setComboxVolSurface), new object[] { list });
            }
            else
            {
                // Replaces all items; a null list throws in the loop.
                ricobVolSurface.Items.Clear();
                foreach (var item in list)
                    ricobVolSurface.Items.Add(item.VolsurfaceShortname);
            }
        }
        /// <summary>
        /// 拆分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // GroupName values are the group indexes written by setDataTable. Group 0 is captioned
            // "Basis" even though its dicNames key is "Basis Terms", and any other value keeps the
            // default group text.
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

        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Handles only user edits: it returns when nothing is selected, while LoadStatus is
            // set, or when the last ValidatingEditor left iw false.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (LoadStatus) return;
            if (!iw) return;
            // The overlay is hidden again at the end of the method for every row name; an
            // exception thrown in between leaves it shown.
            setUIStatus(false);//显示加载界面
            int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
            selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
            DataRow dr = dt.Rows[selectIndex];
            string dtName = dr["name"]?.ToString() ?? "";
            int band_count = bandedGridView1.Bands.Count;//获取Band数量
            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            // Band of the edited column, passed to the per-leg recalculation methods.
            int bandindex = getBandIndex(e.Column);//当前colum所在band的角标
            int band_start = 1;
            #region changed处理 dic
            // Records the row name and field so CustomDrawCell paints this cell teal until a
            // refresh removes the entry.
            if (!dicCellChanged.ContainsKey(dtName))
            {
                List<string> ls = new List<string>();
                ls.Add(e.Column.FieldName);
                dicCellChanged.Add(dtName, ls);
            }
            else
            {
                List<string> ls = dicCellChanged[dtName];
                if (!ls.Contains(e.Column.FieldName))
                    ls.Add(e.Column.FieldName);
            }
            #endregion
            switch (dtName)
            {
                #region 设置形式
                // A strike type such as "25D" or "DNS" (compared in lower case) skips setAllVol
                // and only reruns greeks; a plain numeric strike reprices vol first. The solve
                // target then decides whether delta amount, notional or vol is derived. "25d" and
                // "25.5d" both match the number-plus-letter pattern.
                case colStrike:
                    StrikePriceOrType(e);
                    string s = (e.Value)?.ToString().ToLower() ?? "";
                    Regex regex = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                    //DNS或者数字加一位字母
                    if (s == "dns" || regex.IsMatch(s))
                    {
                        setGreeks("");
                    }
                    else
                    {
                        setAllVol();
                        setGreeks("");
                    }
                    // The Strike target and any unlisted target both recompute delta amount from
                    // delta and notional.
                    if (solveTarge == SolveTargeType.DeltaAmount)
                        setAllDeltaAmountByDeltaAndNotional(true);
                    else if (solveTarge == SolveTargeType.Notional)
                        setNotionalByDetlaAmount(getBandIndex(e.Column));
                    else if (solveTarge == SolveTargeType.Volatility)
                    {
                        GridColumn gcs = getShowGridColumn(bandindex);
                        setVolByStrikeOrP(bandindex, gcs);
                    }
                    else
                        setAllDeltaAmountByDeltaAndNotional(true);
                    setVega();
                    setPrice("");
                    setPremium("");
                    gridControl1.RefreshDataSource();
                    //UI数值改变
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;
                case colSpot:
                    // Only the value column reprices. A Full/Mid change in Leg0 goes through
                    // ricobFullMid instead.
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        setPricePo((e.Value)?.ToString() ?? "", colSpot, selectIndex);
                        setFullMidChanged(colSpot, "");//此处的值用于判断在Full和Mid下是否转换
                        // Spot moves strike first, then forward from the current points, then vol
                        // and everything after it.
                        setAllStrike();//spot会带动strike
                        setForwardByPoints(bandindex);
                        setAllVol();
                        setGreeks("");
                        setVega();
                        setPrice("");
                        setPremium("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                        //UI数值改变
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colNotional:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // After the notional is stored, the solve target picks the path.
                        // DeltaAmount recomputes delta amount from notional. Strike backs delta
                        // out of delta amount and notional, finds the strike for that delta, then
                        // reruns vol, greeks, vega and price. Any other target updates only this
                        // band's delta amount.
                        setNotional(e, selectIndex);//计算对应的CM值
                        if (solveTarge == SolveTargeType.DeltaAmount)
                            setAllDeltaAmountByDeltaAndNotional(true);
                        else if (solveTarge == SolveTargeType.Strike)
                        {
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), false);
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            setAllVol();
                            setGreeks("");
                            setVega();
                            setPrice("");
                        }
                        else
                            setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        setPremium("");
                        // Bands whose name contains "Leg2" also refresh vega.
                        string bandname = bandedGridView1.Bands[getBandIndex(e.Column)].Name;
                        if (bandname.Contains("Leg2"))
                            setVega();
                        gridControl1.RefreshDataSource();
                        //UI数值改变
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colPricingDate:
                    // A Pricing Date edit only reformats the cell: the date part as "yyyy/MM/dd"
                    // and the time part as "HH:mm". Unparsable text leaves the cell as the grid
                    // stored it, and the new date is repriced in ricobData_EditValueChanged.
                    GridColumn gridColumn = bandedGridView1.Bands[1].Columns[0];
                    GridColumn gridColumn1 = bandedGridView1.Bands[1].Columns[1];

                    DateTime dateValue = DateTime.Now;
                    if (e.Column == gridColumn)
                    {
                        if (DateTime.TryParse((e.Value)?.ToString() ?? "", out dateValue))
                        {
                            dr[gridColumn.FieldName] = dateValue.ToString("yyyy/MM/dd");
                        }
                    }
                    else
                    {
                        if (DateTime.TryParse((e.Value)?.ToString() ?? "", out dateValue))
                        {
                            dr[gridColumn1.FieldName] = dateValue.ToString("HH:mm");
                            gridControl1.RefreshDataSource();
                        }
                    }
                    break;
                case colExpireDate:
                    DateTime value;
                    // Copies the parsed date into the second column of every leg band in the
                    // Expire Date row. Rates are fetched again in ricobData_EditValueChanged, not
                    // here.
                    if (DateTime.TryParse((e.Value)?.ToString() ?? "", out value))
                    {
                        int newbandCount = bandedGridView1.Bands.Count;
                        for (int i = 1; i < newbandCount; i++)
                        {
                            GridColumn daycolumn = bandedGridView1.Bands[i].Columns[1];
                            dr[daycolumn.FieldName] = value.ToString("yyyy/MM/dd");
                        }
                        gridControl1.RefreshDataSource();
                    }
                    break;
                #endregion
                #region 标注形式
                case colPoints:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // Points are kept to 5 decimals. Then forward is derived from points,
                        // rates from forward and strike from forward, before greeks and results
                        // are recomputed.
                        string dsf = ValueFormat(dtName, (e.Value)?.ToString() ?? "", 5);
                        dr[e.Column.FieldName] = dsf;
                        setPricePo((e.Value)?.ToString() ?? "", colPoints, selectIndex);
                        setForwardByPoints(bandindex);
                        SetRfByForward(bandindex);
                        setStrikePriceByForward(bandindex);
                        setGreeks("");
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                case colForward:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {

                        // Forward is formatted to the pair's dps, and points and rates are then
                        // derived back from it.
                        string dsf = ValueFormat(dtName, (e.Value)?.ToString() ?? "", dps);
                        dr[e.Column.FieldName] = dsf;
                        setPricePo((e.Value)?.ToString() ?? "", colForward, selectIndex);
                        //重新计算point值
                        setPointsdByForward(bandindex);
                        //重新计算rf,rd值
                        SetRfByForward(bandindex);
                        setStrikePriceByForward(bandindex);
                        setGreeks("");
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                #endregion
                #region 设置形式
                // Stores vol to 5 decimals but passes it to ChangeVol with 7. With the Strike
                // target the strike is solved from vol; otherwise the vol spread follows the new
                // vol.
                case colVol:
                    //表格数据修改
                    dt.Rows[selectIndex][e.Column.FieldName] = toFormat(e.Value, 5);
                    //转化vol
                    ChangeVol(bandindex, toDouble(e.Value, 7), e.Column);
                    if (solveTarge == SolveTargeType.Strike)
                    {
                        setStrikeByPOrVol(bandindex, e.Column);
                    }
                    else
                    {
                        setVolSpreadbyVol(e.Column, toDouble(e.Value, 5));
                    }
                    setGreeks("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);

                    gridControl1.RefreshDataSource();
                    //UI数值改变
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;
                case colPrice:
                    if (e.Column.FieldName.Contains("Leg") || e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // The label decides the format: a "... Pips" label stores the value
                        // through toFormat and a "... %" label through toStr, both to 5 decimals.
                        // P is then derived from the price, and the solve target picks what moves:
                        // strike, vol, or both vol and strike price.
                        bool isP = dt.Rows[selectIndex]["name1"].ToString().Contains("Pips");
                        dt.Rows[selectIndex][e.Column.FieldName] = isP ? toFormat(e.Value, 5) : toStr(e.Value, 5);
                        setPByPrice(bandindex, e.Column);
                        if (solveTarge == SolveTargeType.Strike)
                        {
                            setStrikeByPOrVol(bandindex, e.Column);
                        }
                        else if (solveTarge == SolveTargeType.Volatility)
                        {
                            setVolByStrikeOrP(bandindex, getShowGridColumn(bandindex));
                        }
                        else
                        {
                            setVolAndStrikePriceByP(bandindex, e.Column);
                        }
                        // "P" tells setGreeks that the change came from the price.
                        setGreeks("P");
                        setVega();
                        setPremium("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                        //UI数值改变
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colDelta:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[selectIndex][e.Column.FieldName] = toFormat(e.Value, 5);
                        DataRow[] drss = dt.Select(string.Format("name='{0}'  or name='{1}' or name='{2}' or name ='{3}' ", colExpireDate, colStrike, colCallPut, colVolSpreed));
                        double ss = 0;
                        // Delta is typed as a percentage and passed as a fraction, so 25 becomes
                        // 0.25; "D" marks a delta-driven vol. The strike then follows from that
                        // delta.
                        double.TryParse((e.Value)?.ToString() ?? "", out ss);
                        setVol(ss / 100, "D", getBandIndex(e.Column));
                        setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                        setGreeks("");
                        setVega();
                        setPrice("");
                        setPremium("");
                        setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        gridControl1.RefreshDataSource();
                        //UI数值改变
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colDeltaAmount:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        // Unparsable input becomes 0. The Notional target and the default branch
                        // both solve notional from delta amount; the Strike target moves delta and
                        // strike instead.
                        double s1 = 0;
                        double.TryParse((e.Value)?.ToString() ?? "", out s1);
                        dt.Rows[selectIndex][e.Column.FieldName] = toFormat(s1, 5);

                        if (solveTarge == SolveTargeType.Notional)
                            setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else if (solveTarge == SolveTargeType.Strike)
                        {
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), false);
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            setAllVol();
                            setGreeks("");
                            setVega();
                            setPrice("");
                        }
                        else
                        {
                            setNotionalByDetlaAmount(getBandIndex(e.Column));
                        }
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        //UI数值改变
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVega:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        // A vega edit resizes the notional, and delta amount and premium follow.
                        dt.Rows[selectIndex][e.Column.FieldName] = toFormat(e.Value, 5);
                        setNotionalByVega(getBandIndex(e.Column));
                        setAllDeltaAmountByDeltaAndNotional(true);
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        //UI数值改变
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVolSpreed:
                    // A new spread moves vol for this band, and then greeks and results.
                    dr[e.Column.FieldName] = toFormat(e.Value, 5);
                    setVolByVolSpread(getBandIndex(e.Column));
                    setGreeks("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    //UI数值改变
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;
                default:
                    // Deposit rows are matched by the "Depo%" substring. Only value-column edits
                    // reprice, rebuilding forwards, points, strike and vol from the edited rate.
                    if (dtName.Contains("Depo%"))
                    {
                        if (e.Column.FieldName.Contains("NGridColumn"))
                        {
                            dt.Rows[selectIndex][e.Column.FieldName] = e.Value;
                            setPricePo((e.Value)?.ToString() ?? "", dtName, selectIndex);
                            setAllForwardByRdRf();
                            setAllPointsdByForward();
                            setAllStrike();
                            setAllVol();
                            setGreeks("");
                            setVega();
                            setPrice("");
                            setPremium("");
                            gridControl1.RefreshDataSource();
                            //UI数值改变
                            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                        }
                    }
                    break;
                #endregion
            }
            setUIStatus(true);//关闭加载界面
        }

        /// <summary>
        /// 表格单元格重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Band-0 label cells never get solve-target or read-only colouring. The solved row is
            // drawn white on red, and other non-editable cells get CStyle.BackColor. Changed cells
            // are painted afterwards, so their teal overrides both.
            if (e.RowHandle < 0) return;
            GridColumn premiumGC2 = bandedGridView1.Bands[0].Columns[0];
            GridColumn premiumGC3 = bandedGridView1.Bands[0].Columns[1];
            int RowHandle = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[RowHandle]["name"]?.ToString() ?? "";
            //premium不设置颜色
            if (premiumGC2 != e.Column && premiumGC3 != e.Column)
            {
                //求解目标设置为red
                if (solveTarge == SolveTargeType.Strike && name == colStrike)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.White;
                    e.Appearance.BackColor = System.Drawing.Color.Red;
                }
                else if (solveTarge == SolveTargeType.DeltaAmount && name == colDeltaAmount)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.White;
                    e.Appearance.BackColor = System.Drawing.Color.Red;
                }
                else if (solveTarge == SolveTargeType.Notional && name == colNotional)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.White;
                    e.Appearance.BackColor = System.Drawing.Color.Red;
                }
                else if (solveTarge == SolveTargeType.Volatility && name == colVol)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.White;
                    e.Appearance.BackColor = System.Drawing.Color.Red;
                }
                //如果存在当前行，但是不可编辑设置背景色
                else if (!isEditBool(RowHandle, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            }
            //先查看dicChanged是否存在
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name))
                {
                    List<string> clomnNames = dicCellChanged[name];
                    foreach (string clomnName in clomnNames)
                    {
                        if (e.Column.FieldName == clomnName)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 判断要被编辑的行
        /// </summary>
        /// <param name="RowHandle">行号</param>
        /// <param name="gc">列</param>
        /// <returns></returns>
        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            // With Volatility, Strike or Notional as the solve target, ColumnEditAble alone
            // decides. Otherwise band 1's first column is editable for names in editName1, its
            // second column for names in editName2, and any column listed in dicEditInt for the
            // row. Deposit rows share the key "Depo%".
            bool isCe = false;
            DataRow dr = dt.Rows[RowHandle];
            string name = dr["name"]?.ToString() ?? "";
            GridBand gridband = bandedGridView1.Bands[1];
            if (name.Contains("Depo%"))
                name = "Depo%";
            if (solveTarge == SolveTargeType.Volatility || solveTarge == SolveTargeType.Strike || solveTarge == SolveTargeType.Notional)
            {
                isCe = ColumnEditAble(name, gc);
                return isCe;
            }
            else if (gc == gridband.Columns[0] && editName1.Contains(name))
            {
                isCe = true;
                return isCe;
            }
            else if (gc == gridband.Columns[1] && editName2.Contains(name))
            {
                isCe = true;
                return isCe;
            }
            else
            {
                if (dicEditInt.ContainsKey(name))
                {
                    List<string> editIntColumns = dicEditInt[name];
                    foreach (string ss in editIntColumns)
                    {
                        if (gc == bandedGridView1.Columns[ss])
                        {
                            isCe = true;
                            return isCe;
                        }
                    }
                }
            }
            return isCe;
        }
        /// <summary>
        /// premium币种改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            // Reacts only on the Premium row. Its label takes the new currency, the Price combo
            // and label switch to that currency in pips, and premium is recomputed in it.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
            selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
            string dtName = dt.Rows[selectIndex]["name"]?.ToString() ?? "";
            string s = (sender as ComboBoxEdit).Text;
            if (dtName == colPremium)
            {
                dt.Rows[selectIndex]["name1"] = s;
                setComboxPrice(s);
                setPremium(s);
                gridControl1.RefreshDataSource();
            }
        }
        /// <summary>
        /// strike类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {
            // Replaces the last letter of each strike-type cell from band 2 on, so "25%OTMF"
            // becomes "25%OTMS" with Spot or "25%OTMD" with DNS. A cell of one character or less
            // returns at once, which also skips the recalculation below.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
            selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
            string s = (sender as ComboBoxEdit).Text;
            DataRow dr = dt.Rows[selectIndex];
            int band_count = bandedGridView1.Bands.Count;
            for (int m = 2, n = band_count; m < n; m++)
            {
                GridColumn gridColumn = bandedGridView1.Bands[m].Columns[0];
                GridColumn gridColumn1 = bandedGridView1.Bands[m].Columns[1];
                string strikeType = dr[gridColumn1.FieldName]?.ToString() ?? "";
                int len = strikeType.Length - 1;
                if (len <= 0) return;
                if (s == colSpot)
                {
                    strikeType = strikeType.Substring(0, len) + "S";
                    dr[gridColumn1.FieldName] = strikeType;
                }
                else if (s == colForward)
                {
                    strikeType = strikeType.Substring(0, len) + "F";
                    dr[gridColumn1.FieldName] = strikeType;
                }
                else if (s == "DNS")
                {
                    strikeType = strikeType.Substring(0, len) + "D";
                    dr[gridColumn1.FieldName] = strikeType;
                }
            }
            gridControl1.RefreshDataSource();
            setAllStrike();
            setAllVol();
            setGreeks("");
            setVega();
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// 组合控件
        /// </summary>
        /// <param name="list"></param>
        private delegate void ComboxTenors(List<DdlnDefTbl> list);
        /// <summary>
        /// A null list leaves the tenor combo empty.
        /// </summary>
        private void setComboxTemors(List<DdlnDefTbl> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxTenors(setComboxTemors), new object[] { list });
            }
            else
            {
                ricobTenors.Items.Clear();
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        ricobTenors.Items.Add(item.DdlnNm);
                    }
                }
            }
        }
        /// <summary>
        /// 期限改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {
            // A tenor such as "3M" gives a new expiry date from the base currency. Rates for that
            // date are fetched, and then forwards, points, vol and the results are recomputed.
            string s = (sender as ComboBoxEdit).Text;
            setUIStatus(false);
            string expireDate = CalExperityDate(SelectPair.Split('/')[0], s);
            setRdRf(s, expireDate);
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
            //UI数值改变
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// Call/Put改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {

            // Writes the side into the first leg's value column of the Call/Put row, whichever
            // cell is focused.
            string s = (sender as ComboBoxEdit).Text;
            GridColumn gridColumn = bandedGridView1.FocusedColumn;
            int band_count = bandedGridView1.Bands.Count;//获取Band数量
            DataRow[] drs = dt.Select("name='" + colCallPut + "'");
            if (drs == null || drs.Count() == 0) return;
            drs[0]["NGridColumn0"] = s;
            setAllStrike();
            setAllVol();
            setGreeks("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            //UI数值改变
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// 修改option type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobEuropean_EditValueChanged(object sender, EventArgs e)
        {
            // Sets Type in band 1 and resets Model to the first model for the new exercise type,
            // so American gives Cox_Rubins. Enum.Parse throws if the text is not an ExType name.
            string s = (sender as ComboBoxEdit).Text;
            DataRow[] drs = dt.Select(string.Format("name='{0}' or name='{1}'", colType, colModel));
            if (!drs.Any()) return;
            GridColumn gridColumn = bandedGridView1.Bands[1].Columns[0];
            foreach (DataRow dr in drs)
            {
                string name = dr["name"]?.ToString() ?? "";
                switch (name)
                {
                    case colType:
                        {
                            dr[gridColumn.FieldName] = s;
                        }
                        break;
                    case colModel:
                        {
                            dr[gridColumn.FieldName] = SetPricingModel((ExType)Enum.Parse(typeof(ExType), s));
                        }
                        break;
                }
            }
            setGreeks("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            //UI数值改变
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        private void ricoPricingModel_EditValueChanged(object sender, EventArgs e)
        {
            // The Model row's Leg0 takes the picked model, and greeks and results are recomputed
            // with it.
            string s = (sender as ComboBoxEdit).Text;
            DataRow[] drs = dt.Select(string.Format("name='{0}'", colModel));
            if (!drs.Any()) return;
            drs[0]["Leg0"] = s;
            setGreeks("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            //UI数值改变
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
            // Writes column 2 (Leg0 when there is one leg) of the selected row. ChanagedColumnEdit
            // then updates the editable columns before the results are recomputed.
            string s = (sender as ComboBoxEdit).Text;
            selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
            DataRow dr = dt.Rows[selectIndex];
            string change = "";
            if (s.Contains("Buy"))
                change = "Sell";
            else
                change = "Buy";
            dr[2] = s;
            ChanagedColumnEdit();
            setGreeks("");
            setVega();
            setPrice("");
            setPremium("");
            gridControl1.RefreshDataSource();
            //UI数值改变
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            // Applies the currency to the focused column in every leg band of the selected row.
            // Picking CNY in band 1's Leg column of the Notional row sets that column in all legs;
            // other columns are untouched and nothing is repriced.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
            selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
            var dr = dt.Rows[selectIndex];
            string s = (sender as ComboBoxEdit).Text;
            GridColumn gridColumn = bandedGridView1.FocusedColumn;
            int band_count = bandedGridView1.Bands.Count;//获取Band数量
            GridColumn band1_gc = bandedGridView1.Bands[1].Columns[0];
            GridColumn band1_gc1 = bandedGridView1.Bands[1].Columns[1];
            if (gridColumn.FieldName == band1_gc.FieldName)
            {
                for (int m = 1, n = band_count; m < n; m++)
                {
                    GridColumn gridColumn1 = bandedGridView1.Bands[m].Columns[0];
                    dr[band1_gc.FieldName] = s;
                    dr[gridColumn1.FieldName] = s;
                }
            }
            else if (gridColumn.FieldName == band1_gc1.FieldName)
            {
                for (int m = 1, n = band_count; m < n; m++)
                {
                    GridColumn gridColumn2 = bandedGridView1.Bands[m].Columns[1];
                    dr[band1_gc1.FieldName] = s;
                    dr[gridColumn2.FieldName] = s;
                }
            }
            gridControl1.RefreshDataSource();
        }
        private void bandedGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// Rebuilds the Direction choices as "&lt;type&gt; Buy" and "&lt;type&gt; Sell".
        /// </summary>
        private void setComboxDirection(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setComboxDirection), new object[] { s });
            }
            else
            {
                ricobSide.Items.Clear();
                ricobSide.Items.Add(s + " Buy");
                ricobSide.Items.Add(s + " Sell");
            }
        }
        private void setDirection()
        {
            // Keeps the side and changes only the prefix. A missing Direction row is ignored.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] drs = dt.Select("name='Direction'");
                if (drs == null || drs.Count() <= 0) return;
                DataRow dr = drs[0];
                string d = dr[2]?.ToString() ?? "";
                if (d.Contains("Buy"))
                    dr[2] = CustomerType + " Buy";
                else
                    dr[2] = CustomerType + " Sell";
            }
        }
        /// <summary>
        /// 设置combox可以操作
        /// </summary>
        /// <param name="s"></param>
        private void setComboxPrice(string s)
        {
            // Relabels the Price row as "<ccy> Pips" and reprices it, then rebuilds the unit combo
            // with "<ccy> %" and "<ccy> Pips".
            DataRow[] drs = dt.Select("name='Price'");
            if (drs != null && drs.Count() > 0)
            {
                drs[0]["name1"] = s + PriceType;
                setPrice(s + PriceType);
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setComboxPrice), new object[] { s });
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
            // The picked text, either "<ccy> %" or "<ccy> Pips", becomes the price unit.
            string s = (sender as ComboBoxEdit).Text;
            setPrice(s);
            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// 输入验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Runs before CellValueChanged and leaves iw true to allow repricing or false to block
            // it. Setting e.Valid to false keeps the editor open on bad text. The rule applied
            // depends on the row name and the focused column.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
            selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
            string name = dt.Rows[selectIndex]["name"]?.ToString() ?? "";
            iw = false;
            string value = (e.Value)?.ToString() ?? ""; //编辑框中即将要设置的值，数据类型取决于数据绑定的字段
            GridColumn column = bandedGridView1.FocusedColumn; //获取当前正在编辑列
            switch (name)
            {
                case colExpireDate:
                    // The expiry value must come after the Spot Date shown in Leg0. DateTime.Parse
                    // throws on text it cannot read.
                    if (column.FieldName.Equals("NGridColumn0"))
                    {
                        DataRow[] drs = dt.Select("name ='Spot Date'");
                        DateTime sdt = DateTime.Parse(drs[0]["Leg0"]?.ToString() ?? "");
                        if (DateTime.Parse(value.ToString()) > sdt)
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
                case colStrike:
                    // A numeric strike has up to 10 digits and 6 decimals with no sign, so "6.85"
                    // passes and "-1" fails.
                    if (column.FieldName.Contains("Leg"))
                    {
                        Regex regex = new Regex("^(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                        if (!regex.IsMatch(value))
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
                        // Accepted strike types: "ATM" plus F, S or D, such as "ATMF"; a number,
                        // then "%", then ITM or OTM plus F, S or D, such as "10%OTMF"; a number
                        // followed by D, such as "25D"; or "DNS". Letters are compared
                        // case-insensitively.
                        Regex regex1 = new Regex("^[A-Za-z]{4}$");
                        Regex regex2 = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})%[A-Za-z]{4}$");
                        Regex regex3 = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                        Regex regex4 = new Regex("^[A-Za-z]{3}$");
                        if (regex1.IsMatch(value))
                        {
                            string s = value.Substring(0, 3).ToUpper();
                            string vid = value.Substring(3).ToUpper();
                            if (s == "ATM" && (vid == "F" || vid == "S" || vid == "D"))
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
                        else if (regex2.IsMatch(value))
                        {
                            string s = value.Split('%')[1];
                            string ss = s.Substring(0, 3).ToUpper();
                            string vid = s.Substring(3).ToUpper();
                            if ((ss == "ITM" || ss == "OTM") && (vid == "F" || vid == "S" || vid == "D"))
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
                        else if (regex3.IsMatch(value))
                        {
                            string s = value.Substring(value.Length - 1);
                            if (s.ToUpper() == "D")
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
                        else if (regex4.IsMatch(value))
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
                    break;
                case colSpot:
                    if (column.FieldName.Contains("NGridColumn"))
                    {
                        // In Full mode the value must be "bid/ask" with each side matching the
                        // pattern; in Mid mode it must be a single number.
                        Regex regex = new Regex(@"^(\d){1,10}(\.\d{0,6}){0,1}$");
                        DataRow[] drs = dt.Select("name ='Spot'");
                        string type = drs[0]["Leg0"]?.ToString() ?? "";  //选中的leg0类型
                        if (!checkText(type, value, regex))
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
                case colNotional:
                    // Commas are removed first, so "1,000,000.00" is checked as "1000000.00". The
                    // value column allows up to 20 digits and 2 decimals, and the Leg0 currency
                    // column always passes.
                    value = value.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> editIntColumns = dicEditInt[name];
                        foreach (string strc in editIntColumns)
                        {
                            if (bandedGridView1.Columns[strc] == column && column.FieldName != "Leg0")
                            {
                                Regex regex = new Regex("^(\\d){1,20}(\\.\\d{0,2}){0,1}$");
                                if (!regex.IsMatch(value))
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
                        }
                    }
                    else
                        iw = true;
                    break;
                case colPoints:
                    // Points may begin with one character from the set '-', '/' or '+' and have up
                    // to 5 digits and 6 decimals. Leg columns pass without checks.
                    if (!column.FieldName.Contains("NGridColumn"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> editIntColumns = dicEditInt[name];
                        foreach (string strc in editIntColumns)
                        {
                            if (bandedGridView1.Columns[strc] == column)
                            {
                                DataRow[] drs = dt.Select("name ='Points'");
                                string type = drs[0]["Leg0"]?.ToString() ?? "";  //选中的leg0类型
                                Regex regex = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                value = value.Replace(",", "");
                                if (!checkText(type, value, regex))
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
                        }
                    }
                    else
                        iw = true;
                    break;
                // In their editable columns, Vol and Delta take the same optionally signed number:
                // up to 5 digits and 6 decimals.
                case colVol:
                case colDelta:
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> editIntColumns = dicEditInt[name];
                        foreach (string strc in editIntColumns)
                        {
                            if (bandedGridView1.Columns[strc] == column)
                            {
                                Regex regex = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                if (!regex.IsMatch(value))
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
                        }
                    }
                    else
                        iw = true;
                    break;
                case colPrice:
                    // Label columns (any field containing "Name") pass. Value columns take an
                    // optionally signed number of up to 10 digits and 6 decimals, checked after
                    // commas are removed.
                    value = value.Replace(",", "");
                    if (name.Contains("Depo%"))
                        name = "Depo%";
                    if (column.FieldName.Contains("Name"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> editIntColumns = dicEditInt[name];
                        foreach (string strc in editIntColumns)
                        {
                            if (bandedGridView1.Columns[strc] == column)
                            {
                                Regex regex = new Regex("^[-/+]{0,1}(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                                if (!regex.IsMatch(value))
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
                        }
                    }
                    else
                        iw = true;
                    break;
                case colForward:
                    if (!column.FieldName.Contains("NGridColumn"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> editIntColumns = dicEditInt[name];
                        foreach (string strc in editIntColumns)
                        {
                            if (bandedGridView1.Columns[strc] == column)
                            {
                                // Forward is unsigned, and in Full mode it must be a "bid/ask"
                                // pair.
                                Regex regex = new Regex("^(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                DataRow[] drs = dt.Select("name ='Forward'");
                                string type = drs[0]["Leg0"]?.ToString() ?? "";  //选中的leg0类型
                                if (!checkText(type, value, regex))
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
                        }
                    }
                    else
                        iw = true;
                    break;
                case colDeltaAmount:
                    // Delta amount is unsigned, with up to 20 digits and 5 decimals, checked after
                    // commas are removed.
                    value = value.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> editIntColumns = dicEditInt[name];
                        foreach (string strc in editIntColumns)
                        {
                            if (bandedGridView1.Columns[strc] == column)
                            {
                                Regex regex = new Regex(@"^(\d){1,20}(\.\d{0,5}){0,1}$");
                                if (!regex.IsMatch(value))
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
                        }
                    }
                    else
                        iw = true;
                    break;
                case colVega:
                    value = value.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> editIntColumns = dicEditInt[name];
                        foreach (string strc in editIntColumns)
                        {
                            if (bandedGridView1.Columns[strc] == column)
                            {
                                // The vega sign rule follows the Direction text of the same leg. A
                                // "Sell" side takes an unsigned number; any other side may also
                                // start with "+".
                                DataRow[] drs = dt.Select(string.Format("name='{0}'", colDirection));
                                GridColumn gc = bandedGridView1.Bands[getBandIndex(column)].Columns[0];
                                string clientType = drs[0][gc.FieldName]?.ToString() ?? "";
                                if (clientType.Contains("Sell"))
                                {
                                    Regex regex = new Regex("^(\\d){1,20}(\\.\\d{0,2}){0,1}$");
                                    if (!regex.IsMatch(value))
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
                                    Regex regex = new Regex(@"^[+]{0,1}(\d){1,20}(\.\d{0,2}){0,1}$");
                                    if (!regex.IsMatch(value))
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
                                iw = true;
                        }
                    }
                    else
                        iw = true;
                    break;
                case colVolSpreed:
                    // In Leg columns, the vol spread takes an unsigned number with up to 4 digits
                    // and 5 decimals.
                    if (column.FieldName.Contains("Leg"))
                    {
                        if (dicEditInt.ContainsKey(name))
                        {
                            List<string> editIntColumns = dicEditInt[name];
                            foreach (string strc in editIntColumns)
                            {
                                if (bandedGridView1.Columns[strc] == column)
                                {
                                    Regex regex = new Regex(@"^(\d){1,4}(\.\d{0,5}){0,1}$");
                                    if (!regex.IsMatch(value))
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
                            }
                        }
                        else
                            iw = true;
                    }
                    else
                        iw = true;
                    break;
                default:
                    // Deposit rates take an optionally signed number and follow the row's own
                    // Full/Mid choice in Leg0.
                    if (name.Contains("Depo%"))
                    {
                        if (!column.FieldName.Contains("NGridColumn"))
                        {
                            iw = true;
                        }
                        else
                        {

                            if (name.Contains("Depo%"))
                                name = "Depo%";
                            if (dicEditInt.ContainsKey(name))
                            {
                                List<string> editIntColumns = dicEditInt[name];
                                foreach (string strc in editIntColumns)
                                {
                                    if (bandedGridView1.Columns[strc] == column)
                                    {
                                        Regex regex = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                        if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
                                        DataRow dr = dt.Rows[selectIndex];
                                        string type = dr["Leg0"]?.ToString() ?? "";  //选中的leg0类型
                                        if (!checkText(type, value, regex))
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
                                }
                            }
                            else
                                iw = true;
                        }
                    }
                    else
                        iw = true;
                    break;
            }
        }
        /// <summary>
        /// 正则表达式进行匹配
        /// </summary>
        /// <param name="type">full or mid</param>
        /// <param name="value">表格value值</param>
        /// <param name="rg">正则表达式</param>
        /// <returns></returns>
        private bool checkText(string type, string value, Regex rg)
        {
            // Full mode splits on '/' and requires the first two parts to match, so "6.85/6.86"
            // passes and "6.85" fails. Any other type checks the whole text as one value.
            bool bb = false;
            if (type == "Full")
            {
                string[] parts = value.Split('/');
                if (parts.Length < 2)
                {
                    bb = false;
                    return bb;
                }
                string s1 = parts[0];
                string s2 = parts[1];
                if (!rg.IsMatch(s1))
                {
                    bb = false;
                    return bb;
                }
                else
                    bb = true;
                if (!rg.IsMatch(s2))
                {
                    bb = false;
                    return bb;
                }
                else
                    bb = true;
            }
            else
            {
                if (!rg.IsMatch(value))
                {
                    bb = false;
                    return bb;
                }
                else
                    bb = true;
            }
            return bb;
        }
        /// <summary>
        /// 时间改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobData_EditValueChanged(object sender, EventArgs e)
        {
            // Only the Expire Date and Pricing Date rows react to a picked date.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int selectIndex = bandedGridView1.GetSelectedRows()[0]; //选中的可编辑行
            selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
            DataRow dr = dt.Rows[selectIndex];
            DateTime dis = (sender as DateEdit).DateTime;
            DateTime todayDate = DateTime.Now;
            GridColumn gridColumn = bandedGridView1.Bands[1].Columns[0];
            GridColumn gridColumn1 = bandedGridView1.Bands[1].Columns[1];
            string name = dr["name"]?.ToString() ?? "";
            if (name == colExpireDate)
            {
                // The tenor name comes from dicExperityDate, keyed by the date plus the base
                // currency. Without an entry it is the day count from the spot date, so 45 days
                // after spot gives "45D", and an unparsable spot date gives "0D".
                string dis1 = dis.ToString("yyyy/MM/dd");
                string name1 = "";
                if (dicExperityDate.ContainsKey(dis1 + SelectPair.Split('/')[0]))
                {
                    name1 = dicExperityDate[dis1 + SelectPair.Split('/')[0]];//获取对应值
                }
                else
                {
                    int ss = 0;
                    if (DateTime.TryParse(SpotDate_Pair, out todayDate))
                    {
                        ss = (dis - todayDate).Days;
                    }
                    name1 = ss.ToString() + "D";
                }
                setRdRf(name1, dis.ToString("yyyy/MM/dd"));
                setAllForwardByRdRf();
                setAllPointsdByForward();
                setAllVol();
                setGreeks("");
                setVega();
                setPrice("");
                setPremium("");
                setAllDeltaAmountByDeltaAndNotional(true);
                gridControl1.RefreshDataSource();
                //UI数值改变
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
            else if (colPricingDate == name)
            {
                // A new pricing date recomputes the spot date from that date and stores the date
                // in TraderDate as "yyyyMMdd". The tenor read from the Expire Date row is passed
                // to AdvanceDateSimple with the new date to get the expiry used for rates; with no
                // tenor, the pricing date itself is passed.
                DataRow[] drs = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}'", colExpireDate, colSpotDate, colPricingDate));
                SpotDate_Pair = this.IFxoPricingToolBLLService.AdvanceDateSimple(SelectPair, int.Parse(dis.ToString("yyyyMMdd")), "SPOT").ToString("yyyy/MM/dd");
                string exDate = "";
                if (drs.Any())
                {
                    foreach (DataRow drss in drs)
                    {
                        string drssName = drss["name"]?.ToString() ?? "";
                        switch (drssName)
                        {
                            case colSpotDate:
                                {
                                    drss[gridColumn.FieldName] = SpotDate_Pair;
                                }
                                break;
                            case colExpireDate:
                                {
                                    exDate = drss[gridColumn.FieldName]?.ToString() ?? "";
                                }
                                break;
                            case colPricingDate:
                                {
                                    drss[gridColumn.FieldName] = dis.ToString("yyyy/MM/dd");
                                    TraderDate = dis.ToString("yyyyMMdd");
                                }
                                break;
                        }
                    }
                }
                string ess = "";
                if (!string.IsNullOrEmpty(exDate))
                {
                    ess = this.IFxoPricingToolBLLService.AdvanceDateSimple(SelectPair, int.Parse(dis.ToString("yyyyMMdd")), exDate).ToString("yyyy/MM/dd");
                }
                if (string.IsNullOrEmpty(ess))
                {
                    setRdRf(exDate, dis.ToString("yyyy/MM/dd"));
                }
                else
                {
                    setRdRf(exDate, ess);
                }

                setAllForwardByRdRf();
                setAllPointsdByForward();
                setAllVol();
                setGreeks("");
                setVega();
                setPrice("");
                setPremium("");
                setAllDeltaAmountByDeltaAndNotional(true);
                gridControl1.RefreshDataSource();
                //UI数值改变
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
        }
        private void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
            selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
            DataRow dr = dt.Rows[selectIndex];
            string name = dr["name"]?.ToString() ?? "";
            string s = (sender as ComboBoxEdit).Text;
            // Stores Full or Mid in Leg0 and tells the base class. For Spot and Points, the
            // Forward type is aligned as well; nothing is recalculated here.
            dr["Leg0"] = s;
            setFullMidChanged(name, s);
            if (name == colSpot || name == colPoints)
                setForwordType(name, s);
            gridControl1.RefreshDataSource();
        }
        private void bandedGridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {

        }
        /// <summary>
        /// 把Notional的M变为6个0，k变为3个0，b变为9个0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing M, K or B after the first character swallows the letter and types 6, 3 or 9
            // zeros through SendKeys, so "5m" becomes "5000000". At the start of the box the
            // letter is dropped and nothing is typed.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int selectIndex = bandedGridView1.GetSelectedRows()[0];//选中的可编辑行
            selectIndex = bandedGridView1.GetDataSourceRowIndex(selectIndex);
            GridColumn gc = bandedGridView1.FocusedColumn;
            string name = dt.Rows[selectIndex]["name"]?.ToString() ?? "";
            TextEdit txt = sender as TextEdit;
            if (name == colNotional)
            {
                switch (e.KeyChar)
                {
                    case 'M':
                    case 'm':
                        {
                            e.Handled = true;
                            if (txt.SelectionStart != 0)//if code is to avoid showing up 600000 when the notional start with M or m
                            {
                                System.Windows.Forms.SendKeys.SendWait("{0 6}");
                            }
                            break;
                        }
                    case 'K':
                    case 'k':
                        {
                            e.Handled = true;
                            if (txt.SelectionStart != 0)//if code is to avoid showing up 300 when the notional start with K or k
                            {
                                System.Windows.Forms.SendKeys.SendWait("{0 3}");
                            }
                            break;
                        }
                    case 'B':
                    case 'b':
                        {
                            e.Handled = true;
                            if (txt.SelectionStart != 0)//if code is to avoid showing up 900000000 when the notional start with B or b
                            {
                                System.Windows.Forms.SendKeys.SendWait("{0 9}");
                            }
                            break;
                        }
                }
            }
        }
        private void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
        {
            // A new delta convention updates the deltas, and then the delta amounts.
            string s = (sender as ComboBoxEdit).Text;
            SetDelta(s);
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
        }

        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            // Setting SolveTarge refreshes the grid, so the red highlight moves to the new solved
            // row.
            SolveTarge = cobSolveTarget.Text;
        }
        private void SendToCombined_Click(object sender, EventArgs e)
        {
            // Packs the pair, a copy of the table, the quote dictionary (the same instance, not a
            // copy), the leg count (bands minus band 0) and the vega map for the combined view.
            // Nothing is sent if no handler is subscribed.
            CombinedPo p = new CombinedPo();
            p.selctPair = SelectPair;
            p.dt = getDataTable();
            p.dicPricPo = dicPricPo;
            p.legNum = bandedGridView1.Bands.Count - 1;
            p.dicVega = dicVega;

            if (ToCombinedValue != null) ToCombinedValue(p);
        }
        public override event SimpleObj ToCombinedValue;

        /// <summary>
        /// 复制表格数据
        /// </summary>
        /// <returns></returns>
        public override DataTable getDataTable()
        {
            // Copy followed by Clear keeps the schema; the rows are then re-added from their
            // values, so the result is separate from dt and every row is in the Added state.
            DataTable table = dt.Copy();
            table.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                table.Rows.Add(dt.Rows[i].ItemArray);
            }
            return table;
        }
        #endregion
        #region 变量
        /// <summary>
        /// SolveTarge属性
        /// </summary>
        private string solveTarge;
        private string SolveTarge
        {
            get { return solveTarge; }
            set
            {
                // The refresh makes CustomDrawCell repaint the solve-target highlight.
                solveTarge = value;
                gridControl1.RefreshDataSource();
            }
        }
        /// <summary>
        /// Solve-target combo taken from the base class; its change handler sets SolveTarge.
        /// </summary>
        private ComboBoxEdit cobSolveTarget { get { return base.SolveTarget; } }
        private RepositoryItemComboBox ricobSide;
        private RepositoryItemComboBox ricobCallPut;
        private RepositoryItemComboBox ricobType;
        private RepositoryItemDateEdit ricobData;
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
        private RepositoryItemComboBox ricobDeltaType;
        private RepositoryItemComboBox ricoPricingModel;
        /// <summary>
        /// Data-source index of the row that EndEditing refreshes; -1 when no refresh is in
        /// progress.
        /// </summary>
        private int rowHandle = -1;
        /// <summary>
        /// Column that BeginEditing made editable, kept so EndEditing can lock it even after focus
        /// has moved; null when no column is being edited.
        /// </summary>
        private GridColumn editingColumn = null;
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VanillaUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VanillaUI";
            this.Size = new System.Drawing.Size(654, 257);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
