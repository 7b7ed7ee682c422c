/*
 * Builds and runs an editable banded grid that prices a butterfly or vega-neutral butterfly FX
 * option. The grid has one DataTable row per quantity, such as dates, spot, rates, strikes, greeks
 * and results, plus a label band, a total band and four leg bands. setDataTable creates the rows,
 * seeds them and runs the recalculation chain. Each cell edit passes through ValidatingEditor,
 * which sets iw, and then CellValueChanged, which rewrites dependent cells through the inherited
 * calculators and raises UIValueChanged. dicEditInt, editName1/editName2 and the current solve
 * target decide which cells may be edited and how they are coloured. LoadStatus makes the edit
 * handlers ignore cells that the code writes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using DevExpress.XtraEditors;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using Ats.Model;
using Brivalin.Plugin;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Brivalin.UI.Loading;
using Ats.Model.DX;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Column layout used throughout: band 0 holds the row label (Name, Name1), band 1 holds the
    /// total (Leg0, NGridColumn0), and bands 2 to 5 hold the legs (LegN, NGridColumnN). That is why
    /// loops over legs start at index 2 and loops over all data bands start at 1. Within a band,
    /// Columns[0] is the name/left cell and Columns[1] is the value/right cell.
    /// </summary>
    public class ButterflyUI : BasePricingUI
    {
        /// <summary>
        /// Maps each group caption to the ordered row names in that group. setDataTable walks it to
        /// create one DataRow per name and stores the group's running index, 0 to 4, in GroupName.
        /// CustomDrawGroupRow later turns that number back into a caption.
        /// </summary>
        private Dictionary<string, List<string>> dicNames;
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
        /// <summary>
        /// Read-only alias for GridCongrol, so the code in this class can use the designer-style
        /// name; it does not create a second grid.
        /// </summary>
        DevExpress.XtraGrid.GridControl gridControl1
        {
            get
            {
                return GridCongrol;
            }
        }
        /// <summary>
        /// Alias for BandedGridView. Assigning it replaces the shared view, so every handler wired
        /// in the constructor reads whatever view is current.
        /// </summary>
        public DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1
        {
            get
            {
                return BandedGridView;
            }
            set
            {
                BandedGridView = value;
            }
        }
        /// <summary>
        /// Created in the Load handler. Until then gridControl1_Paint returns at once, so
        /// merged-cell drawing starts only after the first load.
        /// </summary>
        MyGridPainter myGridPainter=null;
        /// <summary>
        /// Busy overlay. setUIStatus(false) shows it over the grid and setUIStatus(true) hides it,
        /// around longer recalculations.
        /// </summary>
        Loading loading = new Loading();
        /// <summary>
        /// Raised by SendToCombined_Click with a CombinedPo that bundles this screen's pair, a
        /// table copy, the leg count and the price and vega dictionaries.
        /// </summary>
        public override event SimpleObj ToCombinedValue;
        public override string CustomerType
        {
            get
            {
                return base.CustomerType;
            }
            set
            {
                base.CustomerType = value;
                setComboxDirection(value);
                // The side combobox is relabelled even before any table exists; with no rows the
                // setter stops here. Otherwise the Direction labels are re-prefixed, editability
                // is re-evaluated, price and premium are recomputed, and listeners receive a fresh
                // payoff.
                if (dt == null || dt.Rows.Count == 0) return;
                setDirection();
                ChanagedColumnEdit();
                setPrice("");
                setPremium("");
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
        }
        private string solveTarge;

        /// <summary>
        /// The solve target drives CustomDrawCell, which paints the solved row red. Refreshing the
        /// data source right after each assignment makes the colouring follow the combobox at once.
        /// </summary>
        private string SolveTarge
        {
            get { return solveTarge; }
            set { solveTarge = value;
            gridControl1.RefreshDataSource();
            }
        }
        /// <summary>
        /// Alias for the inherited SolveTarget combobox. Its EditValueChanged handler copies the
        /// text into SolveTarge.
        /// </summary>
        private ComboBoxEdit cobSolveTarget
        {
            get
            {
                return SolveTarget;
            }
        }
        List<string> editName1 = null;//可edit列名、需要2Value到NGridColumn1
        List<string> editName2 = null;//可编辑列名、刷新value到NGridColumn2
        /// <summary>
        /// Spot value date of the pair as "yyyy/MM/dd", set in setDataTable from
        /// calValueDate("SPOT", ccy1). ricobData_EditValueChanged uses it as the start when turning
        /// a picked expiry into a day-count tenor.
        /// </summary>
        private string SpotDate_Pair = "";
        /// <summary>
        /// True while code rewrites cells in bulk (loadUI, the refresh button). CellValueChanged
        /// and ricobType_EditValueChanged return at once while it is set, so programmatic writes do
        /// not start another recalculation.
        /// </summary>
        private bool LoadStatus = false;
        /// <summary>
        /// Initial content of the Full/Mid selector cells written by setDataTable into the Spot,
        /// Points, Forward and Depo rows.
        /// </summary>
        private string FullMid = "Mid";
        /// <summary>
        /// Suffix appended to a currency for the Price row's Name1. The leading space gives "CNY
        /// Pips" from "CNY", and setDataTable's PriceType argument relies on it.
        /// </summary>
        private string PriceType = " Pips";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Wires view and editor events, then creates the repository editors and configures the
        /// banded view. Rows and bands are built later by loadUI in the Load handler.
        /// </summary>
        public ButterflyUI()
        {
            InitializeComponent();
            // The button that pushes this structure to the combined screen is shown for this UI;
            // its Click is wired below.
            SendToCombined.Visible = true;
            MainColorChanged+=new SimpleStr(PricingUI_MainColorChanged);
            Load += new EventHandler(ButterflyUI_Load);
            // Editing works in two steps: a click enables the focused column if isEditBool allows
            // it, and a focus change to another row or column disables it again. CustomRowCellEdit
            // picks the editor for each cell.
            bandedGridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(bandedGridView1_CustomRowCellEdit);
            gridControl1.Paint += new PaintEventHandler(gridControl1_Paint);
            bandedGridView1.Click += new EventHandler(bandedGridView1_Click);
            bandedGridView1.FocusedColumnChanged += new FocusedColumnChangedEventHandler(bandedGridView1_FocusedColumnChanged);
            bandedGridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);
            cobSolveTarget.EditValueChanged += new EventHandler(cobSolveTarget_EditValueChanged);
            SendToCombined.Click += new EventHandler(SendToCombined_Click);

            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            ricobSide = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobCallPut = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobData = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            ricobPair = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            riBtnRefresh = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ricobCurrency = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobPrice = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobPremium = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            riTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            ricobFullMid = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobTenors = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobEuropean = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobVolSurface = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobStrikeType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            riteNotional = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ricobDeltaType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            // Ties the banded view to the grid before the editors are registered, so the
            // RepositoryItems added below belong to this grid.
            gridControl1.MainView = bandedGridView1;
            bandedGridView1.GridControl = gridControl1;
            bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            bandedGridView1.Name = "bandedGridView1";
            bandedGridView1.OptionsView.ColumnAutoWidth = false;
            // Column headers, group panel and row indicator are hidden because band 0 carries the
            // row labels and the group rows carry the section captions.
            bandedGridView1.OptionsView.ShowColumnHeaders = false;
            bandedGridView1.OptionsView.ShowGroupPanel = false;
            bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            bandedGridView1.OptionsView.ShowIndicator = false;
            // Group rows show numbers from GroupName, so this handler replaces them with readable
            // captions.
            bandedGridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.bandedGridView1_CustomDrawGroupRow);
            bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
            bandedGridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanging);
            bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            bandedGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bandedGridView1_KeyPress);
            // ValidatingEditor runs before CellValueChanged and sets iw; CellValueChanged skips
            // edits that validation did not accept.
            bandedGridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.bandedGridView1_ValidatingEditor);
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobSide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobCallPut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobData.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobPair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riBtnRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobPremium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobFullMid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobTenors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobEuropean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobVolSurface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobStrikeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riteNotional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobDeltaType)).BeginInit();
            // The BeginInit calls above and the EndInit calls below bracket the editor setup, so
            // property changes on the grid and editors take effect together.
            this.SuspendLayout();
            // 
            // ricobSide
            // 
            this.ricobSide.AutoHeight = false;
            // Every combobox editor gets one drop-down button and DisableTextEditor, so users can
            // only pick an item and cannot type free text.
            this.ricobSide.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Initial side items only; setComboxDirection replaces them with the current
            // CustomerType prefix, which setDirection also uses.
            this.ricobSide.Items.AddRange(new object[] {
            "Clients Buy",
            "Clients Sell"});
            this.ricobSide.Name = "ricobSide";
            this.ricobSide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobSide.EditValueChanged += new System.EventHandler(this.ricobSide_EditValueChanged);
            // 
            // ricobCallPut
            // 
            this.ricobCallPut.AutoHeight = false;
            this.ricobCallPut.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // For butterflies, ricobCallPut_EditValueChanged copies the chosen value into the next
            // leg band, keeping the legs in pairs.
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
            // loadUI builds a table only for "Butterfly" and "Vega Neutral Butterfly".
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
            serializableAppearanceObject1.Options.UseTextOptions = true;
            // The date editor serves two rows: pricing date in the Leg columns and expiry date in
            // the NGridColumn columns. All three formats are yyyy/MM/dd, so its text parses back
            // with DateTime.TryParse.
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
            this.ricobData.EditValueChanged += new System.EventHandler(this.ricobData_EditValueChanged);
            // 
            // ricobPair
            // 
            this.ricobPair.AutoHeight = false;
            this.ricobPair.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Placeholder pairs; setComboxPair clears these on Load and fills them from
            // FxoPairList.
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
            // The refresh glyph is chosen by theme; PricingUI_MainColorChanged swaps it between
            // refresh2 and refresh.
            this.riBtnRefresh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.riBtnRefresh.Name = "riBtnRefresh";
            // HideTextEditor leaves only the glyph button. A click runs riBtnRefresh_Click for the
            // selected row (Spot, Forward or Vol).
            this.riBtnRefresh.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.riBtnRefresh.Click+=new EventHandler(riBtnRefresh_Click);
            // 
            // ricobCurrency
            // 
            this.ricobCurrency.AutoHeight = false;
            this.ricobCurrency.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Replaced by setComboxCurrency with the two currencies of the selected pair each time
            // the table is rebuilt.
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
            // Starts empty; setComboxPrice fills it with "<ccy> %" and "<ccy> Pips" for the chosen
            // premium currency.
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
            serializableAppearanceObject3.Options.UseTextOptions = true;
            this.riTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            // HH:mm keeps only hour and minute. CellValueChanged reformats the pricing time to the
            // same pattern after parsing.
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
            // Picks whether a market-data row shows a single mid value or a "bid/ask" pair;
            // checkText validates "Full" values as two slash-separated numbers.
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
            // Initial tenors are replaced by setComboxTemors from TenorsList on Load.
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
            // One fixed choice with no change handler; the Type row's Leg cells always show
            // "European".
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
            // The three choices map to the final letter of each leg strike: Spot to S, Forward to
            // F, DNS to D (see ricobStrikeType_EditValueChanged).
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
            // Lets users type M, K or B as shortcuts for millions, thousands or billions in
            // notional cells.
            this.riteNotional.KeyPress += new System.Windows.Forms.KeyPressEventHandler(riteNotional_KeyPress);
            // 
            // ricobDeltaType
            // 
            this.ricobDeltaType.AutoHeight = false;
            this.ricobDeltaType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Selects spot or forward delta. The Delta row's Name1 starts as "Fwd", and a change
            // recalculates delta through SetDelta.
            this.ricobDeltaType.Items.AddRange(new object[] {
            colSpot,
            "Fwd"});
            this.ricobDeltaType.Name = "ricobDeltaType";
            this.ricobDeltaType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobDeltaType.EditValueChanged += new System.EventHandler(ricobDeltaType_EditValueChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // Editors must be registered with the grid before CustomRowCellEdit can hand them to
            // individual cells.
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

            // Layout stays suspended until all editors are configured, so the grid lays out once.
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Packs the current structure for the combined-pricing screen. Nothing is sent when no
        /// handler is attached to ToCombinedValue.
        /// </summary>
        void SendToCombined_Click(object sender, EventArgs e)
        {
            CombinedPo com = new CombinedPo();
            com.selctPair = SelectPair;
            // getDataTable returns a separate table, so later edits here do not change the rows
            // handed over.
            com.dt=getDataTable();
            // Subtracts the label band: six bands (label, total and four legs) give 5.
            com.legNum = bandedGridView1.Bands.Count - 1;
            com.dicPricPo = dicPricPo;
            com.dicVega = dicVega;
            if (ToCombinedValue!=null)
            ToCombinedValue(com);
        }

        /// <summary>
        /// Order matters. setComboxPair sets SelectPair, which setDataTable splits into two
        /// currencies. Tenors must be loaded before loadUI. The painter is created last, so Paint
        /// stays idle while the first table is built.
        /// </summary>
        void ButterflyUI_Load(object sender, EventArgs e)
        { 
           setComboxPair(FxoPairList);
           setComboxTemors(TenorsList);
           loadUI(OptionType);
           myGridPainter = new MyGridPainter(bandedGridView1);
        }        
        /// <summary>
        /// Only "black" and "white" (case-insensitive) change the icon; any other theme name keeps
        /// the current one.
        /// </summary>
        void PricingUI_MainColorChanged(string str)
        {
            switch (str.ToLower())
            {
                case "black":
                    riBtnRefresh.Buttons[0].Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;
                    break;
                case "white":
                    riBtnRefresh.Buttons[0].Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
                    break;
            }
        }
        /// <summary>
        /// 初始化Table
        /// </summary>
        /// <param name="leg">5leg|6leg</param>
        private void setDataTable(int leg,string type)
        {
            // Starts every structure over: a new table, no changed-cell marks, an empty price
            // cache and an empty editable-cell map. Switching pair or type therefore discards all
            // user edits. With leg 1 only Leg0/NGridColumn0 exist; otherwise one Leg/NGridColumn
            // pair is created per leg.
            dt = new DataTable();
            dicCellChanged=new Dictionary<string, List<string>>();
            dicPricPo=new Dictionary<string, PricPo>();
            dicEditInt=new Dictionary<string, List<string>>();
            setDefaultEditColumn();
            // With leg 5 the columns are Name, Name1, Leg0, NGridColumn0 up to Leg4, NGridColumn4,
            // then GroupName, at indexes 0 to 12. setDirection writes Leg1 to Leg4 by these
            // indexes.
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            if (leg == 1)
            {
                dt.Columns.Add("Leg0", typeof(string));
                dt.Columns.Add("NGridColumn0", typeof(string));
            }
            else
            {
                for (int i = 0; i < leg; i++)
                {
                    dt.Columns.Add("Leg" + i, typeof(string));
                    dt.Columns.Add("NGridColumn" + i, typeof(string));
                }
            }
            dt.Columns.Add("GroupName",typeof(string));

            // The group order here sets both the row order in the grid and the numbers written to
            // GroupName.
            dicNames = new Dictionary<string, List<string>>();
            List<string> basisTerms = new List<string>();
            basisTerms.Add(colPricingDate);
            basisTerms.Add(colPair);
            basisTerms.Add(colSpot);
            basisTerms.Add(colSpotDate);
            basisTerms.Add(colType);
            basisTerms.Add(colExpireDate);
            basisTerms.Add(colDirection);
            basisTerms.Add(colCallPut);
            basisTerms.Add(colStrike);
            basisTerms.Add(colNotional);
            dicNames.Add("Basis Terms", basisTerms);
            List<string> marketData = new List<string>();
            marketData.Add(colVolSurface);
            marketData.Add(colPoints);
            marketData.Add(colForward);
            marketData.Add("Depo%1");
            marketData.Add("Depo%2");
            dicNames.Add("Market Data", marketData);
            List<string> spreadData = new List<string>();
            spreadData.Add(colVolSpreed);
            dicNames.Add("Spread Data", spreadData);
            List<string> greeks = new List<string>();
            greeks.Add(colGamma);
            greeks.Add(colTheta);
            greeks.Add(colVega);
            greeks.Add(colVolga);
            greeks.Add(colRho);
            dicNames.Add("Greeks", greeks);
            List<string> results = new List<string>();
            results.Add(colModel);
            results.Add(colVol);
            results.Add(colPrice);
            results.Add(colPremium);
            results.Add(colDelta);
            results.Add(colDeltaAmount);
            dicNames.Add("Result",results);

            // Runs before the row loop, whose Vol Spread cells read bidVolModifier and
            // askVolModifier.
            initPriceModifier(SelectPair);//初始化价格对

            Random r = new Random();
            // SelectPair must contain a '/'; for example "USD/CNY" gives ccy1 "USD" and ccy2
            // "CNY", which label the Depo rows, the price unit and the currency comboboxes.
            string ccy1 = SelectPair.Split('/')[0];
            string ccy2 = SelectPair.Split('/')[1];
            SpotDate_Pair = calValueDate("SPOT", ccy1);//spot date
            // The mid quote is cached under colSpot in dicPricPo and is also the starting strike
            // of every butterfly leg.
            PricPo midPricPo =getMidPric(SelectPair);
            dicPricPo.Add(colSpot, midPricPo);
            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            // A pair without configured decimals falls back to 5, so parFactor below is never
            // 10^0.
            if (dps == 0) dps = 5;
            // Turns a modifier into a value scaled by the pair's decimals; with dps 4 the factor
            // is 10,000, so a bidVolModifier of 50 becomes 50 / 10,000 * 100 = 0.5, written
            // "0.50000".
            double parFactor = Math.Pow(10, dps);
            InitExperityDate(ccy1);
            // The initial expiry is the 6M tenor from ccy1's calendar. Rates are fetched for that
            // date, and the Expire Date row shows "6M" with this date.
            string expDate = CalExperityDate(ccy1, "6M");
            InterestRate rdrf = getRdRf(SelectPair, expDate);
            setComboxCurrency(new string[]{ccy1,ccy2});

            // j is the group number stored in GroupName. It is incremented after each group, so
            // every row in "Basis Terms" gets 0, "Market Data" 1, and so on.
            int j = 0;
            List<string> pointsList = new List<string>();
            List<string> forwardList = new List<string>();
            List<string> volList = new List<string>();
            List<string> priceList = new List<string>();
            List<string> deltaList = new List<string>();
            List<string> depoList = new List<string>();
            List<string> spreadDataList = new List<string>();
            foreach (string key in dicNames.Keys) {
                foreach (string name in (List<string>)dicNames[key]) {
                    DataRow dr = dt.NewRow();
                    // The two Depo placeholders become currency-specific names, e.g. "USD" +
                    // colDepo and "CNY" + colDepo. Later lookups find these rows by that composed
                    // name.
                    if (name == "Depo%1") dr["Name"] = ccy1 + colDepo; else if (name == "Depo%2") dr["Name"] = ccy2 + colDepo; else dr["Name"] = name;
                    // The Price unit starts as "<ccy2> Pips". Calling setComboxPrice also fills
                    // the Price unit combobox for that currency.
                    if (name == colPrice) {
                        dr["Name1"] = ccy2 + " Pips";
                        setComboxPrice(ccy2);
                    } else if (name == colPremium) dr["Name1"] = ccy2; else dr["Name1"] = "";
                    if (name == colDelta) { dr["Name"] = name; dr["Name1"] = "Fwd"; }

                    int lastDataRowIndex = 0;
                    // Index of the last leg column: 3 for a single leg, or 2 * leg + 1 (11 for
                    // five legs). The GroupName cell is the next index.
                    if (leg == 1) lastDataRowIndex = 3; else lastDataRowIndex = leg * 2 + 1;//数据表格最后一列的下标
                    if (name == colDirection) {
                        List<string> dirList = new List<string>();
                        // Butterfly sides: legs 1 and 4 are bought and legs 2 and 3 sold, each
                        // label prefixed by CustomerType, e.g. "Client Buy". Only NGridColumn0 and
                        // Leg1 are editable; ricobSide_EditValueChanged derives the other legs
                        // from Leg1.
                        if (OptionType == "Butterfly" || OptionType=="Vega Neutral Butterfly") {
                            dr["Leg0"] = "";
                            dr["NGridColumn0"] = dr["NGridColumn1"] = dr["NGridColumn2"] = dr["NGridColumn3"] = dr["NGridColumn4"] = ccy1;
                            dr["Leg1"] = dr["Leg4"] = CustomerType + " Buy";
                            dr["Leg3"] = dr["Leg2"] = CustomerType + " Sell";
                            dirList.Add("NGridColumn0");
                            dirList.Add("Leg1");
                        }
                        dicEditInt.Add(colDirection, dirList);
                    }
                    else if (name == colCallPut) {
                        List<string> clpList = new List<string>();
                        if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
                        {
                            // Legs 1 and 2 start as puts and legs 3 and 4 as calls. Only Leg0,
                            // NGridColumn1 and NGridColumn3 are editable, because the call/put
                            // handler copies NGridColumn1 into NGridColumn2 and NGridColumn3 into
                            // NGridColumn4.
                            dr["Leg0"] = dr["Leg1"] = dr["Leg2"] = dr["Leg3"] = dr["Leg4"] = ccy1;
                            dr["NGridColumn0"] = "";
                            dr["NGridColumn1"] = dr["NGridColumn2"] = "Put";
                            dr["NGridColumn3"] = dr["NGridColumn4"] = "Call";
                            clpList.Add("Leg0");
                            clpList.Add("NGridColumn1");
                            clpList.Add("NGridColumn3");
                        }
                        dicEditInt.Add(name, clpList);
                    }
                    else if (name == colStrike) {
                        List<string> strikeList = new List<string>();
                        if (OptionType == "Butterfly") {
                            dr["Leg0"] = "";
                            dr["NGridColumn0"] = colForward;
                            // All four legs start at the mid spot. The NGridColumn text names the
                            // strike rule: wings "2%OTMF" and body "ATMF" for a plain butterfly;
                            // wings "25D" and body "DNS" for the vega-neutral one.
                            dr["Leg1"] = dr["Leg2"] = dr["Leg3"] = dr["Leg4"] = midPricPo.Mid;
                            dr["NGridColumn1"] = dr["NGridColumn4"] = "2%OTMF";
                            dr["NGridColumn3"] = dr["NGridColumn2"] = "ATMF";
                            // Leg3 and NGridColumn3 are not in the editable list, so the third
                            // leg's strike cannot be typed directly.
                            strikeList.Add("NGridColumn0");
                            strikeList.Add("Leg1");
                            strikeList.Add("NGridColumn1");
                            strikeList.Add("Leg2");
                            strikeList.Add("NGridColumn2");
                            strikeList.Add("Leg4");
                            strikeList.Add("NGridColumn4");
                        }
                        else if (OptionType == "Vega Neutral Butterfly") {
                            dr["Leg0"] = "";
                            dr["NGridColumn0"] = colForward;
                            dr["Leg1"] = dr["Leg2"] = dr["Leg3"] = dr["Leg4"] = midPricPo.Mid;
                            dr["NGridColumn1"] = dr["NGridColumn4"] = "25D";
                            dr["NGridColumn3"] = dr["NGridColumn2"] = "DNS";
                            strikeList.Add("NGridColumn0");
                            strikeList.Add("Leg1");
                            strikeList.Add("NGridColumn1");
                            strikeList.Add("Leg2");
                            strikeList.Add("NGridColumn2");
                            strikeList.Add("Leg4");
                            strikeList.Add("NGridColumn4");
                        }
                        dicEditInt.Add(name, strikeList);
                    }
                    else if (name == colNotional) {
                        // The "N" format gives two decimals with group separators, e.g.
                        // "1,000,000.00" under an en-US culture. Validation and setVegaNeutral
                        // strip commas before parsing.
                        string notion = string.Format("{0:N}", 1000000);
                        List<string> notionList = new List<string>();
                        if (OptionType == "Butterfly") {
                            dr["NGridColumn0"] = "";
                            dr["Leg0"] = dr["Leg1"] = dr["Leg2"] = dr["Leg3"] = dr["Leg4"] = ccy1;
                            dr["NGridColumn3"] = dr["NGridColumn4"] = notion;
                            dr["NGridColumn1"] = dr["NGridColumn2"] = notion;
                            // Only NGridColumn1 is an editable leg notional for a plain butterfly.
                            // The vega-neutral variant also opens NGridColumn2, while
                            // setVegaNeutral and setVegaNeutralByNotional derive the legs that
                            // stay locked.
                            notionList.Add("Leg0");
                            notionList.Add("NGridColumn1");
                        }
                        else if (OptionType == "Vega Neutral Butterfly") {
                            dr["NGridColumn0"] = "";
                            dr["Leg0"] = dr["Leg1"] = dr["Leg2"] = dr["Leg3"] = dr["Leg4"] = ccy1;
                            dr["NGridColumn3"] = dr["NGridColumn4"] = notion;
                            dr["NGridColumn1"] = dr["NGridColumn2"] = notion;
                            notionList.Add("Leg0");
                            notionList.Add("NGridColumn1");
                            notionList.Add("NGridColumn2");
                        }
                        dicEditInt.Add(name, notionList);
                    }
                    else {
                        // All remaining rows are filled band by band: y == 1 is the total band, y
                        // >= 2 are the legs, and each band provides a name and a value column.
                        for (int y = 1; y < bandedGridView1.Bands.Count; y++) {
                            GridColumn nameColumn = bandedGridView1.Bands[y].Columns[0];
                            GridColumn valueColumn = bandedGridView1.Bands[y].Columns[1];
                            switch (name) {
                                case colPricingDate://定价日
                                    // Only the total band carries pricing date and time; leg cells
                                    // are blanked so the merged cells show nothing.
                                    if (y == 1) {
                                        dr[nameColumn.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        dr[valueColumn.FieldName] = DateTime.Now.ToString("HH:mm");
                                    } else {
                                        dr[nameColumn.FieldName] = "";
                                        dr[valueColumn.FieldName] = "";
                                    }
                                    break;
                                case colPair://货币
                                    dr[nameColumn.FieldName] = SelectPair;
                                    break;
                                case colSpotDate://即期价起息日
                                    dr[nameColumn.FieldName] = SpotDate_Pair;
                                    break;
                                case colType:
                                    dr[nameColumn.FieldName] = "European";
                                    // The total band shows the structure type passed in, and each
                                    // leg is labelled "Plain Vanilla".
                                    dr[valueColumn.FieldName] = y == 1 ? type : "Plain Vanilla";
                                    break;
                                case colSpot://即期价
                                    // In the total band the left cell holds the Full/Mid selector
                                    // and the right cell the mid spot rounded to dps; each leg
                                    // shows the spot in its left cell.
                                    if (y == 1) {
                                        dr[nameColumn.FieldName] = FullMid;
                                        dr[valueColumn.FieldName] = toStr(midPricPo.Mid, dps);
                                    } else {
                                        dr[nameColumn.FieldName] = toStr(midPricPo.Mid, dps);
                                    }
                                    break;
                                case colExpireDate://期权期限
                                    dr[nameColumn.FieldName] = "6M";
                                    dr[valueColumn.FieldName] = expDate;
                                    break;
                                case colModel://估价模型
                                    dr[nameColumn.FieldName] = "Black-Scholes";
                                    break;
                                case colVolSurface://波动率
                                    dr[nameColumn.FieldName] = getVolSurface(SelectPair);
                                    break;
                                case "Depo%1":
                                    // Depo%1 uses the foreign rate Rf and Depo%2 the domestic rate
                                    // Rd, both to five places. Only the total band's value column
                                    // is registered as editable for Depo1.
                                    if (y == 1) {
                                        dr[nameColumn.FieldName] = FullMid;
                                        dr[valueColumn.FieldName] = toFormat(rdrf.Rf, 5);
                                        depoList.Add(valueColumn.FieldName);
                                    } else {
                                        dr[nameColumn.FieldName] = toFormat(rdrf.Rf, 5);
                                    }
                                    break;
                                case "Depo%2":
                                    if (y == 1) {
                                        dr[nameColumn.FieldName] = FullMid;
                                        dr[valueColumn.FieldName] = toFormat(rdrf.Rd, 5);
                                    } else {
                                        dr[nameColumn.FieldName] = toFormat(rdrf.Rd, 5);
                                    }
                                    break;
                                case colPoints://远近掉期
                                    if (y == 1) {
                                        dr[nameColumn.FieldName] = FullMid;
                                        // Points and Forward start with Random.NextDouble()
                                        // values. setAllForwardByRdRf and setAllPointsdByForward
                                        // run on the table after the loop.
                                        dr[valueColumn.FieldName] = r.NextDouble().ToString("N5");
                                        pointsList.Add(nameColumn.FieldName);
                                        pointsList.Add(valueColumn.FieldName);
                                    } else {
                                        dr[nameColumn.FieldName] = r.NextDouble().ToString("N5");
                                    }
                                    break;
                                case colForward://外汇掉期
                                    if (y == 1) {
                                        dr[nameColumn.FieldName] = FullMid;
                                        dr[valueColumn.FieldName] = r.NextDouble().ToString("N5");
                                        forwardList.Add(valueColumn.FieldName);
                                    } else {
                                        dr[nameColumn.FieldName] = r.NextDouble().ToString("N5");
                                    }
                                    break;
                                case colVol://波动率
                                    // Vol, Price and Delta are filled only on legs (y != 1). Both
                                    // leg columns are registered as editable, so the total band
                                    // has no editable result cells.
                                    if (y != 1) {
                                        dr[nameColumn.FieldName] = r.NextDouble().ToString("N5");
                                        dr[valueColumn.FieldName] = r.NextDouble().ToString("N5");
                                        volList.Add(nameColumn.FieldName);
                                        volList.Add(valueColumn.FieldName);
                                    }
                                    break;
                                case colPrice://价格
                                    if (y != 1) {
                                        dr[nameColumn.FieldName] = r.NextDouble().ToString("N5");
                                        dr[valueColumn.FieldName] = r.NextDouble().ToString("N5");
                                        priceList.Add(nameColumn.FieldName);
                                        priceList.Add(valueColumn.FieldName);
                                    }
                                    break;
                                case colDelta://Delta
                                    if (y != 1) {
                                        dr[nameColumn.FieldName] = r.NextDouble().ToString("N5");
                                        dr[valueColumn.FieldName] = r.NextDouble().ToString("N5");
                                        deltaList.Add(nameColumn.FieldName);
                                        deltaList.Add(valueColumn.FieldName);
                                    }
                                    break;
                                case colVolSpreed:
                                    if (y != 1) {
                                        // Bid and ask vol spread use the scaling from parFactor
                                        // above; both leg columns are editable.
                                        dr[nameColumn.FieldName] = (bidVolModifier / parFactor * 100).ToString("N5");
                                        dr[valueColumn.FieldName] = (askVolModifier / parFactor * 100).ToString("N5");
                                        spreadDataList.Add(nameColumn.FieldName);
                                        spreadDataList.Add(valueColumn.FieldName);
                                    }
                                    break;
                            }
                        }
                    }
                    // Writes the group number into the column after the last leg column, which is
                    // GroupName in both the single-leg and multi-leg layouts.
                    dr[lastDataRowIndex+1] = j;
                    dt.Rows.Add(dr);
                }
                j++;
            }
            // DeltaAmount and Vega reuse the Vol list instance, so they are editable in exactly
            // the same leg columns as Vol.
            dicEditInt.Add(colVol, volList);
            dicEditInt.Add(colPrice, priceList);
            dicEditInt.Add(colForward, forwardList);
            dicEditInt.Add(colPoints, pointsList);
            dicEditInt.Add("Depo%", depoList);
            dicEditInt.Add(colDelta, deltaList);
            dicEditInt.Add(colDeltaAmount, volList);
            dicEditInt.Add(colVolSpreed, spreadDataList);
            dicEditInt.Add(colVega, volList);
            // Recalculation order: editability, sides, forwards from rates, points from forwards,
            // strikes, vols, greeks, optional vega-neutral notionals, vega, price, premium and
            // delta amounts. The edit handlers below repeat this order for their own subsets.
            ChanagedColumnEdit();
            setDirection();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllStrike();
            setAllVol();
            setGreeks("");
            if (OptionType == "Vega Neutral Butterfly")
            {
                setVegaNeutral();
            }
            setVega();
            setPrice(ccy2 + PriceType);
            setPremium(ccy2);
            setAllDeltaAmountByDeltaAndNotional(true);
            CalFwd(SelectPair);
            // The table is bound only after it is complete, so the grid never draws a half-filled
            // table.
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            // Groups are expanded so every section is visible at once.
            bandedGridView1.ExpandAllGroups();
        }
        /// <summary>
        /// 设置可编辑列
        /// </summary>
        void setDefaultEditColumn()
        {
            // editName1 lists rows whose total-band left cell is editable and editName2 those
            // whose right cell is. "Depo%" stands for both deposit rows, because isEditBool maps
            // any name containing "Depo%" to it.
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colPair);
            editName1.Add(colSpot);
            editName1.Add(colType);
            editName1.Add(colExpireDate);
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);
            editName1.Add("Depo%");
            editName2.Add(colSpot);
            editName2.Add(colExpireDate);
        }
        /// <summary>
        /// Combine the cells and draw underline
        /// </summary>
        void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            // The painter is created on Load and bands are created by loadUI; before both exist
            // there is nothing to merge.
            if (myGridPainter == null) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0) return;
            int i = 0;
            // Walks data rows in table order, mapping each index to its grid row handle, so merges
            // follow the rows while groups are expanded.
            foreach (DataRow dRow in dt.Rows)
            {
                string name = dRow["Name"].ToString();//每行的列名
                int handle = bandedGridView1.GetRowHandle(i);
                for (int y = bandedGridView1.Bands.Count, j = 1; j < y; j++)
                {
                    // Rows with no separate editable left and right values, such as Pair, Vol
                    // Surface, greeks and Model, get name and value merged into one cell in every
                    // data band.
                    if (name != colVolSpreed && name != colStrike && name != colNotional
                        && name != colPricingDate && name != colDirection && name != colCallPut
                        && name != colSpot && name != colExpireDate && name != colType
                        && name != colPoints && name != colForward && !name.Contains("Depo")
                        && name != colVol && name != colPrice && name != colPremium)
                    {
                        MyMergedCell MC = new MyMergedCell(handle, bandedGridView1.Bands[j].Columns[0], bandedGridView1.Bands[j].Columns[1]);
                        myGridPainter.DrawMergedCell(MC, e);
                    }
                    // Market rows keep two cells in the total band (selector plus value) but merge
                    // them in each leg band, where only one value is shown.
                    if (name == colPoints || name == colForward || name == colSpot ||  name.Contains("Depo"))
                    {
                        if (j != 1)
                        {
                            MyMergedCell MC = new MyMergedCell(handle, bandedGridView1.Bands[j].Columns[0], bandedGridView1.Bands[j].Columns[1]);
                            myGridPainter.DrawMergedCell(MC, e);
                        }
                    }
                }
                // In the label band, Name and Name1 are merged unless the row uses Name1 for a
                // unit or refresh selector.
                if (name != colPremium && name != colSpot && name != colPrice && name != colForward && name != colVol && name != colDelta)
                {
                    MyMergedCell MC = new MyMergedCell(handle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(MC, e);
                }
                if (name == colVol || name == colPremium || name == colPrice || name == colForward || name == colSpot || name == colDelta)
                {
                    // Rows with a Name1 control are drawn with each label cell merged only with
                    // itself, so Name and Name1 stay separate.
                    MyMergedCell MC = new MyMergedCell(handle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[0]);
                    myGridPainter.DrawMergedCell(MC, e);
                    MyMergedCell MC1 = new MyMergedCell(handle, bandedGridView1.Bands[0].Columns[1], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(MC1, e);
                }
                i++;
            }
        }
        /// <summary>
        /// 判断每一行那些可编辑，which cell can edit
        /// </summary>
        void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Negative handles are group rows. For data rows the handle is converted to a table
            // index before the row name is read.
            if (e.RowHandle < 0) return;
            int rowHandle = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[rowHandle]["Name"].ToString();
            if (e.Column.FieldName.Contains("Leg"))//列名是Leg的才能编辑
            {
                // Leg columns are the left cell of each band. The editor depends only on the row's
                // name: date picker for pricing date, tenor list for expiry, side list for
                // Direction, and so on.
                switch (name) {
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
                        e.RepositoryItem =this.ricobVolSurface ;
                        break;
                }

                if (e.Column.FieldName == "Leg0")
                {
                    // Leg0 of Points, Forward and the Depo rows is the total band's Full/Mid
                    // selector, so the Full/Mid combobox overrides any earlier choice.
                    if (name == colPoints||name==colForward)
                            e.RepositoryItem = this.ricobFullMid;
                    else if(name.Contains(colDepo)){
                        e.RepositoryItem =this.ricobFullMid ;
                    }
                }
            }
            else if(e.Column.FieldName=="Name1")
            {
                // Name1 hosts the refresh button for Spot, Forward and Vol, and the unit pickers
                // for Price, Premium and Delta.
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
               
            }else if (e.Column.FieldName.Contains("NGridColumn"))//单独的一条线
            {
                // NGridColumn cells are the right cell of each band: time for pricing date,
                // call/put, expiry date, currency for Direction and the free-text notional.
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
                // For non-vanilla structures the total band's strike cell becomes the strike-type
                // picker, which rewrites the suffix of every leg strike.
                if (OptionType != "Plain Vanilla")
                {
                    if (e.Column.FieldName == "NGridColumn0" && name == colStrike)
                    {
                        e.RepositoryItem = this.ricobStrikeType;
                    }
                }
            }
        }
        /// <summary>
        /// 改变EditType
        /// </summary>
        void ricobType_EditValueChanged(object sender, EventArgs e)
        {
            // Ignored while a rebuild is in progress. A user pick rebuilds the whole table for the
            // new type.
            if(LoadStatus)return;
            string str = (sender as ComboBoxEdit).Text;
            OptionType=str;
            loadUI(str);
        }
        /// <summary>
        /// 加载界面table
        /// </summary>
        void loadUI(string name)
        {
            // Only the two butterfly types build bands and rows. For any other name the existing
            // table stays, but listeners are still notified. LoadStatus is held for the whole
            // rebuild.
            LoadStatus = true;
            if (name == "Butterfly" || name=="Vega Neutral Butterfly")
            {
                setBandedGridColumn(5);
                setDataTable(5, name);
            }
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            LoadStatus = false;
        }
        /// <summary>
        /// 控制grid控件 灯光是否显示
        /// </summary>
        private void setUIStatus(bool status)
        {
            // Can be called from any thread: off the UI thread it re-invokes itself through the
            // control. true hides the overlay and false shows it over the grid.
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(setUIStatus);
                this.Invoke(d, new object[] { status });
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
        /// Currency Pair Event
        /// </summary>
        void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            // Changing pair rebuilds the table from scratch for the current type, dropping all
            // edits, since rates, spot and currencies all depend on the pair.
            string str = (sender as ComboBoxEdit).Text;
            SelectPair = str;
            loadUI(OptionType);
        }
        delegate void setCombox(string[] strs);

        /// <summary>
        /// The currency and premium comboboxes always receive the same list, so premium can only be
        /// quoted in one of the pair's currencies.
        /// </summary>
        void setComboxCurrency(string[] strs)
        {
            if (this.InvokeRequired)
            {
                setCombox d = new setCombox(setComboxCurrency);
                this.Invoke(d, new object[] { strs });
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


        delegate void setList(List<FxoPair> pairs);
 
        /// <summary>
        /// Chooses the default pair: the first entry, but "USD/CNY" whenever it is present. For
        /// example ["EUR/USD", "USD/CNY"] selects "USD/CNY", and an empty list sets SelectPair to
        /// "".
        /// </summary>
        void setComboxPair(List<FxoPair> pairs)
        {
            if (this.InvokeRequired)
            {
                setList d = new setList(setComboxPair);
                this.Invoke(d, new object[] { pairs });
            }
            else
            {
                ricobPair.Items.Clear();
                SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
                foreach (FxoPair str in pairs)
                {
                    if (str.Pair == "USD/CNY")
                        SelectPair = str.Pair;
                    ricobPair.Items.Add(str.Pair);
                }
            }
        }
        /// <summary>
        /// Which Row Click
        /// </summary>
        void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Moving to another row closes editing of the column that was open, so an edit cannot
            // carry on into a non-editable row.
            EndEditing();
        }
        /// <summary>
        /// Which Column Click
        /// </summary>
        void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }
        /// <summary>
        /// 可编辑列变色
        /// </summary>
        void bandedGridView1_Click(object sender, EventArgs e)
        {
            // A click only opens the focused cell if isEditBool allows it; the Chinese summary
            // refers to the colouring that CustomDrawCell applies.
            BeginEditing();
        }
        /// <summary>
        /// Begin Editing
        /// </summary>
        void BeginEditing()
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                // Needs at least a label band and one data band; with one band or none nothing can
                // be edited.
                if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1) return;
                GridColumn focuscol = bandedGridView1.FocusedColumn;
                if (focuscol != null)//选择表格的不同列进行编辑
                {
                    int selecthandle = bandedGridView1.GetSelectedRows()[0];
                    selecthandle = bandedGridView1.GetDataSourceRowIndex(selecthandle);
                    rowHandle = selecthandle;
                    // The rowHandle field temporarily holds the table index of the selected row;
                    // editingColumn remembers which column EndEditing must lock again.
                    if (isEditBool(rowHandle, focuscol))
                    {
                        focuscol.OptionsColumn.AllowEdit = true;
                        editingColumn = focuscol;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                    }
                }
            }
        }
        /// <summary>
        /// End Editing
        /// </summary>
        void EndEditing()
        {
            // Prefers the column opened by BeginEditing, so editing is closed even when focus has
            // already moved to another column.
            GridColumn focuscol = editingColumn ?? bandedGridView1.FocusedColumn;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1) return;
            if (bandedGridView1.GetSelectedRows().Length != 0)
            {
                for (int y = bandedGridView1.Bands.Count, j = 1; j < y; j++)
                {
                    DevExpress.XtraGrid.Views.BandedGrid.GridBand gbrid = bandedGridView1.Bands[j];
                    // Only a column belonging to a data band (index 1 or more) is locked again;
                    // label columns are never opened.
                    if (focuscol != null && (focuscol == gbrid.Columns[0] || focuscol == gbrid.Columns[1]))
                    {
                        focuscol.OptionsColumn.AllowEdit = false;
                        editingColumn = null;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int selecthandle = bandedGridView1.GetSelectedRows()[0];
                        selecthandle = bandedGridView1.GetDataSourceRowIndex(selecthandle);
                        rowHandle = selecthandle;
                        bandedGridView1.RefreshRowCell(rowHandle, focuscol);
                        rowHandle = -1;
                    }
                }
            }
        }
        /// <summary>
        /// Row index shared by BeginEditing and EndEditing; it is -1 whenever no cell is being
        /// finished.
        /// </summary>
        private int rowHandle = -1;
        /// <summary>
        /// Column opened by BeginEditing and still editable, or null.
        /// </summary>
        private GridColumn editingColumn = null;
        /// <summary>
        /// refresh point,forward
        /// </summary>
        void riBtnRefresh_Click(object sender, EventArgs e)
        {
            // Runs one of three refreshes, depending on which row's Name1 button was pressed.
            // LoadStatus is held so the cell writes inside do not start CellValueChanged.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                LoadStatus = true;
                int selectHandle = bandedGridView1.GetSelectedRows()[0];
                selectHandle = bandedGridView1.GetDataSourceRowIndex(selectHandle);
                string name = dt.Rows[selectHandle]["Name"].ToString();
               if(name==colSpot){//refresh spot
                 // Spot refresh: fetches a new mid, stores it in dicPricPo, forces the display
                 // back to Mid and stamps pricing date and time with the current clock before
                 // recalculating everything that depends on spot.
                 PricPo midPricPo =getMidPric(SelectPair);
                 addPricPo(colSpot, midPricPo);
                 setFullMidChanged(colSpot,"Mid");
                    DataRow[] drs2 = dt.Select("name ='Pricing Date'");//refresh pricing date
                    if (drs2 != null && drs2.Count() > 0)
                    {
                        drs2[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                        drs2[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
                    }
                    setAllStrike();
                    setAllVol();
                    setGreeks("");
                    setVegaNeutral();
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                 // Clearing these marks removes the teal highlight CustomDrawCell draws on
                 // user-changed cells, since the values come from the market again.
                 if (dicCellChanged != null && dicCellChanged.Count > 0)
                    {
                        if (dicCellChanged.ContainsKey(colSpot))
                        {
                       dicCellChanged.Remove(colSpot);//刷新，重新变色
                        }
                        if (dicCellChanged.ContainsKey(colPricingDate))
                            dicCellChanged.Remove(colPricingDate);
                    }
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                }
                else if(name==colVol)
                {
                    // Vol refresh recomputes vols from the surface and everything after them, then
                    // removes the edited marks from Vol and Vol Spread.
                    setAllVol();
                    setGreeks("");
                    setVegaNeutral();
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    if (dicCellChanged != null && dicCellChanged.Count > 0)
                    {
                        if (dicCellChanged.ContainsKey(colVolSpreed))
                        {
                            dicCellChanged.Remove(colVolSpreed);//刷新，重新变色
                        }
                        if (dicCellChanged.ContainsKey(colVol))
                        {
                            dicCellChanged.Remove(colVol);//刷新，重新变色
                        }
                    }
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                }
                else if (name == colForward)
                {
                    // Forward refresh first resets Points and both Depo selectors to "Mid" and
                    // copies the Spot row's Full/Mid choice to the forward display. It then
                    // reloads the rates for the current expiry and rebuilds forwards and points
                    // from them.
                    string ccy1 = SelectPair.Split('/')[0];
                    string ccy2 = SelectPair.Split('/')[1];
                    DataRow[] drs1 = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'",colPoints,ccy1+colDepo,ccy2+colDepo));
                    foreach(DataRow d in drs1)
                    {
                      d["Leg0"] = "Mid";
                    }
                    DataRow[] fullrow = dt.Select(string.Format("name='{0}'",colSpot));
                    setForwordType(colSpot, fullrow[0]["Leg0"]?.ToString() ?? "");
                    setRefreshRdRf();
                    setAllForwardByRdRf();
                    setAllPointsdByForward();
                    setPrice("");
                    setPremium("");
                    if (dicCellChanged != null && dicCellChanged.Count > 0)
                    {
                        if (dicCellChanged.ContainsKey(colPoints))
                        {
                            dicCellChanged.Remove(colPoints);//刷新，重新变色
                        }
                        if (dicCellChanged.ContainsKey(colForward))
                        {
                            dicCellChanged.Remove(colForward);//刷新，重新变色
                        }
                        if (dicCellChanged.ContainsKey(ccy1 + colDepo))
                        {
                            dicCellChanged.Remove(ccy1 + colDepo);//刷新，重新变色
                        }
                        if (dicCellChanged.ContainsKey(ccy2 + colDepo))
                        {
                            dicCellChanged.Remove(ccy2 + colDepo);//刷新，重新变色
                        }
                    }
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                }
                LoadStatus = false;
                
            }
        }
        /// <summary>
        /// 根据expire date刷新rd,rf
        /// </summary>
        void setRefreshRdRf()
        {
            // Reads the expiry from the total band's value cell and removes the slashes, e.g.
            // "2025/06/30" becomes "20250630", before requesting rates. Rates are written with
            // four decimals.
            DataRow[] drs = dt.Select("name ='Expire Date'");
            string expireDate = drs[0][bandedGridView1.Bands[1].Columns[1].FieldName]?.ToString() ?? "";
            InterestRate rdrf = getRdRf(SelectPair,expireDate.Replace("/",""));
           string ccy1=SelectPair.Split('/')[0];
           string ccy2=SelectPair.Split('/')[1];
           DataRow[] drRows = dt.Select(string.Format("name = '{0}{1}' or name='{2}{3}'",ccy1,colDepo,ccy2,colDepo));
           int i=1;
           int y = bandedGridView1.Bands.Count;
           // For non-vanilla types the loop skips the total band's left cell (the Full/Mid
           // selector), writes each leg's left cell, and writes NGridColumn0 on every pass.
           if (OptionType != "Plain Vanilla") i = 2;
            for (; i < y; i++)
            {
                GridColumn nameCol = bandedGridView1.Bands[i].Columns[0];
                GridColumn valueCol = bandedGridView1.Bands[i].Columns[1];
                foreach (DataRow dr in drRows)
                {
                    string name = dr["name"]?.ToString() ?? "";
                    if (name == ccy1+colDepo)
                    {
                        if(OptionType=="Plain Vanilla")dr[valueCol.FieldName] = toFormat(rdrf.Rf, 4);
                        else{
                           dr[nameCol.FieldName] = toFormat(rdrf.Rf, 4);
                           dr["NGridColumn0"] = toFormat(rdrf.Rf, 4);
                        }
                    }else if (name == ccy2 + colDepo) {
                        if(OptionType=="Plain Vanilla")dr[valueCol.FieldName] = toFormat(rdrf.Rd, 4);
                        else
                        {
                            dr[nameCol.FieldName] = toFormat(rdrf.Rd, 4);
                            dr["NGridColumn0"] = toFormat(rdrf.Rd, 4);
                        }
                    }
                }
            }
        
        }
        //2 day 1m 2m->yyyy/MM/dd
       public virtual string calValueDate(string tenor, string ccy)
        {
            // Uses the data-centre time as the base date, passed to the service as a yyyyMMdd
            // integer, and advances it by the tenor on the currency's calendar. A '.' in the
            // currency argument is turned into '/', and the result is returned as "yyyy/MM/dd".
            string value = "";
            DateTime tomorrow =BasePricingUI.DBTime;//默认用数据中心Time
            int tomorrowInt=0;
            int.TryParse(tomorrow.ToString("yyyyMMdd"),out tomorrowInt);
            tomorrow = this.IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), tomorrowInt, tenor);
            value = tomorrow.ToString("yyyy/MM/dd");
            return value;
        }
        /// <summary>
        /// get VolSurface
        /// </summary>
        /// <param name="pair">Pair</param>
       public virtual string getVolSurface(string pair)
        {
            // Fills the surface picker from dicVolsurface whenever the pair has an entry, whether
            // or not the service returns a default. The return value is that default's short name,
            // or "" when there is none.
            DxVolsurface volsurface = this.IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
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
        delegate void ComboxVolSurface(List<DxVolsurface> list);

        void setComboxVolSurface(List<DxVolsurface> list)
        {
            if (this.InvokeRequired)
            {
                ComboxVolSurface d = new ComboxVolSurface(setComboxVolSurface);
                this.Invoke(d, new object[] { list });
            }
            else
            {
                // Clears the picker before adding items, so repeated calls never duplicate
                // surfaces.
                ricobVolSurface.Items.Clear();
                foreach (DxVolsurface l in list)ricobVolSurface.Items.Add(l.VolsurfaceShortname);
            }
        }
        /// <summary>
        /// show group name
        /// </summary>
        void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            //显示分组名
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info != null)
            {
                // The group value is the number from GroupName, e.g. "2" is shown as "Spread
                // Data". Numbers outside 0 to 4 keep the grid's default text.
                string num = info.EditValue.ToString();
                switch (num)
                {
                    case "0"://显示分组名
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
        /// 刷新Band(select)
        /// </summary>
        void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Stops when nothing is selected, during programmatic writes (LoadStatus), or when
            // ValidatingEditor did not set iw, so rejected input never starts a recalculation.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (LoadStatus) return;
            if(!iw)return;
            // The overlay is shown here and hidden at the end, after whichever branch of the
            // switch runs.
            setUIStatus(false);
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr1 = dt.Rows[rowHandle];
            string name = dr1["name"]?.ToString() ?? "";
            int bandcount = bandedGridView1.Bands.Count;
            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            int currIndex = getBandIndex(e.Column);//当前是第几个band
            dps = dps == 0 ? 5 : dps;
            // Records the edited field under the row name without duplicates; CustomDrawCell
            // paints every recorded cell teal until a refresh removes the entry.
            if (!dicCellChanged.ContainsKey(name)) {
                List<string> lis = new List<string>();
                lis.Add(e.Column.FieldName);
                dicCellChanged.Add(name, lis);
            }else {
                List<string> lis = dicCellChanged[name];
                if (!lis.Contains(e.Column.FieldName))lis.Add(e.Column.FieldName);
            }
            switch (name) {
                case colStrike://计算波动率-->计算Depo%、Fwd-->根据Delta计算Strike
                    // Only leg bands (index above 1) react; a total-band strike edit is only
                    // recorded.
                    if (currIndex>1)
                    {
                        StrikePriceOrType(e);
                        string str=e.Value.ToString().ToLower();
                        // A delta strike such as "25d" or "dns" already fixes the vol, so only
                        // greeks and the delta total are refreshed. A price strike also
                        // recalculates the vol.
                        Regex reg=new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
                        if(str=="dns"|| reg.IsMatch(str)){
                            setGreeks("");//有资产价格改变，刷新希腊值,刷新total greek
                            setSumDelta();
                        }else{
                            setAllVol();
                            setGreeks("");//有资产价格改变，刷新希腊值,刷新total greek
                        }
                        // The solve target decides what follows a strike change: recompute delta
                        // amounts, back out notional, or back out vol for this leg. Any other
                        // target recomputes delta amounts.
                        if (solveTarge == SolveTargeType.DeltaAmount) setAllDeltaAmountByDeltaAndNotional(true);
                        else if (solveTarge == SolveTargeType.Notional) setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else if(solveTarge == SolveTargeType.Volatility){
                            GridColumn dataColumn = getShowGridColumn(currIndex);
                            setVolByStrikeOrP(currIndex, dataColumn);
                        }else setAllDeltaAmountByDeltaAndNotional(true);
                        setVegaNeutral();
                        setVega();
                        setPrice("");
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colSpot:
                    // Only the right cell is typed spot; a new spot rebuilds strikes, forwards
                    // from points and everything after them.
                    if (e.Column.FieldName.Contains("NGridColumn")){
                        setPricePo(e.Value?.ToString() ?? "", colSpot, rowHandle);
                        setFullMidChanged(colSpot, "");
                        setAllStrike();
                        setAllForwardByPoints();
                        setAllVol();
                        setGreeks("");//有资产价格改变，刷新希腊值
                        setVegaNeutral();
                        setVega();
                        setPrice("");
                        setPremium("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colNotional://反算波动率-->计算DeltaAmount
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // After storing the notional, a Strike solve target derives delta from
                        // delta amount and notional, then strike and vol from that delta.
                        // Otherwise delta amounts follow the new notional.
                        setNotional(e, rowHandle);
                        if (solveTarge == SolveTargeType.DeltaAmount) setAllDeltaAmountByDeltaAndNotional(true);
                        else if (solveTarge == SolveTargeType.Strike)//根据DeltaAmount求Delta的Strike
                        {
                            setAllDeltaByDeltaAmountAndNotional();
                            setAllStrikePriceAndTypeByDelta();
                            setAllVol();
                            setGreeks("");//有资产价格改变，刷新希腊值
                            setVega();
                            setPrice("");
                        }
                        else setAllDeltaAmountByDeltaAndNotional(true);
                        setPremium("");
                        // A notional edit in a band whose caption contains "Leg2" resizes the
                        // other pair through setVegaNeutral; a "Leg1" edit runs the inverse,
                        // setVegaNeutralByNotional.
                        string caption = bandedGridView1.Bands[getBandIndex(e.Column)].Caption;
                        if (caption.Contains("Leg2")) setVegaNeutral();
                        else if (caption == "Leg1") setVegaNeutralByNotional();
                        setVega();
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colPricingDate: {
                    // Pricing date lives only in the total band. The parsed value is rewritten as
                    // "yyyy/MM/dd" for the left cell or "HH:mm" for the right cell; unparsable
                    // input leaves the cell as typed.
                    GridColumn dc1 = bandedGridView1.Bands[1].Columns[0];
                    GridColumn dc2 = bandedGridView1.Bands[1].Columns[1];
                    DateTime d1 = DateTime.Now;
                    if (e.Column == dc1){
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out d1)){
                            dr1[dc1.FieldName] = d1.ToString("yyyy/MM/dd");
                        }
                    }else{
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out d1)){
                            dr1[dc2.FieldName] = d1.ToString("HH:mm");
                            gridControl1.RefreshDataSource();
                        }
                    }
                    break; }
                case colExpireDate://刷新其他列的日期
                    // A parsed expiry date is copied into the value cell of every data band,
                    // keeping all legs on the same expiry.
                    DateTime d2 = DateTime.Now;
                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out d2)){
                        int bandIndex = bandedGridView1.Bands.Count;
                        for (int i = 1; i < bandIndex; i++){
                            GridColumn dataColumn = bandedGridView1.Bands[i].Columns[1];
                            dr1[dataColumn.FieldName] = d2.ToString("yyyy/MM/dd");
                        }
                        gridControl1.RefreshDataSource();
                    }
                    break;
                case colPoints://刷新forward
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // The total-band value is normalised to five places by ValueFormat. Each
                        // leg's left cell receives the raw typed text, and the forwards are then
                        // rebuilt from points.
                        string date = ValueFormat(name, e.Value?.ToString() ?? "", 5);
                        dr1[e.Column.FieldName] = date;
                        for (int i = 2; i < bandcount; i++)
                        {
                            GridColumn dc = bandedGridView1.Bands[i].Columns[0];
                            dr1[dc.FieldName] = e.Value?.ToString() ?? "";
                        }
                        setPricePo(e.Value?.ToString() ?? "", colPoints, rowHandle);
                        setAllForwardByPoints();
                        setAllStrikePriceByForward();
                        setGreeks("");
                        setVegaNeutral();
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
                        // As for points, but the forward is formatted with the pair's decimals,
                        // and the points are rebuilt from the forward.
                        string date = ValueFormat(name, e.Value?.ToString() ?? "", dps);
                        dr1[e.Column.FieldName] = date;
                        for (int i = 2; i < bandcount; i++)
                        {
                            GridColumn dc = bandedGridView1.Bands[i].Columns[0];
                            dr1[dc.FieldName] = e.Value?.ToString() ?? "";
                        }
                        setPricePo(e.Value?.ToString() ?? "", colForward, rowHandle);
                        setAllPointsdByForward();
                        setAllStrikePriceByForward();
                        setGreeks("");
                        setVegaNeutral();
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                case colVol://波动率-->Price
                    // Stores the vol to five places and passes it to ChangeVol with seven. With a
                    // Strike solve target the strike follows the vol; otherwise the vol spread is
                    // adjusted to match.
                    dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 5);
                    ChangeVol(currIndex, toDouble(e.Value,7), e.Column);
                    if (solveTarge == SolveTargeType.Strike)
                    {
                        setStrikeByPOrVol(currIndex, e.Column);
                    }
                    else
                    {
                        setVolSpreadbyVol(e.Column, toDouble(e.Value, 5));
                    }
                    setGreeks("");//有资产价格改变，刷新希腊值
                    setVegaNeutral();
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;
                case colPrice://P-->Vol-->Strike
                    // Any Leg or NGridColumn edit in the Price row rewrites the typed cell, then
                    // rebuilds the total band's two cells from all legs, signed by each leg's
                    // side.
                    if (e.Column.FieldName.Contains("Leg")||e.Column.FieldName.Contains("NGridColumn"))
                        {
                            bool f = false;
                            if (dt.Rows[rowHandle]["name1"].ToString().Contains("Pips")) f = true;
                            dt.Rows[rowHandle][e.Column.FieldName] =f? toFormat(e.Value, 5):toStr(e.Value, 5);
                            // Example for a Bank with legs Buy 1.0/1.2, Sell 0.5/0.6, Sell
                            // 0.5/0.6, Buy 0.3/0.4. Buys add left to sumBuy and right to sumSell,
                            // while sells subtract right from sumBuy and left from sumSell. The
                            // result is sumBuy 0.1 and sumSell 0.6. For a Client the roles of the
                            // two cells are swapped.
                            double sumBuy = 0, sumSell = 0;
                            DataRow[] drdir = dt.Select("name='Direction'");
                            string clientD = "";
                            for (int i = 2; i < bandcount; i++)//根据价格计算
                            {
                                GridColumn dc = bandedGridView1.Bands[i].Columns[0];
                                GridColumn dc2 = bandedGridView1.Bands[i].Columns[1];
                                double buy=0,sell = 0;
                                string str = drdir[0][dc.FieldName]?.ToString() ?? "";
                                double.TryParse(dr1[dc.FieldName]?.ToString() ?? "", out buy);
                                double.TryParse(dr1[dc2.FieldName]?.ToString() ?? "", out sell);
                                // Only the first leg's side fixes the orientation: a Bank buy or a
                                // Client sell gives "Bid", which puts sumBuy on the left; anything
                                // else swaps the two totals.
                                if (i == 2 )
                                {
                                    if ((str.Contains("Buy")&&CustomerType=="Bank")||(str.Contains("Sell")&&CustomerType=="Client"))
                                    {
                                        clientD = "Bid";
                                    }
                                    else
                                    {
                                        clientD = "Sell";
                                    }
                                }
                                if (CustomerType == "Bank")
                                {
                                    if (str.Contains("Buy"))
                                    {
                                        sumBuy += buy;
                                        sumSell += sell;
                                    }
                                    else
                                    {
                                        sumBuy -= sell;
                                        sumSell -= buy;
                                    }
                                }else
                                {
                                    if (str.Contains("Buy"))
                                    {
                                        sumBuy += sell;
                                        sumSell += buy;
                                    }
                                    else
                                    {
                                        sumBuy -= buy;
                                        sumSell -= sell;
                                    }
                                }
                            }
                            if (clientD =="Sell")
                            {
                                dr1[bandedGridView1.Bands[1].Columns[0].FieldName] =f? toFormat(sumSell, 5):toStr(sumSell, 5);
                                dr1[bandedGridView1.Bands[1].Columns[1].FieldName] =f? toFormat(sumBuy, 5):toStr(sumBuy, 5);
                            }
                            else
                            {
                                dr1[bandedGridView1.Bands[1].Columns[0].FieldName] =f? toFormat(sumBuy, 5):toStr(sumBuy, 5);
                                dr1[bandedGridView1.Bands[1].Columns[1].FieldName] =f? toFormat(sumSell, 5):toStr(sumSell, 5);
                            }
                            // After the price is stored, the solve target picks what to back out
                            // from it: strike, vol, or (by default) both vol and strike.
                            setPByPrice(currIndex, e.Column);
                            if (solveTarge == SolveTargeType.Strike)
                            {
                                setStrikeByPOrVol(currIndex, e.Column);
                            }
                            else if(solveTarge == SolveTargeType.Volatility){
                                setVolByStrikeOrP(currIndex, getShowGridColumn(currIndex));
                            }
                            else
                            {
                                 setVolAndStrikePriceByP(currIndex, e.Column);
                            }
                            setGreeks("P");//有资产价格改变，刷新希腊值
                            setVegaNeutral();
                            setVega();
                            setPremium("");
                            setAllDeltaAmountByDeltaAndNotional(true);
                            gridControl1.RefreshDataSource();
                            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                        }
                        break;
                case colDelta://根据Delta计算Strike-->Price
                    // Delta is typed in percent and handed to setVol divided by 100, so 25 becomes
                    // 0.25. Strike and type then follow from that delta for this leg only.
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 5);
                        double delta = 0;
                        double.TryParse(e.Value?.ToString() ?? "", out delta);
                        setVol(delta / 100, "D", getBandIndex(e.Column));
                        setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                        setGreeks("");//有资产价格改变，刷新希腊值,刷新total greek
                        setVegaNeutral();
                        setVega();
                        setPrice("");
                        setPremium("");
                        setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colDeltaAmount://根据DeltaAmount计算Notional-->Strike-->Price
                    // With a Strike solve target the delta is derived from delta amount and
                    // notional, then strike and vol from that delta. Notional or any other target
                    // backs out the notional instead.
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        double deltaAmount = 0;
                        double.TryParse(e.Value?.ToString() ?? "", out deltaAmount);
                        dt.Rows[rowHandle][e.Column.FieldName] = toFormat(deltaAmount, 5);
                        if (solveTarge == SolveTargeType.Notional) setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else if (solveTarge == SolveTargeType.Strike)
                        {
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), true);//根据deltaAmount和Notional反算Delta
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));//根据Delta反算Strike
                            setAllVol();
                            setGreeks("");//有资产价格改变，刷新希腊值,刷新total greek
                            setVegaNeutral();
                            setVega();
                            setPrice("");
                        }
                        else
                        {
                            setNotionalByDetlaAmount(getBandIndex(e.Column));//根据deltaAmount反算Notional
                        }
                        setAllDeltaAmountByDeltaAndNotional(false);
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVega://根据VEGA-->计算legs 中Notional
                    // Sums the left cells of all legs after stripping commas, e.g. 1,200 and -300
                    // give 900. The sum is written to Leg0, then the edited leg's notional is
                    // resized to reach the typed vega.
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 5);
                        double sumVega = 0;
                        for (int i = 2; i < bandcount; i++)
                        {
                            double value = 0;
                            GridColumn dc = bandedGridView1.Bands[i].Columns[0];
                            double.TryParse((dt.Rows[rowHandle][dc.FieldName]?.ToString() ?? "").Replace(",", ""), out value);
                            sumVega += value;
                        }
                        // A zero total is written as a plain "0" rather than through toFormat.
                        dt.Rows[rowHandle]["Leg0"] = sumVega == 0 ? "0" : toFormat(sumVega, 5);
                        setNotionalByVega(getBandIndex(e.Column));
                        setAllDeltaAmountByDeltaAndNotional(true);
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVolSpreed://变化bidvol、mindvol-->vol--> strike-->price
                    // New bid/ask spread values feed back into the leg's vol, then into greeks,
                    // price, premium and delta amounts.
                    dr1[e.Column.FieldName] = toFormat(e.Value, 5);
                    setVolByVolSpread(getBandIndex(e.Column));
                    setGreeks("");//有资产价格改变，刷新希腊值
                    setVegaNeutral();
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;

                default:
                    // Deposit edits count only in the right cells. The value is copied to each
                    // leg's left cell, and forwards, points and all later values are rebuilt from
                    // the new rates.
                    if(name.Contains("Depo%") && e.Column.FieldName.Contains("NGridColumn"))
                    {
                        dt.Rows[rowHandle][e.Column.FieldName] = e.Value?.ToString() ?? "";
                        setPricePo(e.Value?.ToString() ?? "", name, rowHandle);
                        for (int i = 2; i < bandcount; i++)
                        {
                            GridColumn dc = bandedGridView1.Bands[i].Columns[0];
                            dr1[dc.FieldName] = e.Value?.ToString() ?? "";
                        }
                        setAllForwardByRdRf();
                        setAllPointsdByForward();
                        setAllStrike();
                        setAllVol();
                        setGreeks("");
                        setVegaNeutral();
                        setVega();
                        setPrice("");
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
            }
            setUIStatus(true);
        }
        /// <summary>
        /// 同合同下单：改变了的cell变色
        /// </summary>
        void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Reads the row name for each cell through the data index, so colours follow the row
            // rather than the grid position.
            if (e.RowHandle < 0) return;
            GridColumn dcName = bandedGridView1.Bands[0].Columns[0];
            GridColumn dcValue = bandedGridView1.Bands[0].Columns[1];
            int rowhandle = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[rowhandle]["name"]?.ToString() ?? "";
            // Outside the label band, the row being solved for is painted white on red. Other
            // cells that isEditBool rejects take the theme back colour.
            if (dcName != e.Column && dcValue != e.Column)
            {
                if(solveTarge == SolveTargeType.Strike&&name==colStrike){
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (solveTarge == SolveTargeType.DeltaAmount && name == colDeltaAmount){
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
                else if (!isEditBool(rowhandle, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            }
            // Runs after the red and editability colours, so user-changed cells recorded in
            // dicCellChanged always show teal with white text.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name))
                {
                    List<string> lis = dicCellChanged[name];
                    foreach (string l in lis)
                    {
                        if (e.Column.FieldName == l)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 选定cell是否绿色可编辑
        /// </summary>
        bool isEditBool(int RowHandle, GridColumn gc)
        {
            // Decides editability from the row name and column, never from the cell value. Both
            // Depo rows share the "Depo%" key.
            bool f = false;
            DataRow dr1 = dt.Rows[RowHandle];
            string name = dr1["name"]?.ToString() ?? "";
            DevExpress.XtraGrid.Views.BandedGrid.GridBand gbrid = bandedGridView1.Bands[1];
            if(name.Contains("Depo%"))name = "Depo%";
            // For Volatility, Strike and Notional solve targets the answer comes only from
            // ColumnEditAble, and the editName and dicEditInt lists are not consulted.
            if(solveTarge==SolveTargeType.Volatility||solveTarge==SolveTargeType.Strike||solveTarge==SolveTargeType.Notional)
            {
                f= ColumnEditAble(name, gc);
                return f;
            }
            // Otherwise the total band's left cell checks editName1 and its right cell editName2,
            // and any other column is editable only if its field name is listed in dicEditInt for
            // the row.
            if (gc == gbrid.Columns[0] && editName1.Contains(name))
            {
                f = true;
                return f;
            }
            else if (gc == gbrid.Columns[1] && editName2.Contains(name))
            {
                f = true;
                return f;
            }
            else
            {
                if (dicEditInt.ContainsKey(name))
                {
                    List<string> editName = dicEditInt[name];
                    foreach (string a in editName)
                    {
                        if (gc == bandedGridView1.Columns[a])//需要修改的列名
                        {
                            f = true;
                            return f;
                        }
                    }
                }
            }
            return f;
        }
        void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            // Only the Premium row reacts. Its unit label changes, the price unit list follows the
            // new currency, and the premium is recomputed in that currency.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            string name = dt.Rows[rowHandle]["name"]?.ToString() ?? "";
            string str = (sender as ComboBoxEdit).Text;
            if (name == colPremium)
            {
                dt.Rows[rowHandle]["name1"] = str;
                setComboxPrice(str);
                setPremium(str);
                gridControl1.RefreshDataSource();
            }
        }
        /// <summary>
        /// StrikeType
        /// </summary>
        void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {
            // Rewrites the last letter of every leg strike to the chosen base, e.g. "2%OTMF"
            // becomes "2%OTMS" for Spot and "ATMF" becomes "ATMD" for DNS, then recalculates
            // strikes and everything after them.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            string str = (sender as ComboBoxEdit).Text;
            DataRow dr1 = dt.Rows[rowHandle];
            int cellCount = bandedGridView1.Bands.Count;
            for (int i = 2; i < cellCount; i++)
            {
                GridColumn dc2 = bandedGridView1.Bands[i].Columns[1];
                string name = dr1[dc2.FieldName]?.ToString() ?? "";
                int a = name.Length - 1;
                // A leg strike of one character or less ends the handler at once, without the
                // recalculation below.
                if (a <= 0) return;
                if (str == colSpot)
                {
                    name = name.Substring(0, a) + "S";
                    dr1[dc2.FieldName] = name;
                }
                else if (str == colForward)
                {
                    name = name.Substring(0, a) + "F";
                    dr1[dc2.FieldName] = name;
                }
                else if (str == "DNS")
                {
                    name = name.Substring(0, a) + "D";
                    dr1[dc2.FieldName] = name;
                }
            }
            gridControl1.RefreshDataSource();
            setAllStrike();
            setAllVol();
            setGreeks("");
            setVegaNeutral();
            setVega();
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
        }
        delegate void ComboxTenors(List<DdlnDefTbl> list);

        /// <summary>
        /// Fills the tenor list from the DdlnNm of each definition, re-invoking on the UI thread
        /// when needed.
        /// </summary>
        void setComboxTemors(List<DdlnDefTbl> list)
        {
            if (this.InvokeRequired)
            {
                ComboxTenors d = new ComboxTenors(setComboxTemors);
                this.Invoke(d, new object[] { list });
            }
            else
            {
                ricobTenors.Items.Clear();
                foreach (DdlnDefTbl f in list)
                {
                    ricobTenors.Items.Add(f.DdlnNm);
                }
            }
        }
        /// <summary>
        /// Tenors
        /// </summary>
        void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {
            // A new tenor is turned into an expiry date on ccy1's calendar; then rates, forwards,
            // points and all later values are rebuilt while the overlay is shown.
            string tenors = (sender as ComboBoxEdit).Text;
            setUIStatus(false);
            string expireDate = CalExperityDate(SelectPair.Split('/')[0], tenors);//刷新tenor获取ExpireDate时间
            setRdRf(tenors, expireDate);
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllVol();
            setGreeks("");
            setPremium("");
            setPrice("");
            setVegaNeutral();
            setVega();
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            setUIStatus(true);
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// 刷新Rd、Rf
        /// </summary>
        void setRdRf(string tenors,string expireDate)
        {
            // Updates the Expire Date row and both Depo rows in one pass over the data bands; Depo
            // rows are matched by the literal " Depo%" suffix in the filter.
            int y = bandedGridView1.Bands.Count;
            InterestRate rdrf = getRdRf(SelectPair,expireDate);
            string ccy1=SelectPair.Split('/')[0];
            string ccy2=SelectPair.Split('/')[1];
            DataRow[] drRows = dt.Select("name='Expire Date' or name='"+ccy1+" Depo%' or name='"+ccy2+" Depo%' ");
            foreach (DataRow datar in drRows)
            {
                string str = datar["name"]?.ToString() ?? "";
                int j = 1;
                // The total band's left cell receives the tenor label, and every band's value cell
                // gets the computed date.
                if (str == colExpireDate) datar["Leg0"] = tenors;
                string  legName ="";
                for (; j < y; j++)
                {
                    GridColumn nameCol = bandedGridView1.Bands[j].Columns[0];
                    GridColumn valueCol = bandedGridView1.Bands[j].Columns[1];
                    switch (str)
                    {
                        case colExpireDate://刷新Expire Date
                            datar[nameCol.FieldName] = tenors;
                            datar[valueCol.FieldName] = expireDate;
                            break;
                        default:
                            legName = datar["Leg0"]?.ToString() ?? "";
                            if (str == ccy1+colDepo)
                            {
                                 if (OptionType == "Plain Vanilla")
                                 {
                                        datar[valueCol.FieldName] = toFormat(rdrf.Rf, 5);
                                 }
                                else
                                 {
                                     // When the Depo row's Leg0 is the first entry of fullMids,
                                     // the rate is written as "rate/rate", the two-part form
                                     // checkText expects in Full mode; otherwise a single rate is
                                     // written.
                                     if (fullMids.IndexOf(legName) == 0)
                                     {
                                         if (!nameCol.FieldName.Equals("Leg0"))
                                         {
                                             datar[nameCol.FieldName] = toFormat(rdrf.Rf, 5) + "/" + toFormat(rdrf.Rf, 5);
                                         }
                                         datar["NGridColumn0"] = toFormat(rdrf.Rf, 5) + "/" + toFormat(rdrf.Rf, 5);
                                     }
                                     else
                                     {
                                         if (!nameCol.FieldName.Equals("Leg0"))
                                         {
                                             datar[nameCol.FieldName] = toFormat(rdrf.Rf, 5);
                                         }
                                         datar["NGridColumn0"] = toFormat(rdrf.Rf, 5);
                                     }
                                 }
                            }else if(str==ccy2+colDepo){
                               if (OptionType == "Plain Vanilla")
                               {
                                       datar[valueCol.FieldName] = toFormat(rdrf.Rd, 5);
                               }else{
                                   if (fullMids.IndexOf(legName) == 0)
                                   {
                                       if (!nameCol.FieldName.Equals("Leg0"))
                                       {
                                           datar[nameCol.FieldName] = toFormat(rdrf.Rd, 5) + "/" + toFormat(rdrf.Rd, 5);
                                       }
                                       datar["NGridColumn0"] = toFormat(rdrf.Rd, 5) + "/" + toFormat(rdrf.Rd, 5);
                                   }
                                   else
                                   {
                                       if (!nameCol.FieldName.Equals("Leg0"))
                                       {
                                           datar[nameCol.FieldName] = toFormat(rdrf.Rd, 5);
                                       }
                                       datar["NGridColumn0"] = toFormat(rdrf.Rd, 5);
                                   }
                                }
                            }
                            break;
                    }
                }
            }
        }
        void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            // Applies the pick to the focused column. For butterflies it also copies it into the
            // next band's value column, so picking Put in leg 1 makes leg 2 a put too.
            string str = (sender as ComboBoxEdit).Text;
            GridColumn focuscol = bandedGridView1.FocusedColumn;
            int y = bandedGridView1.Bands.Count;
            DataRow[] drs = dt.Select("name='Call/Put'");
            if (drs == null || drs.Count() == 0) return;
            if(OptionType=="Plain Vanilla"){
                drs[0]["NGridColumn0"] = str;
            }else{
                for (int i = 2; i < y; i++)
                {
                    GridColumn value = bandedGridView1.Bands[i].Columns[1];
                    if (value.FieldName == focuscol.FieldName)
                    {
                        drs[0][value.FieldName] = str;
                        // The copy happens only when a band exists to the right; the loop stops
                        // after the first match.
                        if (y > i + 1)
                        {
                            if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
                            {
                                GridColumn value2 = bandedGridView1.Bands[i + 1].Columns[1];
                                if (str == "Call") drs[0][value2.FieldName] = "Call"; else drs[0][value2.FieldName] = "Put";
                                break;
                            }
                        }
                    }
                }
            }
            setAllStrike();
            setAllVol();
            setGreeks("");
            setVegaNeutral();
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// Side
        /// </summary>
        void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            string str = (sender as ComboBoxEdit).Text;
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr1 = dt.Rows[rowHandle];
            string otherstr = "";
            // The opposite side is derived from the picked text, e.g. "Client Sell" makes legs 1
            // and 4 "Client Sell" and legs 2 and 3 "Client Buy".
            if (str.Contains("Buy")) otherstr = "Sell"; else otherstr = "Buy";
            if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
            {
                dr1["Leg1"] = dr1["Leg4"] = str;
                dr1["Leg3"] = dr1["Leg2"] = CustomerType + " " + otherstr;
            }
            // Editability is re-evaluated because it can depend on side; greeks, vega, price and
            // premium are then recomputed with the new signs.
            ChanagedColumnEdit();
            setGreeks("");
            setVegaNeutral();
            setVega();
            setPrice("");
            setPremium("");
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// Currency
        /// </summary>
        void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr1 = dt.Rows[rowHandle];
            string str = (sender as ComboBoxEdit).Text;
            GridColumn focuscol = bandedGridView1.FocusedColumn;
            int y = bandedGridView1.Bands.Count;
            GridColumn nameCol1 = bandedGridView1.Bands[1].Columns[0];
            GridColumn nameCol2 = bandedGridView1.Bands[1].Columns[1];
            // A currency picked in the total band's left cell is copied into the left cell of
            // every data band; one picked in its right cell is copied into every right cell.
            if (focuscol.FieldName == nameCol1.FieldName)
            {
                for (int i = 1; i < y; i++)
                {
                    GridColumn nameCol3 = bandedGridView1.Bands[i].Columns[0];
                    dr1[nameCol1.FieldName] = str;
                    dr1[nameCol3.FieldName] = str;
                }
            }
            else if (focuscol.FieldName == nameCol2.FieldName)
            {
                for (int i = 1; i < y; i++)
                {
                    GridColumn nameCol3 = bandedGridView1.Bands[i].Columns[1];
                    dr1[nameCol2.FieldName] = str;
                    dr1[nameCol3.FieldName] = str;
                }
            }
            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// volsurface
        /// </summary>
        void ricobVolSurface_EditValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit ces =sender as ComboBoxEdit;
            if (ces != null)
            {
             string str = ces.Text;
            int cellCount = bandedGridView1.Bands.Count;
            // Does nothing if the table has no Vol Surface row. Otherwise the surface name is
            // written into NGridColumn0 for vanilla structures, or into each leg's left cell.
            DataRow[] drs1 = dt.Select("name='Vol Surface'");
            if (!drs1.Any()) return;
            if (OptionType == "Plain Vanilla")
            {
                drs1[0]["NGridColumn0"] = str;
            }else
            {
                for (int i = 2; i < cellCount; i++)
                {
                    GridColumn dc = bandedGridView1.Bands[i].Columns[0];
                    drs1[0][dc.FieldName] = str;
                }
            }
            }
        }
        /// <summary>
        /// keypress
        /// </summary>
        void bandedGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        void setComboxDirection(string s)
        {
            if (this.InvokeRequired)
            {
                SimpleStr da = new SimpleStr(setComboxDirection);
                this.Invoke(da, new object[] { s });
            }
            else
            {
                // Side items always carry the CustomerType prefix, matching the labels
                // setDataTable and setDirection write, e.g. "Bank Buy" and "Bank Sell".
                ricobSide.Items.Clear();
                ricobSide.Items.Add(s + " Buy");
                ricobSide.Items.Add(s + " Sell");
            }
        }
        void setDirection()
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] drs = dt.Select("name='Direction'");
                if (drs == null || drs.Count() <= 0) return;
                DataRow dr = drs[0];
                if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
                {
                    // Reads the side from column 4 (Leg1). Columns 4 and 10 are Leg1 and Leg4, and
                    // 8 and 6 are Leg3 and Leg2, so the labels are re-prefixed with the current
                    // CustomerType while keeping buy and sell.
                    string str = dr[4]?.ToString() ?? "";
                    if (str.Contains("Buy"))
                    {
                        dr[4] = dr[10] = CustomerType + " Buy";
                        dr[8] = dr[6] = CustomerType + " Sell";
                    }
                    else
                    {
                        dr[4] = dr[10] = CustomerType + " Sell";
                        dr[8] = dr[6] = CustomerType + " Buy";
                    }
                }
            }
        }
        void setComboxPrice(string s)
        {
            // The Price row label and value are updated before the UI-thread check. The unit list
            // then always offers "<ccy> %" and "<ccy> Pips".
            DataRow[] drs = dt.Select("name='Price'");
            if (drs != null && drs.Count() > 0)
            {
                drs[0]["name1"] = s + PriceType;
                setPrice(s + PriceType);
            }
            if (this.InvokeRequired)
            {
                SimpleStr da = new SimpleStr(setComboxPrice);
                this.Invoke(da, new object[] { s });
            }
            else
            {
                ricobPrice.Items.Clear();
                ricobPrice.Items.Add(s + " %");
                ricobPrice.Items.Add(s + " Pips");
            }
        }
        /// <summary>
        /// Price
        /// </summary>
        void ricobPrice_EditValueChanged(object sender, EventArgs e)
        {
            // Recomputes prices in the picked unit, e.g. "CNY %" or "CNY Pips".
            string str = (sender as ComboBoxEdit).Text;
            setPrice(str);
            gridControl1.RefreshDataSource();
        }
        void bandedGridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            string name = dt.Rows[rowHandle]["name"]?.ToString() ?? "";
            // iw is cleared first and only branches that accept the value set it back to true. For
            // example, an Expire Date edit outside NGridColumn0 leaves it false, and
            // CellValueChanged then ignores the change.
            iw = false;
            string str = e.Value?.ToString() ?? "";
            GridColumn focuscol = bandedGridView1.FocusedColumn;
            switch (name)
            {
                case colExpireDate:
                    // The typed expiry must be strictly later than the Spot Date row's Leg0. For
                    // example, a value equal to the spot date is rejected with the error text
                    // below.
                    if (focuscol.FieldName.Equals("NGridColumn0"))
                    {
                        DataRow[] spcdr = dt.Select(string.Format("name ='Spot Date'"));
                        DateTime spdate = DateTime.Parse(spcdr[0]["Leg0"]?.ToString() ?? "");
                        if (DateTime.Parse(str.ToString()) > spdate)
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
                case colStrike://Strike
                    // The total band's right strike cell is the strike-type picker, so any value
                    // there is accepted.
                    if (focuscol == bandedGridView1.Bands[1].Columns[1])
                    {
                        iw = true;
                    }
                    else if (focuscol.FieldName.Contains("Leg"))//Delta、DeltaAmount、波动率
                    {
                        // Leg cells take a plain number: 1 to 10 integer digits and up to 6
                        // decimals, no sign; "6.4512" passes and "-1" fails.
                        Regex reg = new Regex("^(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                        if (!reg.IsMatch(str))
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
                        // The right cell of a leg strike accepts four forms: ATM plus F, S or D
                        // ("ATMF"); a percentage plus ITM or OTM plus F, S or D ("3.02%OTMF"); a
                        // number plus D ("25D"); or "DNS". Letter case is ignored.
                        Regex regType1 = new Regex("^[A-Za-z]{4}$");
                        Regex regType2 = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})%[A-Za-z]{4}$");
                        Regex regType3 = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
                        Regex regType4 = new Regex("^[A-Za-z]{3}$");
                        if (regType1.IsMatch(str))//ATMS ATMF ATMD
                        {
                            string char1 = str.Substring(0, 3).ToUpper();
                            string type = str.Substring(3).ToUpper();
                            if (char1 == "ATM" && (type == "F" || type == "S" || type == "D"))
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
                        else if (regType2.IsMatch(str))//3.02%ITMS 3.02%OTMF OR 3.02%ITMD
                        {
                            // The part after '%' is split into a three-letter moneyness and a
                            // one-letter base, e.g. "OTMF" gives "OTM" and "F".
                            string str1 = str.Split('%')[1];
                            string char1 = str1.Substring(0, 3).ToUpper();
                            string type = str1.Substring(3).ToUpper();
                            if ((char1 == "ITM" || char1 == "OTM") && (type == "F" || type == "S" || type == "D"))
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
                        else if (regType3.IsMatch(str))//3.02D
                        {
                            // Only the D suffix is accepted, so "25D" passes while "25S" matches
                            // the pattern but is rejected.
                            string type = str.Substring(str.Length - 1);
                            if (type.ToUpper() == "D")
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
                        else if (regType4.IsMatch(str))
                        {
                            if (str.ToUpper() == "DNS")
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
                case colSpot://即期价
                    // In Full mode the Spot value must be "bid/ask", each part a plain number; in
                    // Mid mode it must be a single number.
                    if (focuscol.FieldName.Contains("NGridColumn"))
                    {
                        Regex reg = new Regex("^(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                        DataRow[] drs = dt.Select("name ='Spot'");
                        string type = drs[0]["Leg0"]?.ToString() ?? "";
                        if (!checkText(type, str, reg))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else iw = true;
                    }
                    else iw = true;
                    break;
                case colNotional:
                    // Commas are removed first, so "1,000,000.50" is checked as "1000000.50": up
                    // to 20 integer digits and 2 decimals. Leg0 is excluded from this check.
                    str = str.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string f in list)
                        {
                            if (bandedGridView1.Columns[f] == focuscol && focuscol.FieldName != "Leg0")
                            {
                                Regex reg = new Regex("^(\\d){1,20}(\\.\\d{0,2}){0,1}$");
                                if (!reg.IsMatch(str))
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
                case colPoints:
                    // Left cells are accepted without checks. In the right cells, points may start
                    // with '-', '+' or '/', have up to 5 integer digits and 6 decimals, and must
                    // follow the row's Full/Mid mode.
                    if (!focuscol.FieldName.Contains("NGridColumn"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string f in list)
                        {
                            if (bandedGridView1.Columns[f] == focuscol)
                            {
                                DataRow[] drs = dt.Select("name ='Points'");
                                string type = drs[0]["Leg0"]?.ToString() ?? "";
                                Regex reg = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                str = str.Replace(",", "");
                                if (!checkText(type, str, reg))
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
                case colVol://波动率
                case colDelta:
                    // Vol and Delta share one rule for their editable cells: an optional leading
                    // sign from '-', '+', '/', then up to 5 integer digits and 6 decimals.
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string f in list)
                        {
                            if (bandedGridView1.Columns[f] == focuscol)
                            {
                                Regex reg = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                if (!reg.IsMatch(str))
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
                case colPrice:
                    str = str.Replace(",", "");
                    if (name.Contains("Depo%")) name = "Depo%";
                    // Unit cells in the label band are accepted without checks. Price values may
                    // carry a sign and up to 10 integer and 6 decimal digits after commas are
                    // removed.
                    if (focuscol.FieldName.Contains("Name")){
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string f in list)
                        {
                            if (bandedGridView1.Columns[f] == focuscol)
                            {
                                Regex reg1 = new Regex("^[-/+]{0,1}(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                                 if (!reg1.IsMatch(str))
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
                case colForward:
                    // Forward values have no sign, up to 5 integer digits and 6 decimals, and
                    // follow the Forward row's Full/Mid mode.
                    if (!focuscol.FieldName.Contains("NGridColumn"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string f in list)
                        {
                            if (bandedGridView1.Columns[f] == focuscol)
                            {
                                Regex reg = new Regex("^(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                 DataRow[] drs = dt.Select("name ='Forward'");
                                string type = drs[0]["Leg0"]?.ToString() ?? "";
                                if (!checkText(type, str, reg))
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
                case colDeltaAmount:
                    // Delta amounts are unsigned after commas are removed: up to 20 integer digits
                    // and 5 decimals.
                    str = str.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string f in list)
                        {
                            if (bandedGridView1.Columns[f] == focuscol)
                            {
                                Regex reg = new Regex("^(\\d){1,20}(\\.\\d{0,5}){0,1}$");
                                if (!reg.IsMatch(str))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    iw = false;
                                }
                                else iw = true;
                            }else iw = true;
                        }
                    }
                    else iw = true;
                    break;
                case colVega:
                    str = str.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string f in list)
                        {
                            if (bandedGridView1.Columns[f] == focuscol)
                            {
            
                                DataRow[] drs = dt.Select(string.Format("name='{0}'", colDirection));
                                GridColumn dc1 = bandedGridView1.Bands[getBandIndex(focuscol)].Columns[0];
                                string idOS = drs[0][dc1.FieldName]?.ToString() ?? "";
                                // The leg's side decides the pattern: for a sell leg only an
                                // unsigned number is accepted, otherwise an optional leading '+'
                                // is also allowed; neither admits a minus sign.
                                if (idOS.Contains("Sell"))
                                {
                                    Regex reg = new Regex("^(\\d){1,20}(\\.\\d{0,5}){0,1}$");
                                    if (!reg.IsMatch(str))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else
                                {
                                    Regex reg = new Regex("^[+]{0,1}(\\d){1,20}(\\.\\d{0,5}){0,1}$");
                                    if (!reg.IsMatch(str))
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
                case colVolSpreed:
                    // Only leg columns are checked: up to 4 integer digits and 5 decimals.
                    if (focuscol.FieldName.Contains("Leg"))
                    {
                        if (dicEditInt.ContainsKey(name))
                        {
                            List<string> list = dicEditInt[name];
                            foreach (string f in list)
                            {
                                if (bandedGridView1.Columns[f] == focuscol)
                                {
                                    Regex reg = new Regex("^(\\d){1,4}(\\.\\d{0,5}){0,1}$");
                                    if (!reg.IsMatch(str))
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
                default:
                    // Deposit rows check only the right cells, against their own Leg0 Full/Mid
                    // mode.
                    if (name.Contains("Depo%"))
                    {
                        if (!focuscol.FieldName.Contains("NGridColumn"))
                        {
                            iw = true;
                            break;
                        }
                        if (name.Contains("Depo%")) name = "Depo%";
                        if (dicEditInt.ContainsKey(name))
                        {
                            List<string> list = dicEditInt[name];
                            foreach (string f in list)
                            {
                                if (bandedGridView1.Columns[f] == focuscol)
                                {
                                    Regex reg = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                    if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
                                    DataRow dr1 = dt.Rows[rowHandle];
                                    string type = dr1["Leg0"]?.ToString() ?? "";
                                    if (!checkText(type, str, reg))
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
            }
        }
        /// <summary>
        /// 检测输入格式是否正确
        /// </summary>
        bool checkText(string type, string value, Regex rg)
        {
            // In "Full" mode the value is split on '/' and the first two parts must both match,
            // e.g. "6.1234/6.1250" passes and "6.1234" fails. Parts after the second are not
            // checked. Any other mode checks the whole string.
            bool f = false;
            if (type == "Full")
            {
                if (value.Split('/').Length < 2) return false;
                string str1 = value.Split('/')[0];
                string str2 = value.Split('/')[1];
                if (!rg.IsMatch(str1))
                {
                    f = false;
                    return f;
                }
                f = true;
                if (!rg.IsMatch(str2))
                {
                    f = false;
                    return f;
                }
                f = true;
            }
            else
            {
                if (!rg.IsMatch(value))
                {
                    f = false;
                    return f;
                }
                f = true;
            }
            return f;
        }
        /// <summary>
        /// Date(change Column--->Expire Date)
        /// </summary>
        void ricobData_EditValueChanged(object sender, EventArgs e)
        {
            // Only the Expire Date row reacts. The picked date becomes a tenor label and the
            // rates, forwards, points and results are rebuilt.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr1 = dt.Rows[rowHandle];
            DateTime dTime = (sender as DevExpress.XtraEditors.DateEdit).DateTime;
            DateTime tomorrow = DateTime.Now;
            string name = dr1["name"]?.ToString() ?? "";
            if (name == colExpireDate)
            {
                string str = dTime.ToString("yyyy/MM/dd");
                string expdate = "";
                // The label is looked up in dicExperityDate under the date text plus ccy1, e.g.
                // "2025/06/30USD".
                if (dicExperityDate.ContainsKey(str + SelectPair.Split('/')[0]))
                {
                    expdate = dicExperityDate[str + SelectPair.Split('/')[0]];
                }
                else
                {
                    int a= 0;
                    // Without a lookup hit the label is the day count from the spot date, e.g. 30
                    // days gives "30D". If the spot date cannot be parsed the label is "0D".
                    if(DateTime.TryParse(SpotDate_Pair,out tomorrow))
                        a = (dTime - tomorrow).Days;
                    expdate = a + "D";
                }
                setRdRf(expdate, dTime.ToString("yyyy/MM/dd"));//刷新Rd、Rf

                setAllForwardByRdRf();
                setAllPointsdByForward();
                setAllVol();
                setGreeks("");
                setVegaNeutral();
                setVega();
                setPrice("");
                setPremium("");
                setAllDeltaAmountByDeltaAndNotional(true);
                gridControl1.RefreshDataSource();

                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
        }

        /// <summary>
        /// 不同mid价，刷新其他数据
        /// </summary>
        void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {
            // Switching Full/Mid rewrites the selected row's display through setFullMidChanged and
            // the forward display through setForwordType. No other values are recalculated.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr1 = dt.Rows[rowHandle];
            string name = (dr1)["name"]?.ToString() ?? "";
            string str = (sender as ComboBoxEdit).Text;
            setFullMidChanged(name, str);
            setForwordType(name, str);
            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// CellValueChanging
        /// </summary>
        void bandedGridView1_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

        }
        /// <summary>
        /// notional键盘事件
        /// </summary>
        void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Notional row reacts. The letter itself is swallowed and replaced by zeros
            // sent as keystrokes: "5" then "m" gives "5000000", K adds three zeros and B nine. At
            // the start of the text the letter is just dropped.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            string name = dt.Rows[rowHandle]["name"]?.ToString() ?? "";
            DevExpress.XtraEditors.TextEdit te = sender as DevExpress.XtraEditors.TextEdit;
            if (name == colNotional)
            {
                switch (e.KeyChar)
                {
                    case 'M':
                    case 'm':
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 6}");
                        }
                        break;
                    case 'K':
                    case 'k':
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 3}");
                        }
                        break;
                    case 'B':
                    case 'b':
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 9}");
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Delta Spot or Fwd
        /// </summary>
        void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
        {
            // Switching between spot and forward delta recomputes the deltas and then the delta
            // amounts that depend on them.
            string str = (sender as ComboBoxEdit).Text;//当deltaType 改变时
            SetDelta(str);//重新计算Delta
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// Solve Target
        /// </summary>
        void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            // The property setter refreshes the grid, so the red solve-target row moves at once.
            SolveTarge = cobSolveTarget.Text;//求解类型
        }
        /// <summary>
        /// 计算Vega Neutral的注释Vega-neutral
        /// </summary>
        void setVegaNeutral()
        {
            // Keeps vega neutral by resizing the legs in bands 2 and 5 from the notional in band
            // 4. Each band's vega is read from dicVega by band caption, with 0 when missing.
            if (OptionType == "Vega Neutral Butterfly")//计算
            {
                DataRow[] drs = dt.Select(string.Format("name ='{0}'", colNotional));//Notional
                GridColumn valueCol = bandedGridView1.Bands[2].Columns[1];
                GridColumn valueCol2 = bandedGridView1.Bands[4].Columns[1];
                GridColumn valueCol3 = bandedGridView1.Bands[5].Columns[1];
                double buyVega = 0;
                double sellVega = 0;
                double putVega = 0;
                double callVega = 0;
                double putOrCallNotion = 0;
                string buycaption = bandedGridView1.Bands[2].Caption;
                string sellcaption = bandedGridView1.Bands[3].Caption;
                string putcaption = bandedGridView1.Bands[4].Caption;
                string callcaption = bandedGridView1.Bands[5].Caption;
                if (dicVega.ContainsKey(buycaption)) buyVega = dicVega[buycaption];
                if (dicVega.ContainsKey(sellcaption)) sellVega = dicVega[sellcaption];
                if (dicVega.ContainsKey(putcaption)) putVega = dicVega[putcaption];
                if (dicVega.ContainsKey(callcaption)) callVega = dicVega[callcaption];
                foreach (DataRow dr in drs)//迭代Notional
                {
                    string str = dr["name"]?.ToString() ?? "";
                    if (str == colNotional)
                    {
                        // Commas are removed before parsing, so "1,000,000.00" reads as 1000000.
                        putOrCallNotion = toDouble((dr[valueCol2.FieldName]?.ToString() ?? "").Replace(",", ""), 2);
                    }
                }
                // Stops with no change when the vegas of bands 2 and 3 sum to zero.
                if (buyVega + sellVega == 0)
                {
                    return;
                }
                // Example: sell 300, put 300, buy 200, call 100 and notional 1,000,000 give (600 *
                // 1,000,000) / 300 = 2,000,000. The result is written, as an absolute value with
                // two decimals, into both band 2 and band 5.
                double caclNotion = (sellVega + putVega) * putOrCallNotion / (buyVega + callVega);//求解VegaNeutral的notion
                caclNotion = Math.Abs(caclNotion);
                foreach (DataRow dr in drs)//迭代Notional
                {
                    string str = dr["name"]?.ToString() ?? "";
                    if (str == colNotional)
                    {
                        dr[valueCol.FieldName] = dr[valueCol3.FieldName] = toFormat(caclNotion,2);
                    }
                }
            }
        }//VegaNeutralButterfly求解
        /// <summary>
        /// 根据Put或者call 变更vega，刷新leg2 vega中性
        /// </summary>
        void setVegaNeutralByNotional()
        {
            // Inverse of setVegaNeutral: reads the notional in band 2 and resizes bands 3 and 4 so
            // that the same vega ratio holds.
            if (OptionType == "Vega Neutral Butterfly")//计算
            {
                DataRow[] drs = dt.Select(string.Format("name ='{0}'", colNotional));//Notional
                GridColumn valueCol = bandedGridView1.Bands[2].Columns[1];
                GridColumn valueCol1 = bandedGridView1.Bands[3].Columns[1];
                GridColumn valueCol2 = bandedGridView1.Bands[4].Columns[1];
                double buyVega = 0;
                double sellVega = 0;
                double putVega = 0;
                double callVega = 0;
                double putOrCallNotion = 0;
                string buycaption = bandedGridView1.Bands[2].Caption;
                string sellcaption = bandedGridView1.Bands[3].Caption;
                string putcaption = bandedGridView1.Bands[4].Caption;
                string callcaption = bandedGridView1.Bands[5].Caption;
                if (dicVega.ContainsKey(buycaption)) buyVega = dicVega[buycaption];
                if (dicVega.ContainsKey(sellcaption)) sellVega = dicVega[sellcaption];
                if (dicVega.ContainsKey(putcaption)) putVega = dicVega[putcaption];
                if (dicVega.ContainsKey(callcaption)) callVega = dicVega[callcaption];
                foreach (DataRow dr in drs)//迭代Notional
                {
                    string str = dr["name"]?.ToString() ?? "";
                    if (str == colNotional)
                    {
                        putOrCallNotion = toDouble((dr[valueCol.FieldName]?.ToString() ?? "").Replace(",", ""), 2);
                    }
                }
                // Returns when the sell and put vegas sum to zero, which is the divisor below.
                if (sellVega + putVega == 0)
                {
                    return;
                }
                // Example: buy 200, call 100, sell 300, put 300 and notional 1,000,000 give (300 *
                // 1,000,000) / 600 = 500,000 for both bands 3 and 4.
                double caclNotion = (buyVega + callVega) * putOrCallNotion / (sellVega + putVega);//求解VegaNeutral的notion
                caclNotion = Math.Abs(caclNotion);
                foreach (DataRow dr in drs)//迭代Notional
                {
                    string str = dr["name"]?.ToString() ?? "";
                    if (str == colNotional)
                    {
                        dr[valueCol1.FieldName] = dr[valueCol2.FieldName] = toFormat(caclNotion, 2);
                    }
                }
            }
        }
        /// <summary>
        /// Returns a separate table with the same columns and cell values. Because rows are
        /// re-added from ItemArray, each one comes back in the Added state.
        /// </summary>
        public override  DataTable getDataTable()
        {
            DataTable dt1 = dt.Copy();
            dt1.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt1.Rows.Add(dt.Rows[i].ItemArray);
            }
            return dt1;
        }
        /// <summary>
        /// Raised with getPayoffPo() after each recalculation that changes the payoff, and after
        /// every loadUI.
        /// </summary>
        public override event PricingUIValue UIValueChanged;

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the grid and editors are left to the base
            // class's disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only this control's name, scaling and default size; the grid and editors are built
        /// in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ButterflyUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ButterflyUI";
            this.Size = new System.Drawing.Size(308, 183);
            this.ResumeLayout(false);
        }
    }
}
