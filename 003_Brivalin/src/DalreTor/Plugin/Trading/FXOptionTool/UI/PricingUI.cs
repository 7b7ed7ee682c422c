/*
 * Prices FX option structures in a DevExpress banded grid: each DataTable row is one quantity
 * (pricing date, spot, strike, vol, Greeks, price, premium) and each band holds a pair of columns
 * for one leg. setDataTable builds the table for the selected pair and option type. Later edits
 * arrive through editor events or bandedGridView1_CellValueChanged, which write the value into dt,
 * rerun a fixed chain of base-class setters, refresh the grid and raise UIValueChanged.
 * bandedGridView1_ValidatingEditor runs first and sets iw, which CellValueChanged checks, while
 * LoadStatus mutes that cascade during rebuilds and refreshes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Foundation.Utils;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// The code treats band 0 as the label band (Name and Name1) and each band i from 1 as the
    /// Leg/NGridColumn pair for leg i-1. For any OptionType other than Plain Vanilla, band 1 acts
    /// as the combined column and bands 2 onward as the individual legs. That is why many loops
    /// here start at 2 for multi-leg types and at 1 otherwise.
    /// </summary>
    public class PricingUI : BasePricingUI
    {

        #region Control
        /// <summary>
        /// Alias for the grid held by the base class, so the constructor and handlers can use the
        /// gridControl1 name; every access reaches the same base instance.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1 { get { return base.GridCongrol; } }

        /// <summary>
        /// Maps each group caption to its ordered row names. setDataTable rebuilds it on every load
        /// and creates one DataRow per entry in that order, so the order here is the row order in
        /// the grid.
        /// </summary>
        private Dictionary<string, List<string>> dicNames = null;

        /// <summary>
        /// Pass-through to the base class view; setting it replaces the view the base class holds,
        /// so the event wiring in the constructor only applies to the view present at that time.
        /// </summary>
        public DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1
        {
            get { return base.BandedGridView; }
            set { base.BandedGridView = value; }
        }

        /// <summary>
        /// Text chosen in the solve-target combo. Handlers compare it with the SolveTargeType
        /// constants to decide which value is derived from the others after an edit, isEditBool
        /// uses it to choose the editability rules, and CustomDrawCell paints the matching row red.
        /// </summary>
        private string solveTarge;
        #endregion

        #region Property
        /// <summary>
        /// Changing the customer type rewrites the Buy/Sell prefixes and reprices, because
        /// direction strings embed the customer type and the price aggregation in CellValueChanged
        /// branches on it.
        /// </summary>
        public override string CustomerType
        {
            get
            {
                return base.CustomerType;
            }
            set
            {
                base.CustomerType = value;
                // Runs before the empty-table check so the direction dropdown already carries the
                // new prefix when the first table is built.
                setComboxDirection(value);
                // With no table or no rows there is nothing to re-derive; the remaining steps only
                // make sense after setDataTable has run.
                if (dt == null || dt.Rows.Count == 0)
                    return;
                // setDirection keeps each leg's Buy or Sell side and swaps only the prefix, e.g.
                // "Client Buy" becomes "Bank Buy". ChanagedColumnEdit then runs, since editability
                // may depend on the direction cells.
                setDirection();
                ChanagedColumnEdit();
                setPrice("");
                setPremium("");
                gridControl1.RefreshDataSource();
                // Listeners only hear about the change when at least one is subscribed;
                // getPayoffPo is built after the grid refresh, so it sees the rewritten rows.
                if (UIValueChanged != null)
                    UIValueChanged( getPayoffPo());
            }
        }

        /// <summary>
        /// Setting the solve target goes through this property so the grid refreshes at once,
        /// making CustomDrawCell repaint the red target row and the greyed non-editable cells under
        /// the new rule.
        /// </summary>
        private string SolveTarge
        {
            get { return solveTarge; }
            set
            {
                solveTarge = value;
                this.gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Read-only view of the base class combo; the constructor subscribes
        /// cobSolveTarget_EditValueChanged to it, which assigns SolveTarge.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cobSolveTarget
        {
            get { return base.SolveTarget; }
        }
        #endregion

        #region Private Field
        /// <summary>
        /// Created in PricingUI_Load, not in the constructor. gridControl1_Paint returns early
        /// while it is null, so no merged cells are drawn before the control has loaded.
        /// </summary>
        Brivalin.DalreTor.Plugin.Trading.Utils.MyGridPainter myGridPainter =null;
        /// <summary>
        /// Overlay shown over the grid by setUIStatus(false) and hidden by setUIStatus(true) around
        /// long recalculations.
        /// </summary>
        Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
       
        /// <summary>
        /// Row names whose first column in band 1 is editable under the default solve rules in
        /// isEditBool; editName2 lists those whose second column in band 1 is editable.
        /// setDefaultEditColumn refills both on every table rebuild.
        /// </summary>
        List<string> editName1 = null;
        List<string> editName2 = null;
        /// <summary>
        /// Spot value date as a "yyyy/MM/dd" string, set by setDataTable through calValueDate.
        /// Tenor changes advance from it, and a date picked for Expire Date is turned into a day
        /// count relative to it.
        /// </summary>
        string SpotDate_Pair = "";

        /// <summary>
        /// True while loadUI rebuilds the table or a refresh handler writes cells directly.
        /// CellValueChanged and ricobType_EditValueChanged return at once while it is set, so
        /// programmatic writes do not start the recalculation cascade or rebuild the table again.
        /// </summary>
        bool LoadStatus = false;

        /// <summary>
        /// Initial text for the Full/Mid selector cells in band 1 of the Spot, Points, Forward and
        /// deposit rows; "Mid" means one value per cell, and checkText expects "bid/ask" text only
        /// when the selector reads "Full".
        /// </summary>
        string FullMid = "Mid";

        /// <summary>
        /// Appended to a currency to form the Price unit label. The leading space makes "CNY" +
        /// PriceType read "CNY Pips", matching the " Pips" entry setComboxPrice adds; the Price
        /// branch of CellValueChanged looks for "Pips" in Name1 to choose the number format.
        /// </summary>
        string PriceType =" Pips";

        /// <summary>
        /// Data-source row index recorded by BeginEditing and EndEditing; EndEditing puts it back
        /// to -1 once the cell is refreshed.
        /// </summary>
        int rowHandle = -1;
        /// <summary>
        /// Column whose AllowEdit BeginEditing switched on. EndEditing prefers it over the focused
        /// column, so the same column is switched off again even after focus has moved to another
        /// one.
        /// </summary>
        private GridColumn editingColumn = null;
        #endregion

        #region Init
        /// <summary>
        /// Builds and configures the repository editors the grid assigns per cell, registers them
        /// with the grid and wires every handler. Work that needs the pair list, tenors or option
        /// type waits for PricingUI_Load.
        /// </summary>
        public PricingUI()
        {
            InitializeComponent();

            DevExpress.Utils.SerializableAppearanceObject appearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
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
            // The main view is assigned before BeginInit so the view and its editors are
            // initialised against the grid that will display them.
            this.gridControl1.MainView = this.bandedGridView1;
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
            // The BeginInit/EndInit pairs and SuspendLayout/ResumeLayout batch all property
            // changes below, so the grid does not relayout or raise change handling while half
            // configured.
            this.SuspendLayout();
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            // Column headers are hidden because band 0's Name and Name1 columns act as row labels
            // in a grid laid out one quantity per row.
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            // CustomDrawGroupRow replaces the numeric GroupName values with captions;
            // CellValueChanged is the main entry point for recalculation after an edit.
            this.bandedGridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.bandedGridView1_CustomDrawGroupRow);
            this.bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
            this.bandedGridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanging);
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bandedGridView1_KeyPress);
            // ValidatingEditor runs before the value is committed and sets iw, which decides
            // whether CellValueChanged recalculates.
            this.bandedGridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.bandedGridView1_ValidatingEditor);
            // 
            // ricobSide
            // 
            this.ricobSide.AutoHeight = false;
            this.ricobSide.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Placeholder entries: setComboxDirection clears them and adds "<CustomerType> Buy"
            // and "<CustomerType> Sell" whenever CustomerType is set.
            this.ricobSide.Items.AddRange(new object[] {
            "Clients Buy",
            "Clients Sell"});
            this.ricobSide.Name = "ricobSide";
            // DisableTextEditor limits the cell to list choices, so handlers can compare the
            // selected text with fixed strings such as "Call" or the Buy/Sell suffixes.
            this.ricobSide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobSide.EditValueChanged += new System.EventHandler(this.ricobSide_EditValueChanged);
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
            this.ricobCallPut.EditValueChanged += new System.EventHandler(this.ricobCallPut_EditValueChanged);
            // 
            // ricobType
            // 
            this.ricobType.AutoHeight = false;
            this.ricobType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // These strings are the exact values later compared with OptionType throughout the
            // file; a new structure type needs the same literal in every branch that switches on
            // OptionType.
            this.ricobType.Items.AddRange(new object[] {
            "Plain Vanilla",
            "Risk Reversal",
            "Butterfly",
            "Straddle",
            "Call/Put Spread",
            "Strangle",
            "Participating Forward",
            "Vega Neutral Butterfly"});
            this.ricobType.Name = "ricobType";
            this.ricobType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobType.EditValueChanged += new System.EventHandler(this.ricobType_EditValueChanged);
            // 
            // ricobData
            // 
            this.ricobData.AutoHeight = false;
            appearanceObject1.Options.UseTextOptions = true;
            this.ricobData.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), appearanceObject1, "", null, null, true)});
            // The display, edit and mask format all match the "yyyy/MM/dd" strings the code writes
            // into dt, so DateTime.TryParse in CellValueChanged can read back what the editor
            // shows.
            this.ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.Mask.EditMask = "yyyy/MM/dd";
            this.ricobData.Name = "ricobData";
            this.ricobData.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ricobData.EditValueChanged += new System.EventHandler(this.ricobData_EditValueChanged);
            // 
            // ricobPair
            // 
            this.ricobPair.AutoHeight = false;
            this.ricobPair.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Starting items only; setComboxPair clears them and loads the pairs supplied by the
            // base class in PricingUI_Load.
            this.ricobPair.Items.AddRange(new object[] {
            "USD/CNY",
            "EUR/USD"});
            this.ricobPair.Name = "ricobPair";
            this.ricobPair.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPair.EditValueChanged += new System.EventHandler(this.ricobPair_EditValueChanged);
            // 
            // riBtnRefresh
            // 
            this.riBtnRefresh.AutoHeight = false;
            // The button shows an image resource; PricingUI_MainColorChanged swaps it when the
            // theme changes between black and white.
            this.riBtnRefresh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
           new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.riBtnRefresh.Name = "riBtnRefresh";
            // HideTextEditor makes the cell a bare button, so a click reaches riBtnRefresh_Click,
            // which works out what to refresh from the row name.
            this.riBtnRefresh.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.riBtnRefresh.Click += new System.EventHandler(this.riBtnRefresh_Click);
            // 
            // ricobCurrency
            // 
            this.ricobCurrency.AutoHeight = false;
            this.ricobCurrency.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Replaced by setComboxCurrency with the selected pair's two currencies each time a
            // table is built.
            this.ricobCurrency.Items.AddRange(new object[] {
            "USD",
            "CNY"});
            this.ricobCurrency.Name = "ricobCurrency";
            this.ricobCurrency.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobCurrency.EditValueChanged += new System.EventHandler(this.ricobCurrency_EditValueChanged);
            // 
            // ricobPrice
            // 
            this.ricobPrice.AutoHeight = false;
            this.ricobPrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // No items here: setComboxPrice fills "<ccy> %" and "<ccy> Pips" once the quote
            // currency is known.
            this.ricobPrice.Name = "ricobPrice";
            this.ricobPrice.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPrice.EditValueChanged += new System.EventHandler(this.ricobPrice_EditValueChanged);
            // 
            // ricobPremium
            // 
            this.ricobPremium.AutoHeight = false;
            this.ricobPremium.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricobPremium.Name = "ricobPremium";
            this.ricobPremium.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPremium.EditValueChanged += new System.EventHandler(this.ricobPremium_EditValueChanged);
            // 
            // riTime
            // 
            this.riTime.AutoHeight = false;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            this.riTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            // "HH:mm" matches the pricing time string written into NGridColumn0 of the Pricing
            // Date row.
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
            this.ricobFullMid.Items.AddRange(new object[] {
            "Full",
            "Mid"});
            this.ricobFullMid.Name = "ricobFullMid";
            this.ricobFullMid.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobFullMid.EditValueChanged += new System.EventHandler(this.ricobFullMid_EditValueChanged);
            // 
            // ricobTenors
            // 
            this.ricobTenors.AutoHeight = false;
            this.ricobTenors.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Starting items only; setComboxTemors replaces them with the tenor names from the
            // base class on load.
            this.ricobTenors.Items.AddRange(new object[] {
            "2D",
            "1M",
            "2M"});
            this.ricobTenors.Name = "ricobTenors";
            this.ricobTenors.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobTenors.EditValueChanged += new System.EventHandler(this.ricobTenors_EditValueChanged);
            // 
            // ricobEuropean
            // 
            this.ricobEuropean.AutoHeight = false;
            this.ricobEuropean.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // A single choice with no EditValueChanged handler, so picking it changes the cell
            // text and starts no recalculation of its own.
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
            this.ricobVolSurface.Name = "ricobVolSurface";
            this.ricobVolSurface.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobVolSurface.EditValueChanged += new System.EventHandler(this.ricobVolSurface_EditValueChanged);
            // 
            // ricobStrikeType
            // 
            this.ricobStrikeType.AutoHeight = false;
            this.ricobStrikeType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // colSpot, colForward and "DNS" are the exact texts ricobStrikeType_EditValueChanged
            // compares against to pick the S, F or D suffix it writes onto each leg's strike
            // expression.
            this.ricobStrikeType.Items.AddRange(new object[] {
            colSpot,
            colForward,
            "DNS"});
            this.ricobStrikeType.Name = "ricobStrikeType";
            this.ricobStrikeType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobStrikeType.EditValueChanged += new System.EventHandler(this.ricobStrikeType_EditValueChanged);
            // 
            // riteNotional
            // 
            this.riteNotional.AutoHeight = false;
            this.riteNotional.Name = "riteNotional";
            // The KeyPress handler expands m, k and b into zeros while typing a notional.
            this.riteNotional.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.riteNotional_KeyPress);
            // 
            // ricobDeltaType
            // 
            this.ricobDeltaType.AutoHeight = false;
            this.ricobDeltaType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // colSpot and "Fwd"; setDataTable writes "Fwd" into the Delta row's Name1, so a new
            // table starts on the second item.
            this.ricobDeltaType.Items.AddRange(new object[] {
            colSpot,
            "Fwd"});
            this.ricobDeltaType.Name = "ricobDeltaType";
            this.ricobDeltaType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobDeltaType.EditValueChanged += new System.EventHandler(this.ricobDeltaType_EditValueChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // Editors must be in the grid's repository before CustomRowCellEdit can hand them out
            // per cell.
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
            this.ricobDeltaType});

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
            // ResumeLayout(false) lifts the suspension without forcing an immediate layout pass.
            this.ResumeLayout(false);
            // 
            // PricingUI
            // 
            this.SendToCombined.Visible = true;
            // Subscribing here rather than earlier means the refresh button image already exists
            // when the first theme change arrives.
            this.MainColorChanged += new SimpleStr(this.PricingUI_MainColorChanged);
            this.Load += new System.EventHandler(this.PricingUI_Load);
            // Editors are chosen per cell rather than per column, since one grid column holds
            // values of many kinds across its rows.
            this.bandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.bandedGridView1_CustomRowCellEdit);
            this.gridControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.gridControl1_Paint);
            // Editing is toggled per column: a click may enable it through BeginEditing and any
            // focus change disables it again through EndEditing.
            this.bandedGridView1.Click += new System.EventHandler(this.bandedGridView1_Click);
            this.bandedGridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.bandedGridView1_FocusedColumnChanged);
            this.bandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bandedGridView1_FocusedRowChanged);
            this.cobSolveTarget.EditValueChanged += new System.EventHandler(this.cobSolveTarget_EditValueChanged);
            this.SendToCombined.Click += new System.EventHandler(this.SendToCombined_Click);
            this.RefreshMktData.Click += new System.EventHandler(this.RefreshMktData_Click);
        }

        #region 事件
        /// <summary>
        /// Runs once on load; the order matters because each step feeds the next.
        /// </summary>
        private void PricingUI_Load(object sender, EventArgs e)
        {
            // Sets SelectPair, which setDataTable splits on '/' during loadUI, so it has to come
            // before loadUI.
            setComboxPair(this.FxoPairList);
            setComboxTemors(this.TenorsList);
            loadUI(this.OptionType);
            // The painter needs the view's bands and rows, so it is created after loadUI has built
            // them.
            myGridPainter = new MyGridPainter(bandedGridView1);

        }
        #endregion

        #region LoadDataTable
        /// <summary>
        /// Rebuilds the whole table for the given number of legs and option type, fills default
        /// values and the editability lists, runs the full recalculation chain, then binds the
        /// table to the grid. loadUI always passes 3 legs.
        /// </summary>
        private void setDataTable(int leg, string type)
        {
           
            // Fresh table and dictionaries discard earlier edits, change markers and stored
            // prices, so nothing from the previous pair or type survives.
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();

            setDefaultEditColumn();
            //Data Table 创建
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            // Both branches create Leg0/NGridColumn0 for one leg. For 3 legs the columns are Name,
            // Name1, Leg0, NGridColumn0, Leg1, NGridColumn1, Leg2, NGridColumn2 and GroupName at
            // index 8; the positional row[n] writes below depend on this order.
            if (leg == 1)
            {
                dt.Columns.Add("Leg0", typeof(string));
                dt.Columns.Add("NGridColumn0", typeof(string));
            }
            else {
                for (int i = 0; i < leg; i++)
                {
                    dt.Columns.Add("Leg" + i.ToString(), typeof(string));
                    dt.Columns.Add("NGridColumn" + i.ToString(), typeof(string));
                }
            }
            // GroupName is added last so its index is always 2*leg+2, the GroupIndex+1 position
            // written at the end of each row.
            dt.Columns.Add("GroupName", typeof(string));

            

            
            //GroupName名分类
            dicNames = new Dictionary<string, List<string>>();
            // Row order inside each group follows these lists; renaming a constant here also
            // changes which switch branch below fills the row.
            List<string> listBasisTerms = new List<string>() { colPricingDate, colPair, colSpot, colSpotDate, colType, colExpireDate, colDirection, colCallPut, colStrike, colNotional };
            dicNames.Add("Basis Terms", listBasisTerms);
            // "Depo%1" and "Depo%2" are placeholders: the row loop renames them to each currency
            // plus colDepo, while dicEditInt and the handlers use "Depo%" to match both.
            List<string> listMarketData = new List<string>() { colVolSurface, colPoints, colForward, "Depo%1", "Depo%2" };
            dicNames.Add("Market Data", listMarketData);
            List<string> listSpreadData = new List<string>() { colVolSpreed };
            dicNames.Add("Spread Data", listSpreadData);
            List<string> listGreeks = new List<string>() { colGamma, colTheta, colVega, colVolga, colRho };
            dicNames.Add("Greeks", listGreeks);
            List<string> ListResult = new List<string>() { colModel, colVol, colPrice, colPremium, colDelta, colDeltaAmount };
            dicNames.Add("Result", ListResult);


            //Init Pricepo
            initPriceModifier(SelectPair);

            //填充数据
            Random rd = new Random();

            //BasisTerms
            string Strb = SelectPair.Split('/')[0];
            string Stre = SelectPair.Split('/')[1];
            // The spot value date is advanced from the base time using the first currency and
            // tenor "SPOT"; later expiries are advanced from it.
            SpotDate_Pair = calValueDate("SPOT", Strb);
            // The mid price is fetched once and stored under colSpot in dicPricPo, so later
            // setters and SendToCombined read the same price the rows were filled with.
            PricPo pri = getMidPric(SelectPair);
            this.addPricPo(colSpot, pri);

            
            int Dps = IFxoPricingToolBLLService.getDps(SelectPair);
            // When the service reports 0 decimal places, 5 is used. dou is 10^Dps, e.g. 10000 for
            // Dps 4, and scales the vol spread modifiers below.
            if (Dps == 0) Dps = 5;
            double dou = Math.Pow(10, Dps);
            //Market Data
            string expDate = this.IFxoPricingToolBLLService.AdvanceDate(SelectPair, timeToInt(SpotDate_Pair), "6M").ToString("yyyy/MM/dd");
            // Rates are looked up for the pair and default expiry. In this file Rf goes to the
            // first currency's deposit row and Rd to the second's.
            InterestRate IR = this.getRdRf(SelectPair, expDate);

            //控件的值
            this.setComboxCurrency(new string[] { Strb, Stre });

            // Counts the groups as dicNames is enumerated; the value is written into GroupName and
            // turned into a caption by bandedGridView1_CustomDrawGroupRow.
            int i0 = 0;
            // The band loop below reads Bands[i].Columns[0] and [1], so the bands must already
            // exist; loadUI calls setBandedGridColumn before this method.
            int BandCount = this.bandedGridView1.Bands.Count;

            //设置字段的Edit属性所用到的集合
            List<string> listPoints = new List<string>();
            List<string> listForward = new List<string>();
            List<string> listPrice = new List<string>();
            List<string> listVol = new List<string>();
            List<string> listDepo = new List<string>();
            List<string> listDelta = new List<string>();
            List<string> ListVolSpr = new List<string>();
            foreach (string key in this.dicNames.Keys)
            {
                foreach (string value in this.dicNames[key])
                {
                    DataRow row = dt.NewRow();

                    //改变Depo名
                    if (value == "Depo%1") row[0] = Strb + colDepo;
                    else if (value == "Depo%2") row[0] = Stre + colDepo;
                    else row[0] = value;

                    //Price的值和Premium的值
                    if (value == colPrice)
                    {
                        // Price starts in pips of the second currency, e.g. "CNY Pips";
                        // setComboxPrice fills the unit dropdown and also sets the Price row's
                        // Name1 when that row already exists.
                        row[1] = Stre + PriceType;
                        this.setComboxPrice(Stre);
                    }
                    else if (value == colPremium)
                        row[1] = Stre;
                    else
                        row[1] = "";
                    //Delta的列名和第二列
                    if (value == colDelta)
                    {
                        row[0] = value;
                        row[1] = "Fwd";
                    }



                    //GroupName的值
                    int GroupIndex = 0;
                    // Index just before GroupName: 3 for one leg and leg*2+1 otherwise, e.g. 7 for
                    // three legs, so GroupName is written at 4 or 8.
                    if (leg == 1) GroupIndex = 3; else GroupIndex = leg * 2 + 1;

                    // Direction is written by position. For three legs row[4] is Leg1 and row[6]
                    // is Leg2: Risk Reversal, Call/Put Spread and Participating Forward get a
                    // customer buy and a customer sell leg, while the odd NGridColumn cells hold
                    // the first currency.
                    if (value == colDirection)
                    {
                        List<string> listStr = new List<string>() { };


                        if (this.OptionType == "Risk Reversal" ||
                            this.OptionType == "Call/Put Spread" ||
                            this.OptionType == "Participating Forward")
                        {
                            row[2] = "";
                            row[3] = row[5] = row[7] = Strb;
                            row[4] = CustomerType + " Buy";
                            row[6] = CustomerType + " Sell";

                            // The fields added here are the Direction cells isEditBool treats as
                            // editable. Option types with no branch get an empty list, so none of
                            // their Direction leg cells are editable through dicEditInt.
                            listStr.Add("NGridColumn0");
                            listStr.Add("Leg1");
                        }
                        else if (
                            this.OptionType == "Straddle" ||
                            this.OptionType == "Strangle")
                        {
                            row[2] = "";
                            row[3] = row[5] = row[7] = Strb;
                            row[4] = row[6] = CustomerType + " Buy";
                            listStr.Add("NGridColumn0");
                            listStr.Add("Leg1");
                        }

                        // Dictionary.Add throws on a duplicate key; each row name occurs once in
                        // dicNames and the dictionary is new on each rebuild, so each Add runs
                        // once.
                        dicEditInt.Add(colDirection, listStr);
                    }
                    else if (value == colCallPut)
                    {
                        List<string> listStr = new List<string>() { };
                        if (
                              this.OptionType == "Risk Reversal" ||
                              this.OptionType == "Straddle" ||
                              this.OptionType == "Strangle" ||
                              this.OptionType == "Participating Forward")
                        {
                            // Call/Put holds the first currency in the even columns and the option
                            // side in NGridColumn1 and NGridColumn2: Call then Put for these four
                            // types, which is the pairing ricobCallPut_EditValueChanged keeps when
                            // one side is changed.
                            row[2] = row[4] = row[6] = row[8] = Strb;
                            row[3] = "";
                            row[5] = "Call";
                            row[7] = "Put";

                            listStr.Add("Leg0");
                            listStr.Add("NGridColumn1");
                        }
                        else if (this.OptionType == "Call/Put Spread")
                        {
                            row[2] = row[4] = row[6] = row[8] = Strb;
                            row[3] = "";
                            row[5] = "Call";
                            row[7] = "Call";
                            listStr.Add("Leg0");
                            listStr.Add("NGridColumn1");
                        }
                        dicEditInt.Add(value, listStr);
                    }
                    else if (value == colStrike)
                    {
                        List<string> listStr = new List<string>() { };
                        if (
                               this.OptionType == "Risk Reversal" ||
                               this.OptionType == "Call/Put Spread" ||
                             this.OptionType == "Strangle")
                        {
                            // Strike rows hold the strike type label in NGridColumn0, the mid spot
                            // in the Leg columns and strike expressions in NGridColumn1 and
                            // NGridColumn2, e.g. "2%OTMF" and "1%OTMF", the shape rgOb accepts in
                            // ValidatingEditor.
                            row[2] = "";
                            row[3] = colForward;
                            row[4] = row[6] = pri.Mid;
                            row[5] = "2%OTMF";
                            row[7] = "1%OTMF";

                            listStr.Add("NGridColumn0");
                            listStr.Add("Leg1");
                            listStr.Add("NGridColumn1");
                            listStr.Add("Leg2");
                            listStr.Add("NGridColumn2");
                        }
                        else if (this.OptionType == "Straddle")
                        {
                            row[2] = "";
                            row[3] = colForward;
                            row[4] = row[6] = pri.Mid;
                            // A Straddle starts with both legs at "ATMF", which rgAtm accepts in
                            // ValidatingEditor because the text starts with ATM and ends in F.
                            row[5]=row[7]= "ATMF";

                            listStr.Add("NGridColumn0");
                            listStr.Add("Leg1");
                            listStr.Add("NGridColumn1");
                        }
                        else if (this.OptionType == "Participating Forward")
                        {
                            row[2] = "";
                            row[3] = colForward;
                            row[4] = row[6] = pri.Mid;
                            row[5] = row[7] = "1%OTMF";

                            
                            listStr.Add("NGridColumn0");
                            listStr.Add("Leg1");
                            listStr.Add("NGridColumn1");
                        }


                        dicEditInt.Add(value, listStr);
                    }
                    else if (value == colNotional)
                    {
                        List<string> listStr = new List<string>() { };
                        // The "N" format adds group separators and the culture's decimal places,
                        // e.g. "1,000,000.00" in an English culture; ValidatingEditor and the
                        // setters strip commas before parsing.
                        string notional = string.Format("{0:N}", 1000000);
                        if (
                               this.OptionType == "Risk Reversal" ||
                               this.OptionType == "Call/Put Spread" ||
                               this.OptionType == "Straddle" ||
                             this.OptionType == "Strangle")
                        {
                            row[3] = "";
                            row[2] = row[4] = row[6] = Strb;
                            row[5] = row[7] = notional;

                            listStr.Add("Leg0");
                            listStr.Add("NGridColumn1");
                        }
                        else if (this.OptionType == "Participating Forward")
                        {
                            row[3] = "";
                            row[2] = row[4] = row[6] = Strb;
                            row[5] = string.Format("{0:N}", 1000000);
                            // Participating Forward starts with the second leg at half the first
                            // leg's notional, 500,000 against 1,000,000, and NGridColumn2 is also
                            // editable for it.
                            row[7] = string.Format("{0:N}", 500000);

                            listStr.Add("Leg0");
                            listStr.Add("NGridColumn1");
                            listStr.Add("NGridColumn2");
                        }

                        dicEditInt.Add(value, listStr);
                    }
                    else
                    {
                        // Rows with no special branch are filled band by band; gc1 and gc2 are the
                        // two columns of band i, so FieldName picks the right LegN or
                        // NGridColumnN.
                        for (int i = 1; i < BandCount; i++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[i].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[i].Columns[1];
                            switch (value)
                            {
                                //BasisTerms
                                case colPricingDate:
                                    // Only band 1 carries the pricing date and time; the other
                                    // bands get empty strings so they show blank cells.
                                    if (i == 1)
                                    {
                                        row[gc1.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        row[gc2.FieldName] = DateTime.Now.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        row[gc1.FieldName] = "";
                                        row[gc2.FieldName] = "";
                                    }
                                    break;
                                case colPair:
                                    row[gc1.FieldName] = SelectPair;
                                    break;
                                case colSpotDate:
                                    row[gc1.FieldName] = SpotDate_Pair;
                                    break;
                                case colType:
                                    row[gc1.FieldName] = "European";
                                    // Band 1 shows the chosen structure type and every other band
                                    // "Plain Vanilla", so each leg band is a vanilla component of
                                    // the structure.
                                    row[gc2.FieldName] = (i == 1 ? type : "Plain Vanilla");
                                    break;
                                case colSpot:
                                    // In band 1 the first cell is the Full/Mid selector and the
                                    // second the spot; other bands put the spot in their first
                                    // cell, formatted to the pair's Dps decimals.
                                    if (i == 1)
                                    {
                                        row[gc1.FieldName] = this.FullMid;
                                        row[gc2.FieldName] = toStr(pri.Mid, Dps);
                                    }
                                    else
                                    {
                                        row[gc1.FieldName] = toStr(pri.Mid, Dps);
                                    }
                                    break;
                                case colExpireDate:
                                    // Every band starts with tenor "6M" in its first cell and the
                                    // computed expiry date in its second.
                                    row[gc1.FieldName] = "6M";
                                    row[gc2.FieldName] = expDate;
                                    break;
                                //Market Data
                                case colModel:
                                    row[gc1.FieldName] = "Black-Scholes";
                                    break;
                                case colVolSurface:
                                    row[gc1.FieldName] = getVolSurface(SelectPair);
                                    break;
                                // Deposit rows follow the same band-1 pattern as Spot, with rates
                                // formatted to 5 decimals. Only the band-1 value column of the
                                // first currency's row is added to listDepo, stored under the
                                // shared "Depo%" key.
                                case "Depo%1":
                                    if (i == 1)
                                    {
                                        row[gc1.FieldName] = this.FullMid;
                                        row[gc2.FieldName] = toFormat(IR.Rf, 5);
                                        listDepo.Add(gc2.FieldName);
                                    }
                                    else
                                    {
                                        row[gc1.FieldName] = toFormat(IR.Rf, 5);
                                    }
                                    break;
                                case "Depo%2":
                                    if (i == 1)
                                    {
                                        row[gc1.FieldName] = this.FullMid;
                                        row[gc2.FieldName] = toFormat(IR.Rd, 5);
                                    }
                                    else
                                    {
                                        row[gc1.FieldName] = toFormat(IR.Rd, 5);
                                    }
                                    break;
                                // Both band-1 Points columns are made editable, the Full/Mid
                                // selector and the value; other bands only receive a Random value.
                                case colPoints:
                                    if (i == 1)
                                    {
                                        row[gc1.FieldName] = this.FullMid;
                                        row[gc2.FieldName] = rd.NextDouble().ToString("N5");
                                        listPoints.Add(gc1.FieldName);
                                        listPoints.Add(gc2.FieldName);
                                    }
                                    else
                                    {
                                        row[gc1.FieldName] = rd.NextDouble().ToString("N5");
                                    }
                                    break;
                                // Only the band-1 value cell of Forward becomes editable; leg
                                // bands take their forward from that cell in CellValueChanged.
                                case colForward:
                                    if (i == 1)
                                    {
                                        row[gc1.FieldName] = this.FullMid;
                                        row[gc2.FieldName] = rd.NextDouble().ToString("N5");
                                        listForward.Add(gc2.FieldName);
                                    }
                                    else
                                    {
                                        row[gc1.FieldName] = rd.NextDouble().ToString("N5");
                                    }
                                    break;
                                // Vol, Price and Delta are filled only outside band 1, so band 1
                                // holds the combined result for these rows; both columns of each
                                // filled band become editable.
                                case colVol:
                                    if (i != 1)
                                    {
                                        row[gc1.FieldName] = rd.NextDouble().ToString("N5");
                                        row[gc2.FieldName] = rd.NextDouble().ToString("N5");
                                        listVol.Add(gc1.FieldName);
                                        listVol.Add(gc2.FieldName);
                                    }
                                    break;
                                case colPrice:
                                    if (i != 1)
                                    {
                                        row[gc1.FieldName] = rd.NextDouble().ToString("N5");
                                        row[gc2.FieldName] = rd.NextDouble().ToString("N5");
                                        listPrice.Add(gc1.FieldName);
                                        listPrice.Add(gc2.FieldName);
                                    }
                                    break;
                                case colDelta:
                                    if (i != 1)
                                    {
                                        row[gc1.FieldName] = rd.NextDouble().ToString("N5");
                                        row[gc2.FieldName] = rd.NextDouble().ToString("N5");
                                        listDelta.Add(gc1.FieldName);
                                        listDelta.Add(gc2.FieldName);
                                    }
                                    break;
                                // Modifiers are divided by 10^Dps and multiplied by 100 for
                                // display, e.g. Dps 4 and bidVolModifier 5 give 5 / 10000 * 100 =
                                // 0.05, written as "0.05000".
                                case colVolSpreed:
                                    if (i != 1)
                                    {
                                        //Price要转换
                                        double bidVolShown = bidVolModifier / dou * 100;
                                        double askVolShown = askVolModifier / dou * 100;
                                        row[gc1.FieldName] = bidVolShown.ToString("N5");
                                        row[gc2.FieldName] = askVolShown.ToString("N5");
                                        ListVolSpr.Add(gc1.FieldName);
                                        ListVolSpr.Add(gc2.FieldName);
                                    }
                                    break;
                            }
                        }
                    }

                    // GroupName gets the group counter: 0 Basis Terms, 1 Market Data, 2 Spread
                    // Data, 3 Greeks, 4 Result, the numbers CustomDrawGroupRow maps to captions.
                    row[GroupIndex + 1] = i0;



                    dt.Rows.Add(row);
                }

                // Incremented once per group, after all of that group's rows, so every row of a
                // group shares one number.
                i0++;
            }

            //设置编辑集合
            dicEditInt.Add(colVol, listVol);
            dicEditInt.Add(colPrice, listPrice);
            dicEditInt.Add(colForward, listForward);
            dicEditInt.Add(colPoints, listPoints);
            dicEditInt.Add("Depo%", listDepo);
            dicEditInt.Add(colDelta, listDelta);
            dicEditInt.Add(colDeltaAmount, listVol);
            dicEditInt.Add(colVolSpreed, ListVolSpr);
            dicEditInt.Add(colVega, listVol);
            //设置列编辑
            ChanagedColumnEdit();
            setDirection();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllStrike();
            setAllVol();
            setGreeks("");
            setVega();
            // The initial units match what the rows were filled with: price in pips of the second
            // currency and premium in the second currency.
            setPrice(Stre + PriceType);
            setPremium(Stre);
            setAllDeltaAmountByDeltaAndNotional(true);
            CalFwd(SelectPair);
        


            // The table is bound only after every row and recalculation is done, so the grid draws
            // once; ExpandAllGroups opens the group rows.
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// Refills the lists of row names editable in band 1 under the default solve rules: the
        /// first column for editName1, the second for editName2.
        /// </summary>
        private void setDefaultEditColumn()
        {
            editName1 = new List<string>(){
                colPair,
                colSpot,
                colType,
                colExpireDate,
                colVolSurface,
                colPoints,
                "Depo%"
            };

            editName2 = new List<string>() { 
                colSpot,
                colExpireDate
            };
        }

        #endregion

        #region BandedGridView

        /// <summary>
        /// Draws merged cells over the standard painting on every paint of the grid, so the merges
        /// follow scrolling and edits without extra state.
        /// </summary>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            if (myGridPainter == null)
                return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0)
                return;
            // i1 walks dt rows in table order and GetRowHandle turns each position into the row
            // handle the painter needs.
            int i1 = 0;
            foreach (DataRow row in dt.Rows)
            {
                string FullMidName = row["Name"].ToString();
                int rowHandle = this.bandedGridView1.GetRowHandle(i1);
                // i2 holds the band count and i starts at 1, so band 0's label columns are left to
                // the checks after the loop.
                for (int i2 = this.bandedGridView1.Bands.Count, i = 1; i < i2; i++)
                {
                    //分组合并
                    if (
                         FullMidName != colVolSpreed &&
                         FullMidName != colStrike &&
                         FullMidName != colNotional &&
                         FullMidName != colPricingDate &&
                         FullMidName != colDirection &&
                         FullMidName != colCallPut &&
                         FullMidName != colSpot &&
                         FullMidName != colExpireDate &&
                         FullMidName != colType &&
                         FullMidName != colPoints &&
                         FullMidName != colForward &&
                         !FullMidName.Contains("Depo") &&
                         FullMidName != colVol &&
                         FullMidName != colPrice &&
                         FullMidName != colPremium
                        )
                    {
                        MyMergedCell mc1 = new MyMergedCell(rowHandle, this.bandedGridView1.Bands[i].Columns[0],
                                    this.bandedGridView1.Bands[i].Columns[1]);
                        myGridPainter.DrawMergedCell(mc1, e);
                    }


                    // Points, Forward, Spot and deposit rows merge their pair in every band except
                    // band 1, where the Full/Mid selector and the value stay separate.
                    if (
                         FullMidName == colPoints ||
                         FullMidName == colForward ||
                         FullMidName == colSpot ||
                         FullMidName.Contains("Depo")
                        )
                    {
                        //合并第二列
                        if (i != 1)
                        {
                            MyMergedCell mc1 = new MyMergedCell(rowHandle, this.bandedGridView1.Bands[i].Columns[0],
                                    this.bandedGridView1.Bands[i].Columns[1]);
                            myGridPainter.DrawMergedCell(mc1, e);
                        }
                    }
                }
                //GroupName合并，除结果行
                if (FullMidName != colPremium && FullMidName != colSpot &&
                    FullMidName != colPrice && FullMidName != colForward &&
                    FullMidName != colVol && FullMidName != colDelta
                   )
                {
                    MyMergedCell mc1 = new MyMergedCell(rowHandle, this.bandedGridView1.Bands[0].Columns[0], this.bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(mc1, e);
                }

                // For those rows each band-0 column is passed as both ends of a merge, so Name and
                // Name1 are drawn as two separate cells.
                if (
                    FullMidName==colVol||
                    FullMidName==colPremium||
                    FullMidName==colPrice||
                    FullMidName==colForward||
                    FullMidName == colSpot ||
                    FullMidName==colDelta
                    )
                {
                    //合并Group和Name列
                    MyMergedCell mc1 = new MyMergedCell(rowHandle, this.bandedGridView1.Bands[0].Columns[0], this.bandedGridView1.Bands[0].Columns[0]);
                    myGridPainter.DrawMergedCell(mc1, e);
                    //合并Prcie和Pemium的第二列 
                    MyMergedCell mc2 = new MyMergedCell(rowHandle, this.bandedGridView1.Bands[0].Columns[1], this.bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(mc2, e);
                }
                // i1 advances once per row after all bands are handled, keeping it in step with
                // dt.Rows.
                i1++;
            }
        }

        /// <summary>
        /// Chooses the editor for each cell from the row's name and the column family. The
        /// data-source index is used because grouping changes the order of row handles.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {

            // Negative row handles are group rows, which have no DataRow behind them.
            if (e.RowHandle < 0) return;

            int index = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[index]["Name"].ToString();

            // Leg columns: each named row gets its own combo or date editor; Call/Put and Notional
            // share the currency combo because their Leg cells hold a currency.
            if (e.Column.FieldName.Contains("Leg"))
            {
                switch (name)
                {
                    case colPair:
                        e.RepositoryItem = this.ricobPair;
                        break;
                    case colPricingDate:
                        e.RepositoryItem = this.ricobData;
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
                }

                // In Leg0 the Points, Forward and deposit rows get the Full/Mid selector;
                // name.Contains(colDepo) matches the deposit rows of both currencies.
                if (e.Column.FieldName == "Leg0")
                {
                    if (name == colPoints || name == colForward)
                        e.RepositoryItem = this.ricobFullMid;
                    else if (name.Contains(colDepo))
                    {
                        e.RepositoryItem = this.ricobFullMid;
                    }
                }
            }
            else if (e.Column.FieldName == "Name1")
            {
                //行属性加入Refresh 按钮默认打开
                switch (name)
                {
                    case colSpot:
                    case colForward:
                    case colVol://Vol(Atm Vol)
                        //行属性加入Refresh 按钮默认打开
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
                        e.RepositoryItem = this.ricobData;
                        break;
                    case colDirection:
                        e.RepositoryItem = this.ricobCurrency;
                        break;
                    case colNotional:
                        e.RepositoryItem = this.riteNotional;
                        break;
                }
                // Only multi-leg structures get the strike-type combo, and only in NGridColumn0,
                // the combined band's label cell.
                if (OptionType != "Plain Vanilla")
                {
                    if (e.Column.FieldName == "NGridColumn0" && name == colStrike)
                    {
                        e.RepositoryItem = this.ricobStrikeType;
                    }
                }
            }
        }
        //更改非GroupName的打印
        private void bandedGridView1_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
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

        /// <summary>
        /// 单元格修改后的联动计算
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (LoadStatus) return;
            if (!iw) return;
            // Shows the loading overlay, hidden again by the last line once every branch has
            // finished.
            this.setUIStatus(false);
            // The edited row is taken from the first selected row, not e.RowHandle, and turned
            // into a data-source index so it addresses dt directly.
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow row = dt.Rows[rowHandle];
            // DataTable column lookup ignores case when there is no exact match, so "name" reaches
            // the "Name" column.
            string name = row["name"] == null ? "" : row["name"].ToString();
            int bandCount = this.bandedGridView1.Bands.Count;
            int Dps = IFxoPricingToolBLLService.getDps(SelectPair);
            Dps = Dps == 0 ? 5 : Dps;
            // start is the first individual leg band: 1 for Plain Vanilla, 2 for multi-leg types
            // where band 1 holds the combined values.
            int start = 1;
            int bandIndex = getBandIndex(e.Column);
            if (OptionType != "Plain Vanilla") start = 2;
            string value = e.Value == null ? "" : e.Value.ToString();

            //记录修改过的单元格
            if (!dicCellChanged.ContainsKey(name))
            {
                List<string> listChanged = new List<string>();
                listChanged.Add(e.Column.FieldName);
                dicCellChanged.Add(name, listChanged);
            }
            else
            {
                List<string> listChanged = dicCellChanged[name];
                if (!listChanged.Contains(e.Column.FieldName)) listChanged.Add(e.Column.FieldName);
            }

            switch (name)
            {
                // Strike only recalculates for leg bands beyond band 1; band 1's strike-type cell
                // is changed through ricobStrikeType_EditValueChanged.
                case colStrike:
                    if (bandIndex > 1)
                    {
                        StrikePriceOrType(e);
                        string strike = e.Value.ToString().ToLower();
                        // Matches a number of up to four digits, or with one or two decimals,
                        // followed by a single letter, e.g. "25d". Strikes given as "dns" or in
                        // this form take setGreeks and setSumDelta; every other form first
                        // recomputes all vols.
                        Regex rgDt = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                        if (strike == "dns" || rgDt.IsMatch(strike))
                        {
                            this.setGreeks("");
                            this.setSumDelta();
                        }
                        else
                        {
                            this.setAllVol();
                            this.setGreeks("");
                        }
                        // The solve target picks what absorbs the new strike: delta amounts, this
                        // band's notional, or this band's vol. With no target, delta amounts are
                        // recomputed.
                        if (solveTarge == SolveTargeType.DeltaAmount)
                        {
                            this.setAllDeltaAmountByDeltaAndNotional(true);
                        }
                        else if (solveTarge == SolveTargeType.Notional)
                        {
                            this.setNotionalByDetlaAmount(getBandIndex(e.Column));
                        }
                        else if (solveTarge == SolveTargeType.Volatility)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gcShow = getShowGridColumn(bandIndex);
                            this.setVolByStrikeOrP(bandIndex, gcShow);
                        }
                        else this.setAllDeltaAmountByDeltaAndNotional(true);
                        this.setVegaNeutral();
                        this.setVega();
                        this.setPrice("");
                        this.setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                // Only the value column of Spot recalculates; a change to the Full/Mid selector is
                // handled by ricobFullMid_EditValueChanged.
                case colSpot:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // The new spot is stored in dicPricPo before any setter runs, so strikes,
                        // forwards and vols in the chain are derived from it.
                        this.setPricePo(value, colSpot, rowHandle);
                        this.setFullMidChanged(colSpot, "");
                        this.setAllStrike();
                        this.setAllForwardByPoints();
                        this.setAllVol();
                        this.setGreeks("");
                        this.setVegaNeutral();
                        this.setVega();
                        this.setPrice("");
                        this.setPremium("");
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                // Notional changes are handled per solve target; Participating Forward updates
                // only the edited band because its legs carry different notionals.
                case colNotional:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        this.setNotional(e, rowHandle);
                        if (solveTarge == SolveTargeType.DeltaAmount)
                        {
                            this.setAllDeltaAmountByDeltaAndNotional(true);
                        }
                        else if (solveTarge == SolveTargeType.Strike)
                        {
                            if (OptionType != "Participating Forward")
                            {
                                this.setAllDeltaAmountByDeltaAndNotional(true);
                                this.setAllStrikePriceAndTypeByDelta();
                            }
                            else
                            {
                                // For Participating Forward the delta is derived from the band's
                                // delta amount and notional, then the strike from that delta, only
                                // for the edited band.
                                this.setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), true);
                                this.setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            }
                            this.setAllVol();
                            this.setGreeks("");
                            this.setVega();
                            this.setPrice("");
                        }
                        else
                        {
                            if (OptionType != "Participating Forward")
                                this.setAllDeltaAmountByDeltaAndNotional(true);
                            else
                                this.setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        }
                        this.setPremium("");
                        // Only an edit in a band whose caption contains "Leg2" reruns
                        // setVegaNeutral.
                        string caption = this.bandedGridView1.Bands[getBandIndex(e.Column)].Caption;
                        if (caption.Contains("Leg2")) this.setVegaNeutral();
                        this.setVega();
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                // Pricing Date rewrites the parsed value in the canonical format: "yyyy/MM/dd" for
                // the date cell, "HH:mm" for the time cell. Text that does not parse is left
                // unchanged.
                case colPricingDate:
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gcDate = this.bandedGridView1.Bands[1].Columns[0];
                        DevExpress.XtraGrid.Columns.GridColumn gcTime = this.bandedGridView1.Bands[1].Columns[1];
                        DateTime pricingDate = DateTime.Now;
                        if (e.Column == gcDate)
                        {
                            if (DateTime.TryParse(value, out pricingDate))
                            {
                                row[gcDate.FieldName] = pricingDate.ToString("yyyy/MM/dd");
                            }
                        }
                        else
                        {
                            if (DateTime.TryParse(value, out pricingDate))
                            {
                                row[gcTime.FieldName] = pricingDate.ToString("HH:mm");
                                gridControl1.RefreshDataSource();
                            }
                        }
                    }
                    break;
                // A parsed expiry date is copied into the second column of every band from 1, so
                // all legs share one expiry; unparsable text changes nothing.
                case colExpireDate:
                    {
                        DateTime expireDate = DateTime.Now;
                        if (DateTime.TryParse(value, out expireDate))
                        {
                            int count = this.bandedGridView1.Bands.Count;
                            for (int i = 1; i < count; i++)
                            {
                                DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.Bands[i].Columns[1];
                                row[gc.FieldName] = expireDate.ToString("yyyy/MM/dd");
                            }
                            gridControl1.RefreshDataSource();
                        }
                    }
                    break;
                // Only the value column recalculates. The value is normalised to 5 decimals and,
                // for multi-leg types, copied into the first column of each leg band before points
                // drive forwards and strikes.
                case colPoints:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        string points = ValueFormat(name, value, 5);
                        row[e.Column.FieldName] = points;
                        if (OptionType != "Plain Vanilla")
                        {
                            for (int i = start; i < bandCount; i++)
                            {
                                DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                                row[gc.FieldName] = value;
                            }
                        }
                        this.setPricePo(value, colPoints, rowHandle);
                        this.setAllForwardByPoints();
                        this.setAllStrikePriceByForward();
                        this.setGreeks("");
                        this.setVegaNeutral();
                        this.setVega();
                        this.setPremium("");
                        this.setPrice("");
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                // Forward mirrors Points but formats to the pair's Dps and derives points from
                // forwards with setAllPointsdByForward, the reverse direction.
                case colForward:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        string forward = ValueFormat(name, value, Dps);
                        row[e.Column.FieldName] = forward;
                        if (OptionType != "Plain Vanilla")
                        {
                            for (int i = start; i < bandCount; i++)
                            {
                                DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                                row[gc.FieldName] = value;
                            }
                        }
                        this.setPricePo(value, colForward, rowHandle);
                        this.setAllPointsdByForward();
                        this.setAllStrikePriceByForward();
                        this.setGreeks("");
                        this.setVegaNeutral();
                        this.setVega();
                        this.setPremium("");
                        this.setPrice("");
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                // A vol edit is stored to 5 decimals but passed to ChangeVol with 7. With Strike
                // as the solve target the strike is solved from the vol; otherwise the vol spread
                // is adjusted to match.
                case colVol:
                    dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 5);
                    ChangeVol(bandIndex, toDouble(e.Value, 7), e.Column);
                    if (solveTarge == SolveTargeType.Strike)
                    {
                        this.setStrikeByPOrVol(bandIndex, e.Column);
                    }
                    else
                    {
                        this.setVolSpreadbyVol(e.Column, toDouble(e.Value, 5));
                    }
                    this.setGreeks("");
                    this.setVegaNeutral();
                    this.setVega();
                    this.setPrice("");
                    this.setPremium("");
                    this.setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                // Price edits in Leg or NGridColumn cells are stored in the unit shown in Name1:
                // toFormat when it contains "Pips", toStr otherwise.
                case colPrice:
                    if (e.Column.FieldName.Contains("Leg") || e.Column.FieldName.Contains("NGridColumn"))
                    {
                        bool isPips = false;
                        if (dt.Rows[rowHandle]["name1"].ToString().Contains("Pips")) isPips = true;
                        dt.Rows[rowHandle][e.Column.FieldName] = isPips ? toFormat(e.Value, 5) : toStr(e.Value, 5);
                        if (OptionType != "Plain Vanilla")
                        {
                            //合计各腿的价格
                            double bid = 0;
                            double ask = 0;
                            DataRow[] rowsDirection = dt.Select("name='Direction'");
                            string side = "";
                            for (int i = start; i < bandCount; i++)
                            {
                                DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[i].Columns[0];
                                DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[i].Columns[1];
                                double price1 = 0;
                                double price2 = 0;
                                string direction = rowsDirection[0][gc1.FieldName] == null ? "" : rowsDirection[0][gc1.FieldName].ToString();
                                double.TryParse(row[gc1.FieldName] == null ? "" : row[gc1.FieldName].ToString(), out price1);
                                double.TryParse(row[gc2.FieldName] == null ? "" : row[gc2.FieldName].ToString(), out price2);
                                // The side is fixed from band 2's direction only: a bank buying or
                                // a client selling gives "Bid", anything else "Sell".
                                if (i == 2)
                                {
                                    if ((direction.Contains("Buy") && CustomerType == "Bank") ||
                                        (direction.Contains("Sell") && CustomerType == "Client"))
                                        side = "Bid";
                                    else
                                        side = "Sell";
                                }
                                if (CustomerType == "Bank")
                                {
                                    if (direction.Contains("Buy"))
                                    {
                                        bid += price1;
                                        ask += price2;
                                    }
                                    else
                                    {
                                        bid -= price2;
                                        ask -= price1;
                                    }
                                }
                                else
                                {
                                    if (direction.Contains("Buy"))
                                    {
                                        bid += price2;
                                        ask += price1;
                                    }
                                    else
                                    {
                                        bid -= price1;
                                        ask -= price2;
                                    }
                                }
                            }
                            // Band 1 receives the totals; when side is "Sell" bid and ask are
                            // written swapped, so band 1 shows them from the first leg's point of
                            // view.
                            DevExpress.XtraGrid.Columns.GridColumn gcBid = this.bandedGridView1.Bands[1].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn gcAsk = this.bandedGridView1.Bands[1].Columns[1];
                            if (side == "Sell")
                            {
                                row[gcBid.FieldName] = isPips ? toFormat(ask, 5) : toStr(ask, 5);
                                row[gcAsk.FieldName] = isPips ? toFormat(bid, 5) : toStr(bid, 5);
                            }
                            else
                            {
                                row[gcBid.FieldName] = isPips ? toFormat(bid, 5) : toStr(bid, 5);
                                row[gcAsk.FieldName] = isPips ? toFormat(ask, 5) : toStr(ask, 5);
                            }
                        }
                        // setPByPrice runs before the solve step, which then derives strike, vol,
                        // or vol and strike from the edited band's value.
                        this.setPByPrice(bandIndex, e.Column);
                        if (solveTarge == SolveTargeType.Strike)
                        {
                            this.setStrikeByPOrVol(bandIndex, e.Column);
                        }
                        else if (solveTarge == SolveTargeType.Volatility)
                        {
                            this.setVolByStrikeOrP(bandIndex, getShowGridColumn(bandIndex));
                        }
                        else
                        {
                            this.setVolAndStrikePriceByP(bandIndex, e.Column);
                        }
                        this.setGreeks("P");
                        this.setVegaNeutral();
                        this.setVega();
                        this.setPremium("");
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colDelta:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 5);
                        double delta = 0;
                        double.TryParse(value, out delta);
                        // Delta is entered in percent and passed as a fraction, e.g. 25 becomes
                        // 0.25, before the band's vol and strike are derived from it.
                        this.setVol(delta / 100, "D", getBandIndex(e.Column));
                        this.setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                        this.setGreeks("");
                        this.setVegaNeutral();
                        this.setVega();
                        this.setPrice("");
                        this.setPremium("");
                        this.setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colDeltaAmount:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        double deltaAmount = 0;
                        double.TryParse(value, out deltaAmount);
                        dt.Rows[rowHandle][e.Column.FieldName] = toFormat(deltaAmount, 5);
                        // A delta amount edit is absorbed by the notional unless Strike is the
                        // target, in which case delta and then strike are derived for the edited
                        // band and the vol chain reruns.
                        if (solveTarge == SolveTargeType.Notional)
                        {
                            this.setNotionalByDetlaAmount(getBandIndex(e.Column));
                        }
                        else if (solveTarge == SolveTargeType.Strike)
                        {
                            this.setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), true);
                            this.setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            this.setAllVol();
                            this.setGreeks("");
                            this.setVegaNeutral();
                            this.setVega();
                            this.setPrice("");
                        }
                        else
                        {
                            this.setNotionalByDetlaAmount(getBandIndex(e.Column));
                        }
                        // Called with false here, while the other branches pass true.
                        this.setAllDeltaAmountByDeltaAndNotional(false);
                        this.setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVega:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 5);
                        // For multi-leg types the leg vegas from start onward are summed, with
                        // commas removed, into Leg0, e.g. "1,200" and "-500" give 700; a zero sum
                        // is written as "0".
                        double sumVega = 0;
                        if (OptionType != "Plain Vanilla")
                        {
                            for (int i = start; i < bandCount; i++)
                            {
                                double vega = 0;
                                DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                                double.TryParse((dt.Rows[rowHandle][gc.FieldName] == null ? "" : dt.Rows[rowHandle][gc.FieldName].ToString()).Replace(",", ""), out vega);
                                sumVega += vega;
                            }
                            dt.Rows[rowHandle]["Leg0"] = sumVega == 0 ? "0" : toFormat(sumVega, 5);
                        }
                        // The band's notional is derived from the entered vega, and delta amounts
                        // and premium are recomputed from that notional.
                        this.setNotionalByVega(getBandIndex(e.Column));
                        this.setAllDeltaAmountByDeltaAndNotional(true);
                        this.setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVolSpreed:
                    // The spread is stored to 5 decimals, then setVolByVolSpread rederives the vol
                    // for the edited band before the usual chain runs.
                    row[e.Column.FieldName] = toFormat(e.Value, 5);
                    this.setVolByVolSpread(getBandIndex(e.Column));
                    this.setGreeks("");
                    this.setVegaNeutral();
                    this.setVega();
                    this.setPrice("");
                    this.setPremium("");
                    this.setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                default:
                    // Deposit rates fall to default because their row names are built from
                    // currencies; only the value column recalculates, and multi-leg types copy the
                    // rate into the first column of each leg band.
                    if (name.Contains("Depo%") && e.Column.FieldName.Contains("NGridColumn"))
                    {
                        dt.Rows[rowHandle][e.Column.FieldName] = value;
                        this.setPricePo(value, name, rowHandle);
                        if (OptionType != "Plain Vanilla")
                        {
                            for (int i = start; i < bandCount; i++)
                            {
                                DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                                dt.Rows[rowHandle][gc.FieldName] = value;
                            }
                        }
                        // New rates flow through the whole chain: forwards from rates, points from
                        // forwards, then strikes, vols, Greeks, vega, price and premium.
                        this.setAllForwardByRdRf();
                        this.setAllPointsdByForward();
                        this.setAllStrike();
                        this.setAllVol();
                        this.setGreeks("");
                        this.setVegaNeutral();
                        this.setVega();
                        this.setPrice("");
                        this.setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
            }
            this.setUIStatus(true);
        }

        /// <summary>
        /// 求解目标、不可编辑和已修改单元格的颜色
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[0].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[0].Columns[1];
            int index = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[index]["name"] == null ? "" : dt.Rows[index]["name"].ToString();
            // Band 0 label columns are left out of the solve-target and editability colouring.
            if (gc1 != e.Column && gc2 != e.Column)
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
                else if (!isEditBool(index, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            }
            // Any field listed for this row in dicCellChanged gets the changed-cell colours,
            // including cells already painted as the solve target.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name))
                {
                    foreach (string fieldName in dicCellChanged[name])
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

        private void bandedGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        #endregion

        #region  RepositoryItem 事件
        /// <summary>
        /// Changing the structure type rebuilds the table from scratch unless a load is already
        /// running, so any edited values are lost.
        /// </summary>
        private void ricobType_EditValueChanged(object sender, EventArgs e)
        {
            if (LoadStatus) return;
            string type = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            this.OptionType = type;
            loadUI(type);

        }

        /// <summary>
        /// Rebuilds the bands and table for the given option type, always with three legs.
        /// LoadStatus stays true for the whole rebuild so cell writes do not start the edit
        /// cascade.
        /// </summary>
        private void loadUI(string name)
        {
            LoadStatus = true;
            this.setBandedGridColumn(3);
            setDataTable(3, name);
            if (UIValueChanged != null)
                UIValueChanged( getPayoffPo());
            LoadStatus = false;
        }

        /// <summary>
        /// Shows or hides the loading overlay, marshalling to the UI thread with Invoke when called
        /// from another thread.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(setUIStatus), status);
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


        /// <summary>
        /// A new pair rebuilds the table with the current OptionType; this handler does not check
        /// LoadStatus, so it runs even while a load is in progress.
        /// </summary>
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {

            string str = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            SelectPair = str;
            loadUI(OptionType);
        }

        private delegate void setCombox(string[] strs);
        /// <summary>
        /// 设置交易币种
        /// </summary>
        private void setComboxCurrency(string[] strs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setCombox(this.setComboxCurrency), strs);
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

        private delegate void setList(List<Ats.Model.DX.FxoPair> pairs);
        /// <summary>
        /// Fills the pair combo and picks a default: the first pair, replaced by "USD/CNY" when
        /// that pair is in the list; an empty list leaves SelectPair as "".
        /// </summary>
        private void setComboxPair(List<Ats.Model.DX.FxoPair> pairs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setList(this.setComboxPair), pairs);
            }
            else
            {
                ricobPair.Items.Clear();
                this.SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
                foreach (Ats.Model.DX.FxoPair pair in pairs)
                {
                    if (pair.Pair == "USD/CNY") this.SelectPair = pair.Pair;
                    ricobPair.Items.Add(pair.Pair);
                }
            }
        }

        #region 矩阵的显示和隐藏

        /// <summary>
        /// 显示编辑控件的值
        /// </summary>
        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// Moving to another column also ends editing, so only the clicked column is ever editable.
        /// </summary>
        private void bandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// A click may enable editing of the focused column, depending on isEditBool.
        /// </summary>
        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }

        #region 获取编辑的值
        /// <summary>
        /// Turns on editing for the focused column when isEditBool allows it for the selected row,
        /// so a cell can be edited only after it has been clicked.
        /// </summary>
        private void BeginEditing()
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            // With no leg band there is nothing editable.
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count <= 1) return;
            DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.FocusedColumn;
            DevExpress.XtraGrid.Views.BandedGrid.GridBand gb = this.bandedGridView1.Bands[1];

            if (gc != null)
            {
                int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
                rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);

                this.rowHandle = rowHandle;
                // Editing is enabled on the whole column, but the focus handlers switch it off as
                // soon as focus moves.
                if (isEditBool(this.rowHandle, gc))
                {
                    gc.OptionsColumn.AllowEdit = true;
                    this.editingColumn = gc;
                    this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }

        }

        /// <summary>
        /// Turns editing off again for the column BeginEditing enabled, or the focused one, and
        /// redraws that cell. Columns of band 0 are never touched.
        /// </summary>
        private void EndEditing()
        {

            DevExpress.XtraGrid.Columns.GridColumn gc = this.editingColumn ?? this.bandedGridView1.FocusedColumn;
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count <= 1) return;
            if (this.bandedGridView1.GetSelectedRows().Length != 0)
            {
                // The loop only matches columns in bands 1 and up; a band-0 column does not match,
                // so its state stays as it is.
                int bandIndex = this.bandedGridView1.Bands.Count;
                for (int i = 1; i < bandIndex; i++)
                {
                    DevExpress.XtraGrid.Views.BandedGrid.GridBand band = this.bandedGridView1.Bands[i];
                    if (gc != null && (gc == band.Columns[0] || gc == band.Columns[1]))
                    {
                        gc.OptionsColumn.AllowEdit = false;
                        this.editingColumn = null;
                        this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;

                        int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
                        rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
                        this.rowHandle = rowHandle;
                        //必须刷新不然可能出现滚动条刷新不出来的情形
                        this.bandedGridView1.RefreshRowCell(this.rowHandle, gc);
                        this.rowHandle = -1;
                    }
                }
            }
        }
        #endregion
        #endregion

        #region 刷新Spot Forward 和Vol
        /// <summary>
        /// 刷新按钮
        /// </summary>
        private void riBtnRefresh_Click(object sender, EventArgs e)
        {

            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            this.LoadStatus = true;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);

            string str = dt.Rows[rowHandle]["Name"].ToString();
            int Dps = IFxoPricingToolBLLService.getDps(SelectPair);
            Dps = Dps == 0 ? 5 : Dps;
            if (str == colSpot)
            {
                // The fresh mid price replaces the stored colSpot entry before the Full/Mid
                // selector is reset to "Mid" and the strikes are recomputed.
                PricPo pr = getMidPric(SelectPair);
                this.addPricPo(colSpot, pr);
                dt.Rows[rowHandle]["Leg0"] = "Mid";
                
                this.setFullMidChanged(colSpot, "Mid");


                //pricingDate
                DataRow[] r2 = dt.Select("name =" + "'" + "Pricing Date" + "'");
                if (r2 != null && r2.Count() > 0)
                {
                    r2[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                    r2[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
                }

                //Strike
                this.setAllStrike();

                //Market Data
                this.setAllVol();

                //Greeks
                this.setGreeks("");
                this.setVegaNeutral();
                this.setVega();

                //Result
                this.setPrice("");
                this.setPremium("");
                this.setAllDeltaAmountByDeltaAndNotional(true);

                //改变取消
                if (dicCellChanged != null && dicCellChanged.Count > 0)
                {
                    if (dicCellChanged.ContainsKey(colSpot))
                    {
                        dicCellChanged.Remove(colSpot);
                    }
                    //加此判断为了单独表示PricingDate
                    if (dicCellChanged.ContainsKey(colPricingDate)) dicCellChanged.Remove(colPricingDate);
                }

                gridControl1.RefreshDataSource();
                if (UIValueChanged != null)
                    UIValueChanged( getPayoffPo());
            }
            else if (str == colVol)
            {
                //Market Data
                this.setAllVol();
                //因为Vol的公式里面有Strike，所以其他的Vol也会跟随变动
                //Greeks
                this.setGreeks("");
                this.setVegaNeutral();
                this.setVega();
                //Result
                this.setPrice("");
                this.setPremium("");
                this.setAllDeltaAmountByDeltaAndNotional(true);

                //改变取消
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
                    UIValueChanged( getPayoffPo());
            }
            else if (str == colForward)
            {
                string bookCode = SelectPair.Split('/')[0];
                string ccy = SelectPair.Split('/')[1];

                DataRow[] rows = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, bookCode + colDepo, ccy + colDepo));
                foreach (DataRow row in rows)
                {
                    row["Leg0"] = "Mid";
                }


                DataRow[] rowTemp = dt.Select(string.Format("name='{0}'", colSpot));


                // The forward type follows whatever the Spot row's Full/Mid selector currently
                // shows.
                this.setForwordType(colSpot, rowTemp[0]["Leg0"] == null ? "" : rowTemp[0]["Leg0"].ToString());
                this.setRefreshRdRf();
                this.setAllForwardByRdRf();
                this.setAllPointsdByForward();

                this.setPrice("");
                this.setPremium("");

                //改变取消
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

                    if (dicCellChanged.ContainsKey(bookCode + colDepo))
                    {
                        dicCellChanged.Remove(bookCode + colDepo);
                    }
                    if (dicCellChanged.ContainsKey(ccy + colDepo))
                    {
                        dicCellChanged.Remove(ccy + colDepo);
                    }

                }

                gridControl1.RefreshDataSource();
                if (UIValueChanged != null)
                    UIValueChanged(getPayoffPo());
            }

            LoadStatus = false;
        }

        /// <summary>
        /// Reloads both deposit rates for the current expiry and writes them into the deposit rows.
        /// </summary>
        private void setRefreshRdRf()
        {
            //重新获取汇率
            DataRow[] r = dt.Select("name =" + "'" + "Expire Date" + "'");
            string exp = r[0][((DevExpress.XtraGrid.Columns.GridColumn)this.bandedGridView1.Bands[1].Columns[1]).FieldName] == null ?
                                 "" : r[0][((DevExpress.XtraGrid.Columns.GridColumn)this.bandedGridView1.Bands[1].Columns[1]).FieldName].ToString();
            //获取汇率
            InterestRate IR = this.getRdRf(SelectPair, exp.Replace("/", ""));
            // Here Stre is the first currency and Strb the second, so the first currency's deposit
            // row gets Rf and the second gets Rd, as in setDataTable.
            string Stre = SelectPair.Split('/')[0];
            string Strb = SelectPair.Split('/')[1];
            DataRow[] rows = dt.Select(string.Format("name = '{0}{1}' or name='{2}{3}'", Stre, colDepo, Strb, colDepo));
            int i = 1; int bandCount = bandedGridView1.Bands.Count;
            // Plain Vanilla writes the rate into the second column of each band from 1. Multi-leg
            // types write it into the first column of each leg band from 2 and into NGridColumn0.
            if (OptionType != "Plain Vanilla") { i = 2; }

            for (; i < bandCount; i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn gc = bandedGridView1.Bands[i].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[i].Columns[1];

                foreach (DataRow row in rows)
                {
                    string rowName = row["name"] == null ? "" : row["name"].ToString();
                    if (rowName == Stre + colDepo)
                    {
                        if (OptionType == "Plain Vanilla")
                            row[gc1.FieldName] = toFormat(IR.Rf, 5);
                        else { row[gc.FieldName] = row["NGridColumn0"] = toFormat(IR.Rf, 5); }
                    }

                    else if (rowName == Strb + colDepo)
                    {
                        if (OptionType == "Plain Vanilla")
                            row[gc1.FieldName] = toFormat(IR.Rd, 5);
                        else {
                            row[gc.FieldName] = row["NGridColumn0"] = toFormat(IR.Rd, 5); 
                        }
                    }
                }
            }

        }
        #endregion

        #region VolSurface

        /// <summary>
        /// 计算起息日
        /// </summary>
        public virtual string calValueDate(string tenor, string ccy)
        {
            string valueDate = "";
            DateTime dbTime = BasePricingUI.DBTime;
            int date = 0;
            int.TryParse(dbTime.ToString("yyyyMMdd"), out date);
            dbTime = this.IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), date, tenor);
            valueDate = dbTime.ToString("yyyy/MM/dd");
            return valueDate;
        }

        /// <summary>
        /// 获取交易对的默认Vol Surface并设置下拉列表
        /// </summary>
        public virtual string getVolSurface(string pair)
        {
            Ats.Model.DX.DxVolsurface volsurface = this.IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (volsurface != null)
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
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

        private delegate void ComboxVolSurface(List<Ats.Model.DX.DxVolsurface> list);

        /// <summary>
        /// Refills the surface combo with the short names from the list, marshalling to the UI
        /// thread when needed.
        /// </summary>
        private void setComboxVolSurface(List<Ats.Model.DX.DxVolsurface> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxVolSurface(this.setComboxVolSurface), list);
            }
            else
            {
                this.ricobVolSurface.Items.Clear();
                foreach (Ats.Model.DX.DxVolsurface vol in list)
                    ricobVolSurface.Items.Add(vol.VolsurfaceShortname);
            }
        }
        #endregion

        #region Tenors

        private delegate void ComboxTenors(List<Ats.Model.DataManager.StaticData.DdlnDefTbl> list);

        /// <summary>
        /// 设置Temor默认显示值
        /// </summary>
        /// <param name="list"></param>
        private void setComboxTemors(List<Ats.Model.DataManager.StaticData.DdlnDefTbl> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxTenors(this.setComboxTemors), list);
            }
            else
            {
                this.ricobTenors.Items.Clear();
                foreach (Ats.Model.DataManager.StaticData.DdlnDefTbl ddln in list)
                {
                    ricobTenors.Items.Add(ddln.DdlnNm);

                }
            }
        }

        /// <summary>
        /// 所有的到期日自动会变动
        /// </summary>
        private void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {

            string tenor = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;

            this.setUIStatus(false);
            // The expiry is advanced from the spot date, not from today, so a "1M" tenor means one
            // month after spot.
            string ExpireDate = this.IFxoPricingToolBLLService.AdvanceDate(SelectPair, timeToInt(SpotDate_Pair), tenor).ToString("yyyy/MM/dd");
            setRdRf(tenor, ExpireDate);
            this.setAllForwardByRdRf();
            this.setAllPointsdByForward();
            this.setAllVol();
            setGreeks("");
            this.setPremium("");
            this.setPrice("");
            this.setVegaNeutral();
            this.setVega();
            this.setAllDeltaAmountByDeltaAndNotional(true);
            this.gridControl1.RefreshDataSource();
            this.setUIStatus(true);
            if (UIValueChanged != null)
                UIValueChanged( getPayoffPo());
        }
        #endregion

        #region Call/Put 
        /// <summary>
        /// Changing one leg's call/put side also sets its partner leg, then reruns the chain from
        /// strikes onward.
        /// </summary>
        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {

            string str = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.FocusedColumn;
            int BandCount = this.bandedGridView1.Bands.Count;

            DataRow[] rows = dt.Select("name='Call/Put'");
            if (rows == null || rows.Count() == 0) return;

            if (OptionType == "Plain Vanilla")
            {
                // Plain Vanilla has a single side cell, NGridColumn0, which takes the new text.
                rows[0]["NGridColumn0"] = str;
            }
            else
            {

                // Multi-leg types look for the leg band from 2 whose second column is focused,
                // then set that band and the next one.
                for (int i = 2; i < BandCount; i++)
                {
                    //固定为Call Column
                    DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[i].Columns[1];
                    if (gc1.FieldName == gc.FieldName)
                    {
                        rows[0][gc1.FieldName] = str;

                        if (BandCount > i + 1)
                        {

                            // Butterfly types give the next leg the same side; other types give it
                            // the opposite, e.g. Call on band 2 makes band 3 Put for a Risk
                            // Reversal.
                            if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
                            {
                                //改变次字段的值
                                DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[i + 1].Columns[1];
                                if (str == "Call")
                                    rows[0][gc2.FieldName] = "Call";
                                else rows[0][gc2.FieldName] = "Put";
                                // break stops after the first pair. When the focused band is the
                                // last one there is no neighbour, so only that band changes.
                                break;

                            }
                            else
                            {
                                //改变次字段的值
                                DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[i + 1].Columns[1];
                                if (str == "Call")
                                    rows[0][gc2.FieldName] = "Put";
                                else rows[0][gc2.FieldName] = "Call";
                                break;
                            }
                        }
                    }
                }
            }
            this.setAllStrike();
            this.setAllVol();
            this.setGreeks("");
            this.setVegaNeutral();
            this.setVega();
            this.setPrice("");
            this.setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            this.gridControl1.RefreshDataSource();

            if (UIValueChanged != null) UIValueChanged( getPayoffPo());
        }
        #endregion

        #region 合成式子

        /// <summary>
        /// 更改方向联动
        /// </summary>
        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {

            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            string str = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            int bandIndex = this.bandedGridView1.Bands.Count;

            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow row = dt.Rows[rowHandle];


            string s = "";
            // s is the opposite side, e.g. choosing "Client Buy" gives " Sell".
            if (str.Contains("Buy")) s = " Sell"; else s = " Buy";
            if (OptionType == "Plain Vanilla")
            {
                row[2] = str;
            }
            else
            {
                if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
                {
                    row[4] = row[10] = str;
                    row[8] = row[6] =  (CustomerType + s) ;
                }
                else if (
                    OptionType == "Risk Reversal" ||
                    OptionType == "Call/Put Spread" ||
                    OptionType == "Participating Forward")
                {
                    row[4] = str;
                    row[6] = CustomerType + s;
                }
                else if (
                    OptionType == "Straddle" ||
                    OptionType == "Strangle"
                    )
                {
                    // Straddle and Strangle legs always share one side.
                    row[4] = row[6] = str;
                }
            }

            // Runs before the recalculation, since edit rules may depend on the new direction.
            ChanagedColumnEdit();
            this.setGreeks("");
            this.setVegaNeutral();
            this.setVega();
            this.setPrice("");
            this.setPremium("");
            this.gridControl1.RefreshDataSource();
            if (UIValueChanged != null)
                UIValueChanged( getPayoffPo());
        }



        #endregion



        #region 列修改的联动改变
        /// <summary>
        /// 交易货币改变
        /// </summary>
        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow row = dt.Rows[rowHandle];
            string str = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.FocusedColumn;
            int bandCount = this.bandedGridView1.Bands.Count;
            DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[1].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[1].Columns[1];

            // The focused column decides which side is copied: band 1's first column fills every
            // band's first column, its second column fills every band's second column.
            if (gc.FieldName == gc1.FieldName)
            {
                for (int i = 1; i < bandCount; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn gc0r = this.bandedGridView1.Bands[i].Columns[0];
                    row[gc1.FieldName] = str;
                    row[gc0r.FieldName] = str;
                }
            }
            else if (gc.FieldName == gc2.FieldName)
            {
                for (int i = 1; i < bandCount; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn gc1r = this.bandedGridView1.Bands[i].Columns[1];
                    row[gc2.FieldName] = str;
                    row[gc1r.FieldName] = str;
                }
            }
            this.gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// 改变vol的时候改变vol Surface
        /// </summary>
        private void ricobVolSurface_EditValueChanged(object sender, EventArgs e)
        {

            DevExpress.XtraEditors.ComboBoxEdit ceb = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (ceb != null)
            {
                string str = ceb.Text;
                int BandCount = this.bandedGridView1.Bands.Count;

                DataRow[] rows = dt.Select("name='Vol Surface'");
                if (!rows.Any()) return;
                if (OptionType == "Plain Vanilla")
                {
                    rows[0]["NGridColumn0"] = str;
                }
                else
                {
                    for (int i = 2; i < BandCount; i++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[i].Columns[0];
                        rows[0][gc1.FieldName] = str;
                    }
                }
            }
        }
        #endregion

        #region Direction

        /// <summary>
        /// 设置Direction的值
        /// </summary>
        /// <param name="s"></param>
        private void setComboxDirection(string s)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(this.setComboxDirection), s);
            }
            else

            {
                ricobSide.Items.Clear();
                ricobSide.Items.Add(s + " Buy");
                ricobSide.Items.Add(s + " Sell");

            }

        }

        /// <summary>
        /// Replaces the customer-type prefix of every direction cell, keeping each leg's Buy or
        /// Sell by checking the current text for "Buy".
        /// </summary>
        private void setDirection()
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] rows = dt.Select("name='Direction'");
                if (rows == null || !(rows.Count() > 0)) return;
                DataRow row = rows[0];

                if (OptionType == "Plain Vanilla")
                {
                    string str = row[2] == null ? "" : row[2].ToString();
                    if (str.Contains("Buy")) row[2] = CustomerType + " Buy"; else row[2] = CustomerType + " Sell";
                }
                else if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
                {
                    string str = row[4] == null ? "" : row[4].ToString();
                    if (str.Contains("Buy"))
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
                else if (
                    OptionType == "Risk Reversal"
                    || OptionType == "Call/Put Spread" || OptionType == "Participating Forward")
                {
                    string str = row[4] == null ? "" : row[4].ToString();
                    if (str.Contains("Buy"))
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
                else if (
                    OptionType == "Straddle" ||
                    OptionType == "Strangle"
                   )
                {
                    string str = row[4] == null ? "" : row[4].ToString();
                    if (str.Contains("Buy"))
                        row[4] = row[6] = CustomerType + " Buy";
                    else
                        row[4] = row[6] = CustomerType + " Sell";
                }
            }
        }
        #endregion

        #region 设置Premium

        /// <summary>
        /// Sets the Price unit label and dropdown for a currency s. The row update and setPrice run
        /// before the thread check, so a call from another thread runs them once there and again
        /// inside the marshalled call.
        /// </summary>
        private void setComboxPrice(string s)
        {
            DataRow[] rows = dt.Select("name='Price'");
            if (rows != null && rows.Count() > 0)
            {
               

                rows[0]["name1"] = s+ PriceType;
                this.setPrice(s+ PriceType);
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

        /// <summary>
        /// A unit change reprices with the chosen label text and refreshes; it does not touch the
        /// other rows.
        /// </summary>
        private void ricobPrice_EditValueChanged(object sender, EventArgs e)
        {

            string str = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            this.setPrice(str);
            this.gridControl1.RefreshDataSource();
        }
        #endregion

        #region 编辑后得到的验证
        /// <summary>
        /// Checks the edited text against the format for its row and column and sets iw, which
        /// CellValueChanged requires. Invalid text sets e.Valid false with an error text, so the
        /// editor keeps the cell open.
        /// </summary>
        private void bandedGridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow row = dt.Rows[rowHandle];
            string name = row["name"] == null ? "" : row["name"].ToString();

            // iw starts false, so an exception in a branch or an unhandled path leaves no
            // recalculation pending.
            iw = false;
         
            string value = e.Value == null ? "" : e.Value.ToString();
            DevExpress.XtraGrid.Columns.GridColumn gc = bandedGridView1.FocusedColumn;
           

            switch (name)
            {
                // Only the date cell of Expire Date is checked, and the date must be later than
                // the Spot Date row's Leg0 date.
                case colExpireDate:
                    if (gc.FieldName.Equals("NGridColumn0"))
                    {
                        DataRow[] rows = dt.Select("name ='Spot Date'");
                        DateTime spt = DateTime.Parse(rows[0]["Leg0"] == null ? "" : rows[0]["Leg0"].ToString());
                        if (DateTime.Parse(value.ToString()) > spt)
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
                    if (this.OptionType != "Plain Vanilla")
                    {
                        // For multi-leg types band 1's second strike column is accepted without
                        // any format check.
                        if (gc == this.bandedGridView1.Bands[1].Columns[1])
                        {
                            iw = true;
                            break;
                        }
                    }

                    if (gc.FieldName.Contains("Leg"))
                    {

                        // Leg strike cells take a plain number of up to 10 digits with up to 6
                        // decimals, e.g. "6.8512"; signs and separators are rejected.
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
                        // Other strike cells take four kinds of text: "ATMF" style, "2%OTMF"
                        // style, "25D" style and "DNS". The regex fixes the shape and the checks
                        // below fix the letters.
                        Regex rgAtm = new Regex(@"^[A-Za-z]{4}$");
                        Regex rgOb = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})%[A-Za-z]{4}$");
                        Regex rgDt = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                        Regex rgDns = new Regex(@"^[A-Za-z]{3}$");

                        if (rgAtm.IsMatch(value))
                        {
                            string pre = value.Substring(0, 3).ToUpper();
                            string suf = value.Substring(3).ToUpper();
                            // After the "ATM" prefix only F, S or D are allowed, so "ATMF" passes
                            // and "ATMX" fails.
                            if (pre == "ATM" && (suf == "F" || suf == "S" || suf == "D"))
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
                        else if (rgOb.IsMatch(value))
                        {

                            // The text after '%' must be ITM or OTM followed by F, S or D, e.g.
                            // "1.5%ITMS".
                            string Temp1 = value.Split('%')[1];
                            string pre = Temp1.Substring(0, 3).ToUpper();
                            string suf = Temp1.Substring(3).ToUpper();
                            if ((pre == "ITM" || pre == "OTM") && (suf == "F" ||
                                suf == "S" || suf == "D"))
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
                        else if (rgDt.IsMatch(value))
                        {
                            // The single-letter form must end in D, so "25D" passes and "25C"
                            // fails.
                            string s1 = value.Substring(value.Length - 1);
                            if (s1.ToUpper() == "D")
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
                        else if (rgDns.IsMatch(value))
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
                // Spot value cells are checked against the Full/Mid mode in Leg0: "Full" needs
                // "bid/ask" such as "6.50/6.52", "Mid" a single number.
                case colSpot:

                    if (gc.FieldName.Contains("NGridColumn"))
                    {

                        Regex rg = new Regex(@"^(\d){1,10}(\.\d{0,6}){0,1}$");
                        DataRow[] rows = dt.Select("name ='Spot'");
                        string FullMid = rows[0]["Leg0"]==null?"":rows[0]["Leg0"].ToString();

                        if (!checkText(FullMid, value, rg))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else iw = true;
                    }
                    else iw = true;
                    break;
                // Commas are removed first, so "1,000,000.50" is checked as "1000000.50": up to 20
                // digits and up to 2 decimals, except in Leg0.
                case colNotional:
                    value = value.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> ts = dicEditInt[name];
                        foreach (string Fc1 in ts)
                        {
                            if (bandedGridView1.Columns[Fc1] == gc && gc.FieldName != "Leg0")
                            {
                                Regex regex = new Regex(@"^(\d){1,20}(\.\d{0,2}){0,1}$");
                                if (!regex.IsMatch(value))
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

                    break;
                // Only Points value columns are checked; they allow an optional leading '-', '/'
                // or '+', up to 5 digits and up to 6 decimals, in "bid/ask" form when Leg0 is
                // "Full".
                case colPoints:
                    if (!(gc.FieldName.Contains("NGridColumn")))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> ts = dicEditInt[name];
                        foreach (string Fc1 in ts)
                        {
                            if (this.bandedGridView1.Columns[Fc1] == gc)
                            {
                                DataRow[] rows = dt.Select("name ='Points'");
                                string FullMid = rows[0]["Leg0"] == null ? "" : rows[0]["Leg0"].ToString();
                                Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                value = value.Replace(",", "");
                                if (!checkText(FullMid, value, rg))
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
                    break;
                // Vol and Delta share one rule: an optional leading '-', '/' or '+', up to 5
                // digits and up to 5 decimals.
                case colVol: case colDelta:
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> ts = dicEditInt[name];
                        foreach (string Fc1 in ts)
                        {
                            if (this.bandedGridView1.Columns[Fc1] == gc)
                            {
                                Regex Rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,5}){0,1}$");
                                if (!Rg.IsMatch(value))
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
                    break;
                // Name columns pass unchecked; price cells allow an optional leading '-', '/' or
                // '+', up to 10 digits and up to 6 decimals, after commas are removed.
                case colPrice:

                    value = value.Replace(",", "");
                    if (name.Contains("Depo%")) name = "Depo%";

                    if (gc.FieldName.Contains("Name"))
                    {
                        iw = true;
                        break;
                    }

                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> ts = dicEditInt[name];
                        foreach (string Fc1 in ts)
                        {
                            if (this.bandedGridView1.Columns[Fc1] == gc)
                            {
                                Regex Rg = new Regex(@"^[-/+]{0,1}(\d){1,10}(\.\d{0,6}){0,1}$");
                                if (!Rg.IsMatch(value))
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

                    break;
                // Forward values must be unsigned, up to 5 digits and up to 6 decimals, in
                // "bid/ask" form when the Forward row's Leg0 is "Full".
                case colForward:
                    if (!(gc.FieldName.Contains("NGridColumn")))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> ts = dicEditInt[name];
                        foreach (string Fc1 in ts)
                        {
                            if (this.bandedGridView1.Columns[Fc1] == gc)
                            {
                                Regex rg = new Regex(@"^(\d){1,5}(\.\d{0,6}){0,1}$");
                                DataRow[] rows = dt.Select("name ='Forward'");
                                string FullMid = rows[0]["Leg0"] == null ? "" : rows[0]["Leg0"].ToString();
                                if (!checkText(FullMid, value, rg))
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
                    break;
                // Delta amounts must be unsigned after commas are removed, up to 20 digits and up
                // to 5 decimals.
                case colDeltaAmount:
                    value = value.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> ts = dicEditInt[name];
                        foreach (string Fc1 in ts)
                        {
                            if (this.bandedGridView1.Columns[Fc1] == gc)
                            {
                                Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,5}){0,1}$");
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
                    break;
                // Vega signs depend on the band's direction: a leg whose Direction cell contains
                // "Sell" takes an unsigned number, any other leg also allows a leading '+';
                // neither allows '-'.
                case colVega:
                    value = value.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> ts = dicEditInt[name];
                        foreach (string Fc1 in ts)
                        {
                            if (this.bandedGridView1.Columns[Fc1] == gc)
                            {
                                DataRow[] rows1 = dt.Select(string.Format("name='{0}'",colDirection));
                                DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[getBandIndex(gc)].Columns[0];
                                string str1 = rows1[0][gc1.FieldName] == null ? "" : rows1[0][gc1.FieldName].ToString();
                                if (str1.Contains("Sell"))
                                {
                                    Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,5}){0,1}$");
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
                                    Regex rg = new Regex(@"^[+]{0,1}(\d){1,20}(\.\d{0,5}){0,1}$");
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
                    break;
                // Only Leg columns of the spread row are checked: unsigned, up to 4 digits and up
                // to 5 decimals.
                case colVolSpreed:
                    if (gc.FieldName.Contains("Leg"))
                    {
                        if (dicEditInt.ContainsKey(name))
                        {
                            List<string> ts = dicEditInt[name];
                            foreach (string Fc1 in ts)
                            {
                                if (this.bandedGridView1.Columns[Fc1] == gc)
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
                    else iw = true;
                    break;
                // Deposit value columns allow an optional leading '-', '/' or '+', up to 5 digits
                // and up to 6 decimals, in "bid/ask" form when that row's Leg0 reads "Full".
                default:
                    if (name.Contains("Depo%"))
                    {
                        if (!(gc.FieldName.Contains("NGridColumn")))
                        {
                            iw = true;
                        }
                        else
                        {
                            if (name.Contains("Depo%")) name = "Depo%";
                            if (dicEditInt.ContainsKey(name))
                            {
                                List<string> ts = dicEditInt[name];
                                foreach (string Fc1 in ts)
                                {
                                    if (this.bandedGridView1.Columns[Fc1] == gc)
                                    {
                                        Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                        if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;

                                        DataRow Rows = dt.Rows[rowHandle];
                                        string typ = Rows["Leg0"] == null ? "" : Rows["Leg0"].ToString();
                                        if (!checkText(typ, value, rg))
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
                    }
                    else iw = true;
                    break;
            }


        }

        /// <summary>
        /// 判断是否有符合规则的值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <param name="rg"></param>
        /// <returns></returns>
        private bool checkText(string type, string value, Regex rg)
        {
            bool ff = false;
            if (type == "Full")
            {
                string[] parts = value.Split('/');
                if (parts.Length < 2)
                {
                    ff = false;
                    return ff;
                }

                string pre = parts[0];
                string suf = parts[1];


                if (!rg.IsMatch(pre))
                {
                    ff = false;
                    return ff;
                }
                else ff = true;


                if (!rg.IsMatch(suf))
                {
                    ff = false;
                    return ff;
                }
                else ff = true;

            }
            else
            {
                if (!rg.IsMatch(value))
                {
                    ff = false;
                    return ff;
                }
                else ff = true;
            }
            return ff;
        }
        #endregion

        /// <summary>
        /// Expire Date改变
        /// </summary>
        private void ricobData_EditValueChanged(object sender, EventArgs e)
        {

            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow row = dt.Rows[rowHandle];

            DateTime dateTime = (sender as DevExpress.XtraEditors.DateEdit).DateTime;
            DateTime sp = DateTime.Now;
            string str = row["name"] == null ? "" : row["name"].ToString();


            if (str == colExpireDate)
            {
                int dateSub = 0;
                if (DateTime.TryParse(this.SpotDate_Pair, out sp))
                {
                    // The tenor is the day count from spot, e.g. 30 days after the spot date gives
                    // "30D". An unparsable spot date leaves the count at 0 and gives "0D".
                    dateSub = (dateTime - sp).Days;
                }
                string Tenor = dateSub.ToString() + "D";

                this.setRdRf(Tenor, dateTime.ToString("yyyy/MM/dd"));

                this.setAllForwardByRdRf();
                this.setAllPointsdByForward();
                this.setAllVol();
                setGreeks("");
                this.setVegaNeutral();
                this.setVega();
                this.setPrice("");
                this.setPremium("");
                this.setAllDeltaAmountByDeltaAndNotional(true);
                this.gridControl1.RefreshDataSource();
                if (UIValueChanged != null)
                    UIValueChanged(getPayoffPo());

            }
        }

        /// <summary>
        /// Spot的FullMid和Mid的下拉框
        /// </summary>
        private void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow row = dt.Rows[rowHandle];

            string str = row["name"] == null ? "" : row["name"].ToString();


            string s = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            row["Leg0"] = s;
            this.setFullMidChanged(str, s);
            if (str == colSpot || str == colPoints)
                this.setForwordType(str, s);
            this.gridControl1.RefreshDataSource();
        }

        private void bandedGridView1_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

        }

        //Notional相关其他字符表示
        private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DevExpress.XtraGrid.Columns.GridColumn gc = this.bandedGridView1.FocusedColumn;
            string str = dt.Rows[rowHandle]["name"] == null ? "" : dt.Rows[rowHandle]["name"].ToString();

            DevExpress.XtraEditors.TextEdit tx = sender as DevExpress.XtraEditors.TextEdit;
            if (str == colNotional)
            {
                switch (e.KeyChar)
                {
                    case 'm':
                    case 'M':
                        e.Handled = true;

                        if (tx.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 6}");
                        }
                        break;
                    case 'k':
                    case 'K':
                        e.Handled = true;
                        if (tx.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 3}");
                        }
                        break;

                    case 'b':
                    case 'B':
                        e.Handled = true;
                        if (tx.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 9}");
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Delta Type的值,值影响Delta              
        /// </summary>
        private void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
        {
            string FullMid = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            SetDelta(FullMid);
            setAllDeltaAmountByDeltaAndNotional(true);
            this.gridControl1.RefreshDataSource();

            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// 所有的Column的编辑属性
        /// </summary>
        /// <param name="RowHandle"></param>
        /// <param name="gc"></param>
        /// <returns></returns>
        private bool isEditBool(int RowHandle, DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            bool b = false;
            DataRow row = dt.Rows[RowHandle];
            string name = row["name"] == null ? "" : row["name"].ToString();
            DevExpress.XtraGrid.Views.BandedGrid.GridBand gb = this.bandedGridView1.Bands[1];
            if (name.Contains("Depo%")) name = "Depo%";
            if (
                this.solveTarge == SolveTargeType.Volatility ||
                this.solveTarge == SolveTargeType.Strike ||
                this.solveTarge == SolveTargeType.Notional)
            {
                b = ColumnEditAble(name, gc);
                return b;
            }

            if ((gc) == gb.Columns[0] && editName1.Contains(name))
            {
                b = true;
                return b;
            }
            else if ((gc) == gb.Columns[1] && editName2.Contains(name))
            {
                b = true;
                return b;
            }
            else
            {
                if (dicEditInt.ContainsKey(name))
                {
                    List<string> ts = dicEditInt[name];

                    foreach (string str in ts)
                    {
                        if ((gc) == this.bandedGridView1.Columns[str])
                        {
                            b = true;
                            return b;
                        }
                    }
                }
                return b;
            }
        }

        #region UI控制的 Vol And Premium
        /// <summary>
        /// Changing the premium currency also sets the Price unit to that currency in pips through
        /// setComboxPrice, then recomputes the premium.
        /// </summary>
        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow row = dt.Rows[rowHandle];

            string name = row["name"] == null ? "" : row["name"].ToString();
            string str = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            if (name == colPremium)
            {
                row["name1"] = str;
                this.setComboxPrice(str);
                this.setPremium(str);
                this.gridControl1.RefreshDataSource();
            }
        }
        #endregion

        #region StrikeType和DeltaType
        /// <summary>
        /// 改变Strike
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {

            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);


            string str = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;


            DataRow row = dt.Rows[rowHandle];
            int BandCount = this.bandedGridView1.Bands.Count;

            for (int i = 2; i < BandCount; i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn gc1 = this.bandedGridView1.Bands[i].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gc2 = this.bandedGridView1.Bands[i].Columns[1];

                string value = row[gc2.FieldName] == null ? "" : row[gc2.FieldName].ToString();
                int length = value.Length - 1;
                // A leg text of one character or less stops the whole handler before any
                // recalculation, leaving earlier legs already rewritten.
                if (length <= 0) return;
                if (str == colSpot)
                {
                    value = value.Substring(0, length) + "S";
                    row[gc2.FieldName] = value;  
                }
                else if (str == colForward)
                {
                    value = value.Substring(0, length) + "F";
                    row[gc2.FieldName] = value; 
                }
                else if (str == "DNS")
                {
                    value = value.Substring(0, length) + "D";
                    row[gc2.FieldName] = value; 
                }
            }
            this.gridControl1.RefreshDataSource();
            this.setAllStrike();
            this.setAllVol();
            this.setGreeks("");
            this.setVegaNeutral();
            this.setVega();
            this.setAllDeltaAmountByDeltaAndNotional(true);
            this.gridControl1.RefreshDataSource();
        }

        #endregion

        #region VegaNeutral开发的

        /// <summary>
        /// 根据各腿的Vega计算Vega Neutral Butterfly的Notional
        /// </summary>
        private void setVegaNeutral()
        {
            if (OptionType == "Vega Neutral Butterfly")
            {
                DataRow[] rows = dt.Select(string.Format("name ='{0}'", colNotional));
                DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[2].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gc2 = bandedGridView1.Bands[2].Columns[1];

                DevExpress.XtraGrid.Columns.GridColumn gc3 = bandedGridView1.Bands[3].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gc4 = bandedGridView1.Bands[3].Columns[1];

                DevExpress.XtraGrid.Columns.GridColumn gc5 = bandedGridView1.Bands[4].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gc6 = bandedGridView1.Bands[4].Columns[1];
                DevExpress.XtraGrid.Columns.GridColumn gc7 = bandedGridView1.Bands[5].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gc8 = bandedGridView1.Bands[5].Columns[1];

                int submitDou = bandedGridView1.Bands.Count;

                double Vega1 = 0; double Vega2 = 0; double Vega3 = 0; double Vega4 = 0;
                double Notional3 = 0;
                string s1 = bandedGridView1.Bands[2].Caption;
                string s2 = bandedGridView1.Bands[3].Caption;
                string s3 = bandedGridView1.Bands[4].Caption;
                string s4 = bandedGridView1.Bands[5].Caption;

                if (dicVega.ContainsKey(s1))
                    Vega1 = dicVega[s1];
                if (dicVega.ContainsKey(s2))
                    Vega2 = dicVega[s2];
                if (dicVega.ContainsKey(s3))
                    Vega3 = dicVega[s3];
                if (dicVega.ContainsKey(s4))
                    Vega4 = dicVega[s4];
                foreach (DataRow row1 in rows)
                {
                    string rowName = row1["name"] == null ? "" : row1["name"].ToString();
                    if (rowName == colNotional)
                    {
                        Notional3 = toDouble((row1[gc6.FieldName] == null ? "" : row1[gc6.FieldName].ToString()).Replace(",", ""), 2);
                    }
                }
                // With Vega1 + Vega2 at 0 the notionals are left as they are.
                if (Vega1 + Vega2 == 0)
                {
                    return;
                }
                // d = |(Vega2 + Vega3) * Notional3 / (Vega1 + Vega4)|; e.g. vegas 200, 150, 150
                // and 200 with Notional3 1,000,000 give 300 * 1,000,000 / 400 = 750,000, written
                // to bands 2 and 5.
                double d = (Vega2 + Vega3) * (Notional3) / (Vega1 + Vega4);
                d = Math.Abs(d);
                foreach (DataRow row1 in rows)
                {
                    string rowName = row1["name"] == null ? "" : row1["name"].ToString();
                    if (rowName == colNotional)
                    {
                        row1[gc2.FieldName] = row1[gc8.FieldName] = toFormat(d, 2);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region 输出Dt
        /// <summary>
        /// Returns a new table with the same schema, then appends each row's ItemArray. Callers get
        /// separate DataRow objects and can change them without touching dt.
        /// </summary>
        public override DataTable getDataTable()
        {
            DataTable dtnew = dt.Copy();
            dtnew.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dtnew.Rows.Add(dt.Rows[i].ItemArray);
            }
            return dtnew;
        }
        #endregion

        /// <summary>
        /// Raised after each recalculation with the payoff built by getPayoffPo.
        /// </summary>
        public override event PricingUIValue UIValueChanged;


        #region Property
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobSide;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCallPut;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobType;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ricobData;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobPair;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riBtnRefresh;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobPremium;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobFullMid;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobTenors;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobEuropean;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobVolSurface;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobStrikeType;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteNotional;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobDeltaType;
        #endregion


        #region 输出
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container when disposing, then lets the base class release its
        /// own resources.
        /// </summary>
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
            // PricingUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PricingUI";
            this.Size = new System.Drawing.Size(357, 150);
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Reloads live market data: resets spot to the current mid and the pricing time to now,
        /// puts Points and both deposit rows on "Mid", reloads rates, reruns the chain and clears
        /// the changed markers for every reset row.
        /// </summary>
        void RefreshMktData_Click(object sender, EventArgs e)
        {
            #region 设置指定的价格

            int Dps = IFxoPricingToolBLLService.getDps(SelectPair);
            Dps = Dps == 0 ? 5 : Dps;

            DataRow[] row1 = dt.Select("name=" + "'" + "Spot" + "'");

            PricPo pr = getMidPric(SelectPair);

            row1[0]["Leg0"] = "Mid";
            // The spot is written straight into NGridColumn0 at the pair's decimals; unlike the
            // Spot refresh button it does not call addPricPo.
            row1[0]["NGridColumn0"] = toStr(pr.Mid, Dps);



            //pricingDate
            DataRow[] r2 = dt.Select("name =" + "'" + "Pricing Date" + "'");
            if (r2 != null && r2.Count() > 0)
            {
                r2[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                r2[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
            }


            //改变取消
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(colSpot))
                {
                    dicCellChanged.Remove(colSpot);
                }
                //加此判断为了单独表示PricingDate
                if (dicCellChanged.ContainsKey(colPricingDate)) dicCellChanged.Remove(colPricingDate);
            }
            #endregion

            #region 设置指定的值

            string Strb = SelectPair.Split('/')[0];
            string Stre = SelectPair.Split('/')[1];
            DataRow[] rows = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, Strb + colDepo, Stre + colDepo));
            foreach (DataRow row in rows)
            {
                row["Leg0"] = "Mid";
            }

            DataRow[] rowTemp = dt.Select(string.Format("name='{0}'", colSpot));

            // The forward type follows the Spot row's selector, already set to "Mid" above.
            this.setForwordType(colSpot, rowTemp[0]["Leg0"] == null ? "" : rowTemp[0]["Leg0"].ToString());
            this.setRefreshRdRf();
            #endregion

            #region 改变的值修正
            this.setAllForwardByRdRf();
            this.setAllPointsdByForward();
            this.setAllVol();
            this.setGreeks("");
            this.setVega();
            this.setPrice("");
            this.setPremium("");
            this.setAllDeltaAmountByDeltaAndNotional(true);

            //改变取消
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

                if (dicCellChanged.ContainsKey(Strb + colDepo))
                {
                    dicCellChanged.Remove(Strb + colDepo);
                }
                if (dicCellChanged.ContainsKey(Stre + colDepo))
                {
                    dicCellChanged.Remove(Stre + colDepo);
                }

            }
            #endregion

            gridControl1.RefreshDataSource();
            if (UIValueChanged != null)
                UIValueChanged( getPayoffPo());
        }
        /// <summary>
        /// Raised by SendToCombined_Click with a CombinedPo snapshot of this pricer.
        /// </summary>
        public override event SimpleObj ToCombinedValue;

        /// <summary>
        /// Packages the current pricing into a CombinedPo: the pair, a detached copy of the table,
        /// stored prices, vegas and the leg count, which is the band count minus the label band.
        /// </summary>
        void SendToCombined_Click(object sender, EventArgs e)
        {
            CombinedPo po = new CombinedPo();
            po.selctPair = SelectPair;
            po.dt = getDataTable();
            po.dicPricPo = this.dicPricPo;
            po.legNum = this.bandedGridView1.Bands.Count - 1;
            po.dicVega = dicVega;
            if (ToCombinedValue != null) ToCombinedValue(po);
        }

        /// <summary>
        /// Picks the refresh icon for the theme name, ignoring case; names other than black and
        /// white leave the icon unchanged.
        /// </summary>
        void PricingUI_MainColorChanged(string str)
        {
            switch (str.ToLower())
            {
                case "black":
                    this.riBtnRefresh.Buttons[0].Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;
                    break;
                case "white":
                    this.riBtnRefresh.Buttons[0].Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
                    break;
            }
        }

        /// <summary>
        /// Goes through the SolveTarge property so the grid refreshes and repaints the target row
        /// and editability at once.
        /// </summary>
        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            SolveTarge = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;


        }
        #endregion

        #endregion

    }
}
