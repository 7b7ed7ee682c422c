/*
 * Drives a DevExpress banded-grid pricing screen for touch-style FX options: the constructor
 * argument 1, 2 or 3 selects one touch, no touch or double no touch. Each row of the DataTable dt
 * is one named parameter. Band 0 holds the row labels, and each later band is a leg whose two
 * columns hold bid/ask pairs or text/value pairs. An edit first passes
 * bandedGridView1_ValidatingEditor, which sets iw, and then bandedGridView1_CellValueChanged,
 * which records the cell in dicCellChanged, runs a chain of pricing-service recalculations,
 * refreshes the grid and raises UIValueChanged with getPayoffPo. Quotes are shared through
 * addPricPo and getPricPo. setGreeks must run before setPrice and setPremium, because its calP
 * call stores the option prices they convert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Common.FxOptionPricing.Model;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Ats.Foundation.Utils;
using Ats.DAL.Interface.StaticData;
using Ats.Model.DataManager.StaticData;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using System.Text.RegularExpressions;
using Ats.Model.DealCapture;
using Brivalin.Quariro.Utils.UI.Dialog;
using System.Security.Cryptography;
using DevExpress.XtraGrid.Views.Grid;
using Ats.Model.DX;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Views.BandedGrid;
using Brivalin.YG.Plugin.Trading.Properties;
using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using FxOptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType;
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class OneTouchUI : BasePricingUI
    {
        /// <summary>
        /// Created in OneTouchUI_Load. gridControl1_Paint returns at once while this is null, so no
        /// cell merging is drawn before Load has run.
        /// </summary>
        MyGridPainter myGridPainter = null;
        /// <summary>
        /// Busy overlay. setUIStatus(false) shows it over the grid and setUIStatus(true) hides it;
        /// CellValueChanged and the tenor handler wrap their recalculation between these two calls.
        /// </summary>
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
        /// <summary>
        /// Row names whose first column in band 1 is editable. setDefaultEditColumn fills it, and
        /// isEditBool checks it when no Volatility, Strike or Notional solve target is chosen.
        /// </summary>
        private List<string> editName1 = null;
        /// <summary>
        /// Row names whose second column in band 1 is editable, checked by isEditBool just after
        /// editName1.
        /// </summary>
        private List<string> editName2 = null;
        /// <summary>
        /// Decimal places used when rounding and formatting rates such as spot, forward, strike and
        /// barrier. loadUI replaces it with the pair's value from getDps and falls back to 4 when
        /// that returns 0.
        /// </summary>
        private int dps = 4;
        private string optionType = "";
        /// <summary>
        /// Spot date string produced by calValueDate("SPOT", ...) in setDataTable. It is the
        /// default Window Start and the base date for day-count tenors when an expiry is picked
        /// from the calendar.
        /// </summary>
        String SpotDate_Pair = "";
        /// <summary>
        /// Maps each group caption to its row names, in insertion order. setDataTable walks it to
        /// create the rows, so this order is the display order, and a group's position becomes its
        /// GroupName number.
        /// </summary>
        private Dictionary<string, List<string>> dicNames;

        /// <summary>
        /// Repository editors created in the constructor and registered on gridControl1.
        /// bandedGridView1_CustomRowCellEdit chooses one of them for each cell according to the row
        /// name and the column.
        /// </summary>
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
        private RepositoryItemComboBox ricobPayment;
        private RepositoryItemComboBox ricobBarrierDir;

        /// <summary>
        /// Maps publicTouch 1, 2 and 3 to OneTouch, NoTouch and DoubleNoTouch and writes that into
        /// the base value on every read. Any other publicTouch returns whatever the base already
        /// holds.
        /// </summary>
        public override FxOptionType UIOptionType
        {
            get
            {
                if (publicTouch == 1)
                {
                    base.UIOptionType = FxOptionType.OneTouch;
                }
                else if (publicTouch == 2)
                {
                    base.UIOptionType = FxOptionType.NoTouch;
                }
                else if (publicTouch == 3)
                {
                    base.UIOptionType = FxOptionType.DoubleNoTouch;
                }
                return base.UIOptionType;
            }
            set
            {
                base.UIOptionType = value;
            }
        }
        /// <summary>
        /// Pricing and market-data service used by nearly every calculation here. It must be
        /// assigned before the control loads, because loadUI calls getDps on this field directly.
        /// </summary>
        IFxoPricingToolBLLService iFxoPricingToolBLLService;
        /// <summary>
        /// Prefix of the Direction texts. setComboxDirection and setDirection build values such as
        /// "Bank Buy" or "Bank Sell" from it, and getPricingData only checks whether the text
        /// contains "Buy".
        /// </summary>
        string customerType = "Bank";
        /// <summary>
        /// True while loadUI or riBtnRefresh_Click rewrite cells. bandedGridView1_CellValueChanged
        /// returns immediately in that state, so the programmatic writes do not start the
        /// edit-driven recalculation chain.
        /// </summary>
        bool LoadStatus = false;
        /// <summary>
        /// Initial quote mode written into the first column of the Spot, Points, Forward and depo
        /// rows. The Full/Mid editor can later switch a row to "Full", where values are typed as
        /// bid/ask.
        /// </summary>
        String FullMid = "Mid";
        /// <summary>
        /// The leading space matters: the text is appended directly to a currency code, so with a
        /// quote currency of CNY the Price row label becomes "CNY Pips", which setComboxPrice also
        /// offers as an item.
        /// </summary>
        String PriceType = " Pips";
        /// <summary>
        /// publicTouch is assigned before anything else, because the Barrier Dir combo items and
        /// the UIOptionType mapping both depend on it.
        /// </summary>
        public OneTouchUI(int touch)
        {
            publicTouch = touch;
            InitializeComponent();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            ricobSide = new RepositoryItemComboBox();
            ricobCallPut = new RepositoryItemComboBox();
            ricobType = new RepositoryItemComboBox();
            ricobData = new RepositoryItemDateEdit();
            ricobPair = new RepositoryItemComboBox();
            riBtnRefresh = new RepositoryItemButtonEdit();
            ricobCurrency = new RepositoryItemComboBox();
            ricobPrice = new RepositoryItemComboBox();
            ricobPremium = new RepositoryItemComboBox();
            riTime = new RepositoryItemTimeEdit();
            ricobFullMid = new RepositoryItemComboBox();
            ricobTenors = new RepositoryItemComboBox();
            ricobEuropean = new RepositoryItemComboBox();
            ricobVolSurface = new RepositoryItemComboBox();
            ricobStrikeType = new RepositoryItemComboBox();
            riteNotional = new RepositoryItemTextEdit();
            ricobDeltaType = new RepositoryItemComboBox();
            ricobPayment = new RepositoryItemComboBox();
            ricobBarrierDir = new RepositoryItemComboBox();
            // Binds the banded view to the grid. The view and grid are obtained from the base
            // class through the bandedGridView1 and gridControl1 properties.
            gridControl1.MainView = bandedGridView1;
            bandedGridView1.GridControl = gridControl1;
            bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            bandedGridView1.Name = "bandedGridView1";
            bandedGridView1.OptionsView.ColumnAutoWidth = false;
            // Column headers are hidden; rows are identified by their label cells in band 0 and
            // grouped by GroupName instead.
            bandedGridView1.OptionsView.ShowColumnHeaders = false;
            bandedGridView1.OptionsView.ShowGroupPanel = false;
            bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            bandedGridView1.OptionsView.ShowIndicator = false;
            // Replaces the numeric GroupName of each group row with its caption.
            bandedGridView1.CustomDrawGroupRow += bandedGridView1_CustomDrawGroupRow;
            // Main entry point for recalculation after a cell edit is committed.
            bandedGridView1.CellValueChanged += bandedGridView1_CellValueChanged;
            bandedGridView1.CellValueChanging += bandedGridView1_CellValueChanging;
            bandedGridView1.CustomDrawCell += bandedGridView1_CustomDrawCell;
            bandedGridView1.KeyPress += bandedGridView1_KeyPress;
            // Sets iw, which CellValueChanged requires to be true before it acts on a change.
            bandedGridView1.ValidatingEditor += bandedGridView1_ValidatingEditor;
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)bandedGridView1).BeginInit();
            ((ISupportInitialize)ricobSide).BeginInit();
            ((ISupportInitialize)ricobCallPut).BeginInit();
            ((ISupportInitialize)ricobType).BeginInit();
            ((ISupportInitialize)ricobData).BeginInit();
            ((ISupportInitialize)ricobData.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)ricobPair).BeginInit();
            ((ISupportInitialize)riBtnRefresh).BeginInit();
            ((ISupportInitialize)ricobCurrency).BeginInit();
            ((ISupportInitialize)ricobPrice).BeginInit();
            ((ISupportInitialize)ricobPremium).BeginInit();
            ((ISupportInitialize)riTime).BeginInit();
            ((ISupportInitialize)ricobFullMid).BeginInit();
            ((ISupportInitialize)ricobTenors).BeginInit();
            ((ISupportInitialize)ricobEuropean).BeginInit();
            ((ISupportInitialize)ricobVolSurface).BeginInit();
            ((ISupportInitialize)ricobStrikeType).BeginInit();
            ((ISupportInitialize)riteNotional).BeginInit();
            ((ISupportInitialize)ricobDeltaType).BeginInit();
            ((ISupportInitialize)ricobPayment).BeginInit();
            ((ISupportInitialize)ricobBarrierDir).BeginInit();
            // Layout is suspended while the repository items are configured, and
            // ResumeLayout(false) is called once they are all registered.
            this.SuspendLayout();
            // ricobSide
            ricobSide.AutoHeight = false;
            // Side combo. Its two items are replaced by setComboxDirection whenever CustomerType
            // is set, so the "Clients" texts only last until then.
            ricobSide.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            ricobSide.Items.AddRange(new object[] { "Clients Buy", "Clients Sell" });
            ricobSide.Name = "ricobSide";
            // DisableTextEditor limits the cell to the listed items, so handlers can match the
            // chosen text exactly.
            ricobSide.TextEditStyle = TextEditStyles.DisableTextEditor;
            ricobSide.EditValueChanged += ricobSide_EditValueChanged;
            // ricobCallPut
            ricobCallPut.AutoHeight = false;
            ricobCallPut.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // The handler does more than store the choice: it resets the barrier type texts to
            // match the new call/put and recalculates the barriers.
            ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });
            ricobCallPut.Name = "ricobCallPut";
            ricobCallPut.TextEditStyle = TextEditStyles.DisableTextEditor;
            ricobCallPut.EditValueChanged += ricobCallPut_EditValueChanged;
            // ricobType
            ricobType.AutoHeight = false;
            ricobType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Item list for a structure-type selector; the handler attached below has an empty
            // body.
            ricobType.Items.AddRange(new object[] { "Plain Vanilla", "Risk Reversal", "Butterfly", "Straddle", "Call/Put Spread", "Strangle", "Participating Forward", "Vega Neatual Butterfly" });
            ricobType.Name = "ricobType";
            ricobType.TextEditStyle = TextEditStyles.DisableTextEditor;
            ricobType.EditValueChanged += ricobType_EditValueChanged;
            // ricobData
            ricobData.AutoHeight = false;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            // Date editor shared by the Pricing Date, Window Start, Window End and Expire Date
            // cells. Dates are shown, edited and masked as yyyy/MM/dd, which is the text form the
            // rows store and from which getPricingData strips "/".
            ricobData.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, "", null, null, true) });
            ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            ricobData.Mask.EditMask = "yyyy/MM/dd";
            ricobData.Name = "ricobData";
            ricobData.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            // Acts only when the edited row is Expire Date; the other date rows are handled in
            // CellValueChanged.
            ricobData.EditValueChanged += ricobData_EditValueChanged;
            // ricobPair
            ricobPair.AutoHeight = false;
            ricobPair.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Initial pair list. OneTouchUI_Load replaces it through setComboxPair with the pairs
            // from FxoPairList.
            ricobPair.Items.AddRange(new object[] { "USD/CNY", "EUR/USD" });
            ricobPair.Name = "ricobPair";
            ricobPair.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Choosing a pair rebuilds the whole grid through loadUI.
            ricobPair.EditValueChanged += ricobPair_EditValueChanged;
            // riBtnRefresh
            riBtnRefresh.AutoHeight = false;
            // Refresh glyph button used in the label column of the Spot, Forward and Vol rows.
            // OneTouchUI_MainColorChanged swaps its image to match the theme.
            riBtnRefresh.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleCenter, Resources.refresh2, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject2, "", null, null, true) });
            riBtnRefresh.Name = "riBtnRefresh";
            // HideTextEditor makes the cell show only the button, so a click reaches
            // riBtnRefresh_Click without entering a text value.
            riBtnRefresh.TextEditStyle = TextEditStyles.HideTextEditor;
            riBtnRefresh.Click += riBtnRefresh_Click;
            // ricobCurrency
            ricobCurrency.AutoHeight = false;
            ricobCurrency.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Placeholder currencies. setDataTable calls setComboxCurrency with the pair's base
            // and quote currencies, which replaces these items.
            ricobCurrency.Items.AddRange(new object[] { "USD", "CNY" });
            ricobCurrency.Name = "ricobCurrency";
            ricobCurrency.TextEditStyle = TextEditStyles.DisableTextEditor;
            ricobCurrency.EditValueChanged += ricobCurrency_EditValueChanged;
            // ricobPrice
            ricobPrice.AutoHeight = false;
            ricobPrice.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // No items here; setComboxPrice adds the "%" and "Pips" variants for the premium
            // currency.
            ricobPrice.Name = "ricobPrice";
            ricobPrice.TextEditStyle = TextEditStyles.DisableTextEditor;
            ricobPrice.EditValueChanged += ricobPrice_EditValueChanged;
            // ricobPremium
            ricobPremium.AutoHeight = false;
            ricobPremium.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Filled by setComboxCurrency together with ricobCurrency, so the premium can be shown
            // in either currency of the pair.
            ricobPremium.Name = "ricobPremium";
            ricobPremium.TextEditStyle = TextEditStyles.DisableTextEditor;
            ricobPremium.EditValueChanged += ricobPremium_EditValueChanged;
            // riTime
            riTime.AutoHeight = false;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            riTime.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject3, "", null, null, true) });
            // Time editor for the second cell of the Pricing Date row, which setDataTable fills
            // with the current time as HH:mm.
            riTime.DisplayFormat.FormatString = "HH:mm";
            riTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            riTime.EditFormat.FormatString = "HH:mm";
            riTime.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            riTime.Mask.EditMask = "HH:mm";
            riTime.Name = "riTime";
            // ricobFullMid
            ricobFullMid.AutoHeight = false;
            ricobFullMid.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            ricobFullMid.Items.AddRange(new object[] { "Full", "Mid" });
            ricobFullMid.Name = "ricobFullMid";
            ricobFullMid.TextEditStyle = TextEditStyles.DisableTextEditor;
            ricobFullMid.EditValueChanged += ricobFullMid_EditValueChanged;
            // ricobTenors
            ricobTenors.AutoHeight = false;
            ricobTenors.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Placeholder tenors. OneTouchUI_Load replaces them with the DdlnNm values from
            // TenorsList.
            ricobTenors.Items.AddRange(new object[] { "2D", "1M", "2M" });
            ricobTenors.Name = "ricobTenors";
            ricobTenors.TextEditStyle = TextEditStyles.DisableTextEditor;
            // A tenor choice recomputes the expiry date, rates, forwards, vol, greeks, price and
            // premium.
            ricobTenors.EditValueChanged += ricobTenors_EditValueChanged;
            // ricobEuropean
            ricobEuropean.AutoHeight = false;
            ricobEuropean.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Exercise style items taken from the ExType enum. getPayoffPo parses the Type row
            // text back with Enum.Parse, so the stored text must match an enum name.
            ricobEuropean.Items.AddRange(new object[] { ExType.American, ExType.European });
            ricobEuropean.Name = "ricobEuropean";
            ricobEuropean.TextEditStyle = TextEditStyles.DisableTextEditor;
            // ricobVolSurface
            ricobVolSurface.AutoHeight = false;
            ricobVolSurface.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Items come from dicVolsurface through getVolSurface and setComboxVolSurface.
            ricobVolSurface.Name = "ricobVolSurface";
            ricobVolSurface.TextEditStyle = TextEditStyles.DisableTextEditor;
            // ricobStrikeType
            ricobStrikeType.AutoHeight = false;
            ricobStrikeType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // colSpot, "Forword" and "DNS" map to the strike-type suffixes S, F and D in
            // ricobStrikeType_EditValueChanged, which compares against these exact texts.
            ricobStrikeType.Items.AddRange(new object[] { colSpot, "Forword", "DNS" });
            ricobStrikeType.Name = "ricobStrikeType";
            ricobStrikeType.TextEditStyle = TextEditStyles.DisableTextEditor;
            ricobStrikeType.EditValueChanged += ricobStrikeType_EditValueChanged;
            // riteNotional
            riteNotional.AutoHeight = false;
            riteNotional.Name = "riteNotional";
            // Handles the k, m and b shorthand for thousands, millions and billions on the
            // Notional amount cell.
            riteNotional.KeyPress += riteNotional_KeyPress;
            // ricobDeltaType
            ricobDeltaType.AutoHeight = false;
            ricobDeltaType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Delta convention: colSpot or "Fwd". ricobDeltaType_EditValueChanged passes the
            // chosen text to setAllDelta.
            ricobDeltaType.Items.AddRange(new object[] { colSpot, "Fwd" });
            ricobDeltaType.Name = "ricobDeltaType";
            ricobDeltaType.TextEditStyle = TextEditStyles.DisableTextEditor;
            ricobDeltaType.EditValueChanged += ricobDeltaType_EditValueChanged;
            // ricobPayment
            ricobPayment.AutoHeight = false;
            ricobPayment.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // getPayoffPo maps "Pay on expiry" to Payment 1 and any other text to 0.
            ricobPayment.Items.AddRange(new object[] { "Pay on expiry", "Pay on hit" });
            ricobPayment.Name = "ricobPayment";
            ricobPayment.TextEditStyle = TextEditStyles.DisableTextEditor;
            // ricobBarrierDir
            ricobBarrierDir.AutoHeight = false;
            ricobBarrierDir.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Barrier direction items depend on the option kind: one touch takes dirs[0] and
            // dirs[1], no touch takes dirs[2] and dirs[3], and double no touch gets none because
            // it has no Barrier Dir row.
            if (publicTouch == 1)
            {
                ricobBarrierDir.Items.AddRange(new object[] { dirs[0], dirs[1] });
            }
            else if (publicTouch == 2)
            {
                ricobBarrierDir.Items.AddRange(new object[] { dirs[2], dirs[3] });
            }
            ricobBarrierDir.Name = "ricobBarrierDir";
            ricobBarrierDir.TextEditStyle = TextEditStyles.DisableTextEditor;
            // ricobDir_EditValueChanged reads SelectedIndex and treats indexes 0 and 2 as up,
            // which lines up with both item pairs added above.
            ricobBarrierDir.EditValueChanged += ricobDir_EditValueChanged;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { bandedGridView1 });
            // Editors must be registered on the grid before CustomRowCellEdit can assign them to
            // cells.
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { ricobSide, ricobCallPut, ricobType, ricobData, ricobPair, riBtnRefresh, ricobCurrency, ricobPrice, ricobPremium, riTime, ricobFullMid, ricobTenors, ricobEuropean, ricobVolSurface, ricobStrikeType, riteNotional, ricobDeltaType, ricobPayment, ricobBarrierDir });
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)bandedGridView1).EndInit();
            ((ISupportInitialize)ricobSide).EndInit();
            ((ISupportInitialize)ricobCallPut).EndInit();
            ((ISupportInitialize)ricobType).EndInit();
            ((ISupportInitialize)ricobData.VistaTimeProperties).EndInit();
            ((ISupportInitialize)ricobData).EndInit();
            ((ISupportInitialize)ricobPair).EndInit();
            ((ISupportInitialize)riBtnRefresh).EndInit();
            ((ISupportInitialize)ricobCurrency).EndInit();
            ((ISupportInitialize)ricobPrice).EndInit();
            ((ISupportInitialize)ricobPremium).EndInit();
            ((ISupportInitialize)riTime).EndInit();
            ((ISupportInitialize)ricobFullMid).EndInit();
            ((ISupportInitialize)ricobTenors).EndInit();
            ((ISupportInitialize)ricobEuropean).EndInit();
            ((ISupportInitialize)ricobVolSurface).EndInit();
            ((ISupportInitialize)ricobStrikeType).EndInit();
            ((ISupportInitialize)riteNotional).EndInit();
            ((ISupportInitialize)ricobDeltaType).EndInit();
            ((ISupportInitialize)ricobPayment).EndInit();
            this.ResumeLayout(false);
            // The button is hidden, but its Click handler is still attached below.
            SendToCombined.Visible = false;
            // Events attached after initialisation: the Load handler builds the table, and the
            // others manage editing, painting and the toolbar buttons.
            this.MainColorChanged += OneTouchUI_MainColorChanged;
            this.Load += OneTouchUI_Load;
            // Per-cell editor choice; see bandedGridView1_CustomRowCellEdit.
            bandedGridView1.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
            gridControl1.Paint += gridControl1_Paint;
            // Clicking a cell unlocks it for editing; changing the focused row or column locks it
            // again.
            bandedGridView1.Click += bandedGridView1_Click;
            bandedGridView1.FocusedColumnChanged += bandedGridView1_FocusedColumnChanged;
            bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
            cobSolveTarget.EditValueChanged += cobSolveTarget_EditValueChanged;
            SendToCombined.Click += SendToCombined_Click;
            RefreshMktData.Click += RefreshMktData_Click;
        }

        /// <summary>
        /// Exposes the service backing field to the base class.
        /// </summary>
        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            get { return iFxoPricingToolBLLService; }
            set { iFxoPricingToolBLLService = value; }
        }
        /// <summary>
        /// Setting this rebuilds the side combo first. When dt is null or empty it stops there, so
        /// the value can be set before the grid exists.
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

                // After load, the Direction text takes the new prefix, edit permissions are
                // reapplied, price and premium are recalculated, and listeners receive a new
                // payoff object.
                if (dt == null || dt.Rows.Count == 0)
                    return;
                setDirection();
                ChanagedColumnEdit();
                setPrice("");
                setPremium("");
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null)
                {
                    UIValueChanged(getPayoffPo());
                }
            }
        }

        /// <summary>
        /// Plain backing store for the base property; nothing in this class reads it.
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

        /// <summary>
        /// Barrier direction passed as HDirection to the pricing calls. loadUI resets it to Up;
        /// ChangeBarrierDirect and ricobDir_EditValueChanged update it.
        /// </summary>
        private BarrierDirection direct = BarrierDirection.Up;

        /// <summary>
        /// Current type text for the single or upper barrier, in the form accepted by
        /// StrOrNumberCheck: a percentage, ITM or OTM, then S, F or D. The call/put and direction
        /// handlers write it into the barrier row's second cell.
        /// </summary>
        String barrierType = "5%OTMS";
        /// <summary>
        /// Current type text for the lower barrier of a double no touch; the call/put handler sets
        /// it to the opposite of barrierType.
        /// </summary>
        String LBarrierType = "5%ITMS";
        String solveTarge;
        /// <summary>
        /// Solve target chosen in cobSolveTarget. Setting it refreshes the grid so
        /// bandedGridView1_CustomDrawCell repaints the target row in red; CellValueChanged and
        /// isEditBool read it to choose what gets re-solved.
        /// </summary>
        private string SolveTarge
        {
            get
            {
                return solveTarge;
            }
            set
            {
                solveTarge = value;
                gridControl1.RefreshDataSource();
            }
        }
        /// <summary>
        /// Alias for the base grid, so the code here can keep designer-style names.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1
        {
            get
            {
                return GridCongrol;
            }
        }
        public DevExpress.XtraEditors.SimpleButton SendToCombined
        {
            get { return base.SendToCombined; }
        }
        /// <summary>
        /// Solve-target combo provided by the base class. Its items are set in OneTouchUI_Load.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cobSolveTarget
        {
            get
            {
                return base.SolveTarget;
            }
        }
        public override DevExpress.XtraEditors.SimpleButton RefreshMktData
        {
            get
            {
                return base.RefreshMktData;
            }
        }
        String sTarge;
        /// <summary>
        /// Setting it refreshes the grid. The barrier branch of CellValueChanged compares it with
        /// the solve-target types to choose how delta amounts are updated.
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
        /// <summary>
        /// Pair text in "CCY1/CCY2" form. Many methods take Split('/')[0] as the base currency and
        /// Split('/')[1] as the quote currency, so the text needs one slash.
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
        /// 1 = one touch, 2 = no touch, 3 = double no touch. It is set only in the constructor and
        /// read by row layout, combo items, greeks and the payoff legs.
        /// </summary>
        private int publicTouch = 0;

        /// <summary>
        /// Alias for the base banded view. Band 0 holds the labels and bands 1 and up are legs.
        /// </summary>
        public DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1
        {
            get { return BandedGridView; }
            set
            {
                BandedGridView = value;
            }
        }

        #region Init

        /// <summary>
        /// The order matters: setComboxPair sets SelectPair, which loadUI needs to build rows and
        /// fetch market data. The painter is created after the grid exists.
        /// </summary>
        private void OneTouchUI_Load(object sender, EventArgs e)
        {
            setComboxPair(FxoPairList);
            setComboxTemors(TenorsList);
            loadUI();
            myGridPainter = new MyGridPainter(bandedGridView1);
            cobSolveTarget.Properties.Items.Clear();
            // The empty item means no solve target; in that state isEditBool falls back to the
            // default editable lists.
            cobSolveTarget.Properties.Items.AddRange(new object[] { "", colNotional, "Volatility" });
        }

        /// <summary>
        /// Matches the theme name without regard to case; any name other than black or white leaves
        /// the image unchanged.
        /// </summary>
        private void OneTouchUI_MainColorChanged(string str)
        {
            string s = str.ToLower();
            switch (s)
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
        /// Draws merged cells on top of the grid so that a label or value spans both columns of its
        /// band. It walks dt in table order and maps each position to a view row with GetRowHandle.
        /// </summary>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            if (myGridPainter == null) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0)
                return;
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string s = dr["Name"].ToString();
                int rowHandle = bandedGridView1.GetRowHandle(i);
                // Starts at j = 1, so this loop handles the leg bands only; band 0 is handled
                // after the loop.
                for (int bandnum = bandedGridView1.Bands.Count, j = 1; j < bandnum; j++)
                {
                    // Every row name not in this list is merged across both columns of each leg
                    // band; rows in the list keep two separate cells, such as bid/ask or
                    // value/type pairs.
                    if (s != colLowBarrier && s != colUpBarrier && s != colBarrier
                        && s != colVolSpreed && s != colStrike && s != colNotional
                        && s != colPricingDate && s != colDirection && s != colCallPut
                        && s != colSpot && s != colExpireDate && s != colType
                        && s != colPoints && s != colForward && !s.Contains("Depo")
                        && s != colVol && s != colPrice && s != colPremium)
                    {
                        MyMergedCell test = new MyMergedCell(rowHandle, bandedGridView1.Bands[j].Columns[0], bandedGridView1.Bands[j].Columns[1]);
                        myGridPainter.DrawMergedCell(test, e);
                    }

                    // Points, Forward, Spot and depo rows keep two cells in band 1, where the
                    // first holds Full/Mid. In any later leg band the two cells are merged.
                    if (s == colPoints || s == colForward || s == colSpot || s.Contains("Depo"))
                    {
                        if (j != 1)
                        {
                            MyMergedCell test = new MyMergedCell(rowHandle, bandedGridView1.Bands[j].Columns[0], bandedGridView1.Bands[j].Columns[1]);
                            myGridPainter.DrawMergedCell(test, e);
                        }
                    }
                }
                // In band 0, the label spans both columns except for the six rows whose second
                // label column carries a unit or a refresh button.
                if (s != colPremium && s != colSpot && s != colPrice && s != colForward
                    && s != colVol && s != colDelta)
                {
                    MyMergedCell test = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(test, e);
                }
                // For those six rows each band-0 column is drawn as its own cell, so the unit
                // combo or refresh button stays separate from the name.
                if (s == colVol || s == colPremium || s == colPrice || s == colForward || s == colSpot || s == colDelta)
                {
                    MyMergedCell test = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[0]);
                    myGridPainter.DrawMergedCell(test, e);
                    MyMergedCell test1 = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[1], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(test1, e);
                }
                i++;
            }
        }
        #endregion
        #region event
        /// <summary>
        /// Moving to another row locks the cell that BeginEditing unlocked.
        /// </summary>
        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// A click runs BeginEditing, which decides from isEditBool whether the clicked cell
        /// becomes editable.
        /// </summary>
        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
            if (dir == 1)
            {
                if (rowHandle == 2 || rowHandle == 8 || rowHandle == 9)
                {
                }
                else
                {
                    MsgBox.InfoMsgBox("Spot必须小于Barrier");
                }
            }
            else if (dir == 2)
            {
                if (rowHandle == 2 || rowHandle == 8 || rowHandle == 9)
                {
                }
                else
                {
                    MsgBox.InfoMsgBox("Spot必须大于Barrier");
                }
            }
        }

        /// <summary>
        /// Cells start read-only. This unlocks only the focused column of the selected row, and
        /// only when isEditBool allows that row/column pair.
        /// </summary>
        private void BeginEditing()
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                if (bandedGridView1.Bands != null && bandedGridView1.Bands.Count > 1)
                {
                    GridColumn gc = bandedGridView1.FocusedColumn;
                    var band = bandedGridView1.Bands[1];
                    if (gc != null)
                    {
                        int i = bandedGridView1.GetSelectedRows()[0];
                        // rowHandle is stored as a data-source index so isEditBool can index
                        // dt.Rows directly, whatever the grouping does to view row order.
                        i = bandedGridView1.GetDataSourceRowIndex(i);
                        rowHandle = i;
                        if (isEditBool(rowHandle, gc))
                        {
                            gc.OptionsColumn.AllowEdit = true;
                            // Remembered so EndEditing can lock the same column again even if
                            // focus has already moved to another column.
                            editingColumn = gc;
                            bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Locks the column unlocked by BeginEditing. The check is against every leg band's two
        /// columns, so an unlocked column is found whichever band it is in.
        /// </summary>
        private void EndEditing()
        {
            // editingColumn takes priority. The focused column is only the fallback when nothing
            // was unlocked.
            GridColumn gc = editingColumn ?? bandedGridView1.FocusedColumn;
            if (!(bandedGridView1.Bands != null && bandedGridView1.Bands.Count > 1))
                return;
            if ((bandedGridView1.GetSelectedRows().Length) != 0)
            {
                for (int bandnum = bandedGridView1.Bands.Count, i = 1; i < bandnum; i++)
                {
                    var band = bandedGridView1.Bands[i];
                    if (gc != null && (gc == band.Columns[0] || gc == band.Columns[1]))
                    {
                        gc.OptionsColumn.AllowEdit = false;
                        editingColumn = null;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int j = bandedGridView1.GetSelectedRows()[0];
                        j = bandedGridView1.GetDataSourceRowIndex(j);
                        rowHandle = j;
                        bandedGridView1.RefreshRowCell(rowHandle, gc);
                        // -1 marks that no row is being edited.
                        rowHandle = -1;
                    }
                }


            }
        }

        /// <summary>
        /// Picks an editor from the row name and the column family: columns whose field name
        /// contains "Leg", the Name1 label column, or the "NGridColumn" value columns. Cells left
        /// unassigned keep the default text editor.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            // The row name is read through the data-source index because group rows make view
            // handles differ from dt positions.
            int rowIndex = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            String name = dt.Rows[rowIndex]["Name"].ToString();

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
                    case colWindowStart:
                        e.RepositoryItem = ricobData;
                        break;
                    case colWindowEnd:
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
                    case colCallPut:
                    // Call/Put and Notional share the currency combo in their first column; their
                    // second column gets the call/put combo or the notional text editor.
                    case colNotional:
                        e.RepositoryItem = ricobCurrency;
                        break;
                    case colSpot:
                        e.RepositoryItem = ricobFullMid;
                        break;
                    case colVolSurface:
                        e.RepositoryItem = ricobVolSurface;
                        break;
                    case colPayment:
                        e.RepositoryItem = ricobPayment;
                        break;
                    case colBarrierDirect:
                        e.RepositoryItem = ricobBarrierDir;
                        break;
                }
                // Overrides the switch for the first leg column of Points, Forward and depo rows,
                // which hold a Full/Mid mode rather than a value.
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
                        e.RepositoryItem = ricobData;
                        break;
                    case colDirection:
                        e.RepositoryItem = ricobCurrency;
                        break;
                    case colNotional:
                        e.RepositoryItem = riteNotional;
                        break;
                }
            }

        }

        /// <summary>
        /// GroupName holds the position of the group in dicNames, as a number from 0 to 4, and this
        /// replaces it with the caption shown on the group row.
        /// </summary>
        private void bandedGridView1_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info != null)
            {
                String s = info.EditValue.ToString();
                switch (s)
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
        /// Sets the Barrier Dir text and the direct field from where the barrier sits against spot.
        /// Example: with spot 7.10 and barrier 7.30, HBarrier &gt;= Spot, so the first combo item
        /// is chosen and direct becomes Up.
        /// </summary>
        private void ChangeBarrierDirect()
        {

            DataRow[] drs = dt.Select("name='Spot' or name='Call/Put' or name='Direction' or name='Barrier'");
            GridColumn legColumn = bandedGridView1.Bands[1].Columns[0];
            GridColumn valueColumn = bandedGridView1.Bands[1].Columns[1];
            // null for o means getPricingData reads the strike fields from the rows rather than
            // from an override.
            PricingData pd = getPricingData(drs, legColumn, valueColumn, null);
            // Exits when there is no Barrier Dir row, which is the case for double no touch.
            drs = dt.Select("name='Barrier Dir'");
            if (drs == null || drs.Length == 0)
                return;
            if (pd.HBarrier >= pd.Spot)
            {
                drs[0]["Leg0"] = ricobBarrierDir.Items[0]?.ToString() ?? "";
                direct = BarrierDirection.Up;
            }
            else
            {
                drs[0]["Leg0"] = ricobBarrierDir.Items[1]?.ToString() ?? "";
                direct = BarrierDirection.Down;
            }
        }

        /// <summary>
        /// Runs after an edit is committed. It skips the change when nothing is selected, when
        /// LoadStatus is set, or when the last validation left iw false. Otherwise it recalculates
        /// the rows that depend on the edited row.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (!(bandedGridView1.GetSelectedRows().Count() > 0))
                return;
            if (LoadStatus)
            {
                return;
            }
            if (!iw)
                return;
            // Shows the busy overlay; setUIStatus(true) at the end of the method hides it.
            setUIStatus(false);
            int rowIndex = bandedGridView1.GetSelectedRows()[0];
            rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
            DataRow dr = dt.Rows[rowIndex];
            String name = (dr["name"] ?? "").ToString();
            int bandnum = bandedGridView1.Bands.Count;
            int bindex = getBandIndex(e.Column);
            int j = 1;
            // Records the edited column per row name. bandedGridView1_CustomDrawCell paints these
            // cells teal until a refresh removes the row's entry.
            if (!dicCellChanged.ContainsKey(name))
            {
                var defaultColumns = new List<string>();
                defaultColumns.Add(e.Column.FieldName);
                dicCellChanged.Add(name, defaultColumns);
            }
            else
            {
                var columns = dicCellChanged[name];
                if (!columns.Contains(e.Column.FieldName))
                    columns.Add(e.Column.FieldName);
            }


            switch (name)
            {
                // All three barrier rows first go through BarrierPriceOrType. Typing a level
                // recomputes the type text, and typing a type recomputes the level.
                case colBarrier:
                case colUpBarrier:
                case colLowBarrier:
                    BarrierPriceOrType(e, name);
                    String valueStr = e.Value.ToString().ToLower();
                    // Matches a delta-style text such as "25d": a whole number of 1 to 4 digits
                    // not starting with 0, or up to 4 digits with 1 or 2 decimals, followed by one
                    // letter.
                    Regex rg = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");

                    // "dns" and delta-style texts have already set the vol through setVol inside
                    // setBarrier, so only the greeks are recalculated. Any other barrier type
                    // re-solves all vols and deltas first.
                    if (valueStr == "dns" || rg.IsMatch(valueStr))
                    {
                        setGreeks("");
                    }
                    else
                    {
                        setAllVol();
                        setGreeks("");
                        setAllDelta("");
                    }

                    // Under a Notional solve target the notional is derived back from the delta
                    // amount; in the other cases delta amounts follow delta and notional.
                    if (STarge == Model.SolveTargeType.DeltaAmount)
                        setAllDeltaAmountByDeltaAndNotional(true);
                    else if (STarge == Model.SolveTargeType.Notional)
                        setNotionalByDetlaAmount(getBandIndex(e.Column));
                    else
                        setAllDeltaAmountByDeltaAndNotional(true);

                    setVega();
                    setPrice("");
                    setPremium("");

                    // Only the single Barrier row changes the up/down direction; the upper and
                    // lower barriers of a double no touch do not.
                    if (colBarrier.Equals(name))
                    {
                        ChangeBarrierDirect();
                    }

                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                    {
                        UIValueChanged(getPayoffPo());
                    }
                    break;
                // Only the value column is handled here. The first column of the Spot row holds
                // Full/Mid and goes through ricobFullMid_EditValueChanged.
                case colSpot:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {

                        // Stores the typed quote first. The following steps rebuild barrier levels
                        // from their types, then the forward, vol, greeks, delta, vega, price,
                        // premium and delta amounts, because each of these reads what the step
                        // before it wrote.
                        setPricePo(e.Value?.ToString() ?? "", colSpot, rowIndex);
                        setFullMidChanged(colSpot, "");
                        CalBarrier();
                        setForwardByPoints(bindex);
                        setAllVol();
                        setGreeks("");
                        setDelta(bindex);
                        setVega();
                        setPrice("");
                        setPremium("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                        {
                            UIValueChanged(getPayoffPo());
                        }
                    }

                    break;
                // The second column holds the amount and the first holds the currency; only an
                // amount edit is recalculated.
                case colNotional:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        setNotional(e, rowIndex);
                        // DeltaAmount keeps delta amounts in line with the new notional. Strike
                        // keeps the delta amount fixed and solves delta, then strike, vol, greeks
                        // and price. Any other target recomputes the delta amount of this band
                        // only.
                        if (solveTarge == Model.SolveTargeType.DeltaAmount)
                            setAllDeltaAmountByDeltaAndNotional(true);
                        else if (solveTarge == Model.SolveTargeType.Strike)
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

                        String str = bandedGridView1.Bands[getBandIndex(e.Column)].Name;
                        // Vega is recalculated here only for a band whose name contains "Leg2".
                        if (str.Contains("Leg2"))
                            setVega();
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                        {
                            UIValueChanged(getPayoffPo());
                        }
                    }
                    break;
                // In the Pricing Date row, band 1's first column holds the date and its second
                // holds the time; each is rewritten in its fixed text format.
                case colPricingDate:
                    GridColumn tColumn = bandedGridView1.Bands[1].Columns[0];
                    GridColumn dColumn = bandedGridView1.Bands[1].Columns[1];
                    DateTime dTime = DateTime.Now;
                    if (e.Column == tColumn)
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dTime))
                        {
                            dr[tColumn.FieldName] = dTime.ToString("yyyy/MM/dd");

                        }
                    }
                    else
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dTime))
                        {
                            dr[dColumn.FieldName] = dTime.ToString("HH:mm");
                            gridControl1.RefreshDataSource();

                        }
                    }

                    break;
                // The parsed date is written to the second column of every leg band, so all legs
                // share one expiry.
                case colExpireDate:
                    DateTime inTime = DateTime.Now;
                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out inTime))
                    {
                        int bandnum2 = bandedGridView1.Bands.Count;
                        int j2 = 1;
                        while (j2 < bandnum2)
                        {
                            GridColumn tColumn2 = bandedGridView1.Bands[j2].Columns[1];
                            dr[tColumn2.FieldName] = inTime.ToString("yyyy/MM/dd");
                            j2++;
                        }
                        gridControl1.RefreshDataSource();
                    }
                    break;
                // Window Start and Window End keep a single date in band 1's first column.
                case colWindowStart:
                    DateTime wsw = DateTime.Now;
                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out wsw))
                    {

                        GridColumn wsColumn = bandedGridView1.Bands[1].Columns[0];
                        dr[wsColumn.FieldName] = wsw.ToString("yyyy/MM/dd");
                        gridControl1.RefreshDataSource();

                    }
                    break;
                case colWindowEnd:
                    DateTime wet = DateTime.Now;
                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out wet))
                    {
                        GridColumn weColumn = bandedGridView1.Bands[1].Columns[0];
                        dr[weColumn.FieldName] = wet.ToString("yyyy/MM/dd");
                        gridControl1.RefreshDataSource();

                    }
                    break;
                // The typed points are rewritten with 5 decimals and stored as a quote; then the
                // forward is derived from points before delta, vega, premium and price are
                // recalculated.
                case colPoints:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        String value = ValueFormat(name, e.Value?.ToString() ?? "", 5);
                        dr[e.Column.FieldName] = value;


                        setPricePo(e.Value?.ToString() ?? "", colPoints, rowIndex);
                        setForwardByPoints(bindex);
                        setGreeks("");
                        setDelta(bindex);
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();

                    }
                    break;
                // Forward is the reverse of Points: the value is rounded to dps decimals and the
                // points are derived from the new forward.
                case colForward:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        String value = ValueFormat(name, e.Value?.ToString() ?? "", dps);
                        dr[e.Column.FieldName] = value;
                        setPricePo(e.Value?.ToString() ?? "", colForward, rowIndex);
                        setPointsdByForward(bindex);
                        setGreeks("");
                        setDelta(bindex);
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();

                    }
                    break;
                case colVol:

                    // The typed vol is stored with 5 decimals and then passed to ChangeVol, parsed
                    // with 6 decimals.
                    dt.Rows[rowIndex][e.Column.FieldName] = toFormat(e.Value, 5);
                    ChangeVol(bindex, toDouble(e.Value, 6), e.Column);

                    // Under a Strike solve target, the strike is re-solved from the price and the
                    // new vol. Otherwise the vol spread is set from the vol.
                    if (solveTarge == Model.SolveTargeType.Strike)
                    {
                        setStrikeByPOrVol(bindex, e.Column);
                    }
                    else
                    {
                        setVolSpreadbyVol(e.Column, toDouble(e.Value, 5));
                    }
                    
                    setGreeks("");
                    setDelta(bindex);
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                    {
                        UIValueChanged(getPayoffPo());
                    }
                    break;
                // Edits in either leg column are handled. Edits to the Name1 unit column go
                // through ricobPrice_EditValueChanged instead.
                case colPrice:
                    if (e.Column.FieldName.Contains("Leg") || e.Column.FieldName.Contains("NGridColumn"))
                    {

                        Boolean isPips = false;
                        // A "Pips" unit is detected from the Price row label; it selects toFormat
                        // rather than toStr for the stored text.
                        if (dt.Rows[rowIndex]["name1"].ToString().Contains("Pips"))
                            isPips = true;

                        dt.Rows[rowIndex][e.Column.FieldName] = isPips ? toFormat(e.Value, 5) : toStr(e.Value, 5);
                        // Converts the typed price back into the stored premium quote before
                        // solving. With a Strike target the strike is solved, with Volatility the
                        // vol is solved, and otherwise vol and strike are solved together.
                        setPByPrice(bindex, e.Column);
                        if (solveTarge == Model.SolveTargeType.Strike)
                        {
                            setStrikeByPOrVol(bindex, e.Column);
                        }
                        else if (solveTarge == Model.SolveTargeType.Volatility)
                        {
                            setVolByStrikeOrP(bindex, getShowGridColumn(bindex));
                        }
                        else
                        {
                            setVolAndStrikePriceByP(bindex, e.Column);
                        }

                        // "P" makes setGreeks skip calP, so the price just derived from the user's
                        // input is not overwritten by a freshly computed one.
                        setGreeks("P");
                        setDelta(bindex);
                        setVega();
                        setPremium("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                        {
                            UIValueChanged(getPayoffPo());
                        }
                    }
                    break;
                case colDelta:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[rowIndex][e.Column.FieldName] = toFormat(e.Value, 5);
                        DataRow[] drss = dt.Select(string.Format("name='{0}'  or name='{1}' or name='{2}' or name ='{3}' "
                            , colExpireDate, colStrike, colCallPut, colVolSpreed));
                        double delta = 0;
                        double.TryParse(e.Value?.ToString() ?? "", out delta);
                        // The delta percentage becomes the strike argument of setVol with type
                        // "D". Example: 25 becomes 0.25, and the vol and then the strike are
                        // solved at that delta.
                        setVol(delta / 100.0, "D", getBandIndex(e.Column));
                        setStrikePriceAndTypeByDelta(getBandIndex(e.Column));

                        setGreeks("");
                        setVega();
                        setPrice("");
                        setPremium("");
                        setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                        {
                            UIValueChanged(getPayoffPo());
                        }
                    }
                    break;
                case colDeltaAmount:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        // An unparsable delta amount becomes 0 and is stored as 0 with 5 decimals.
                        double.TryParse(e.Value?.ToString() ?? "", out double deltaAmount);
                        dt.Rows[rowIndex][e.Column.FieldName] = toFormat(deltaAmount, 5);

                        // With a Notional target the notional follows the delta amount. With
                        // Strike, delta, strike, vol, greeks and price are re-solved. With any
                        // other target only the premium below is refreshed.
                        if (solveTarge == Model.SolveTargeType.Notional)
                            setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else if (solveTarge == Model.SolveTargeType.Strike)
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
                        {
                            UIValueChanged(getPayoffPo());
                        }
                    }
                    break;
                case colVega:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[rowIndex][e.Column.FieldName] = toFormat(e.Value, 5);
                        double vega = 0;
                        // The notional is solved from the typed vega; delta amounts and premium
                        // then follow the new notional.
                        setNotionalByVega(getBandIndex(e.Column));
                        setAllDeltaAmountByDeltaAndNotional(true);
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                        {
                            UIValueChanged(getPayoffPo());
                        }
                    }
                    break;
                case colVolSpreed:
                    dr[e.Column.FieldName] = toFormat(e.Value, 5);
                    // The vol is rebuilt from the edited spread, and then everything priced off
                    // the vol is recalculated.
                    setVolByVolSpread(getBandIndex(e.Column));
                    setGreeks("");
                    setAllDelta("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                    {
                        UIValueChanged(getPayoffPo());
                    }
                    break;

                default:
                    // Depo rows are named from the currency, such as "USD Depo%", so they arrive
                    // here in the default branch. Only their value column is recalculated.
                    if (name.Contains("Depo%") && e.Column.FieldName.Contains("NGridColumn"))
                    {
                        dt.Rows[rowIndex][e.Column.FieldName] = toFormat(e.Value, 5);
                        setPricePo(e.Value?.ToString() ?? "", name, rowIndex);
                        // New rates give new forwards and then new points before the vol and price
                        // chain runs.
                        setAllForwardByRdRf();
                        setAllPointsdByForward();

                        setAllVol();
                        setGreeks("");
                        setAllDelta("");

                        setVega();
                        setPrice("");

                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null)
                        {
                            UIValueChanged(getPayoffPo());
                        }
                    }
                    break;
            }
            setUIStatus(true);
        }

        /// <summary>
        /// Keeps a barrier's level and type text consistent for the band of the edited column. A
        /// type typed in the value column becomes a level through setBarrier; a level typed in the
        /// first column becomes a type through CalTypebyStrike.
        /// </summary>
        private void BarrierPriceOrType(DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e, String rowName)
        {

            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            // The edited barrier row, which receives the recalculated level or type.
            DataRow[] drLegs = dt.Select("name='" + rowName + "'");

            int i = getBandIndex(e.Column);
            int bandnum = bandedGridView1.Bands.Count;
            if (e.Column.FieldName.Contains("NGridColumn"))
            {
                int bandnumm = bandedGridView1.Bands.Count;
                DataRow[] drs = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'"
                    + "or name='" + cName + " Depo%' or name='" + pName + " Depo%' or name='Vol %' "
                    + "or name='Vol Spread %' or name='Upper Barrier' or name='Lower Barrier' or name='Rebate' or name='Upper Rebate' or name='Lower Rebate' or name='Barrier'");

                GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
                GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
                // Only an edit in the band's own value column is passed on; the band index comes
                // from the edited column itself.
                if (valueColumn == e.Column)
                {
                    setBarrier(drs, i, e.Value, rowName);
                }
            }
            else if (e.Column.FieldName.Contains("Leg"))
            {
                int bandnumm = bandedGridView1.Bands.Count;
                DataRow[] drs = dt.Select("name='Call/Put' or  name ='Expire Date' or name='Spot' or name='" + rowName + "'"
                    + "or name='" + cName + " Depo%' or name='" + pName + " Depo%' or name='Vol %'");
                GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
                GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
                if (legColumn == e.Column)
                {
                    double.TryParse(e.Value?.ToString() ?? "", out double value);
                    // The typed level is passed as the override o, so getPricingData stores it in
                    // Strike; the barrier fields are read from the rows as usual.
                    PricingData pd = getPricingData(drs, legColumn, valueColumn, value);
                    double barrier = 0;
                    if (colUpBarrier.Equals(rowName) || colBarrier.Equals(rowName))
                    {
                        barrier = pd.HBarrier;
                    }
                    else if (colLowBarrier.Equals(rowName))
                    {
                        barrier = pd.LBarrier;
                    }

                    double days = IFxoPricingToolBLLService.Days2Year(DateTime.Now.ToString("yyyyMMdd"), pd.ExpireDate.Replace("/", ""));
                    // This local barrierType is separate from the field of the same name; it only
                    // holds the type text computed for the typed level.
                    String barrierType = IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, barrier, pd.CPType, pd.Spot
                        , pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);

                    if (drLegs != null && drLegs.Count() > 0)
                    {
                        // Writes the level back rounded to dps decimals together with its computed
                        // type text.
                        drLegs[0][legColumn.FieldName] = toStr(value, dps);
                        drLegs[0][valueColumn.FieldName] = barrierType;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes barrier levels from their stored type texts in band 1. It is called after
        /// spot, call/put, strike type or refresh changes, because the type texts are relative to
        /// those inputs.
        /// </summary>
        private void CalBarrier()
        {
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            int i = 1;
            DataRow[] drs = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'"
                + "or name='" + cName + " Depo%' or name='" + pName + " Depo%' or name='Vol %' "
                + "or name='Vol Spread %' or name='Upper Barrier' or name='Lower Barrier' or name='Barrier' or name='Rebate' or name='Upper Rebate' or name='Lower Rebate'");
            // One touch and no touch have a single Barrier row; double no touch has an upper and a
            // lower barrier.
            if (publicTouch == 1 || publicTouch == 2)
            {
                // An empty value tells setBarrier to use the type text already stored in the row.
                setBarrier(drs, i, "", colBarrier);
            }
            else
            {
                setBarrier(drs, i, "", colUpBarrier);
                setBarrier(drs, i, "", colLowBarrier);
            }


        }

        /// <summary>
        /// Turns a barrier type text into a level for band i. "dns" and delta texts such as "25d"
        /// first set the band's delta and vol; other texts such as "5%OTMS" go straight to
        /// CalStrikeByType.
        /// </summary>
        private void setBarrier(DataRow[] drS, int i, Object Value, String colName)
        {
            int bandnumm = bandedGridView1.Bands.Count;
            DataRow[] drLegs = dt.Select("name='" + colName + "'");
            GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
            GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
            // The first read supplies the stored type text, which becomes the default when Value
            // is empty.
            PricingData pd = getPricingData(drS, legColumn, valueColumn, Value);
            double days = IFxoPricingToolBLLService.Days2Year(DateTime.Now.ToString("yyyyMMdd"), pd.ExpireDate.Replace("/", "").Replace("-", ""));
            String barrierType = "";
            if (colUpBarrier.Equals(colName) || colBarrier.Equals(colName))
            {
                barrierType = pd.HBarrierType;
            }
            else
            {
                barrierType = pd.LBarrierType;
            }
            if (string.IsNullOrEmpty(Value?.ToString() ?? ""))
            {
                if (colUpBarrier.Equals(colName) || colBarrier.Equals(colName))
                {
                    Value = pd.HBarrierType;
                }
                else
                {
                    Value = pd.LBarrierType;
                }
            }
            String strGB = "";
            if (!string.IsNullOrEmpty(Value?.ToString() ?? ""))
            {
                strGB = Value.ToString().ToLower();
            }


            int j = i;
            double barrier = 0;
            // Delta rows are rewritten by the delta-based branches, so the delta shown matches the
            // barrier.
            DataRow[] drsD = dt.Select(string.Format("name='{0}'", colDelta));

            String k = "";
            Regex rgS = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
            // DNS uses a 50 delta: -50 for a put (call/put text containing "P") and 50 otherwise,
            // with the vol taken at 0.5 delta.
            if (strGB == "dns")
            {
                setVol(0.5, "D", j);
                if (pd.CPType.ToUpper().Contains("P"))
                    drsD[0][legColumn.FieldName] = ((-50.0).ToString() ?? "");
                else
                    drsD[0][legColumn.FieldName] = ((50.0).ToString() ?? "");

                // Reads again so pd.V holds the vol just set by setVol, which the level
                // calculation uses.
                pd = getPricingData(drS, legColumn, valueColumn, Value);

                barrier = IFxoPricingToolBLLService.CalStrikeByType(barrierType, pd.CPType, pd.Spot
                    , pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);
                barrier = toDouble(barrier, dps);
                k = IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, barrier, pd.CPType, pd.Spot
                    , pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);
                drLegs[0][legColumn.FieldName] = toStr(barrier, dps);
                // Here the computed type text is stored; the other two branches store the typed
                // text in upper case instead.
                drLegs[0][valueColumn.FieldName] = k;
            }
            else if (rgS.IsMatch(strGB) && strGB.Contains("d"))
            {
                String s = strGB.Split('d')[0];
                double days1 = 0;
                double.TryParse(s, out days1);
                if (pd.CPType.ToUpper().Contains("P"))
                    drsD[0][legColumn.FieldName] = "-" + days1;
                else
                    drsD[0][legColumn.FieldName] = (days1.ToString() ?? "");
                setVol(days1 / 100.0, "D", j);

                pd = getPricingData(drS, legColumn, valueColumn, Value);
                barrier = IFxoPricingToolBLLService.CalStrikeByType(barrierType, pd.CPType, pd.Spot
                 , pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);
                k = IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, barrier, pd.CPType, pd.Spot
                    , pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);
                barrier = toDouble(barrier, dps);
                drLegs[0][legColumn.FieldName] = toStr(barrier, dps);
                drLegs[0][valueColumn.FieldName] = (Value?.ToString() ?? "").ToUpper();
            }
            else
            {
                pd = getPricingData(drS, legColumn, valueColumn, Value);
                barrier = IFxoPricingToolBLLService.CalStrikeByType(barrierType, pd.CPType, pd.Spot
                    , pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);
                barrier = toDouble(barrier, dps);
                if (drLegs != null && drLegs.Count() > 0)
                {
                    drLegs[0][legColumn.FieldName] = toStr(barrier, dps);
                    drLegs[0][valueColumn.FieldName] = (Value?.ToString() ?? "").ToUpper();
                }
            }
        }

        /// <summary>
        /// Colours leg cells: the row of the current solve target in red, cells isEditBool rejects
        /// in CStyle.BackColor, and cells recorded in dicCellChanged in teal. The teal test comes
        /// last, so it takes precedence over the others.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            GridColumn legColumn = bandedGridView1.Bands[0].Columns[0];
            GridColumn valueColumn = bandedGridView1.Bands[0].Columns[1];
            int rowIndex = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            String name = ((dt.Rows[rowIndex]["name"]) ?? "").ToString();
            // Band 0's two columns are excluded from the solve-target and read-only colouring.
            if (!(legColumn == e.Column || valueColumn == e.Column))
            {
                if (SolveTarge == Model.SolveTargeType.Strike && name == colStrike)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (SolveTarge == Model.SolveTargeType.DeltaAmount && name == colDeltaAmount)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (SolveTarge == Model.SolveTargeType.Notional && name == colNotional)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (SolveTarge == Model.SolveTargeType.Volatility && name == colVol)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (!isEditBool(rowIndex, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            }
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name))
                {
                    foreach (var item in dicCellChanged[name])
                    {
                        if (e.Column.FieldName == item)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Decides whether a cell may be unlocked. Depo rows are looked up under the shared key
        /// "Depo%". With a Volatility, Strike or Notional target the base ColumnEditAble decides.
        /// Otherwise the editName lists cover band 1, and dicEditInt lists the editable field names
        /// per row.
        /// </summary>
        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            bool rsb = false;
            DataRow dr = dt.Rows[RowHandle];
            String name = (dr["name"] ?? "").ToString();
            var band = bandedGridView1.Bands[1];
            if (name.Contains("Depo%"))
                name = "Depo%";
            if (solveTarge == Model.SolveTargeType.Volatility ||
                solveTarge == Model.SolveTargeType.Strike ||
                solveTarge == Model.SolveTargeType.Notional)
            {
                rsb = ColumnEditAble(name, gc);
                return rsb;
            }

            if (gc == band.Columns[0] && editName1.Contains(name))
            {
                rsb = true;
                return rsb;
            }
            else if (gc == band.Columns[1] && editName2.Contains(name))
            {
                rsb = true;
                return rsb;
            }
            else
            {
                if (dicEditInt.ContainsKey(name))
                {
                    List<String> list = dicEditInt[name];
                    foreach (var item in list)
                    {
                        // Compares against the grid column whose field name is listed in
                        // dicEditInt, so editability follows the field names collected in
                        // setDataTable.
                        if (gc == bandedGridView1.Columns[item])
                        {
                            rsb = true;
                            return rsb;
                        }
                    }

                }
                return rsb;
            }
        }

        /// <summary>
        /// Delegates let the combo fillers re-run on the UI thread through Invoke when they are
        /// called from another thread.
        /// </summary>
        private delegate void setCombox(string[] strs);
        /// <summary>
        /// Fills the currency and premium combos with the same codes, so the premium can be shown
        /// in either currency.
        /// </summary>
        private void setComboxCurrency(String[] strs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setCombox(setComboxCurrency), strs);
            }
            else
            {
                ricobCurrency.Items.Clear();
                ricobPremium.Items.Clear();
                foreach (var item in strs)
                {
                    ricobCurrency.Items.Add(item);
                    ricobPremium.Items.Add(item);
                }
            }
        }
        private delegate void setList(List<FxoPair> pairs);
        /// <summary>
        /// Defaults SelectPair to the first pair, switching to USD/CNY when the list contains it.
        /// With an empty list SelectPair becomes an empty string.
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
                foreach (var item in pairs)
                {
                    if (item.Pair == "USD/CNY")
                        SelectPair = item.Pair;
                    ricobPair.Items.Add(item.Pair);
                }
            }
        }
        /// <summary>
        /// Reloads both rates for the current expiry and writes them to the value column of each
        /// leg band. The base currency's depo row gets Rf and the quote currency's gets Rd, with 4
        /// decimals.
        /// </summary>
        private void setRefreshRdRf()
        {
            DataRow[] drExp = dt.Select("name ='Expire Date'");
            // The expiry comes from band 1's value column and is passed to getRdRf without
            // separators.
            String newDate = drExp[0][bandedGridView1.Bands[1].Columns[1].FieldName]?.ToString() ?? "";
            InterestRate re = getRdRf(SelectPair, (newDate ?? "").Replace("/", "").Replace("-", ""));
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            int i = bandedGridView1.Bands.Count;
            PricPo RdRf = new PricPo();
            RdRf.Mid = RdRf.Bid = RdRf.Ask = re.Rf;
            PricPo RdRf1 = new PricPo();
            RdRf1.Mid = RdRf1.Bid = RdRf1.Ask = re.Rd;
            DataRow[] drDepo = dt.Select(string.Format("name = '{0}{1}' or name='{2}{3}'"
                , cName, colDepo, pName, colDepo));

            for (int j = 1; j < i; j++)
            {
                GridColumn legColumn = bandedGridView1.Bands[j].Columns[0];
                GridColumn valueColumn = bandedGridView1.Bands[j].Columns[1];
                foreach (var item in drDepo)
                {
                    String name = item["name"]?.ToString() ?? "";
                    if (name == cName + colDepo)
                    {
                        item[valueColumn.FieldName] = toFormat(re.Rf, 4);
                    }

                    else if (name == pName + colDepo)
                    {
                        item[valueColumn.FieldName] = toFormat(re.Rd, 4);
                    }


                }
            }
        }
        /// <summary>
        /// 获取valu date
        /// </summary>
        /// <param name="tenor"></param>
        /// <param name="ccy"></param>
        /// <returns></returns>
        public virtual string calValueDate(string tenor, string ccy)
        {
            // Advances from DBTime by the tenor with the service's calendar for the currency,
            // after any "." in the currency text is replaced by "/". The result is returned as
            // yyyy/MM/dd.
            String sw = "";
            DateTime dt = DBTime;
            int n = 0;
            int.TryParse(dt.ToString("yyyyMMdd"), out n);
            dt = this.IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), n, tenor);
            sw = dt.ToString("yyyy/MM/dd");
            return sw;
        }

        /// <summary>
        /// 获取波动率矩阵
        /// </summary>
        /// <param name="pair"></param>
        public virtual String getVolSurface(String pair)
        {
            DxVolsurface vs = this.IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (vs != null)
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                return vs.VolsurfaceShortname;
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
        /// Lists surface short names only, which is also what getPricingData reads back into
        /// SurfaceShortname.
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
                foreach (var vs in list)
                    ricobVolSurface.Items.Add(vs.VolsurfaceShortname);
            }
        }
        private delegate void ComboxTenors(List<DdlnDefTbl> list);
        /// <summary>
        /// Each tenor item is the DdlnNm of a definition row, for example a label such as "6M".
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
                foreach (var temor in list)
                {
                    ricobTenors.Items.Add(temor.DdlnNm);
                }
            }
        }

        /// <summary>
        /// Rebuilds the side combo from the customer type, giving "&lt;type&gt; Buy" and
        /// "&lt;type&gt; Sell".
        /// </summary>
        private void setComboxDirection(String s)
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
        private void ricobType_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A pair change calls loadUI, which creates a new dt and new dictionaries, so every edit
        /// and highlight made for the old pair is dropped.
        /// </summary>
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            String value = ((ComboBoxEdit)sender).Text;
            SelectPair = value;
            loadUI();
        }

        /// <summary>
        /// Applies only on the Premium row. It sets the premium currency label, rebuilds the price
        /// units for that currency (which also reprices) and recalculates the premium in it.
        /// </summary>
        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            if (!(bandedGridView1.GetSelectedRows().Count() > 0))
                return;
            int rowIndex = bandedGridView1.GetSelectedRows()[0];
            rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
            String name = dt.Rows[rowIndex]["name"]?.ToString() ?? "";
            string value = ((ComboBoxEdit)sender).Text;
            if (name == colPremium)
            {
                dt.Rows[rowIndex]["name1"] = value;
                setComboxPrice(value);
                setPremium(value);
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Swaps the last letter of each strike type text for S, F or D. Example: "5%OTMS" with
        /// "Forword" becomes "5%OTMF". The loop starts at band 2 and returns as soon as a text is
        /// shorter than two characters.
        /// </summary>
        private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {
            if (!(bandedGridView1.GetSelectedRows().Count() > 0))
                return;
            int rowIndex = bandedGridView1.GetSelectedRows()[0];
            rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
            String value = ((ComboBoxEdit)sender).Text;
            DataRow dr = dt.Rows[rowIndex];
            int bandnum = bandedGridView1.Bands.Count;
            for (int i = 2; i < bandnum; i++)
            {
                GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
                GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
                String ss = dr[valueColumn.FieldName]?.ToString() ?? "";
                int length = ss.Length - 1;
                if (!(length > 0))
                    return;
                if (value == colSpot)
                {
                    ss = ss.Substring(0, length) + "S";
                    dr[valueColumn.FieldName] = ss;
                }
                else if (value == "Forword")
                {
                    ss = ss.Substring(0, length) + "F";
                    dr[valueColumn.FieldName] = ss;
                }
                else if (value == "DNS")
                {
                    ss = ss.Substring(0, length) + "D";
                    dr[valueColumn.FieldName] = ss;
                }

            }

            gridControl1.RefreshDataSource();
            // After the texts change, strikes and barriers are re-derived, followed by vols,
            // greeks, deltas, vega and delta amounts.
            setAllStrike();
            CalBarrier();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setAllDeltaAmountByDeltaAndNotional(true);

            gridControl1.RefreshDataSource();
        }


        private void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {
            String value = ((ComboBoxEdit)sender).Text;
            setUIStatus(false);
            // The expiry date comes from the tenor and the base currency; setRdRf then loads the
            // rates for that expiry before forwards and points are rebuilt.
            String exDate = CalExperityDate(SelectPair.Split('/')[0], value);
            setRdRf(value, exDate);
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
            {
                UIValueChanged(getPayoffPo());
            }
        }

        /// <summary>
        /// Stores the new call/put, resets the barrier type texts to fit it, and then reprices.
        /// </summary>
        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            String value = ((ComboBoxEdit)sender).Text;
            GridColumn gc = bandedGridView1.FocusedColumn;
            int bandnum = bandedGridView1.Bands.Count;
            DataRow[] drC = dt.Select("name='Call/Put'");
            if (drC == null || drC.Count() == 0)
                return;
            // Call/Put keeps its value in NGridColumn0, the value column of band 1.
            drC[0]["NGridColumn0"] = value;
            if (!UIOptionType.Equals(FxOptionType.DoubleNoTouch))
            {
                drC = dt.Select("name='Barrier Dir'");
                if (drC == null || drC.Count() == 0)
                    return;
                String barrDir = drC[0]["Leg0"]?.ToString() ?? "";
                // Directions at index 0 or 2 of dirs count as up. An unknown text gives -1 and
                // takes the other branch.
                int index = dirs.IndexOf(barrDir);
                // Up with a call, or down with a put, gets "5%OTMS"; the other two combinations
                // get "5%ITMS".
                if (index == 0 || index == 2)
                {
                    if ("Call".Equals(value))
                    {
                        barrierType = "5%OTMS";
                    }
                    else
                    {
                        barrierType = "5%ITMS";
                    }
                }
                else
                {
                    if ("Call".Equals(value))
                    {
                        barrierType = "5%ITMS";
                    }
                    else
                    {
                        barrierType = "5%OTMS";
                    }
                }
                drC = dt.Select("name='Barrier'");
                if (drC == null || drC.Count() == 0)
                    return;
                drC[0]["NGridColumn0"] = barrierType;
            }
            else
            {
                // For double no touch the combo index decides: index 0 (Call) makes the upper
                // barrier OTM and the lower ITM, and any other index swaps them.
                int index = ((DevExpress.XtraEditors.ComboBoxEdit)sender).SelectedIndex;
                if (index == 0)
                {
                    barrierType = "5%OTMS";
                    LBarrierType = "5%ITMS";
                }
                else
                {
                    barrierType = "5%ITMS";
                    LBarrierType = "5%OTMS";
                }
                drC = dt.Select("name='Upper Barrier'");
                if (drC == null || drC.Count() == 0)
                    return;
                drC[0]["NGridColumn0"] = barrierType;
                drC = dt.Select("name='Lower Barrier'");
                if (drC == null || drC.Count() == 0)
                    return;
                drC[0]["NGridColumn0"] = LBarrierType;
            }

            // Barrier levels are rebuilt from the new type texts before vols and prices, because
            // pricing reads those levels.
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
            {
                UIValueChanged(getPayoffPo());
            }
        }

        /// <summary>
        /// Writes the chosen side into the selected row's third column, index 2, which is Leg0,
        /// then reapplies edit permissions and reprices.
        /// </summary>
        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            if (!(bandedGridView1.GetSelectedRows().Count() > 0))
                return;
            int rowIndex = bandedGridView1.GetSelectedRows()[0];
            String value = ((ComboBoxEdit)sender).Text;
            rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
            DataRow dr = dt.Rows[rowIndex];

            String name = "";
            if (value.Contains("Buy"))
                name = "Sell";
            else
                name = "Buy";

            dr[2] = value;

            ChanagedColumnEdit();
            setGreeks("");
            setVega();
            setPrice("");
            setPremium("");
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null)
            {
                UIValueChanged(getPayoffPo());
            }
        }

        /// <summary>
        /// Copies the chosen currency into the same column, first or second, of every leg band,
        /// depending on which of band 1's columns has focus.
        /// </summary>
        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            if (!(bandedGridView1.GetSelectedRows().Count() > 0))
                return;
            int rowIndex = bandedGridView1.GetSelectedRows()[0];
            rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
            DataRow dr = dt.Rows[rowIndex];
            String value = ((ComboBoxEdit)sender).Text;
            GridColumn gc = bandedGridView1.FocusedColumn;
            int bandnum = bandedGridView1.Bands.Count;
            GridColumn gcol1 = bandedGridView1.Bands[1].Columns[0];
            GridColumn gcol2 = bandedGridView1.Bands[1].Columns[1];
            if (gc.FieldName == gcol1.FieldName)
            {
                for (int i = 1; i < bandnum; i++)
                {
                    GridColumn gcol = bandedGridView1.Bands[i].Columns[0];
                    dr[gcol1.FieldName] = value;

                    dr[gcol.FieldName] = value;
                }
            }
            else if (gc.FieldName == gcol2.FieldName)
            {
                for (int i = 1; i < bandnum; i++)
                {
                    GridColumn gcol = bandedGridView1.Bands[i].Columns[1];
                    dr[gcol2.FieldName] = value;

                    dr[gcol.FieldName] = value;
                }
            }
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Sets direct from the chosen index (0 or 2 means up), picks the barrier type text from
        /// direction and call/put as in ricobCallPut_EditValueChanged, and reprices band 1.
        /// </summary>
        private void ricobDir_EditValueChanged(object sender, EventArgs e)
        {
            int index = ((ComboBoxEdit)sender).SelectedIndex;
            DataRow[] drCallPut = dt.Select("name = 'Call/Put'");
            if (drCallPut == null || drCallPut.Length < 1)
                return;
            String callPut = drCallPut[0]["NGridColumn0"]?.ToString() ?? "";
            if (index == 0 || index == 2)
            {
                direct = BarrierDirection.Up;
                if ("Call".Equals(callPut))
                {

                    barrierType = "5%OTMS";
                }
                else
                {
                    barrierType = "5%ITMS";


                }
            }
            else
            {
                direct = BarrierDirection.Down;

                if ("Call".Equals(callPut))
                {

                    barrierType = "5%ITMS";
                }
                else
                {
                    barrierType = "5%OTMS";
                }
            }
            drCallPut = dt.Select("name='Barrier'");
            // The Barrier row exists for one touch and no touch, the only kinds whose direction
            // combo has items.
            drCallPut[0]["NGridColumn0"] = barrierType;
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drs = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'"
                + "or name='" + cName + " Depo%' or name='" + pName + " Depo%' or name='Vol %' "
                + "or name='Vol Spread %' or name='Barrier'");
            // An empty value makes setBarrier use the type text just written above.
            setBarrier(drs, 1, "", colBarrier);
            setAllVol();
            setGreeks("");
            setDelta(1);
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            if (UIValueChanged != null)
            {
                UIValueChanged(getPayoffPo());
            }
        }
        /// <summary>
        /// Keeps the buy or sell side and replaces the prefix. Example: "Bank Buy" becomes "X Buy"
        /// when CustomerType is X; any text without "Buy" becomes a sell.
        /// </summary>
        private void setDirection()
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] drD = dt.Select("name='Direction'");
                if (drD == null || drD.Count() == 0)
                    return;
                DataRow dr = drD[0];
                var s = dr[2]?.ToString() ?? "";
                if (s.Contains("Buy"))
                    dr[2] = CustomerType + " Buy";
                else
                    dr[2] = CustomerType + " Sell";
            }
        }
        /// <summary>
        /// Sets the Price row label to the currency plus PriceType and reprices, then offers
        /// "&lt;ccy&gt; %" and "&lt;ccy&gt; Pips" in the unit combo.
        /// </summary>
        private void setComboxPrice(String s)
        {
            DataRow[] dr = dt.Select("name='Price'");
            if (dr != null && dr.Count() > 0)
            {
                dr[0]["name1"] = s + PriceType;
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

        /// <summary>
        /// The chosen unit text is passed on as is; setPrice converts the stored premium quote into
        /// that unit.
        /// </summary>
        private void ricobPrice_EditValueChanged(object sender, EventArgs e)
        {
            String value = ((ComboBoxEdit)sender).Text;
            setPrice(value);
            gridControl1.RefreshDataSource();
        }

        #endregion

        /// <summary>
        /// Unsigned number: 1 to 10 integer digits, optionally followed by a point and up to 6
        /// decimals. "1.2345" and "7." match; "-1" and ".5" do not.
        /// </summary>
        static Regex regexNum = new Regex(@"^(\d){1,10}(\.\d{0,6}){0,1}$");
        /// <summary>
        /// ValidateCheck：验证
        /// </summary>
        /// <param name="e"></param>
        /// <param name="value"></param>
        private void ValidateCheck(BaseContainerValidateEditorEventArgs e, string value)
        {
            // A failed match sets e.Valid false, which keeps the value out of the cell, and clears
            // iw so CellValueChanged ignores the change.
            if (!regexNum.IsMatch(value))
            {
                e.ErrorText = "格式错误";
                e.Valid = false;
                iw = false;
            }
            else
                iw = true;
        }
        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="e"></param>
        /// <param name="col1"></param>
        /// <param name="col2"></param>
        /// <param name="value"></param>
        private void ValidateCheck(BaseContainerValidateEditorEventArgs e, string col1, string col2, string value)
        {
            if (!regexNum.IsMatch(value))
            {
                e.ErrorText = "格式错误";
                e.Valid = false;
                iw = false;
            }
            else
                iw = true;
        }

        /// <summary>
        /// Accepts the barrier type texts: "ATM" plus F, S or D; a percentage with ITM or OTM plus
        /// F, S or D (as in "5%OTMS"); a number followed by D, as in "25d"; or "DNS". Letters are
        /// compared case-insensitively, so "atmf" passes and "abcd" fails.
        /// </summary>
        private void StrOrNumberCheck(BaseContainerValidateEditorEventArgs e)
        {
            String value = e.Value?.ToString() ?? "";
            Regex rg = new Regex(@"^[A-Za-z]{4}$");

            // The number before % is a 1 to 4 digit integer not starting with 0, or up to 4 digits
            // with 1 or 2 decimals, so "0.5%OTMS" passes and "0%OTMS" does not.
            Regex rg1 = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})%[A-Za-z]{4}$");
            Regex rg2 = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
            Regex rg3 = new Regex(@"^[A-Za-z]{3}$");

            if (rg.IsMatch(value))
            {
                String str = value.Substring(0, 3).ToUpper();
                String str1 = value.Substring(3).ToUpper();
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
            else if (rg1.IsMatch(value))
            {
                // The part after % must be seven letters: three for ITM/OTM and one for F, S or D.
                String strTemp = value.Split('%')[1];
                String str = strTemp.Substring(0, 3).ToUpper();
                String str1 = strTemp.Substring(3).ToUpper();
                if ((str == "ITM" || str == "OTM") && (str1 == "F" || str1 == "S" || str1 == "D"))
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
                // Of single-letter suffixes only D is accepted, so "25d" passes and "25x" fails.
                String strTemp = value.Substring(value.Length - 1);
                if (strTemp.ToUpper() == "D")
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

        /// <summary>
        /// Validates the editor value by row name before it is stored. iw is cleared first, so any
        /// path that does not set it back to true makes CellValueChanged skip the change, even when
        /// e.Valid stays true.
        /// </summary>
        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                #region
                // Stores the data-source index in the field index; the depo branch of the default
                // case reads the row through it.
                index = bandedGridView1.GetSelectedRows()[0];
                index = bandedGridView1.GetDataSourceRowIndex(index);
                String name = (dt.Rows[index]["name"] ?? "").ToString();
                iw = false;
                String value = (e.Value?.ToString() ?? "");
                GridColumn gc = bandedGridView1.FocusedColumn;
                DataRow[] drSpot = dt.Select("name ='Spot'");
                // The Spot row's first column says whether values are typed as "Full" bid/ask
                // pairs or as a single Mid value; checkText uses it.
                String spotType = drSpot[0]["Leg0"]?.ToString() ?? "";

                #endregion
                #region Barrier
                switch (name)
                {
                    case colBarrier:
                        // A level typed in a leg column has its commas removed and must be a plain
                        // unsigned number; the value column holds a type text.
                        if (gc.FieldName.Contains("Leg"))
                        {
                            value = value.Replace(",", "");
                            if (!regexNum.IsMatch(value))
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
                            StrOrNumberCheck(e);
                        }
                        break;
                    case colUpBarrier:
                        if (gc.FieldName.Contains("Leg"))
                        {
                            value = value.Replace(",", "");
                            ValidateCheck(e, value);
                            if (iw)
                            {
                                // Valid levels are also compared with the other barrier by
                                // UpLowValueCompare, passing true for the upper barrier.
                                double v = toDouble(e.Value, dps);
                                UpLowValueCompare(v, e, true, name);
                            }
                        }
                        else
                        {
                            StrOrNumberCheck(e);
                            if (iw)
                            {
                                // A type text is turned into a level with GetBarrierValue before
                                // the same upper/lower comparison.
                                double v = GetBarrierValue(dps, value, colUpBarrier);
                                UpLowValueCompare(v, e, true, name);
                            }
                        }
                        break;
                    case colLowBarrier:
                        if (gc.FieldName.Contains("Leg"))
                        {
                            value = value.Replace(",", "");
                            ValidateCheck(e, value);
                            if (iw)
                            {
                                double v = toDouble(e.Value, dps);
                                UpLowValueCompare(v, e, false, name);
                            }
                        }
                        else
                        {
                            StrOrNumberCheck(e);
                            if (iw)
                            {
                                double v = GetBarrierValue(dps, value, colLowBarrier);
                                UpLowValueCompare(v, e, false, name);
                            }
                        }
                        break;

                    #endregion

                    #region date
                    case colExpireDate:
                        {
                            // The expiry in NGridColumn0 must be strictly later than the Spot Date
                            // row's date.
                            if (gc.FieldName.Equals("NGridColumn0"))
                            {
                                DataRow[] dr = dt.Select("name ='Spot Date'");
                                DateTime spotdate = DateTime.Parse(dr[0]["Leg0"]?.ToString() ?? "");
                                if (DateTime.Parse(value.ToString()) > spotdate)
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
                        }
                    case colWindowStart:
                        {
                            if (gc.FieldName.Contains("Leg"))
                            {
                                DataRow[] spotdr = dt.Select("name ='Spot Date'");
                                DataRow[] weDR = dt.Select("name ='Window End'");
                                DateTime spotdate = DateTime.Parse(spotdr[0]["Leg0"]?.ToString() ?? "");
                                DateTime weDT = DateTime.Parse(weDR[0]["Leg0"]?.ToString() ?? "");
                                // Window Start must be on or after the spot date and strictly
                                // before Window End.
                                if (DateTime.Parse(value.ToString()) >= spotdate && DateTime.Parse(value.ToString()) < weDT)
                                {
                                    iw = true;
                                }
                                else
                                {
                                    e.ErrorText = "WindowStart需满足‘spot date<=window start<window end<=expire date’";
                                    e.Valid = false;
                                    iw = false;
                                }
                            }
                            break;
                        }
                    case colWindowEnd:
                        {
                            if (gc.FieldName.Contains("Leg"))
                            {
                                DataRow[] wsDR = dt.Select("name ='Window Start'");
                                DataRow[] exDR = dt.Select("name ='Expire Date'");
                                DateTime wsDT = DateTime.Parse(wsDR[0]["Leg0"]?.ToString() ?? "");
                                DateTime exDate = DateTime.Parse(exDR[0]["NGridColumn0"]?.ToString() ?? "");
                                // Window End must be strictly after Window Start and on or before
                                // the expiry in NGridColumn0.
                                if (DateTime.Parse(value.ToString()) > wsDT && DateTime.Parse(value.ToString()) <= exDate)
                                {
                                    iw = true;
                                }
                                else
                                {
                                    e.ErrorText = "WindowEnd需满足‘spot date<=window start<window end<=expire date’";
                                    e.Valid = false;
                                    iw = false;
                                }
                            }
                            break;
                        }
                    #endregion


                    case colSpot:
                        Regex rgS = new Regex(@"^(\d){1,10}(\.\d{0,6}){0,1}$");
                        if (gc.FieldName.Contains("NGridColumn"))
                        {
                            // In Full mode the value must be bid/ask, with each side matching rgS;
                            // in Mid mode the whole text must match.
                            if (!checkText(spotType, value, rgS))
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
                        break;
                    case colNotional:
                        value = value.Replace(",", "");
                        // Only the listed value columns are checked, with up to 20 integer digits
                        // and 2 decimals after commas are removed. The currency column Leg0 passes
                        // unchecked.
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (var item in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[item] == gc && gc.FieldName != "Leg0")
                                {
                                    Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,2}){0,1}$");
                                    if (!rg.IsMatch(value))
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
                        if (gc.FieldName.Contains("NGridColumn"))

                            if (dicEditInt.ContainsKey(name))
                            {
                                foreach (var item in dicEditInt[name])
                                {
                                    if (bandedGridView1.Columns[item] == gc)
                                    {
                                        DataRow[] drI = dt.Select("name ='Points'");
                                        String type = drI[0]["Leg0"]?.ToString() ?? "";
                                        value = value.Replace(",", "");
                                        // Points may carry one leading character from -, / or +,
                                        // followed by up to 5 integer digits and 6 decimals.
                                        Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                        // The Points row's first column decides between bid/ask
                                        // and single-value checking.
                                        if (!checkText(type, value, rg))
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
                        else
                            iw = true;

                        break;
                    case colVol:
                    case colDelta:
                        // Vol and delta share one pattern that allows a leading sign character, up
                        // to 5 integer digits and up to 6 decimals.
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (var item in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[item] == gc)
                                {
                                    value = value.Replace(",", "");
                                    Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                    if (!rg.IsMatch(value))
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
                        value = value.Replace(",", "");
                        if (name.Contains("Depo%"))
                            name = "Depo%";
                        // The unit column is a combo, so only the numeric price cells are checked.
                        if (gc.FieldName.Contains("Name"))
                        {
                            iw = true;
                        }
                        else
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (var item in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[item] == gc)
                                {
                                    value = value.Replace(",", "");
                                    // Prices may have up to 10 integer digits, so values entered
                                    // in pips fit as well as rates.
                                    Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,10}(\.\d{0,6}){0,1}$");
                                    if (!rg.IsMatch(value))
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
                        if (!gc.FieldName.Contains("NGridColumn"))
                        {
                            iw = true;
                        }
                        else
                            if (dicEditInt.ContainsKey(name))
                        {
                            foreach (var item in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[item] == gc)
                                {
                                    value = value.Replace(",", "");
                                    // Forward values are unsigned, with up to 5 integer digits; in
                                    // Full mode each side of bid/ask is checked.
                                    Regex rg = new Regex(@"^(\d){1,5}(\.\d{0,6}){0,1}$");
                                    DataRow[] drF = dt.Select("name ='Forward'");
                                    String type = drF[0]["Leg0"]?.ToString() ?? "";
                                    if (!checkText(type, value, rg))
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
                        value = value.Replace(",", "");
                        if (dicEditInt.ContainsKey(name))
                        {
                            foreach (var item in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[item] == gc)
                                {
                                    value = value.Replace(",", "");
                                    // Delta amounts are unsigned with up to 20 integer digits and
                                    // 5 decimals.
                                    Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,5}){0,1}$");
                                    if (!rg.IsMatch(value))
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
                            foreach (var item in dicEditInt[name])
                            {
                                if (bandedGridView1.Columns[item] == gc)
                                {
                                    // The side is read from the Direction row's first column in
                                    // the edited band.
                                    DataRow[] dirR = dt.Select(String.Format("name='{0}'", colDirection));
                                    int bIndex1 = getBandIndex(gc);
                                    GridColumn gcNew = bandedGridView1.Bands[bIndex1].Columns[0];
                                    String dirValue = dirR[0][gcNew.FieldName]?.ToString() ?? "";
                                    value = value.Replace(",", "");
                                    // For a sell leg the vega must be a plain unsigned number; for
                                    // a buy leg a leading + is also accepted. Neither pattern
                                    // accepts a minus sign.
                                    if (dirValue.Contains("Sell"))
                                    {
                                        value = value.Replace(",", "");
                                        Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,5}){0,1}$");
                                        if (!rg.IsMatch(value))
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
                                        Regex rg = new Regex(@"^[+]{0,1}(\d){1,20}(\.\d{0,5}){0,1}$");
                                        if (!rg.IsMatch(value))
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
                        if (gc.FieldName.Contains("Leg"))
                        {


                            if (dicEditInt.ContainsKey(name))
                            {
                                foreach (var item in dicEditInt[name])
                                {
                                    value = value.Replace(",", "");
                                    if (bandedGridView1.Columns[item] == gc)
                                    {
                                        // Vol spreads are unsigned, with up to 4 integer digits
                                        // and 5 decimals.
                                        Regex rg = new Regex(@"^(\d){1,4}(\.\d{0,5}){0,1}$");
                                        if (!rg.IsMatch(value))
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
                        // Depo rows have currency-based names, so they are matched by the "Depo%"
                        // substring. Only their value columns are checked, in bid/ask or single
                        // form according to the row's first column.
                        if (name.Contains("Depo%"))
                        {
                            if (!gc.FieldName.Contains("NGridColumn"))
                            {
                                iw = true;
                            }
                            else
                            {

                                if (name.Contains("Depo%"))
                                    name = "Depo%";
                                if (dicEditInt.ContainsKey(name))
                                {
                                    foreach (var item in dicEditInt[name])
                                    {
                                        value = value.Replace(",", "");
                                        if (bandedGridView1.Columns[item] == gc)
                                        {
                                            Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                            if (!bandedGridView1.GetSelectedRows().Count().Equals(0))
                                            {
                                                DataRow dr2 = dt.Rows[index];
                                                string type = dr2["Leg0"]?.ToString() ?? "";
                                                if (!checkText(type, value, rg))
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
                            }
                        }
                        else
                            iw = true;
                        break;
                }
            }
        }

        /// <summary>
        /// In "Full" mode the text is split on "/" and the first two parts must each match rg, as
        /// in "7.1000/7.1010". In any other mode the whole text must match.
        /// </summary>
        bool checkText(String type, String value, Regex rg)
        {
            bool rsb = false;

            if (type == "Full")
            {
                String s1 = value.Split('/')[0];
                String s2 = value.Split('/')[1];
                if (!rg.IsMatch(s1))
                {
                    rsb = false;
                    return rsb;
                }
                else
                    rsb = true;
                if (!rg.IsMatch(s2))
                {
                    rsb = false;
                    return rsb;
                }
                else
                    rsb = true;
            }
            else
            {
                if (!rg.IsMatch(value))
                {
                    rsb = false;
                    return rsb;
                }

                else
                    rsb = true;
            }
            return rsb;
        }

        /// <summary>
        /// Acts only on the Expire Date row. It moves Window End to the new date, finds the
        /// matching tenor label, reloads rates and runs the full repricing chain.
        /// </summary>
        private void ricobData_EditValueChanged(object sender, EventArgs e)
        {
            if (!(bandedGridView1.GetSelectedRows().Count() > 0))
                return;
            int rowIndex = bandedGridView1.GetSelectedRows()[0];
            rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
            DataRow dr = dt.Rows[rowIndex];
            DateTime dateTime = ((DevExpress.XtraEditors.DateEdit)sender).DateTime;
            DateTime other = DateTime.Now;
            String name = dr["name"]?.ToString() ?? "";
            if (name == colExpireDate)
            {

                DataRow[] window = dt.Select("name='Window End'");
                String oldWindow = window[0]["Leg0"].ToString();
                window[0]["Leg0"] = dateTime.ToString("yyyy/MM/dd");

                String strE = dateTime.ToString("yyyy/MM/dd");
                string expireDate = "";
                // dicExperityDate is keyed by the date text followed by the base currency; a hit
                // gives the tenor label that produced this date.
                if (dicExperityDate.ContainsKey(strE + SelectPair.Split('/')[0]))
                {
                    expireDate = dicExperityDate[strE + SelectPair.Split('/')[0]];

                }
                else
                {
                    int j = 0;
                    if (DateTime.TryParse(SpotDate_Pair, out other))
                    {
                        // Otherwise the tenor is the day count from the spot date. Example: 30
                        // days after the spot date gives "30D"; an unparsable spot date leaves 0
                        // and gives "0D".
                        j = (dateTime - other).Days;
                    }
                    expireDate = j.ToString() + "D";
                }
                setRdRf(expireDate, dateTime.ToString("yyyy/MM/dd"));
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
                {
                    UIValueChanged(getPayoffPo());
                }
            }



        }

        /// <summary>
        /// Stores Full or Mid in the row's first column and lets setFullMidChanged adjust how the
        /// row's value is shown. Spot and Points also carry the mode over to the Forward row
        /// through setForwordType.
        /// </summary>
        private void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {
            {
                if (!(bandedGridView1.GetSelectedRows().Count() > 0))
                    return;
                int rowIndex = bandedGridView1.GetSelectedRows()[0];
                rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
                DataRow dr = dt.Rows[rowIndex];
                String name = dr["name"]?.ToString() ?? "";
                String value = ((ComboBoxEdit)sender).Text;
                dr["Leg0"] = value;
                setFullMidChanged(name, value);

                if (name == colSpot || name == colPoints)
                    setForwordType(name, value);

                gridControl1.RefreshDataSource();
            }
        }

        #region  时间快捷键
        /// <summary>
        /// 处理k -> 000, m -> 000000, b -> 000000000
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(bandedGridView1.GetSelectedRows().Count() > 0))
                return;
            int rowIndex = bandedGridView1.GetSelectedRows()[0];
            rowIndex = bandedGridView1.GetDataSourceRowIndex(rowIndex);
            GridColumn gc = bandedGridView1.FocusedColumn;
            String name = dt.Rows[rowIndex]["name"]?.ToString() ?? "";

            TextEdit te = sender as TextEdit;
            if (name == colNotional)
            {
                switch (e.KeyChar)
                {
                    case 'M':
                    case 'm':
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            // SendKeys "{0 6}" repeats the 0 key six times at the caret, as if
                            // typed.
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
        #endregion
        /// <summary>
        /// Recalculates every delta under the chosen convention, then the delta amounts, and sends
        /// a new payoff object.
        /// </summary>
        private void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
        {

            String value = ((ComboBoxEdit)sender).Text;
            setAllDelta(value);
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null)
            {
                UIValueChanged(getPayoffPo());
            }
        }


        #region data


        private void bandedGridView1_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        private void bandedGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        #endregion
        /// <summary>
        /// Data-source row index set by bandedGridView1_ValidatingEditor; the depo validation reads
        /// the row through it.
        /// </summary>
        int index = 0;
        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            // Routed through the SolveTarge property so the grid refreshes and repaints the target
            // row.
            SolveTarge = cobSolveTarget.Text;
        }

        /// <summary>
        /// Returns a separate table with the same schema and the same row values, so callers can
        /// keep it while this grid keeps changing.
        /// </summary>
        public override DataTable getDataTable()
        {
            DataTable dtCopy = dt.Copy();
            dtCopy.Clear();
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                dtCopy.Rows.Add(dt.Rows[j].ItemArray);
            }

            return dtCopy;
        }
        #region 初始化数据表格

        public override event PricingUIValue UIValueChanged;

        public override event SimpleObj ToCombinedValue;

        /// <summary>
        /// Rebuilds the screen for SelectPair. LoadStatus stays true throughout, so the cell writes
        /// made while building do not trigger CellValueChanged. setBandedGridColumn must run before
        /// setDataTable, which reads the band count and the band columns.
        /// </summary>
        private void loadUI()
        {
            LoadStatus = true;
            dps = iFxoPricingToolBLLService.getDps(SelectPair);
            // A pair without configured decimals gets 4.
            dps = dps == 0 ? 4 : dps;
            direct = BarrierDirection.Up;
            setBandedGridColumn(1);
            setDataTable(1);

            if (UIValueChanged != null)
            {
                UIValueChanged(getPayoffPo());
            }
            LoadStatus = false;
        }

        /// <summary>
        /// Marshals to the UI thread when needed, then shows or hides the busy overlay over the
        /// grid.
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
                    loading.Hide();
                }
                else
                {
                    loading.Show(gridControl1);
                }
            }
        }
        /// <summary>
        /// Builds dt for the current pair and option kind, fills the rows with market data and
        /// defaults, records editable columns in dicEditInt, runs the initial calculation chain and
        /// binds the grid last.
        /// </summary>
        private void setDataTable(int leg)
        {
            dt = new DataTable();
            // All per-pair state starts empty, including the teal edit markers and the stored
            // quotes.
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<String, List<String>>();
            setDefaultEditColumn();
            // Column positions matter: code elsewhere writes dr[2] for Leg0, and dr[groupIndex +
            // 1] for GroupName.
            dt.Columns.Add("Name", typeof(String)); // 0
            dt.Columns.Add("Name1", typeof(String));// 1
            if (leg == 1)
            {
                dt.Columns.Add("Leg0", typeof(String));// 2
                dt.Columns.Add("NGridColumn0", typeof(String));// 3
            }

            dt.Columns.Add("GroupName", typeof(String));

            dicNames = new Dictionary<string, List<string>>();
            //Basis Terms
            List<String> ar = new List<string>();
            ar.Add(colPricingDate);
            ar.Add(colPair);
            ar.Add(colSpot);
            ar.Add(colSpotDate);
            ar.Add(colType);
            ar.Add(colExpireDate);
            ar.Add(colDirection);
            ar.Add(colCallPut);
            // One touch rows: Barrier Dir, Barrier and Payment. No touch: Barrier Dir and Barrier.
            // Double no touch: Upper and Lower Barrier.
            if (publicTouch == 1 || publicTouch == 2)
            {
                ar.Add(colBarrierDirect);
                ar.Add(colBarrier);
                if (publicTouch == 1)
                {
                    ar.Add(colPayment);
                }
            }
            else
            {
                ar.Add(colUpBarrier);
                ar.Add(colLowBarrier);
            }
            ar.Add(colWindowStart);
            ar.Add(colWindowEnd);
            ar.Add(colNotional);

            dicNames.Add("Basis Terms", ar);


            //Market Data
            ar = new List<string>();

            ar.Add(colVolSurface);
            ar.Add(colPoints);
            ar.Add(colForward);
            // Markers replaced below by the base and quote currency names plus colDepo, so the
            // depo rows carry currency names.
            ar.Add("Depo%1");
            ar.Add("Depo%2");
            dicNames.Add("Market Data", ar);

            //Spread Data
            ar = new List<string>();
            ar.Add(colVolSpreed);
            dicNames.Add("Spread Data", ar);

            //Greeks
            ar = new List<string>();
            ar.Add(colGamma);
            ar.Add(colTheta);
            ar.Add(colVega);
            ar.Add(colVolga);
            ar.Add(colRho);
            dicNames.Add("Greeks", ar);

            //Result
            ar = new List<string>();
            ar.Add("model");
            ar.Add(colVol);
            ar.Add(colPrice);
            ar.Add(colPremium);
            ar.Add(colDelta);
            ar.Add(colDeltaAmount);
            dicNames.Add("Result", ar);

            // Called before the rows are filled; the Vol Spread row below reads bidVolModifier and
            // askVolModifier.
            initPriceModifier(SelectPair);
            Random rd = new Random();
            String baseCurrency = SelectPair.Split('/')[0];
            String berCurrency = SelectPair.Split('/')[1];
            // The spot date is fixed here, and later code reads it from SpotDate_Pair.
            String spotDate = calValueDate("SPOT", baseCurrency);
            SpotDate_Pair = spotDate;
            PricPo spot = getMidPric(SelectPair);
            dicPricPo.Add(colSpot, spot);
            int bandnum = bandedGridView1.Bands.Count;
            InitExperityDate(baseCurrency);
            // The default expiry is the 6M date for the base currency; rates are fetched for that
            // date.
            string expireDate = CalExperityDate(baseCurrency, "6M");
            InterestRate re = getRdRf(SelectPair, expireDate);
            setComboxCurrency(new String[] { baseCurrency, berCurrency });
            int h = 0;
            // Scale factor for the vol modifiers. Example: with dps 4, count is 10000, so a
            // modifier of 50 becomes 50 / 10000 * 100 = 0.5.
            double count = Math.Pow(10, dps);
            List<String> ccys0 = new List<string>();
            List<String> ccys1 = new List<string>();
            List<String> ccys2 = new List<string>();
            List<String> ccys3 = new List<string>();
            List<String> ccys4 = new List<string>();
            List<String> ccys5 = new List<string>();
            List<String> ccys6 = new List<string>();
            List<String> ccys7 = new List<string>();
            List<String> ccys8 = new List<string>();
            List<String> ccys9 = new List<string>();
            List<String> ccys10 = new List<string>();
            List<String> ccys11 = new List<string>();
            List<String> ccys12 = new List<string>();
            List<String> ccys13 = new List<string>();
            // h counts groups, so rows get GroupName 0 to 4 in dicNames order;
            // bandedGridView1_CustomDrawGroupRow turns these into captions.
            foreach (string groupName in dicNames.Keys)
            {
                foreach (string key in dicNames[groupName])
                {
                    DataRow dr = dt.NewRow();
                    if (key == "Depo%1")
                        dr[0] = baseCurrency + colDepo;
                    else if (key == "Depo%2")
                        dr[0] = berCurrency + colDepo;
                    else
                        dr[0] = key;
                    if (key == colPrice)
                    {
                        // The Price label starts as the quote currency in pips, and the price unit
                        // combo is filled for that currency.
                        dr[1] = berCurrency + PriceType;
                        setComboxPrice(berCurrency);
                    }
                    else if (key == colPremium)
                        dr[1] = berCurrency;
                    else
                        dr[1] = "";
                    if (key == colDelta)
                    {
                        dr[0] = key;
                        // Delta starts with the "Fwd" convention, read back as pd.DeltaType.
                        dr[1] = "Fwd";
                    }

                    int groupIndex = 0;
                    // For one leg the GroupName column sits at index 4. For more legs the formula
                    // puts it after Name, Name1 and two columns per leg: leg 2 gives groupIndex 5
                    // and GroupName at index 6.
                    if (leg == 1)
                        groupIndex = 3;
                    else
                        groupIndex = leg * 2 + 1;
                    if (key == colDirection)
                    {
                        List<string> a = new List<string>();
                        // These four rows write fixed indexes 2 and 3 and register Leg0 and
                        // NGridColumn0 as editable, which fits the one-leg layout.
                        dr[2] = customerType + " Buy";
                        dr[3] = baseCurrency;
                        a.Add("Leg0");
                        a.Add("NGridColumn0");
                        dicEditInt.Add(colDirection, a);
                    }
                    else if (key == colCallPut)
                    {
                        List<string> a = new List<string>();
                        dr[2] = baseCurrency;
                        dr[3] = "Call";
                        a.Add("Leg0");
                        a.Add("NGridColumn0");
                        dicEditInt.Add(key, a);
                    }

                    else if (key == colStrike)
                    {
                        List<string> a = new List<string>();
                        dr[2] = spot.Mid;
                        dr[3] = "ATMF";
                        a.Add("Leg0");
                        a.Add("NGridColumn0");
                        dicEditInt.Add(key, a);
                    }

                    else if (key == colNotional)
                    {
                        // The default notional is formatted with group separators, such as
                        // "1,000,000.00" under a culture that uses these. Readers and validators
                        // remove commas before parsing.
                        String mm = string.Format("{0:N}", 1000000);
                        List<string> a = new List<string>();
                        dr[2] = baseCurrency;
                        dr[3] = mm;
                        a.Add("Leg0");
                        a.Add("NGridColumn0");
                        dicEditInt.Add(key, a);
                    }
                    else
                    {
                        // Every other row is filled per leg band. The loop variable hides the
                        // index field inside this loop.
                        for (int index = 1; index < bandnum; index++)
                        {
                            GridColumn legColumn = bandedGridView1.Bands[index].Columns[0];
                            GridColumn valueColumn = bandedGridView1.Bands[index].Columns[1];

                            switch (key)
                            {
                                case colPricingDate:
                                    if (index == 1)
                                    {
                                        dr[legColumn.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        dr[valueColumn.FieldName] = DateTime.Now.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        dr[legColumn.FieldName] = "";
                                        dr[valueColumn.FieldName] = "";
                                    }
                                    break;
                                case colPair:
                                    dr[legColumn.FieldName] = this.SelectPair;
                                    break;
                                case colSpotDate:
                                    dr[legColumn.FieldName] = SpotDate_Pair;
                                    break;
                                case colType:
                                    // "American" must match an ExType name, because getPayoffPo
                                    // parses this text with Enum.Parse.
                                    dr[legColumn.FieldName] = "American";

                                    if (publicTouch == 1)
                                    {
                                        dr[valueColumn.FieldName] = "One Touch";
                                    }
                                    else if (publicTouch == 2)
                                    {
                                        dr[valueColumn.FieldName] = "No Touch";
                                    }
                                    else
                                    {
                                        dr[valueColumn.FieldName] = "Double No Touch";
                                    }


                                    break;
                                case colSpot:
                                    dr[legColumn.FieldName] = FullMid;
                                    dr[valueColumn.FieldName] = toStr(spot.Mid, dps);
                                    break;
                                case colExpireDate:
                                    dr[legColumn.FieldName] = "6M";
                                    dr[valueColumn.FieldName] = expireDate;
                                    break;
                                case "model":
                                    dr[legColumn.FieldName] = "Black-Scholes";
                                    break;
                                case colVolSurface:
                                    dr[legColumn.FieldName] = getVolSurface(SelectPair);
                                    break;
                                case "Depo%1":
                                    dr[legColumn.FieldName] = FullMid;
                                    dr[valueColumn.FieldName] = toFormat(re.Rf, 5);

                                    ccys7.Add(valueColumn.FieldName);
                                    break;
                                case "Depo%2":
                                    dr[legColumn.FieldName] = FullMid;
                                    dr[valueColumn.FieldName] = toFormat(re.Rd, 5);
                                    break;
                                case colPoints:
                                    dr[legColumn.FieldName] = FullMid;
                                    dr[valueColumn.FieldName] = rd.NextDouble().ToString("N5");
                                    ccys0.Add(legColumn.FieldName);
                                    ccys0.Add(valueColumn.FieldName);
                                    break;
                                case colForward:
                                    dr[legColumn.FieldName] = FullMid;
                                    dr[valueColumn.FieldName] = rd.NextDouble().ToString("N" + dps.ToString());
                                    ccys1.Add(valueColumn.FieldName);
                                    break;
                                case colVol:
                                    dr[legColumn.FieldName] = rd.NextDouble().ToString("N5");
                                    dr[valueColumn.FieldName] = rd.NextDouble().ToString("N5");
                                    ccys2.Add(legColumn.FieldName);
                                    ccys2.Add(valueColumn.FieldName);
                                    break;
                                case colPrice:
                                    dr[legColumn.FieldName] = rd.NextDouble().ToString("N" + dps.ToString());
                                    dr[valueColumn.FieldName] = rd.NextDouble().ToString("N" + dps.ToString());
                                    ccys3.Add(legColumn.FieldName);
                                    ccys3.Add(valueColumn.FieldName);
                                    break;
                                case colDelta:
                                    dr[legColumn.FieldName] = rd.NextDouble().ToString("N5");
                                    dr[valueColumn.FieldName] = rd.NextDouble().ToString("N5");

                                    ccys4.Add(legColumn.FieldName);
                                    ccys4.Add(valueColumn.FieldName);
                                    break;
                                case colVolSpreed:
                                    // The modifiers are scaled in place on each pass; with a
                                    // single leg band this happens once. Example: 50 with dps 4
                                    // becomes 0.5.
                                    bidVolModifier = bidVolModifier / count * 100;
                                    askVolModifier = askVolModifier / count * 100;
                                    dr[legColumn.FieldName] = bidVolModifier.ToString("N5");
                                    dr[valueColumn.FieldName] = askVolModifier.ToString("N5");
                                    ccys5.Add(legColumn.FieldName);
                                    ccys5.Add(valueColumn.FieldName);
                                    break;
                                case colBarrierDirect:
                                    if (publicTouch == 1)
                                    {
                                        dr[legColumn.FieldName] = "Up In";
                                        ccys13.Add(legColumn.FieldName);
                                    }
                                    else if (publicTouch == 2)
                                    {
                                        dr[legColumn.FieldName] = "Up Out";
                                        ccys13.Add(legColumn.FieldName);
                                    }
                                    break;
                                case colBarrier:
                                    dr[legColumn.FieldName] = "0";
                                    dr[valueColumn.FieldName] = "5%OTMS";
                                    ccys6.Add(legColumn.FieldName);
                                    ccys6.Add(valueColumn.FieldName);
                                    break;
                                case colUpBarrier:
                                    dr[legColumn.FieldName] = "0";
                                    dr[valueColumn.FieldName] = "5%OTMS";
                                    ccys8.Add(legColumn.FieldName);
                                    ccys8.Add(valueColumn.FieldName);
                                    break;
                                case colLowBarrier:
                                    dr[legColumn.FieldName] = "0";
                                    dr[valueColumn.FieldName] = "5%ITMS";
                                    ccys9.Add(legColumn.FieldName);
                                    ccys9.Add(valueColumn.FieldName);
                                    break;

                                case colPayment:
                                    dr[legColumn.FieldName] = "Pay on expiry";
                                    ccys12.Add(legColumn.FieldName);
                                    break;
                                case colWindowStart:
                                    dr[legColumn.FieldName] = SpotDate_Pair;
                                    ccys10.Add(legColumn.FieldName);
                                    break;
                                case colWindowEnd:
                                    dr[legColumn.FieldName] = expireDate;
                                    ccys11.Add(legColumn.FieldName);
                                    break;
                                default:
                                    dr[legColumn.FieldName] = rd.NextDouble().ToString("N" + dps.ToString());
                                    dr[valueColumn.FieldName] = rd.NextDouble().ToString("N" + dps.ToString());
                                    break;
                            }
                        }

                    }
                    // GroupName is written for every row, including the four rows that skip the
                    // band loop.
                    dr[groupIndex + 1] = h;

                    dt.Rows.Add(dr);
                }
                h++;
            }
            // Editable field lists per row name. Delta Amount and Vega reuse the Vol list, which
            // holds both leg columns.
            dicEditInt.Add(colVol, ccys2);
            dicEditInt.Add(colPrice, ccys3);
            dicEditInt.Add(colForward, ccys1);
            dicEditInt.Add(colPoints, ccys0);
            dicEditInt.Add("Depo%", ccys7);
            dicEditInt.Add(colDelta, ccys4);
            dicEditInt.Add(colDeltaAmount, ccys2);
            dicEditInt.Add(colVolSpreed, ccys5);
            dicEditInt.Add(colVega, ccys2);
            // These registrations do not depend on the option kind; lists for rows that the kind
            // does not create stay empty.
            dicEditInt.Add(colBarrier, ccys6);
            dicEditInt.Add(colBarrierDirect, ccys13);
            {
                dicEditInt.Add(colUpBarrier, ccys8);
                dicEditInt.Add(colLowBarrier, ccys9);
                dicEditInt.Add(colPayment, ccys12);
                dicEditInt.Add(colWindowStart, ccys10);
                dicEditInt.Add(colWindowEnd, ccys11);

            }
            // Initial chain in dependency order: permissions, direction text, forwards from rates,
            // points from forwards, barrier levels from types, vol, delta, greeks (which store
            // prices), vega, price, premium, delta amounts, then CalFwd. The grid is bound only
            // afterwards.
            ChanagedColumnEdit();
            setDirection();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            CalBarrier();
            // Called with strike argument 0.005, type "D", band 1, the same call used by the
            // refresh handlers.
            setVol(0.005, "D", 1);
            setAllDelta("");
            setGreeks("");
            setVega();
            setPrice(berCurrency + PriceType);
            setPremium(berCurrency);
            
            setAllDeltaAmountByDeltaAndNotional(true);
            CalFwd(SelectPair);
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            ((GridView)bandedGridView1).ExpandAllGroups();
        }

        /// <summary>
        /// Default editable cells in band 1, used by isEditBool when no solve target overrides.
        /// Depo rows are listed under the shared key "Depo%".
        /// </summary>
        void setDefaultEditColumn()
        {
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colPair);
            editName1.Add(colSpot);
            editName1.Add(colExpireDate);
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);
            editName1.Add("Depo%");
            editName2.Add(colPricingDate);
            editName2.Add(colSpot);
            editName2.Add(colExpireDate);

        }


        /// <summary>
        /// For each leg band it builds arguments from the grid, prices the option at mid through
        /// the "FxOptionPricing" object, writes Gamma, Theta, Volga and Rho into the band's first
        /// column, and keeps Vega in dicVega under the band key plus colVega.
        /// </summary>
        public override void setGreeks(String param)
        {
            // dicVega is replaced on each call, so it only holds the vegas of the latest run.
            dicVega = new Dictionary<string, double>();
            double sumGamma = 0;
            double sumTheta = 0;
            double sumVolga = 0;
            double sumRho = 0;
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'or name='Points'"
                + "or name='" + cName + " Depo%' or name='" + pName + " Depo%' or name='Vol %'"
                + "or name='Barrier'"
                + "or name='Upper Barrier'or name='Notional'"
                + "or name='Vol Surface'" + "or name='Lower Barrier'");
            DataRow[] drs = dt.Select("name ='Gamma' or name ='Theta' or name ='Vega'"
                + "or name='Delta %'  or name ='Premium' "
                + " or name='Volga' or name ='Rho'");
            int bandnum = bandedGridView1.Bands.Count;
            for (int i = 1; i < bandnum; i++)
            {
                GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
                GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
                PricingData pd = getPricingData(drS, legColumn, valueColumn, null);
                FxArguments fxa = new FxArguments();
                // The option type follows publicTouch; any value other than 1 or 2 is priced as
                // double no touch.
                if (publicTouch == 1)
                {
                    fxa.OptionType = FxOptionType.OneTouch;
                }
                else if (publicTouch == 2)
                {
                    fxa.OptionType = FxOptionType.NoTouch;
                }
                else
                {
                    fxa.OptionType = FxOptionType.DoubleNoTouch;
                }

                String band = getBandKey(i);
                fxa.ExType = ExType.American;
                fxa.Type = pd.CPType;
                fxa.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                fxa.ExpiryDate = (pd.ExpireDate).Replace("/", "").Replace("-", "");
                fxa.S = pd.Spot;
                fxa.Pair = SelectPair;
                fxa.rd = pd.Rd;
                fxa.rf = pd.Rf;
                fxa.V = pd.V;
                fxa.H = pd.HBarrier;
                fxa.L = pd.LBarrier;
                // The pricing window here runs from today to expiry; the Window Start and Window
                // End rows are not read in this method.
                fxa.StartWindow = fxa.TradeDate;
                fxa.EndWindow = fxa.ExpiryDate;
                fxa.HDirection = direct;
                fxa.NCcy = pd.NotionalCcy;
                fxa.SurfaceShortname = pd.SurfaceShortname;
                fxa.Points = pd.Points;
                IFxOptionPricing iFxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");

                fxa.DealDirection = DealDirection.Mid;
                FxGreeks fxg = iFxOptionPricing.CalAll(fxa);

                // Except when called with "P", calP reprices at buy and sell inputs and stores the
                // premium quote that setPrice and setPremium read.
                if (param.ToUpper() != "P")
                {
                    calP(fxa, pd, pd.Spot, i);
                }
                foreach (DataRow dr in drs)
                {
                    String name = dr["name"]?.ToString() ?? "";
                    switch (name)
                    {

                        case colGamma:
                            sumGamma += toDouble(fxg.Gamma, 5);

                            dr[legColumn.FieldName] = toStr(fxg.Gamma, 5);
                            break;
                        case colTheta:
                            sumTheta += toDouble(fxg.Theta, 5);
                            dr[legColumn.FieldName] = toStr(fxg.Theta, 5);
                            break;
                        case colVega:
                            if (!dicVega.ContainsKey(band + colVega))
                            {
                                dicVega.Add(band + colVega, toDouble(fxg.Vega, 5));
                            }
                            else
                            {
                                dicVega[band + colVega] = toDouble(fxg.Vega, 5);
                            }
                            break;
                        case colVolga:
                            sumVolga += toDouble(fxg.Volga, 5);
                            dr[legColumn.FieldName] = toStr(fxg.Volga, 5);
                            break;
                        case colRho:
                            sumRho += toDouble(fxg.Rho, 5);
                            dr[legColumn.FieldName] = toStr(fxg.Rho, 5);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Prices the band twice: with Buy-side inputs for the bid and with Sell-side inputs for
        /// the ask. It stores bid, ask and their average under the band name. Example: 0.4120 and
        /// 0.4180 give a mid of 0.4150.
        /// </summary>
        void calP(FxArguments fxa, PricingData pd, double strikePrice, int band)
        {

            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            FxArguments fxa1 = new FxArguments();
            fxa1.ExType = ExType.American;
            fxa1.OptionType = fxa.OptionType;
            fxa1.Type = pd.CPType;
            fxa1.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            fxa1.ExpiryDate = (pd.ExpireDate).Replace("/", "").Replace("-", "");
            // The caller passes the spot, so K equals spot here.
            fxa1.K = strikePrice;
            fxa1.Pair = SelectPair;
            String bandStr = getBandKey(band);
            IFxOptionPricing fxDll = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");

            FxGreeks fxgT = new FxGreeks();
            PricPo temp = new PricPo();
            fxa1.DealDirection = DealDirection.Buy;
            String de = "Buy";
            fxa1.S = getPricByName(bandStr + colSpot, de, pd.CPType);
            // The grid holds vol and rates in percent, so they are divided by 100 for pricing.
            fxa1.V = getPricByName(bandStr + colVol, de) / 100.0;
            fxa1.rd = getPricByName(bandStr + pName + colDepo, de, pd.CPType) / 100.0;
            fxa1.rf = getPricByRf(bandStr + cName + colDepo, de, pd.CPType) / 100.0;
            fxa1.H = fxa.H;
            fxa1.L = fxa.L;
            fxa1.StartWindow = fxa.TradeDate;
            fxa1.EndWindow = fxa.ExpiryDate;
            fxa1.HDirection = fxa.HDirection;
            fxa1.NCcy = pd.NotionalCcy;
            fxa1.SurfaceShortname = pd.SurfaceShortname;
            fxa1.Points = pd.Points;
            fxgT = fxDll.CalAll(fxa1);
            double v1 = fxgT.P;
            fxa1.DealDirection = DealDirection.Sell;
            de = "Sell";
            fxa1.S = getPricByName(bandStr + colSpot, de, pd.CPType);
            fxa1.V = getPricByName(bandStr + colVol, de) / 100.0;
            fxa1.rd = getPricByName(bandStr + pName + colDepo, de, pd.CPType) / 100.0;
            fxa1.rf = getPricByRf(bandStr + cName + colDepo, de, pd.CPType) / 100.0;
            fxgT = fxDll.CalAll(fxa1);
            double v2 = fxgT.P;
            temp.Bid = v1;
            temp.Ask = v2;
            temp.Mid = (temp.Ask + temp.Bid) / 2;
            addPricPo(bandedGridView1.Bands[band].Name, temp);

        }

        /// <summary>
        /// Recalculates the Delta % row for every leg band. An empty deltaType makes each band use
        /// the convention in the Delta row label.
        /// </summary>
        public override void setAllDelta(String deltaType)
        {
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'"
                + "or name='" + cName + " Depo%' or name='" + pName + " Depo%' or name='Vol %' or name='Delta %' or name ='Forward'");
            for (int bandnum = bandedGridView1.Bands.Count, i = 1; i < bandnum; i++)
            {
                calDelta(drS, i, deltaType);
            }
        }

        /// <summary>
        /// Computes the percent delta for band i and stores it with 5 decimals. Example: 0.254321
        /// is rounded to 0.25432 and shown as 25.432.
        /// </summary>
        public override void calDelta(DataRow[] drS, int i, String deltaType)
        {
            DataRow[] drD = dt.Select("name ='Delta %'");
            GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
            GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
            PricingData pd = getPricingData(drS, legColumn, valueColumn, null);
            if (string.IsNullOrEmpty(deltaType))
                deltaType = pd.DeltaType;
            double delta = this.IFxoPricingToolBLLService.CalDeltaByTenorType(deltaType, "percent", pd.CPType, pd.Spot, pd.Forward
                , pd.Rd, pd.Rf, pd.Strike, pd.V, TraderDate, pd.ExpireDate);
            delta = toDouble(delta, 5);
            drD[0][legColumn.FieldName] = toFormat(delta * 100, 5);
        }

        /// <summary>
        /// Same as setAllDelta for one band, always using the row's own convention.
        /// </summary>
        public override void setDelta(int bandIndex)
        {
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'"
                + "or name='" + cName + " Depo%' or name='" + pName + " Depo%' or name='Vol %' or name='Delta %' or name ='Forward'");
            calDelta(drS, bandIndex, "");
        }

        /// <summary>
        /// Converts the stored premium quote of each leg band into the price unit. With an empty
        /// ccy the first band's Price label decides, and that choice is reused for later bands. A
        /// band without a stored quote stops the method before setSumPrice.
        /// </summary>
        public override void setPrice(String ccy)
        {
            DataRow[] drS = dt.Select("name='Spot' or name ='Price' or name ='Strike' or name='Direction'");
            DataRow[] drP = dt.Select("name='Price'");
            if (drP == null || !(drP.Count() > 0))
                return;
            DataRow dr = drP[0];
            int bandnum = bandedGridView1.Bands.Count;
            bool isPips = false;
            for (int i = 1; i < bandnum; i++)
            {
                GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
                GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
                PricingData pd = getPricingData(drS, legColumn, valueColumn, null);
                if (string.IsNullOrEmpty(ccy))
                    ccy = pd.PriceType;
                String bandName = bandedGridView1.Bands[i].Name;
                PricPo pp = getPricPo(bandName);
                if (pp == null)
                    return;
                double bid = calPrice(pp.Bid, ccy, pd);
                double ask = calPrice(pp.Ask, ccy, pd);
                isPips = pd.PriceType.Contains("Pips");
                dr[legColumn.FieldName] = isPips ? toFormat(bid, 5) : toFormat(bid, 5);
                dr[valueColumn.FieldName] = isPips ? toFormat(ask, 5) : toFormat(ask, 5);
            }
            setSumPrice();
        }

        /// <summary>
        /// Converts the stored premium quote into premium amounts per band with 5 decimals. An
        /// empty ccy falls back to the Premium row label, and a missing quote stops the method
        /// before setSumPremium.
        /// </summary>
        public override void setPremium(String ccy)
        {
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drS = dt.Select(string.Format("name ='{0}' or name = '{1}' or name ='{2}' or name='{3}' or name='{4}' or name='{5}'"
                , colSpot, colStrike, colNotional, colDirection, colPremium, colPayOff));
            DataRow[] drP = dt.Select("name='Premium'");
            if (drP == null || !(drP.Count() > 0))
                return;
            DataRow dr = drP[0];
            for (int bandnum = bandedGridView1.Bands.Count, i = 1; i < bandnum; i++)
            {
                GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
                GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
                PricingData pd = getPricingData(drS, legColumn, valueColumn, null);
                if (string.IsNullOrEmpty(ccy))
                    ccy = pd.PremiumCcy;
                String bandName = bandedGridView1.Bands[i].Name;
                PricPo pp = getPricPo(bandName);
                if (pp == null)
                    return;
                double bid = calPremium(pp.Bid, ccy, pd);
                double ask = calPremium(pp.Ask, ccy, pd);
                dr[legColumn.FieldName] = string.Format("{0:N5}", bid);
                dr[valueColumn.FieldName] = string.Format("{0:N5}", ask);
            }
            setSumPremium();
        }

        /// <summary>
        /// Reads one band's inputs, given by its two columns, from the rows in drS into a
        /// PricingData. Market values come from the stored quotes, with the side chosen by
        /// direction and call/put. Rows not in drS leave their fields at defaults, so each caller's
        /// filter decides what is read.
        /// </summary>
        public override PricingData getPricingData(DataRow[] drS, GridColumn gc1, GridColumn gc2, object o)
        {
            PricingData pd = new PricingData();
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            // Direction and call/put are read first because the quote lookups below need them,
            // whatever order the drS rows come in.
            DataRow[] drD = dt.Select("name='Direction' or name ='Call/Put'");
            String callPut = "";
            String direction = "";
            int bandIndex = getBandIndex(gc1);
            String band = getBandKey(bandIndex);
            int bandnum = bandedGridView1.Bands.Count;
            foreach (DataRow dr in drD)
            {
                String name = dr["name"]?.ToString() ?? "";
                if (name == colCallPut)
                    callPut = dr[gc2.FieldName]?.ToString() ?? "";
                else if (name == colDirection)
                {
                    String s = dr[gc1.FieldName]?.ToString() ?? "";
                    if (s.Contains("Buy"))
                        direction = "Buy";
                    else
                        direction = "Sell";
                }
            }
            foreach (DataRow dr in drS)
            {
                String name = dr["name"]?.ToString() ?? "";
                switch (name)
                {
                    case colKoBarrierDirect:
                    case colBarrierDirect:
                        String dirText = dr[gc1.FieldName]?.ToString() ?? "";
                        int dirIndex = dirs.IndexOf(dirText);
                        // Indexes 0 and 2 of dirs mean up, matching the two item pairs of the
                        // Barrier Dir combo.
                        if (dirIndex == 0 || dirIndex == 2)
                        {
                            pd.HBarrierDir = BarrierDirection.Up;
                        }
                        else
                        {
                            pd.HBarrierDir = BarrierDirection.Down;
                        }
                        break;
                    case colKiBarrierDirect:
                        String kiDirText = dr[gc1.FieldName]?.ToString() ?? "";
                        int kiDirIndex = dirs.IndexOf(kiDirText);
                        if (kiDirIndex == 0)
                        {
                            pd.LBarrierDir = BarrierDirection.Up;
                        }
                        else
                        {
                            pd.LBarrierDir = BarrierDirection.Down;
                        }
                        break;
                    case colExpireDate:
                        pd.ExpireDate = (dr[gc2.FieldName]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colCallPut:
                        pd.CPType = dr[gc2.FieldName]?.ToString() ?? "";
                        break;
                    case colSpot:
                        pd.Spot = getPricByName(band + colSpot, direction, callPut);
                        // Strike defaults to spot; a Strike row placed after Spot in drS
                        // overwrites it.
                        pd.Strike = pd.Spot;
                        break;
                    case colStrike:
                        // A string override is taken as the strike type and a double as the strike
                        // level. Without an override both come from the row.
                        if (!string.IsNullOrEmpty(o?.ToString() ?? ""))
                        {
                            if (o is string)
                                pd.StrikeType = o?.ToString() ?? "";
                            else if (o is double)
                                double.TryParse(o?.ToString() ?? "", out pd.Strike);
                        }
                        else
                        {
                            double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pd.Strike);
                            pd.StrikeType = dr[gc2.FieldName]?.ToString() ?? "";
                        }
                        if (bandnum != 2)
                            pd.GlobalType = dr["NGridColumn0"]?.ToString() ?? "";
                        break;
                    case colVol:
                        pd.V = getPricByName(band + colVol, direction);
                        // The vol is stored in percent, so 8.5 becomes 0.085.
                        pd.V = pd.V / 100.0;
                        break;
                    case colNotional:
                        String notional = (dr[gc2.FieldName]?.ToString() ?? "").Replace(",", "");
                        double.TryParse(notional, out pd.Notional);
                        pd.NotionalCcy = dr[gc1.FieldName]?.ToString() ?? "";
                        break;
                    case colPayOff:
                        String payoff = (dr[gc2.FieldName]?.ToString() ?? "").Replace(",", "");
                        double.TryParse(payoff, out pd.Payoff);
                        pd.PayoffCcy = dr[gc1.FieldName]?.ToString() ?? "";
                        break;
                    case colPoints:
                        pd.Points = getPricByName(band + colPoints, direction, callPut);
                        break;
                    case colForward:
                        pd.Forward = getPricByName(band + colForward, direction, callPut);
                        break;
                    case colPremium:
                        pd.PremiumCcy = dr["name1"]?.ToString() ?? "";
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pd.BPremium);
                        double.TryParse(dr[gc2.FieldName]?.ToString() ?? "", out pd.APremium);
                        break;
                    case colPrice:
                        pd.PriceType = dr["name1"]?.ToString() ?? "";
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pd.BPrice);
                        double.TryParse(dr[gc2.FieldName]?.ToString() ?? "", out pd.APrice);
                        // A "%" price unit is divided by 100, so 1.25 becomes 0.0125.
                        if (pd.PriceType.Contains("%"))
                        {
                            pd.BPrice = pd.BPrice / 100.0;
                            pd.APrice = pd.APrice / 100.0;
                        }
                        break;
                    case colDelta:
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pd.Delta);
                        // The delta is shown in percent and stored here as a fraction, so 25
                        // becomes 0.25.
                        pd.Delta = pd.Delta / 100.0;
                        pd.DeltaType = dr["name1"]?.ToString() ?? "";
                        break;
                    case colDirection:
                        String dirValue = dr[gc1.FieldName]?.ToString() ?? "";
                        if (dirValue.Contains("Buy"))
                            pd.Direction = "Buy";
                        else
                            pd.Direction = "Sell";
                        break;
                    case colDeltaAmount:
                        double.TryParse((dr[gc1.FieldName]?.ToString() ?? "").Replace(",", ""), out pd.DeltaAmount);
                        break;
                    case colVolSpreed:
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pd.VolSpreed_bid);
                        double.TryParse(dr[gc2.FieldName]?.ToString() ?? "", out pd.VolSpreed_ask);
                        break;
                    case colBarrier:
                    case colUpBarrier:
                    case colKoBarrier:
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pd.HBarrier);
                        pd.HBarrierType = dr[gc2.FieldName]?.ToString() ?? "";
                        break;
                    case colLowBarrier:
                    case colKiBarrier:
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pd.LBarrier);
                        pd.LBarrierType = dr[gc2.FieldName]?.ToString() ?? "";
                        break;
                    case colRebate:
                    case colUpRebate:
                    case colKoRebate:
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pd.HRebate);
                        break;
                    case colLowRebate:
                    case colKiRebate:
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pd.LRebate);
                        break;
                    case colVolSurface:
                        pd.SurfaceShortname = dr[gc1.FieldName]?.ToString() ?? "";
                        break;
                    default:
                        // The base currency's depo is rf and the quote currency's is rd. For
                        // USD/CNY, "USD Depo%" gives rf and "CNY Depo%" gives rd, each divided by
                        // 100.
                        if (name == cName + colDepo)
                        {
                            pd.Rf = getPricByRf(band + cName + colDepo, direction, callPut);
                            pd.Rf = pd.Rf / 100.0;
                        }
                        else if (name == pName + colDepo)
                        {
                            pd.Rd = getPricByName(band + pName + colDepo, direction, callPut);
                            pd.Rd = pd.Rd / 100.0;
                        }
                        break;
                }
            }
            return pd;
        }

        /// <summary>
        /// Solves vol and strike together from the band's bid or ask price, depending on which
        /// column gc is. The solved vol is the figure before spread: bid vol = solved + bid spread,
        /// ask vol = solved + ask spread. Example: a solved 0.0825 becomes 8.25, and a bid spread
        /// of 0.30 gives a bid vol of 8.55.
        /// </summary>
        public override void setVolAndStrikePriceByP(int bandIndex, GridColumn gc)
        {
            // The existing summary covers the vol arithmetic. The steps here read the band, pick
            // bid or ask premium by column, let the service fill V and K, and then write the vol
            // and strike rows.
            int bandnum = bandedGridView1.Bands.Count;
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'"
                + "or name='" + cName + " Depo%' or name='" + pName + " Depo%' or name='Vol %' or name='Barrier' or name='Upper Barrier' or name='Lower Barrier' or name='Direction'");
            GridColumn legColumn = bandedGridView1.Bands[bandIndex].Columns[0];
            GridColumn valueColumn = bandedGridView1.Bands[bandIndex].Columns[1];
            PricingData pd = getPricingData(drS, legColumn, valueColumn, null);
            double premium = 0;
            String band = getBandKey(bandIndex);
            PricPo pp = getPricPo(bandedGridView1.Bands[bandIndex].Name);
            // Without a stored premium quote nothing can be solved, so the method returns without
            // changing anything.
            if (pp == null)
                return;
            // A column that belongs to neither side leaves the premium at 0.
            if (legColumn == gc)
                premium = pp.Bid;
            else if (valueColumn == gc)
                premium = pp.Ask;
            double vol = 0;
            FxArguments fxa = new FxArguments();
            fxa.Pair = SelectPair;
            fxa.Type = pd.CPType;
            fxa.OptionType = UIOptionType;
            fxa.P = premium;
            fxa.S = pd.Spot;
            fxa.rd = pd.Rd;
            fxa.rf = pd.Rf;
            fxa.TradeDate = TraderDate;
            fxa.ExpiryDate = pd.ExpireDate;
            // pd.Direction is "Buy" or "Sell", which Enum.Parse maps to DealDirection.
            fxa.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pd.Direction);
            fxa.H = pd.HBarrier;
            fxa.L = pd.LBarrier;
            fxa.HDirection = direct;
            fxa.NCcy = pd.NotionalCcy;
            fxa.SurfaceShortname = pd.SurfaceShortname;
            fxa.Points = pd.Points;
            this.IFxoPricingToolBLLService.CalStrikePriceByPremium(fxa);
            vol = toDouble(fxa.V, 6) * 100;
            PricPo volPo = getPricPo(band + colVol);
            if (volPo == null)
                return;
            String strikeType = "";
            double strike = toDouble(fxa.K, 4);
            // The spread quote is keyed by the band key followed by "Vol %Vol Spread %".
            PricPo spreadPo = getPricPo(band + "Vol %Vol Spread %");
            if (spreadPo == null)
                return;
            DataRow[] drV = dt.Select("name='Vol %'");
            if (legColumn == gc)
            {
                spreadPo.Bid = vol;
                volPo.Bid = vol + pd.VolSpreed_bid;
                drV[0][gc.FieldName] = toFormat(volPo.Bid, 5);
                strikeType = this.IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, strike, pd.CPType, pd.Spot
                    , pd.Rd, pd.Rf, volPo.Bid, TraderDate, pd.ExpireDate);
            }
            else if (valueColumn == gc)
            {
                spreadPo.Ask = vol;
                volPo.Ask = vol + pd.VolSpreed_ask;
                drV[0][gc.FieldName] = toFormat(volPo.Ask, 4);
                strikeType = this.IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, strike, pd.CPType, pd.Spot
                    , pd.Rd, pd.Rf, volPo.Ask, TraderDate, pd.ExpireDate);
            }
            volPo.Mid = toDouble((volPo.Ask + volPo.Bid) / 2, 5);
            spreadPo.Mid = toDouble((spreadPo.Ask + spreadPo.Bid) / 2, 5);
            addPricPo(band + "Vol %Vol Spread %", spreadPo);
            addPricPo(band + colVol, volPo);
            foreach (DataRow dr in drS)
            {
                String name = dr["name"]?.ToString() ?? "";
                if (name == colStrike)
                {
                    dr[legColumn.FieldName] = toStr(strike, 4);
                    dr[valueColumn.FieldName] = strikeType;
                }
            }
        }

        /// <summary>
        /// Solves the strike from the band's stored bid or ask premium and its vol. The strike is
        /// rounded to dps decimals, classified with CalTypebyStrike, and written to the Strike row
        /// when there is one.
        /// </summary>
        public override void setStrikeByPOrVol(int i, GridColumn gc)
        {
            int bandnum = bandedGridView1.Bands.Count;
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'"
                + "or name='" + cName + " Depo%' or name='" + pName + " Depo%' or name='Vol %' or name='Barrier' or name='Upper Barrier' or name='Lower Barrier' or name='Direction'");
            DataRow[] drK = dt.Select("name='Strike'");
            GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
            GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
            PricingData pd = getPricingData(drS, legColumn, valueColumn, null);
            String bandName = bandedGridView1.Bands[i].Name;
            PricPo pp = getPricPo(bandName);
            double premium;
            // A first-column edit uses the bid premium; any other column uses the ask.
            if (gc == legColumn)
            {
                premium = pp.Bid;
            }
            else
            {
                premium = pp.Ask;
            }
            FxArguments fxa = new FxArguments();
            fxa.Pair = SelectPair;
            fxa.Type = pd.CPType;
            fxa.OptionType = UIOptionType;
            fxa.P = premium;
            fxa.S = pd.Spot;
            fxa.rd = pd.Rd;
            fxa.rf = pd.Rf;
            fxa.TradeDate = TraderDate;
            fxa.ExpiryDate = pd.ExpireDate;
            fxa.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pd.Direction);
            fxa.NCcy = pd.NotionalCcy;
            fxa.SurfaceShortname = pd.SurfaceShortname;
            fxa.Points = pd.Points;
            double strike = this.IFxoPricingToolBLLService.CalStrikePriceByPremiumAndVol(fxa);
            fxa.H = pd.HBarrier;
            fxa.L = pd.LBarrier;
            fxa.HDirection = direct;
            strike = toDouble(strike, dps);
            String strikeType = this.IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, strike, pd.CPType, pd.Spot
                , pd.Rd, pd.Rf, pd.V, TraderDate, pd.ExpireDate);
            if (drK != null && drK.Count() > 0)
            {
                drK[0][legColumn.FieldName] = toFormat(strike, 5);
                drK[0][valueColumn.FieldName] = strikeType;
            }
        }

        /// <summary>
        /// Solves implied vols from the stored bid and ask premiums, each with the matching side of
        /// spot and rates. It adds the Vol Spread row and stores both the pre-spread and the final
        /// vols. Example: an implied bid of 0.0812345 becomes 8.1235, and a 0.30 spread gives
        /// 8.4235.
        /// </summary>
        public override void setVolByStrikeOrP(int i, GridColumn gc)
        {
            int bandnum = bandedGridView1.Bands.Count;
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drS = dt.Select("name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'"
                + "or name='" + cName + " Depo%' or name='" + pName + " Depo%' or name='Vol %' or name='Barrier' or name='Upper Barrier' or name='Lower Barrier' or name='Direction'");
            GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
            GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
            PricingData pd = getPricingData(drS, legColumn, valueColumn, null);
            String band = getBandKey(i);
            PricPo pp = getPricPo(bandedGridView1.Bands[i].Name);
            PricPo spotPo = getPricPo(band + colSpot);
            PricPo rdPo = getPricPo(band + pName + colDepo);
            PricPo rfPo = getPricPo(band + cName + colDepo);
            FxArguments fxa = new FxArguments();
            fxa.Pair = SelectPair;
            fxa.Type = pd.CPType;
            fxa.OptionType = UIOptionType;
            fxa.P = pp.Bid;
            fxa.S = spotPo.Bid;
            fxa.rd = rdPo.Bid / 100.0;
            fxa.rf = rfPo.Bid / 100.0;
            fxa.TradeDate = TraderDate;
            fxa.ExpiryDate = pd.ExpireDate;
            fxa.H = pd.HBarrier;
            fxa.L = pd.LBarrier;
            fxa.HDirection = direct;
            fxa.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pd.Direction);
            fxa.NCcy = pd.NotionalCcy;
            fxa.SurfaceShortname = pd.SurfaceShortname;
            fxa.Points = pd.Points;
            double bidVol = 0;
            double askVol = 0;
            // A failed solve is caught and leaves that side's vol at 0.
            try
            {
                bidVol = this.IFxoPricingToolBLLService.CalImpliedVolatility(fxa);
            }
            catch (Exception)
            {
            }
            fxa.P = pp.Ask;
            fxa.S = spotPo.Ask;
            fxa.rd = rdPo.Ask / 100.0;
            fxa.rf = rfPo.Ask / 100.0;
            try
            {
                askVol = this.IFxoPricingToolBLLService.CalImpliedVolatility(fxa);
            }
            catch (Exception)
            {
            }
            bidVol = toDouble(bidVol, 6) * 100;
            askVol = toDouble(askVol, 6) * 100;
            DataRow[] drSpread = dt.Select("name='Vol Spread %'");
            DataRow[] drV = dt.Select("name='Vol %'");
            PricPo spreadPo = getPricPo(band + "Vol %Vol Spread %");
            if (spreadPo == null)
                return;
            PricPo volPo = getPricPo(band + colVol);
            // The spreads are read from the row and rounded to 2 decimals before they are added.
            double bidSpread = toDouble(drSpread[0][legColumn.FieldName], 2);
            double askSpread = toDouble(drSpread[0][valueColumn.FieldName], 2);
            spreadPo.Bid = bidVol;
            spreadPo.Ask = askVol;
            spreadPo.Mid = toDouble((spreadPo.Bid + spreadPo.Ask) / 2, 5);
            volPo.Bid = toDouble(bidVol + bidSpread, 5);
            volPo.Ask = toDouble(askVol + askSpread, 5);
            volPo.Mid = toDouble((volPo.Bid + volPo.Ask) / 2, 5);
            drV[0][legColumn.FieldName] = toStr(volPo.Bid, 5);
            drV[0][valueColumn.FieldName] = toStr(volPo.Ask, 5);
            addPricPo(band + "Vol %Vol Spread %", spreadPo);
            addPricPo(band + colVol, volPo);
        }

        /// <summary>
        /// Builds the payoff description that UIValueChanged sends, one Leg per leg band, from the
        /// Direction, Call/Put and Type rows and a scan of every row in dt.
        /// </summary>
        public override PayoffPo getPayoffPo()
        {
            PayoffPo po = new PayoffPo();
            po.BankClient = CustomerType;
            int bandnum = bandedGridView1.Bands.Count;
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            po.Pair = SelectPair;
            DataRow[] drD = dt.Select("name='Direction' or name ='Call/Put' or name='Type'");
            List<Leg> legs = new List<Leg>();
            GridColumn firstColumn = bandedGridView1.Bands[1].Columns[0];
            for (int i = 1; i < bandnum; i++)
            {
                GridColumn legColumn = bandedGridView1.Bands[i].Columns[0];
                GridColumn valueColumn = bandedGridView1.Bands[i].Columns[1];
                String band = getBandKey(i);
                Leg leg = new Leg();
                if (publicTouch == 1)
                {
                    leg.OptionType = FxOptionType.OneTouch;
                }
                else if (publicTouch == 2)
                {
                    leg.OptionType = FxOptionType.NoTouch;
                }
                else if (publicTouch == 3)
                {
                    leg.OptionType = FxOptionType.DoubleNoTouch;
                }
                leg.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                String callPut = "";
                String direction = "";
                foreach (DataRow dr in drD)
                {
                    String name = dr["name"]?.ToString() ?? "";
                    if (name == colCallPut)
                        callPut = dr[valueColumn.FieldName]?.ToString() ?? "";
                    else if (name == colDirection)
                    {
                        String s = dr[legColumn.FieldName]?.ToString() ?? "";
                        if (s.Contains("Buy"))
                            direction = "Buy";
                        else
                            direction = "Sell";
                    }
                    else if (name == colType)
                    {
                        // Parses the Type row text, "American" by default, into ExType.
                        leg.ExType = (ExType)Enum.Parse(typeof(ExType), dr[legColumn.FieldName]?.ToString() ?? "");
                    }
                }
                foreach (DataRow dr in dt.Rows)
                {
                    String name = dr["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colExpireDate:
                            leg.ExpireDate = (dr[valueColumn.FieldName]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                            break;
                        case colCallPut:
                            leg.CallPutFlag = dr[valueColumn.FieldName]?.ToString() ?? "";
                            break;
                        case colSpot:
                            // Spot comes from the stored quote for the leg's direction and
                            // call/put, and the strike is set equal to it.
                            leg.S = getPricByName(band + colSpot, direction, callPut);
                            leg.K = leg.S;
                            break;
                        case colVol:
                            leg.V = getPricByName(band + colVol, direction);
                            leg.V = leg.V / 100.0;
                            break;
                        case colNotional:
                            String notional = (dr[valueColumn.FieldName]?.ToString() ?? "").Replace(",", "");
                            double.TryParse(notional, out leg.NotionalAmount);
                            leg.NCcy = dr[legColumn.FieldName]?.ToString() ?? "";
                            break;
                        case colDirection:
                            if (direction.Contains("Buy"))
                                leg.DealDirection = DealDirection.Buy;
                            else
                                leg.DealDirection = DealDirection.Sell;
                            break;
                        case colBarrierDirect:
                            // The leg takes the direct field, not the Barrier Dir text of the row.
                            leg.HDirection = direct;
                            break;
                        case colPayment:
                            String payment = (dr[legColumn.FieldName]?.ToString() ?? "").Replace(",", "");
                            // "Pay on expiry" maps to 1 and any other text to 0. Only one touch
                            // has a Payment row.
                            if (payment.Equals("Pay on expiry"))
                            {
                                leg.Payment = 1;
                            }
                            else
                            {
                                leg.Payment = 0;
                            }
                            break;
                        case colBarrier:
                        case colUpBarrier:
                            String hBarrier = (dr[legColumn.FieldName]?.ToString() ?? "").Replace(",", "");
                            double.TryParse(hBarrier, out leg.H);
                            break;
                        case colLowBarrier:
                            String lBarrier = (dr[legColumn.FieldName]?.ToString() ?? "").Replace(",", "");
                            double.TryParse(lBarrier, out leg.L);
                            break;
                        case colWindowStart:
                            // Window dates come from band 1's first column with separators
                            // removed, whichever band is being built.
                            leg.StartWindow = (dr[firstColumn.FieldName]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                            break;
                        case colWindowEnd:
                            leg.EndWindow = (dr[firstColumn.FieldName]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                            break;
                        case colVolSurface:
                            leg.SurfaceShortname = dr[firstColumn.FieldName]?.ToString() ?? "";
                            break;
                        default:
                            if (name == cName + colDepo)
                            {
                                leg.rf = getPricByRf(band + cName + colDepo, direction, callPut);
                                leg.rf = leg.rf / 100.0;
                            }
                            else if (name == pName + colDepo)
                            {
                                leg.rd = getPricByName(band + pName + colDepo, direction, callPut);
                                leg.rd = leg.rd / 100.0;
                            }
                            break;
                    }
                }
                legs.Add(leg);
            }
            po.Legs = legs;
            return po;
        }

        /// <summary>
        /// NaN tells CalVol to price at spot with type "S" for every leg band.
        /// </summary>
        public override void setAllVol()
        {
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drS = dt.Select(string.Format("name='{0}'  or name='{1}' or name='{2}' or name ='{3}' or name ='{4}' or name='{5}' or name='{6}'"
                , colExpireDate, colStrike, colCallPut, colVolSpreed, colSpot, cName + colDepo, pName + colDepo));
            int bandnum = bandedGridView1.Bands.Count;
            for (int i = 1; i < bandnum; i++)
            {
                CalVol(drS, double.NaN, "", i);
            }
        }

        /// <summary>
        /// Fetches bid and ask implied vols for band y, using the Buy side with bid quotes and the
        /// Sell side with ask quotes. It stores them as both the spread quote and the vol quote,
        /// writes them in percent, and resets the Vol Spread row to zero.
        /// </summary>
        private void CalVol(DataRow[] drS, double strike, String type, int y)
        {
            DataRow[] drV = dt.Select("name='Vol %'");
            DataRow[] drSpread = dt.Select("name ='Vol Spread %'");
            String band = getBandKey(y);
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            PricPo spotPo = getPricPo(band + colSpot);
            PricPo rfPo = getPricPo(band + cName + colDepo);
            PricPo rdPo = getPricPo(band + pName + colDepo);
            // Returns without changes when the spot or either depo quote has not been stored yet.
            if (spotPo == null || rfPo == null || rdPo == null)
                return;
            GridColumn legColumn = bandedGridView1.Bands[y].Columns[0];
            GridColumn valueColumn = bandedGridView1.Bands[y].Columns[1];
            PricingData pd = getPricingData(drS, legColumn, valueColumn, null);
            if (double.IsNaN(strike))
            {
                strike = pd.Spot;
                type = "S";
            }
            double bidVol = this.IFxoPricingToolBLLService.GetImpliedVolByPair(SelectPair, DealDirection.Buy, pd.CPType, spotPo.Bid
                , rdPo.Bid / 100.0, rfPo.Bid / 100.0, strike, DateTime.Now.ToString("yyyyMMdd"), pd.ExpireDate.Replace("/", "").Replace("-", ""), type);
            double askVol = this.IFxoPricingToolBLLService.GetImpliedVolByPair(SelectPair, DealDirection.Sell, pd.CPType, spotPo.Ask
                , rdPo.Ask / 100.0, rfPo.Ask / 100.0, strike, DateTime.Now.ToString("yyyyMMdd"), pd.ExpireDate.Replace("/", "").Replace("-", ""), type);
            if (drV != null && drV.Count() > 0)
            {
                // Rounded to 7 decimals and then scaled to percent, so 0.0812345678 becomes
                // 8.12346.
                bidVol = toDouble(bidVol, 7) * 100;
                askVol = toDouble(askVol, 7) * 100;
                PricPo spreadPo = new PricPo();
                spreadPo.Bid = bidVol;
                spreadPo.Ask = askVol;
                spreadPo.Mid = toDouble((spreadPo.Bid + spreadPo.Ask) / 2, 5);
                addPricPo(band + "Vol %Vol Spread %", spreadPo);
                PricPo volPo = new PricPo();
                volPo.Bid = bidVol;
                volPo.Ask = askVol;
                volPo.Mid = toDouble((volPo.Bid + volPo.Ask) / 2, 5);
                addPricPo(band + colVol, volPo);
                drSpread[0][legColumn.FieldName] = "0.00000";
                drSpread[0][valueColumn.FieldName] = "0.00000";
                drV[0][legColumn.FieldName] = toFormat(volPo.Bid, 5);
                drV[0][valueColumn.FieldName] = toFormat(volPo.Ask, 5);
                // A NaN vol is shown as 0.00000 instead of "NaN", while the quote keeps the NaN.
                if (double.IsNaN(bidVol))
                {
                    drV[0][legColumn.FieldName] = "0.00000";
                }
                if (double.IsNaN(askVol))
                    drV[0][valueColumn.FieldName] = "0.00000";
            }
        }

        /// <summary>
        /// Re-solves the vol for one band at the given strike and type, adding the Pricing Date row
        /// to the inputs read.
        /// </summary>
        public override void setVol(double strike, String type, int y)
        {
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drS = dt.Select(string.Format("name='{0}'  or name='{1}' or name='{2}' or name ='{3}' or name ='{4}' or name='{5}' or name='{6}' or name='{7}'"
                , colExpireDate, colStrike, colCallPut, colVolSpreed, colSpot, cName + colDepo, pName + colDepo, colPricingDate));
            CalVol(drS, strike, type, y);
        }

        int dir = 0;

        /// <summary>
        /// Data-source index of the row unlocked by BeginEditing; EndEditing sets it back to -1.
        /// </summary>
        int rowHandle = -1;
        /// <summary>
        /// Column unlocked by BeginEditing, or null when none is unlocked.
        /// </summary>
        private GridColumn editingColumn = null;

        /// <summary>
        /// Reloads market data: mid spot, current pricing time, Mid mode for Points and depo rows,
        /// and rates for the expiry. It clears the edit markers of the refreshed rows and reruns
        /// the full chain.
        /// </summary>
        private void RefreshMktData_Click(object sender, EventArgs e)
        {
            DataRow[] drSpot = dt.Select("name='Spot'");
            PricPo spot = getMidPric(SelectPair);
            drSpot[0]["Leg0"] = "Mid";
            drSpot[0]["NGridColumn0"] = toStr(spot.Mid, dps);
            addPricPo(colSpot, spot);
            DataRow[] drExp = dt.Select("name ='Pricing Date'");
            if (drExp != null && drExp.Count() > 0)
            {
                drExp[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                drExp[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
            }
            // The teal markers for spot and time are removed so the refreshed values no longer
            // show as user edits.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(colSpot))
                {
                    dicCellChanged.Remove(colSpot);
                }
                if (dicCellChanged.ContainsKey(colPricingDate))
                    dicCellChanged.Remove(colPricingDate);
            }
            String cName = SelectPair.Split('/')[0];
            String pName = SelectPair.Split('/')[1];
            DataRow[] drPoint = dt.Select(String.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, cName + colDepo, pName + colDepo));
            foreach (DataRow item in drPoint)
            {
                item["Leg0"] = "Mid";
            }
            DataRow[] drDepo = dt.Select(String.Format("name='{0}'", colSpot));
            setForwordType(colSpot, drDepo[0]["Leg0"]?.ToString() ?? "");
            // Rates are reloaded before forwards and points are rebuilt from them.
            setRefreshRdRf();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            CalBarrier();
            setVol(0.005, "D", 1);
            setGreeks("");
            setAllDelta("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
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
                if (dicCellChanged.ContainsKey(cName + colDepo))
                {
                    dicCellChanged.Remove(cName + colDepo);
                }
                if (dicCellChanged.ContainsKey(pName + colDepo))
                {
                    dicCellChanged.Remove(pName + colDepo);
                }
            }
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null)
            {
                UIValueChanged(getPayoffPo());
            }
        }

        /// <summary>
        /// Sends the pair, a copy of the table, the quotes, the leg count (bands minus the label
        /// band) and the vegas to ToCombinedValue listeners.
        /// </summary>
        private void SendToCombined_Click(object sender, EventArgs e)
        {
            CombinedPo po = new CombinedPo();
            po.selctPair = SelectPair;
            po.dt = getDataTable();
            po.dicPricPo = dicPricPo;
            po.legNum = bandedGridView1.Bands.Count - 1;
            po.dicVega = dicVega;
            if (ToCombinedValue != null)
            {
                ToCombinedValue(po);
            }
        }

        /// <summary>
        /// Handles the refresh buttons in the Spot, Vol and Forward label cells. LoadStatus stays
        /// set until the end, so the cell writes made here do not trigger CellValueChanged.
        /// </summary>
        private void riBtnRefresh_Click(object sender, EventArgs e)
        {
            if (!(bandedGridView1.GetSelectedRows().Count() > 0))
                return;
            LoadStatus = true;
            int index = bandedGridView1.GetSelectedRows()[0];
            index = bandedGridView1.GetDataSourceRowIndex(index);
            String name = (dt.Rows[index]["Name"] ?? "").ToString();
            // Spot refresh takes the mid quote, updates the pricing time, rebuilds barriers,
            // resets the vol and reprices.
            if (name == colSpot)
            {
                PricPo spot = getMidPric(SelectPair);
                dt.Rows[index]["Leg0"] = "Mid";
                addPricPo(colSpot, spot);
                setFullMidChanged(colSpot, "Mid");
                DataRow[] drExp = dt.Select("name ='Pricing Date'");
                if (drExp != null && drExp.Count() > 0)
                {
                    drExp[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                    drExp[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
                }
                CalBarrier();
                setVol(0.005, "D", 1);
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
                {
                    UIValueChanged(getPayoffPo());
                }
            }
            else if (name == colVol)
            {
                // Vol refresh re-solves the band 1 vol with the same fixed arguments as loadUI and
                // clears the vol and spread markers.
                setVol(0.005, "D", 1);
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
                        dicCellChanged.Remove(colVol);

                }
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null)
                {
                    UIValueChanged(getPayoffPo());
                }
            }
            else if (name == colForward)
            {
                String cName = SelectPair.Split('/')[0];
                String pName = SelectPair.Split('/')[1];
                DataRow[] drPoint = dt.Select(String.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, cName + colDepo, pName + colDepo));
                foreach (DataRow item in drPoint)
                {
                    item["Leg0"] = "Mid";
                }
                DataRow[] drDepo = dt.Select(String.Format("name='{0}'", colSpot));
                setForwordType(colSpot, drDepo[0]["Leg0"]?.ToString() ?? "");
                setRefreshRdRf();

                setAllForwardByRdRf();

                setAllPointsdByForward();
                setPrice("");
                CalBarrier();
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
                    if (dicCellChanged.ContainsKey(cName + colDepo))
                    {
                        dicCellChanged.Remove(cName + colDepo);
                    }

                    if (dicCellChanged.ContainsKey(pName + colDepo))
                        dicCellChanged.Remove(pName + colDepo);
                }
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null)
                {
                    UIValueChanged(getPayoffPo());
                }

            }
            LoadStatus = false;
        }
        #endregion
    }
}
