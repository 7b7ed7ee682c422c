/*
 * Shows one FX option inquiry in a DevExpress banded grid. The grid has a name band, a summary
 * band and three added bands for the original order, its hedge and the client's new order, with
 * two cells per leg in each added band. InquiryOrder, and setOldOrderProperty if it is used, must
 * be set before the Load event, because Load fills the pair and tenor lists, adds the three bands
 * and builds the shared DataTable dt row by row from dicNames. setDataTable then seeds spot and
 * depo quotes per band and runs the pricing chain before it binds dt. setGreeks prices each band
 * through calP, and setPrice and setPremium look those quotes up afterwards. Cells stay locked
 * until a click on a cell that isEditBool allows, and the next focus change locks that column
 * again.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.YG.Plugin.Trading;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.DX.Common.Option;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using GridVTable = Ats.Model.DataManager.StaticData.DdlnDefTbl;

#endregion

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Maker
{
	/// <summary>
	/// Every calculation reads and writes dt by row name and column FieldName. The row names in
	/// dicNames, the FieldNames built in createBandGridColumn and the name filters in the set*
	/// methods must therefore stay in step.
	/// </summary>
	public class MOptGridUI : BasePricingUI
	{
		#region Fields

		/// <summary>
		/// Maps each row group to the row names setDataTable creates for it, in order. A group's
		/// position becomes the GroupName value that CustomDrawGroupRow turns into a caption.
		/// </summary>
		Dictionary<string, List<string>> dicNames;

		/// <summary>
		/// Holds the flipped direction of the first hedge leg. It is set only by the first
		/// InquiryOrder assignment, because every later assignment finds it already non-empty.
		/// </summary>
		private string newOrderDirection = null;

		//簿记询比价
		private Model.FXOptionOrder newOrder = null;//客户输入订单

		/// <summary>
		/// Copy of the inquiry with every leg's direction reversed. setDataTable writes its legs
		/// into the hedge band's Direction cells.
		/// </summary>
		private Model.FXOptionOrder orderHedge = null;//对冲方向订单

		/// <summary>
		/// Copy of the inquiry whose legs setOldOrderProperty overwrites with booked deal values.
		/// setDataTable reads its trade dates and first-leg expiry for the old band.
		/// </summary>
		private Model.FXOptionOrder oldOrder = null;//原始询价订单

		/// <summary>
		/// Third copy of the inquiry. setDataTable shows its first leg's strike in the summary
		/// band's Strike cell.
		/// </summary>
		private Model.FXOptionOrder sumOrder = null;

		/// <summary>
		/// Draws merged cells for gridControl1_Paint. It stays null until Load has finished, and
		/// the paint handler does nothing until then.
		/// </summary>
		private MyGridPainter myGridPainter = null;

		/// <summary>
		/// editName1 lists the rows whose summary-band first cell isEditBool lets the user edit,
		/// and editName2 does the same for the second cell. setDefaultEditColumn refills both on
		/// each rebuild, and editName2 stays empty.
		/// </summary>
		private List<string> editName1 = null;
        private List<string> editName2 = null;
        /// <summary>
        /// Spot value date of the selected pair as yyyy/MM/dd text. setDataTable also uses it as
        /// the start date for the six-month rate lookup.
        /// </summary>
        private string SpotDate_Pair = "";
        /// <summary>
        /// Current solve-target text. CustomDrawCell paints the matching row red, and isEditBool
        /// hands the edit decision to ColumnEditAble for the Volatility, Strike and Notional
        /// targets.
        /// </summary>
        string solveTarge;
        /// <summary>
        /// Compared with Bank and Client below. In setSumPremium, any value other than Bank takes
        /// the client-style netting.
        /// </summary>
        string customerType = "Bank";

        /// <summary>
        /// True while loadUI rebuilds the grid. ricobType_EditValueChanged and
        /// bandedGridView1_CellValueChanged return early while it is set.
        /// </summary>
        bool LoadStatus = false;
        /// <summary>
        /// Quote side written into the summary band's Spot, Depo, Points and Forward cells when the
        /// table is built.
        /// </summary>
        private string FullMid = "Mid";
        /// <summary>
        /// Unit suffix with a leading space, so ccy2 + PriceType yields text such as USD Pips. This
        /// matches the Pips item that setComboxPrice adds.
        /// </summary>
        private string PriceType = " Pips";

        /// <summary>
        /// Leg count passed to setBandedGridColumn and setDataTable. It decides how many
        /// LegN/NGridColumnN pairs dt holds ahead of the band columns, which is one pair at the
        /// value 1.
        /// </summary>
        private int legNum = 1;

        List<int> legs = new List<int>();

        private string _vanilla = "Plain Vanilla";
        private List<string> _changeField = new List<string>() { "Price", "Delta %" };
        private List<string> _targetField = new List<string>() { "Strike", "Notional", "Volatility" };
        private Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.Rules rule = null;

        /// <summary>
        /// Editors registered with gridControl1 in the constructor. The EditValueChanged handlers
        /// below react to changes made through them.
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
        private RepositoryItemComboBox ricobDirect;
        private RepositoryItemComboBox ricobEuropean;
        private RepositoryItemComboBox ricobVolSurface;
        private RepositoryItemComboBox ricobStrikeType;
        private RepositoryItemTextEdit riteNotional;
        private RepositoryItemComboBox ricobDeltaType;
        private PopupMenu popupMenu1;
        private BarManager barManager1;
        private BarButtonItem btnadd;
        private BarButtonItem btndel;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Band that was right-clicked in bandedGridView1_MouseUp, stored before the Add Leg /
        /// Delete Leg popup opens.
        /// </summary>
        private GridBand selectGridBand;

        /// <summary>
        /// Created by InitializeComponent. It owns popupMenu1 and barManager1, and Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		#endregion

		#region 构造
		/// <summary>
		/// Builds the editors and the popup menu, configures the banded view taken from the base
		/// class and wires the handlers. No rows exist yet, because they are built on Load from
		/// InquiryOrder.
		/// </summary>
		public MOptGridUI()
		{
            // Has to run first, because it creates components, which the PopupMenu and BarManager
            // constructors below receive.
            InitializeComponent();
            // Appearance objects passed to the editor buttons of ricobData, riBtnRefresh and
            // riTime.
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.ricobSide = new RepositoryItemComboBox();
            this.ricobCallPut = new RepositoryItemComboBox();
            this.ricobType = new RepositoryItemComboBox();
            this.ricobData = new RepositoryItemDateEdit();
            this.ricobPair = new RepositoryItemComboBox();
            this.riBtnRefresh = new RepositoryItemButtonEdit();
            this.ricobCurrency = new RepositoryItemComboBox();
            this.ricobPrice = new RepositoryItemComboBox();
            this.ricobPremium = new RepositoryItemComboBox();
            this.riTime = new RepositoryItemTimeEdit();
            this.ricobFullMid = new RepositoryItemComboBox();
            this.ricobTenors = new RepositoryItemComboBox();
            this.ricobDirect = new RepositoryItemComboBox();
            this.ricobEuropean = new RepositoryItemComboBox();
            this.ricobVolSurface = new RepositoryItemComboBox();
            this.ricobStrikeType = new RepositoryItemComboBox();
            this.riteNotional = new RepositoryItemTextEdit();
            this.ricobDeltaType = new RepositoryItemComboBox();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.popupMenu1 = new PopupMenu(this.components);
            this.barManager1 = new BarManager(this.components);
            this.btnadd = new BarButtonItem();
            this.btndel = new BarButtonItem();
            this.gridControl1.MainView = this.bandedGridView1;
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            this.bandedGridView1.Name = "bandedGridView1";
            // Column headers are hidden, so only band headers show. The row labels come from the
            // two cells of band 0.
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsCustomization.AllowFilter = false;
            this.bandedGridView1.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView1.OptionsView.AllowHtmlDrawHeaders = true;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            this.bandedGridView1.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(this.bandedGridView1_CustomDrawGroupRow);
            this.bandedGridView1.CellValueChanged += new CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
            this.bandedGridView1.CellValueChanging += new CellValueChangedEventHandler(this.bandedGridView1_CellValueChanging);
            this.bandedGridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.KeyPress += new KeyPressEventHandler(this.bandedGridView1_KeyPress);
            this.bandedGridView1.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.bandedGridView1_ValidatingEditor);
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
            ((System.ComponentModel.ISupportInitialize)(this.ricobDirect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobEuropean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobVolSurface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobStrikeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteNotional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDeltaType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            // BeginInit and EndInit bracket the property setup so each editor and the grid apply
            // their settings together at EndInit. SuspendLayout and ResumeLayout do the same for
            // layout.
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            // The manager needs its host control so that popupMenu1 can open over this control.
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] { this.btnadd, this.btndel });
            // Kept above the item Ids 9 and 10, so items created later get ids that are not in
            // use.
            this.barManager1.MaxItemId = 15;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.btnadd),
                new LinkPersistInfo(this.btndel)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // btnadd
            // 
            this.btnadd.Id = 9;
            this.btnadd.Name = "btnadd";
            this.btnadd.Caption = "Add Leg";
            this.btnadd.ItemClick += new ItemClickEventHandler(this.btnadd_ItemClick);
            // 
            // btndel
            // 
            this.btndel.Id = 10;
            this.btndel.Name = "btndel";
            this.btndel.Caption = "Delete Leg";
            this.btndel.ItemClick += new ItemClickEventHandler(this.btndel_ItemClick);
            // 
            // ricobSide
            // 
            this.ricobSide.AutoHeight = false;
            this.ricobSide.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Initial texts only: the CustomerType setter calls setComboxDirection, which replaces
            // them with that customer type's Buy and Sell texts.
            this.ricobSide.Items.AddRange(new object[] { "Clients Buy", "Clients Sell" });
            this.ricobSide.Name = "ricobSide";
            this.ricobSide.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobSide.EditValueChanged += new EventHandler(this.ricobSide_EditValueChanged);
            // 
            // ricobCallPut
            // 
            this.ricobCallPut.AutoHeight = false;
            this.ricobCallPut.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });
            this.ricobCallPut.Name = "ricobCallPut";
            this.ricobCallPut.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobCallPut.EditValueChanged += new EventHandler(this.ricobCallPut_EditValueChanged);
            // 
            // ricobType
            // 
            this.ricobType.AutoHeight = false;
            this.ricobType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Offers Plain Vanilla plus the first two entries of the base class's kncokInOuts.
            this.ricobType.Items.AddRange(new object[] { _vanilla, kncokInOuts[0], kncokInOuts[1] });
            this.ricobType.Name = "ricobType";
            this.ricobType.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobType.EditValueChanged += new EventHandler(this.ricobType_EditValueChanged);
            // 
            // ricobData
            // 
            this.ricobData.AutoHeight = false;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            this.ricobData.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, "", null, null, true)});
            // Display, edit and mask use the same pattern. In a .NET format string, '/' stands for
            // the culture's date separator, not a fixed slash.
            this.ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.Mask.EditMask = "yyyy/MM/dd";
            this.ricobData.Name = "ricobData";
            this.ricobData.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.ricobData.EditValueChanged += new EventHandler(this.ricobData_EditValueChanged);
            // 
            // ricobPair
            // 
            this.ricobPair.AutoHeight = false;
            this.ricobPair.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Initial items only. setComboxPair replaces them on Load with the pairs from
            // FxoPairList.
            this.ricobPair.Items.AddRange(new object[] { "USD/CNY", "EUR/USD" });
            this.ricobPair.Name = "ricobPair";
            this.ricobPair.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobPair.EditValueChanged += new EventHandler(this.ricobPair_EditValueChanged);
            // 
            // riBtnRefresh
            // 
            this.riBtnRefresh.AutoHeight = false;
            // Glyph-only refresh button with its text box hidden. PricingUI_MainColorChanged swaps
            // its image to suit the theme.
            this.riBtnRefresh.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleCenter, global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.riBtnRefresh.Name = "riBtnRefresh";
            this.riBtnRefresh.TextEditStyle = TextEditStyles.HideTextEditor;
            this.riBtnRefresh.Click += new EventHandler(this.riBtnRefresh_Click);
            // 
            // ricobCurrency
            // 
            this.ricobCurrency.AutoHeight = false;
            this.ricobCurrency.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobCurrency.Items.AddRange(new object[] { "USD", "CNY" });
            this.ricobCurrency.Name = "ricobCurrency";
            this.ricobCurrency.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobCurrency.EditValueChanged += new EventHandler(this.ricobCurrency_EditValueChanged);
            // 
            // ricobPrice
            // 
            this.ricobPrice.AutoHeight = false;
            this.ricobPrice.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobPrice.Name = "ricobPrice";
            this.ricobPrice.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobPrice.EditValueChanged += new EventHandler(this.ricobPrice_EditValueChanged);
            // 
            // ricobPremium
            // 
            this.ricobPremium.AutoHeight = false;
            this.ricobPremium.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobPremium.Name = "ricobPremium";
            this.ricobPremium.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobPremium.EditValueChanged += new EventHandler(this.ricobPremium_EditValueChanged);
            // 
            // riTime
            // 
            this.riTime.AutoHeight = false;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            this.riTime.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Close, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject3, "", null, null, true)});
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
            this.ricobFullMid.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobFullMid.Items.AddRange(new object[] { "Full", "Mid" });
            this.ricobFullMid.Name = "ricobFullMid";
            this.ricobFullMid.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobFullMid.EditValueChanged += new EventHandler(this.ricobFullMid_EditValueChanged);
            // 
            // ricobTenors
            // 
            this.ricobTenors.AutoHeight = false;
            this.ricobTenors.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Initial items only. setComboxTemors replaces them on Load.
            this.ricobTenors.Items.AddRange(new object[] { "2D", "1M", "2M" });
            this.ricobTenors.Name = "ricobTenors";
            this.ricobTenors.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobTenors.EditValueChanged += new EventHandler(this.ricobTenors_EditValueChanged);
            // 
            // ricobDirect
            // 
            this.ricobDirect.AutoHeight = false;
            this.ricobDirect.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobDirect.Items.AddRange(new object[] { dirs[0], dirs[1] });
            this.ricobDirect.Name = "ricobDirect";
            this.ricobDirect.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobDirect.EditValueChanged += new EventHandler(this.ricobDirect_EditValueChanged);
            // 
            // ricobEuropean
            // 
            this.ricobEuropean.AutoHeight = false;
            this.ricobEuropean.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobEuropean.Items.AddRange(new object[] { "European" });
            this.ricobEuropean.Name = "ricobEuropean";
            this.ricobEuropean.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // ricobVolSurface
            // 
            this.ricobVolSurface.AutoHeight = false;
            this.ricobVolSurface.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobVolSurface.Name = "ricobVolSurface";
            this.ricobVolSurface.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // ricobStrikeType
            // 
            this.ricobStrikeType.AutoHeight = false;
            this.ricobStrikeType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Strike basis choices. colSpot and colForward are the base class's row names, reused
            // here as item texts.
            this.ricobStrikeType.Items.AddRange(new object[] { colSpot, colForward, "DNS" });
            this.ricobStrikeType.Name = "ricobStrikeType";
            this.ricobStrikeType.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobStrikeType.EditValueChanged += new EventHandler(this.ricobStrikeType_EditValueChanged);
            // 
            // riteNotional
            // 
            this.riteNotional.AutoHeight = false;
            this.riteNotional.Name = "riteNotional";
            this.riteNotional.KeyPress += new KeyPressEventHandler(this.riteNotional_KeyPress);
            // 
            // ricobDeltaType
            // 
            this.ricobDeltaType.AutoHeight = false;
            this.ricobDeltaType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobDeltaType.Items.AddRange(new object[] { colSpot, "Fwd" });
            this.ricobDeltaType.Name = "ricobDeltaType";
            this.ricobDeltaType.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobDeltaType.EditValueChanged += new EventHandler(this.ricobDeltaType_EditValueChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.bandedGridView1 });
            // Registers every editor with the grid so that cells can use them.
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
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
                this.ricobDirect,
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
            ((System.ComponentModel.ISupportInitialize)(this.ricobDirect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobEuropean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobVolSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobStrikeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteNotional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDeltaType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

            // Save and Publish are made visible here but are hidden again at the end of the
            // constructor.
            this.Save.Visible = this.Publish.Visible = true;
            this.MainColorChanged += new Ats.Foundation.Utils.SimpleStr(PricingUI_MainColorChanged);
            this.Load += new EventHandler(MOptGridUI_Load);

            base.bandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(bandedGridView1_CustomRowCellEdit);
            this.gridControl1.Paint += new PaintEventHandler(gridControl1_Paint);
            // Edit model: columns start locked. A click runs BeginEditing, which unlocks the
            // focused column when isEditBool allows the cell. A focus change runs EndEditing,
            // which locks it again.
            this.bandedGridView1.Click += new EventHandler(bandedGridView1_Click);
            this.bandedGridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(bandedGridView1_FocusedColumnChanged);
            this.bandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);

            // The new text goes to SolveTarge, whose setter refreshes the grid so that
            // CustomDrawCell repaints the red target row.
            base.SolveTarget.EditValueChanged += new EventHandler(cobSolveTarget_EditValueChanged);
			// A right-click on a band header opens the Add Leg / Delete Leg menu.
			base.bandedGridView1.MouseUp += new MouseEventHandler(bandedGridView1_MouseUp);

            this.Save.Click += new EventHandler(Save_Click);
            this.Publish.Click += new EventHandler(Publish_Click);
            this.SaveAs.Click += new EventHandler(SaveAs_Click);

            this.Save.Visible=this.Publish.Visible = false;
		}
        #endregion

        #region

        /// <summary>
        /// Must be set before the control loads. Load reads newOrder.Symbol, and
        /// createBandGridColumn and setDataTable size the bands from newOrder.Legss.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
        {
            get
            {
                return newOrder;
            }
            set
            {
                // A value of another type leaves newOrder null, and the Clone call on the next
                // line then throws a NullReferenceException.
                newOrder = value as Model.FXOptionOrder;
                orderHedge = (Model.FXOptionOrder)newOrder.Clone();
                if (orderHedge != null && orderHedge.Legss != null)
                {
                    // Reverses each hedge leg: Sell becomes Buy, and any other text, Buy included,
                    // becomes Sell. For example, legs [Buy, Sell] give hedge legs [Sell, Buy].
                    foreach (var l in orderHedge.Legss)
                    {
                        if (l.Direction == "Sell")
                            l.Direction = "Buy";
                        else
                            l.Direction = "Sell";
                        if (string.IsNullOrEmpty(newOrderDirection))
                            newOrderDirection = l.Direction;
                    }
                    
                }
                
                // oldOrder and sumOrder start as copies of the inquiry. setOldOrderProperty can
                // later overlay oldOrder with deal values.
                oldOrder = (Model.FXOptionOrder)newOrder.Clone();
                sumOrder = (Model.FXOptionOrder)newOrder.Clone();
                setSumOrder();
            }
        }

        /// <summary>
        /// Overlays booked deal values onto oldOrder's legs, matched by leg number. Call it after
        /// InquiryOrder and before Load, because setDataTable reads oldOrder's trade dates and
        /// expiry when it builds the rows.
        /// </summary>
        public void setOldOrderProperty(Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal deal, List<Ats.Model.DalretorDealFxoptionLegs> dealLegs)
        {
            // Does nothing when the deal or the leg list is null, when oldOrder is null or when it
            // has no legs.
            if (deal != null && oldOrder != null && oldOrder.Legss.Count > 0 && dealLegs != null)
            {
                foreach (Model.Legs itm in oldOrder.Legss)
                {
                    foreach (var d in dealLegs)
                    {
                        // Every deal leg with a matching number is applied in turn, so when leg
                        // numbers repeat the last matching deal leg wins.
                        if (itm.LegNum == d.Legnum)
                        {
                            itm.ExpireDate = d.Maturitydate;
                            // A null strike becomes an empty string and a null premium becomes 0.
                            itm.price = d.Strikevalue == null ? "" : d.Strikevalue.Value.ToString();
                            itm.premium = d.Premium == null ? 0 : (double)d.Premium.Value;
                            itm.TradeDate = deal.TradeDate;
                        }
                    }
                }
            }
        }

        private void setSumOrder()
        {
            if(sumOrder != null && sumOrder.Legss!=null && sumOrder.Legss.Count>0)
            {

            }
        }
        #endregion

        #region 属性

        /// <summary>
        /// The band's Name (OLD, HEDGE, NEW): setDataTable files each band's spot and depo quotes under it, so
        /// getPricingData finds them by this key.
        /// </summary>
        public override string getBandKey(int bandIndex)
        {
            // An index outside 0..Bands.Count-1, for example -1, returns an empty key instead of
            // throwing.
            return bandIndex < 0 || bandIndex >= bandedGridView1.Bands.Count ? "" : bandedGridView1.Bands[bandIndex].Name;
        }

        /// <summary>
        /// Aliases for the base class's grid control and view, so the rest of the class can refer
        /// to them by these names.
        /// </summary>
        GridControl gridControl1
        {
            get { return this.GridCongrol; }
        }
        public BandedGridView bandedGridView1
        {
            get { return this.BandedGridView; }
            set { this.BandedGridView = value; }
        }
		/// <summary>
		/// Setting the customer type relabels the side combo. Once the table has rows, it also
		/// rewrites the directions and reprices with an empty unit, so setPrice and setPremium take
		/// the unit already shown in the table.
		/// </summary>
		public override string CustomerType
		{
			get { return customerType; }
			set { 
                customerType = value;
                this.setComboxDirection(customerType);
                // Before Load there is no table, so only the combo is relabelled.
                if (dt == null || dt.Rows.Count == 0) return;
                this.setDirection();
                this.ChanagedColumnEdit();
				setPrice("");
				setPremium("");
				gridControl1.RefreshDataSource();
			}
		}

		/// <summary>
		/// The setter refreshes the data source so that CustomDrawCell redraws which row is
		/// highlighted as the solve target.
		/// </summary>
		string SolveTarge
		{
			set
			{
				solveTarge = value;
				gridControl1.RefreshDataSource();
			}
			get { return solveTarge; }
		}
        ComboBoxEdit cobSolveTarget
		{
			get { return this.SolveTarget; }
		}

		public override Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.CombinedPo CombinedPo
		{
			get { return base.CombinedPo; }
			set { base.CombinedPo = value; }
		}

		public override SimpleButton Save
		{
			get { return base.Save; }
		}

		public override SimpleButton SaveAs
		{
			get { return base.SaveAs; }
		}

		public override Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.AssetType AssetType
		{
			get { return base.AssetType; }
			set { base.AssetType = value; }
		}

		/// <summary>
		/// Raised once on Load with a title line built from the inquiry's symbol. The line's other
		/// two fields are left blank.
		/// </summary>
		public event Action<string> SendTitle;
        #endregion

		#region 方法
    
		/// <summary>
		/// Picks the refresh icon for the theme name, compared case-insensitively. Any other name
		/// leaves the icon unchanged.
		/// </summary>
		private void PricingUI_MainColorChanged(string str)
		{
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

		/// <summary>
		/// Fills the tenor list from DdlnNm. When called off the UI thread, it calls itself again
		/// through Invoke, so the editor is only touched on the UI thread.
		/// </summary>
		private void setComboxTemors(List<GridVTable> list)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action<List<GridVTable>>(setComboxTemors), new object[] { list });
			else
			{
				this.ricobTenors.Items.Clear();
				foreach (GridVTable dt in list)
				{
					this.ricobTenors.Items.Add(dt.DdlnNm);
				}
			}
		}

		/// <summary>
		/// Uses the same Invoke pattern as setComboxTemors. newOrder must already be set, because
		/// each pair is compared with its Symbol.
		/// </summary>
		private void setComboxPair(List<Ats.Model.DX.FxoPair> pairs)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action<List<Ats.Model.DX.FxoPair>>(setComboxPair), new object[] { pairs });
			else
			{
				this.ricobPair.Items.Clear();
				// Defaults to the first pair, then switches to the pair equal to the inquiry's
				// symbol. For example, pairs [EUR/USD, USD/CNY] with symbol USD/CNY select
				// USD/CNY. An empty list leaves SelectPair empty, and Split('/')[1] in
				// setDataTable then throws an IndexOutOfRangeException.
				SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
				foreach (Ats.Model.DX.FxoPair pair in pairs)
				{
					if(pair.Pair==newOrder.Symbol)
						SelectPair = pair.Pair;
					this.ricobPair.Items.Add(pair.Pair);
				}
			}
		}

		#region 初始化
		/// <summary>
		/// Order matters here. setComboxPair must set SelectPair before loadUI builds rows for it,
		/// and the painter is created last so gridControl1_Paint stays idle until the grid exists.
		/// </summary>
		private void MOptGridUI_Load(object sender, EventArgs e)
		{
            // Adds the advance choice to the solve-target combo. cobSolveTarget_EditValueChanged
            // compares the selected text against it.
            cobSolveTarget.Properties.Items.Add(_advance);
			setComboxPair(FxoPairList);
			setComboxTemors(TenorsList);
            loadUI(OptionType);
			myGridPainter = new MyGridPainter(bandedGridView1);
			if (SendTitle != null)
			{
				string str = string.Format("产品:{0} 对手方:{1}  分行:{2}", newOrder.Symbol, "","");
				SendTitle(str);
			}
		}

        /// <summary>
        /// Rebuilds the whole grid for option type name: the base band layout, a captioned summary
        /// band, the three added bands and then the table. ricobPair_EditValueChanged calls it
        /// again when the pair changes.
        /// </summary>
        private void loadUI(string name)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<string>(loadUI), new object[] { name });
            else
            {
                // Stays raised for the whole rebuild, so handlers that check LoadStatus ignore the
                // cell writes made here.
                LoadStatus = true;
                setBandedGridColumn(legNum);
                // Band 1 is the summary band: setSumPremium writes the netted premium into its two
                // cells, and setGreeks writes multi-leg totals into Leg0.
                this.bandedGridView1.Bands[1].OptionsBand.ShowCaption = true;
                this.bandedGridView1.Bands[1].Caption = "汇总";
                this.bandedGridView1.Bands[1].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                // The band order OLD, HEDGE, NEW fixes the column order in dt. The position
                // arithmetic in setDataTable and setDirection depends on that order.
                createBandGridColumn(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.OLD);
                createBandGridColumn(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.HEDGE);
                createBandGridColumn(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.NEW);

                setDataTable(legNum, name);
                // Cleared only after setDataTable has built and bound the table.
                LoadStatus = false;
            }

        }

        /// <summary>
        /// Adds one band for type with a pair of read-only 90-pixel columns per inquiry leg: type +
        /// Leg{k} holds the first cell and type + GridColumn{k} the second. A type other than OLD,
        /// NEW or HEDGE leaves bd null, and the Name assignment then throws.
        /// </summary>
        private void createBandGridColumn(string type)
        {

            if (this.InvokeRequired)
                this.Invoke(new BasePricingUI.setLeg(setBandedGridColumn));
            else
            {
                GridBand bd = null;


                string bandKey=type + "GridColumn";
                string legKey = type + "Leg";
                if (type == Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.OLD)
                    bd = this.bandedGridView1.Bands.AddBand(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.OLD_CN);
                else if (type == Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.NEW)
                    bd = this.bandedGridView1.Bands.AddBand(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.NEW_CN);
                else if (type == Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.HEDGE)
                    bd = this.bandedGridView1.Bands.AddBand(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.HEDGE_CN);
                // The band's Name, not its caption, is the key that getBandKey, setDataTable and
                // getPricPo use.
                bd.Name = type;
                // Without an inquiry the band gets no columns.
                if (newOrder != null)
                {
                    int k = 0;
                    foreach (var par in newOrder.Legss)
                    {
                        BandedGridColumn gridCol = new BandedGridColumn();
                        gridCol.Visible = true;
                        // With two legs, for example, the band holds type + Leg0, type +
                        // GridColumn0, type + Leg1 and type + GridColumn1, in that order.
                        gridCol.FieldName = legKey + k.ToString();
                        // Locked by default. BeginEditing unlocks a column only while one of its
                        // cells is being edited.
                        gridCol.OptionsColumn.AllowEdit = false;
                        gridCol.AppearanceCell.Options.UseTextOptions = true;
                        gridCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        gridCol.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                        gridCol.OptionsColumn.AllowMove = false;
                        gridCol.OptionsColumn.AllowShowHide = false;
                        gridCol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                        gridCol.OptionsFilter.AllowFilter = false;
                        gridCol.OptionsColumn.AllowEdit = false;
                        gridCol.Width = 90;

                        BandedGridColumn gridCol1 = new BandedGridColumn();
                        gridCol1.Visible = true;
                        gridCol1.FieldName = bandKey + k.ToString();
                        gridCol1.OptionsColumn.AllowEdit = false;
                        gridCol1.AppearanceCell.Options.UseTextOptions = true;
                        gridCol1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        gridCol1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                        gridCol1.OptionsColumn.AllowMove = false;
                        gridCol1.OptionsColumn.AllowShowHide = false;
                        gridCol1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                        gridCol1.OptionsFilter.AllowFilter = false;
                        gridCol1.OptionsColumn.AllowEdit = false;
                        gridCol1.Width = 90;

                        bd.Columns.Add(gridCol);
                        bd.Columns.Add(gridCol1);

                        // The columns go into the view's Columns as well, where isEditBool looks
                        // them up by FieldName.
                        bandedGridView1.Columns.AddRange(new BandedGridColumn[] {gridCol,gridCol1});
                        k++;
                    }
                    bd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Rebuilds dt from scratch. It resets the change, quote and edit maps, lays out the
        /// columns, writes one row per dicNames entry and records which cells are editable. It then
        /// runs the pricing chain and binds the table. leg sets the LegN/NGridColumnN pairs, and
        /// type becomes the summary band's option-type text.
        /// </summary>
        private void setDataTable(int leg,string type)
        {
            // A new table each time, so edits and change marks from before the rebuild are lost.
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();
            // Column order is Name, Name1, one Leg/NGridColumn pair per leg, each added band's
            // columns in band order, then GroupName. With leg 1 and n inquiry legs, OLD takes
            // positions 4..2n+3, HEDGE 2n+4..4n+3 and NEW 4n+4..6n+3.
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            for (int i = 0; i < leg; i++)
            {
                dt.Columns.Add("Leg" + i.ToString(), typeof(string));
                dt.Columns.Add("NGridColumn" + i.ToString(), typeof(string));
            }
            foreach (GridBand gband in bandedGridView1.Bands)
            {
                if(gband.Name== Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.OLD || gband.Name == Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.NEW || gband.Name == Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.HEDGE)
                {
                    foreach (BandedGridColumn col in gband.Columns)
                    {
                        dt.Columns.Add(col.FieldName, typeof(string));
                    }
                }
            }
            // Filled from index for every row. CustomDrawGroupRow turns the values 0 to 4 into
            // group captions.
            dt.Columns.Add("GroupName", typeof(string));

            dicNames = new Dictionary<string, List<string>>() 
				{	
					{ 
						"Basis Terms" , 
						new List<string>(){ colPricingDate , 
						  colPair ,
						  colSpot ,
						  colSpotDate ,
						  colType ,
						  colExpireDate ,
						  colDirection ,
						  colCallPut ,
						  colStrike ,
						  colNotional ,
						}
					} ,
					{ 
						"Market Data" ,
						new List<string>(){ colVolSurface , 
						  colPoints , 
						  colForward ,
						  "Depo%1" ,
						  "Depo%2" ,
						}
					} ,
					{ 
						"Spread Data" ,
						new List<string>(){ colVolSpreed 
						}
					},
					{ 
						"Greeks" ,
						new List<string>(){ colGamma , 
						  colTheta , 
						  colVega ,
						  colVolga ,
						  colRho ,
						}
					} ,
					{ 
						"Result" ,
						new List<string>(){ "model" ,
						  colVol ,
						  colPrice ,
						  colPremium ,
						  colDelta ,
						  colDeltaAmount ,
						}
					},
				};
            // Rows such as Points, Forward, Vol, Price, Delta and the Greeks start with random
            // values in [0, 1), formatted N4. The calculation calls at the end of this method
            // rewrite the rows they handle.
            Random rd = new Random();
            //创建数据源
            string ccy1 = SelectPair.Split('/')[0];
            // SelectPair must be BASE/QUOTE text. ccy1 is the part before the slash and ccy2 the
            // part after it, and they are used for the depo row names and the price and premium
            // units.
            string ccy2 = SelectPair.Split('/')[1];
            // Spot value date, counted from DBTime with tenor SPOT for ccy1.
            SpotDate_Pair = calValueDate("SPOT", ccy1);
            Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo mid = getMidPric(SelectPair);
            // Count of all bands. The loops below start at 2 to reach the added bands, or at 1 to
            // include the summary band.
            int groupOldCol = bandedGridView1.Bands.Count;

            // A pair with no configured decimals (0) falls back to 5 places for spot and depo
            // text.
            int dps = IFxoPricingToolBLLService.getDps(SelectPair);
            if (dps == 0)
                dps = 5; 
            // Rates are looked up for the date six months after the spot date. The same 6M tenor
            // is written into every Expire Date first cell.
            string datestr = IFxoPricingToolBLLService.AdvanceDate(SelectPair, this.timeToInt(SpotDate_Pair), "6M").ToString("yyyy/MM/dd");

            Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.InterestRate itr = getRdRf(SelectPair, datestr);
            // The rates are single-valued, so bid, ask and mid of each PricPo hold the same rate.
            Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo pRf = new Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo() { Mid = itr.Rf, Bid = itr.Rf, Ask = itr.Rf };
            Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo pRd = new Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo() { Mid = itr.Rd, Bid = itr.Rd, Ask = itr.Rd };

            // Seeds each added band's spot and its two depo quotes under the band name plus the
            // row name. getPricingData later reads them by these keys.
            for (int k = 2; k < groupOldCol; k++)
            {
                string bandname = bandedGridView1.Bands[k].Name;
                dicPricPo.Add(bandname + colSpot, mid);

                //foreign depo
                addPricPo(bandname + ccy1 + colDepo, pRf);

                //domestic depo
                addPricPo(bandname + ccy2 + colDepo, pRd);


            }

            // Both the currency combo and the premium-currency combo offer exactly the pair's two
            // currencies.
            setComboxCurrency(new string[2] { ccy1, ccy2 });

            int index = 0;
            // n in the comments below is this inquiry leg count, which is also the number of
            // column pairs per added band.
            int leg1 = newOrder.Legss.Count;
            List<string> editIntCols = new List<string>();
            List<string> editIntCols1 = new List<string>();
            List<string> editIntCols2 = new List<string>();
            List<string> editIntCols3 = new List<string>();
            List<string> editIntCols4 = new List<string>();
            List<string> editIntCols5 = new List<string>();
            List<string> editIntCols6 = new List<string>();
            List<string> editCols2 = new List<string>();
            List<string> editCols3 = new List<string>();
            List<string> editCols4 = new List<string>();

            foreach (string s1 in dicNames.Keys)           //////遍历字典key  初始化每行的name和值
            {
                foreach (string s in dicNames[s1])
                {
                    DataRow dr = dt.NewRow();
                    // The depo rows are named ccy1 + colDepo and ccy2 + colDepo. The Depo%1 and
                    // Depo%2 texts only select the switch branch further down.
                    if (s == "Depo%1")
                        dr[0] = ccy1 + colDepo;
                    else if (s == "Depo%2")
                        dr[0] = ccy2 + colDepo;
                    else
                        dr[0] = s;
                    // Name1 carries the unit: the quote currency plus Pips for Price, the quote
                    // currency for Premium, and Fwd for Delta.
                    if (s == colPrice)
                    {
                        dr[1] = ccy2 + " Pips";
                        // The Price row is not in dt yet, because it is added after this loop
                        // body. At this point setComboxPrice therefore only refills the unit list.
                        setComboxPrice(ccy2);
                    }
                    else if (s == colPremium)
                        dr[1] = ccy2;
                    else
                        dr[1] = "";
                    if(s== colDelta)
                    {
                        dr[0] = s;
                        dr[1] = "Fwd";
                    }
                    int mtmp = 0;
                    int tmp1 = (leg + 1) * 2 + 1;
                    if (leg == 1)
                        mtmp = 3;
                    else
                        mtmp = leg * 2 + 1;
                    // Direction, Call/Put, Strike and Notional are written by position across all
                    // bands. Every other row is written band by band in the switch below.
                    if (s == colDirection)
                    {
                        List<string> editCols = new List<string>();
                        dr[2] = "";
                        dr[3] = ccy1;
                        int e = 0;
                        int r = 0;
                        // Writes across all three bands by position. Odd j is the second cell of a
                        // pair and j + 1 the first cell of the next pair. Positions from 2n + 3 up
                        // to 4n + 1 take the hedge legs' directions and the rest take the new
                        // order's. e restarts at 0 after the hedge span, so the next band begins
                        // again at leg 0.
                        for (int j = 3; j < 6 * leg1 + 4; j += 2)
                        {
                            dr[j] = ccy1;
                            // With n = 1, j = 3 writes position 4 from the inquiry, j = 5 writes
                            // position 6 from the hedge and j = 7 writes position 8 from the
                            // inquiry. j = 9 writes no direction, because e has already passed the
                            // last leg.
                            if (j < 2 * leg1 + 3 || j > 4 * leg1 + 1)
                            {
                                if (e < newOrder.Legss.Count)
                                    dr[j + 1] = newOrder.Legss[e].Direction == "Buy" ? CustomerType + "Buy" : CustomerType + "Sell";
                                e++;
                            }
                            else
                            {
                                if (r < orderHedge.Legss.Count)
                                    dr[j + 1] = orderHedge.Legss[r].Direction == "Buy" ? CustomerType + "Buy" : CustomerType + "Sell";
                                r++;
                                e = 0;
                            }

                        }
                        editCols.Add("NGridColumn0");
                        for (int k = 2; k < 5; k++)
                        {
                            foreach (BandedGridColumn col in bandedGridView1.Bands[k].Columns)
                            {
                                if (col.FieldName.Contains("Leg"))
                                    editCols.Add(col.FieldName);
                            }
                        }

                        
                    }

                    else if (s == colCallPut)
                    {
                        List<string> editCols = new List<string>();
                        // Positions 2, 4, ... get ccy1 and positions 3, 5, ... get Call, so every
                        // first cell shows the base currency and every second cell shows Call.
                        // Position 3, the summary second cell, is blanked afterwards.
                        for (int j = 2; j < (3 * leg1 * 2 + 4); j += 2)
                        {
                            dr[j] = ccy1;
                            dr[j + 1] = "Call";
                        }
                        dr[3] = "";
                        editCols.Add("Leg0");
                        for (int k = 2; k < 5; k++)
                        {
                            foreach (BandedGridColumn col in bandedGridView1.Bands[k].Columns)
                            {
                                if (col.FieldName.Contains("GridColumn"))
                                    editCols.Add(col.FieldName);
                            }
                        }

                    }

                    else if (s == colStrike)
                    {
                        List<string> editCols = new List<string>();
                        if (sumOrder != null && sumOrder.Legss != null && sumOrder.Legss.Count > 0)
                            dr[2] = sumOrder.Legss[0].Strike;
                        else
                            dr[2] = "";
                        // The summary band shows sumOrder's first strike and the label colForward.
                        // Positions 4 and 6 get the mid spot, and every second cell from position
                        // 5 on gets the literal 2%OTMF before setAllStrike runs.
                        dr[3] = colForward;
                        dr[4] = dr[6] = mid.Mid;
                        bool bl = true;
                        for (int j = 5; j < 6 * leg1 + 4; j += 2)
                        {
                            dr[j] = "2%OTMF";
                        }
                        editCols.Add("NGridColumn0");
                        for (int k = 2; k < 5; k++)
                        {
                            foreach (BandedGridColumn col in bandedGridView1.Bands[k].Columns)
                                editCols.Add(col.FieldName);
                        }
                    }
                    else if (s == colNotional)
                    {
                        // {0:N} formats with two decimals and the current culture's separators,
                        // for example 1,000,000.00 under en-US. Every leg starts at this notional,
                        // with ccy1 in the first cell.
                        string mm = String.Format("{0:N}", 1000000);
                        List<string> editCols = new List<string>();
                        dr[3] = "";
                        for (int j = 2; j < 3 * leg1 * 2 + 4; j += 2)
                        {
                            dr[j] = ccy1;
                            dr[j + 1] = mm;
                        }
                        editCols.Add("Leg0");
                        for (int k = 2; k < 5; k++)
                        {
                            foreach (BandedGridColumn col in bandedGridView1.Bands[k].Columns)
                            {
                                if (col.FieldName.Contains("GridColumn"))
                                    editCols.Add(col.FieldName);
                            }
                        }
                    }
                    else
                    {
                        // j = 1 is the summary band and j >= 2 are the added bands. col11 and col1
                        // are each band's first cell pair, and the step-2 loops visit every leg
                        // pair of a band.
                        for (int j = 1; j < groupOldCol; j++)
                        {
                            GridColumn col11 = bandedGridView1.Bands[j].Columns[0];
                            GridColumn col1 = bandedGridView1.Bands[j].Columns[1];
                            switch (s)
                            {
                                // The summary band gets today's date and time. The band at index 2
                                // takes each oldOrder leg's trade date with an empty time, and the
                                // bands after it get the current date and time.
                                case colPricingDate:
                                    if (j == 1)
                                    {
                                        dr[col11.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        dr[col1.FieldName] = DateTime.Now.ToString("HH:mm");
                                    }
                                    else if (j > 2)
                                    {
                                        for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                        {
                                            dr[bandedGridView1.Bands[j].Columns[m].FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                            dr[bandedGridView1.Bands[j].Columns[m + 1].FieldName] = DateTime.Now.ToString("HH:mm");
                                        }
                                    }
                                    else
                                    {
                                        int ii = 0;
                                        for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                        {
                                            // Legs beyond oldOrder's leg count are left blank.
                                            if (ii < oldOrder.Legss.Count)
                                            {
                                                dr[bandedGridView1.Bands[j].Columns[m].FieldName] = oldOrder.Legss[ii].TradeDate;
                                                dr[bandedGridView1.Bands[j].Columns[m + 1].FieldName] = "";
                                            }
                                            ii++;
                                        }
                                    }
                                    break;
                                case colPair:
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = SelectPair;
                                    }
                                    break;
                                case colSpotDate:
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = this.SpotDate_Pair;
                                    }
                                    break;
                                case colType:
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = "European";
                                        // First cells show European. Second cells show the option
                                        // type passed in for the summary band and Plain Vanilla
                                        // for every leg.
                                        dr[bandedGridView1.Bands[j].Columns[m + 1].FieldName] = j == 1 ? type : "Plain Vanilla";
                                    }
                                    if (j == 1)
                                        editCols4.Add(col11.FieldName);
                                    break;
                                case colSpot:
                                    // The summary cell shows the quote side (FullMid) instead of a
                                    // number. Band first cells show the mid spot rounded to dps
                                    // places. Both are listed as editable.
                                    if (j == 1)
                                    {
                                        dr[col11.FieldName] = FullMid;
                                        editCols2.Add(col11.FieldName);
                                        break;
                                    }
                                    string valStr = toStr(mid.Mid, dps);
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = valStr;
                                        editCols2.Add(bandedGridView1.Bands[j].Columns[m].FieldName);
                                    }
                                    break;
                                case colExpireDate:
                                    // Expiry is left empty in the summary band. First cells get
                                    // 6M. Second cells get the first leg's date, from the inquiry
                                    // for the NEW and HEDGE bands and from oldOrder for OLD, so
                                    // every leg in a band starts with the same date.
                                    if (j != 1)
                                    {
                                        string name = "";

                                        string ed = "";
                                        string oed = "";
                                        if (newOrder != null && newOrder.Legss != null && newOrder.Legss.Count > 0)
                                            ed = newOrder.Legss[0].ExpireDate;
                                        if (oldOrder != null && oldOrder.Legss != null && oldOrder.Legss.Count > 0)
                                            oed = oldOrder.Legss[0].ExpireDate;
                                        
                                        for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                        {
                                            name = bandedGridView1.Bands[j].Columns[m + 1].FieldName;
                                            dr[bandedGridView1.Bands[j].Columns[m].FieldName] = "6M";
                                            
                                            // The band is recognised by its type text inside the
                                            // column FieldName.
                                            if (name.Contains(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.NEW) ||
                                                name.Contains(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.HEDGE))
                                                dr[bandedGridView1.Bands[j].Columns[m + 1].FieldName] = ed;
                                            else if (name.Contains(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Consts.OLD))
                                                dr[bandedGridView1.Bands[j].Columns[m + 1].FieldName] = oed;
                                            
                                            editCols3.Add(bandedGridView1.Bands[j].Columns[m].FieldName);
                                            editCols3.Add(bandedGridView1.Bands[j].Columns[m + 1].FieldName);

                                        }

                                    }
                                    break;
                                case "model":
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = "Black-Scholes";
                                    }
                                    break;
                                case colVolSurface:
                                    // Looked up once per band. getVolSurface also refills the
                                    // surface combo.
                                    string volstr = this.getVolSurface(SelectPair);
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = volstr;
                                    }
                                    break;
                                //foreign depo
                                case "Depo%1":
                                    // Foreign depo: the summary cell shows the quote side and the
                                    // bands show Rf at dps decimals. The domestic row shares this
                                    // editable list, because isEditBool folds any name containing
                                    // colDepo into the colDepo key.
                                    if (j == 1)
                                    {
                                        dr[col11.FieldName] = FullMid;
                                        editIntCols4.Add(col11.FieldName);
                                        break;
                                    }
                                    string depoStr = toStr(itr.Rf, dps);
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = depoStr;
                                        editIntCols4.Add(bandedGridView1.Bands[j].Columns[m].FieldName);
                                    }
                                    break;
                                //domestic depo
                                case "Depo%2":
                                    if (j == 1)
                                    {
                                        dr[col11.FieldName] = FullMid;
                                        break;
                                    }
                                    string depoS = toStr(itr.Rd, dps);
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = depoS;
                                    }
                                    break;
                                case colPoints:
                                    if (j == 1)
                                    {
                                        dr[col11.FieldName] = FullMid;
                                        editIntCols.Add(col11.FieldName);
                                        break;
                                    }
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = rd.NextDouble().ToString("N4");
                                        editIntCols.Add(bandedGridView1.Bands[j].Columns[m].FieldName);
                                    }
                                    break;

                                case colForward:
                                    if (j == 1)
                                    {
                                        dr[col11.FieldName] = FullMid;
                                        break;
                                    }
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = rd.NextDouble().ToString("N4");
                                        editIntCols1.Add(bandedGridView1.Bands[j].Columns[m].FieldName);
                                    }
                                    break;
                                case colVol:
                                    // Vol has no summary values. Both cells of each leg pair are
                                    // filled and listed as editable.
                                    if (j == 1)
                                        break;
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = rd.NextDouble().ToString("N4");
                                        dr[bandedGridView1.Bands[j].Columns[m + 1].FieldName] = rd.NextDouble().ToString("N4");
                                        editIntCols2.Add(bandedGridView1.Bands[j].Columns[m].FieldName);
                                        editIntCols2.Add(bandedGridView1.Bands[j].Columns[m + 1].FieldName);
                                    }
                                    break;
                                case colPrice:
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = rd.NextDouble().ToString("N4");
                                        dr[bandedGridView1.Bands[j].Columns[m + 1].FieldName] = rd.NextDouble().ToString("N4");
                                        // Summary band cells are filled but are not added to the
                                        // editable list.
                                        if (j == 1)
                                            continue;
                                        editIntCols3.Add(bandedGridView1.Bands[j].Columns[m].FieldName);
                                        editIntCols3.Add(bandedGridView1.Bands[j].Columns[m + 1].FieldName);
                                    }
                                    break;
                                case colDelta:
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = rd.NextDouble().ToString("N4");
                                        dr[bandedGridView1.Bands[j].Columns[m + 1].FieldName] = rd.NextDouble().ToString("N4");
                                        if (j == 1)
                                            continue;
                                        editIntCols5.Add(bandedGridView1.Bands[j].Columns[m].FieldName);
                                        editIntCols5.Add(bandedGridView1.Bands[j].Columns[m + 1].FieldName);
                                    }
                                    break;
                                case colVolSpreed:
                                    if (j == 1) break;
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        // Vol spread starts at 1 in each band's first cells, and
                                        // the summary band is skipped.
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = "1";
                                        editIntCols6.Add(bandedGridView1.Bands[j].Columns[m].FieldName);
                                    }
                                    break;
                                // Greek rows, Delta Amount and any other unmatched name get random
                                // values in both cells of every band, the summary band included.
                                default:
                                    for (int m = 0; m < bandedGridView1.Bands[j].Columns.Count; m += 2)
                                    {
                                        dr[bandedGridView1.Bands[j].Columns[m].FieldName] = rd.NextDouble().ToString("N4");
                                        dr[bandedGridView1.Bands[j].Columns[m + 1].FieldName] = rd.NextDouble().ToString("N4");
                                    }
                                    break;
                            }
                        }
                    }
                    // GroupName is the group's position in dicNames, from 0 to 4, which matches
                    // the captions in CustomDrawGroupRow.
                    dr["GroupName"] = index;
                    dt.Rows.Add(dr);
                }
                index++;
            }
            // Keys are row names and values are the FieldNames that isEditBool allows. Delta
            // Amount reuses the Vol list, so its editable cells are the same columns as the Vol
            // row's.
            dicEditInt.Add(colVol, editIntCols2);
            dicEditInt.Add(colForward, editIntCols1);
            dicEditInt.Add(colPoints, editIntCols);
            dicEditInt.Add(colDepo, editIntCols4);
            dicEditInt.Add(colDelta, editIntCols5);
            dicEditInt.Add(colDeltaAmount, editIntCols2);
            dicEditInt.Add(colVolSpreed, editIntCols6);

            // Calculation order: forwards from rates, points from forwards, then strike and vol.
            // Greeks come next and price each band through calP, ahead of setPrice and setPremium,
            // which return early for a band that has no priced quote. The table is bound only
            // after every row is final.
            this.ChanagedColumnEdit();
            setDirection();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllStrike();
            setAllVol();

            setGreeks("");
            setAllDelta("");
            setVega();

            // Price starts in quote-currency pips and premium in the quote currency.
            setPrice(ccy2 + PriceType);
            setPremium(ccy2);
            setAllDeltaAmountByDeltaAndNotional(true);
            CalFwd(SelectPair);
            gridControl1.DataSource = dt;
            this.gridControl1.RefreshDataSource();
            this.bandedGridView1.ExpandAllGroups();

        }

        /// <summary>
        /// Rewrites the Price row's bid (first cell) and ask (second cell) for each leg pair from
        /// its band's priced quote. An empty ccy takes the unit from the first pair's PriceType and
        /// keeps it for the remaining pairs. The method ends with setSumPrice.
        /// </summary>
        public override void setPrice(string ccy)
        {

            // The lower-case name in these filters matches the Name column because DataTable
            // column lookup ignores case when no other column differs only by case. String
            // comparison in Select is case-insensitive by default.
            DataRow[] drs = dt.Select("name='Spot' or name ='Price' or name ='Strike' or name='Direction'");
            DataRow[] drs1 = dt.Select("name='Price'");
            if (drs1 == null || drs1.Count() <= 0)
                return;
            DataRow dr = drs1[0];
            int tmpGroup = bandedGridView1.Bands.Count;
            int n = 1;
            // Single-leg structures (Plain Vanilla, touch, barrier, KIKO, Digital) include the
            // summary band, starting at n = 1. Any other option type starts at the first added
            // band, n = 2.
            if (OptionType != "Plain Vanilla" && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch"
                && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
                n = 2;
            bool hasPips = false;
            for (; n < tmpGroup; n++)
            {
                for (int j = 0; j < bandedGridView1.Bands[n].Columns.Count; j += 2)
                {
                    GridColumn col11 = bandedGridView1.Bands[n].Columns[j];
                    GridColumn col1 = bandedGridView1.Bands[n].Columns[j + 1];
                    Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricingData pd = getPricingData(drs, col11, col1, null);
                    if (string.IsNullOrEmpty(ccy))
                        ccy = pd.PriceType;
                    double valu = 0;
                    string where = bandedGridView1.Bands[n].Name;
                    // One quote per band, so every leg pair in a band is priced from the same
                    // band-name key.
                    Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo mid = getPricPo(where);
                    // A band with no premium priced (calP) ends the whole method, so setSumPrice
                    // is skipped as well.
                    if(mid==null)return;
                    double ret = 0;
                    double ret1 = 0;
                    ret = calPrice(mid.Bid , ccy, pd);
                    ret1 = calPrice(mid.Ask , ccy, pd);
                    Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo po = new Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo();
                    po.Bid = ret;
                    po.Ask = ret1;

                    // Stores the band's price quote under colPrice plus the band index, for
                    // example colPrice + 2 for the first added band.
                    addPricPo(colPrice + n.ToString(), po);
                    hasPips = pd.PriceType.Contains("Pips");
                    dr[col11.FieldName] = hasPips ? toFormat(ret, 4) : toFormat(ret, 4);
                    dr[col1.FieldName] = hasPips ? toFormat(ret1, 4) : toFormat(ret1, 4);

                }
            }
            setSumPrice();
        }

        /// <summary>
        /// Computes Gamma, Theta, Volga and Rho for each leg pair through the FxOptionPricing
        /// service and writes each to the pair's first cell. Vega goes to dicVega instead. Unless
        /// param is P in any case, each pair is also priced with calP, which setPrice and
        /// setPremium depend on.
        /// </summary>
        public override void setGreeks(string param)
        {
            // Rebuilt on every call. Keys are the band key plus colVega, and a later pair in the
            // same band overwrites an earlier one, so each band keeps its last pair's Vega.
            dicVega = new Dictionary<string, double>();
            double gamma = 0;
            double theta = 0;
            double volga = 0;
            double rho = 0;
            string ccy1 = SelectPair.Split('/')[0];
            string ccy2 = SelectPair.Split('/')[1];

            // Inputs are found by row name. The depo rows are addressed as ccy + ' Depo%', so
            // these names must match the ones setDataTable gave them.
            DataRow[] drs = dt.Select("name='Call/Put' or name='Expire Date'or name='Spot' or name='Strike'or name='" + ccy1 + " Depo%' or name='" + ccy2 + " Depo%' or name='Vol %' or name='Direction' or name='Payoff'");
            DataRow[] drs1 = dt.Select("name ='Gamma' or name ='Theta' or name ='Vega'or name='Delta %'  or name ='Premium'  or name='Volga' or name ='Rho'");
            int tmpGroup = bandedGridView1.Bands.Count;
            int n = 1;
            if (OptionType != "Plain Vanilla" && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch"
                && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
                n = 2;
            for (; n < tmpGroup; n++)
            {
                for (int j = 0; j < bandedGridView1.Bands[n].Columns.Count; j += 2)
                {
                    GridColumn col11 = bandedGridView1.Bands[n].Columns[j];
                    GridColumn col1 = bandedGridView1.Bands[n].Columns[j + 1];
                    Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricingData pd = getPricingData(drs, col11, col1, null);
                    FxArguments args = new FxArguments();
                    args.OptionType = UIOptionType;
                    string bandkey = getBandKey(n);

                    args.Type = pd.CPType;
                    args.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                    // Removes both '/' and '-', so either date separator yields yyyyMMdd. For
                    // example, 2025/03/14 becomes 20250314.
                    args.ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", "");
                    args.K = pd.Strike;
                    args.S = pd.Spot;
                    args.Pair = SelectPair;
                    args.rd = pd.Rd;
                    args.rf = pd.Rf;
                    args.V = pd.V;
                    args.NotionalAmount = pd.Payoff;
                    // Resolved from the Spring container by name once for every leg pair.
                    IFxOptionPricing ap = Brivalin.Common.Core.SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
                    FxGreeks gs = new Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks();
                    // Enum.Parse needs the Direction text to be a DealDirection member name. Any
                    // other text throws an ArgumentException.
                    args.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pd.Direction);
                    gs = ap.CalAll(args);
                    if (param.ToUpper() != "P")
                    {
                        calP(pd, pd.Strike, n);
                    }
                    
                    foreach (DataRow dr1 in drs1)
                    {
                        string name = dr1["name"] != null ? dr1["name"].ToString() : "";
                        switch (name)
                        {
                            case colGamma:
                                // Totals add each value rounded to 4 places. A NaN value makes the
                                // total NaN, which the summary then shows as 0.0000.
                                gamma += toDouble(gs.Gamma, 4);
                                if (double.IsNaN(gs.Gamma))
                                    dr1[col11.FieldName] = "0.0000";
                                else
                                    dr1[col11.FieldName] = toFormat(gs.Gamma, 4);
                                break;
                            case colTheta:
                                theta += toDouble(gs.Theta, 4);
                                if (double.IsNaN(gs.Theta))
                                    dr1[col11.FieldName] = "0.0000";
                                else
                                    dr1[col11.FieldName] = toFormat(gs.Theta, 4);
                                break;
                            case colVega:
                                if (!dicVega.ContainsKey(bandkey + colVega))
                                    dicVega.Add(bandkey + colVega, toDouble(gs.Vega, 8));
                                else
                                    dicVega[bandkey + colVega] = toDouble(gs.Vega, 8);
                                break;
                            case colVolga:
                                volga += toDouble(gs.Volga, 4);
                                if (double.IsNaN(gs.Volga))
                                    dr1[col11.FieldName] = "0.0000";
                                else
                                    dr1[col11.FieldName] = toFormat(gs.Volga, 4);
                                break;
                            case colRho:
                                rho += toDouble(gs.Rho, 4);
                                if (double.IsNaN(gs.Rho))
                                    dr1[col11.FieldName] = "0.0000";
                                else
                                    dr1[col11.FieldName] = toFormat(gs.Rho, 4);
                                break;
                        }
                    }
                }
            }
            if (OptionType != "Plain Vanilla" && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch"
                && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
            {
                // Totals are written to the Leg0 cell only for multi-leg types. Single-leg types
                // keep the per-pair values alone.
                string bandKey1 = "Leg0";
                foreach (DataRow dr1 in drs1)
                {
                    string name = dr1["name"] != null ? dr1["name"].ToString() : "";
                    switch (name)
                    {
                        case colGamma:
                            if (double.IsNaN(gamma))
                                dr1[bandKey1] = "0.0000";
                            else
                                dr1[bandKey1] = toStr(gamma, 4);
                            break;
                        case colTheta:
                            if (double.IsNaN(theta))
                                dr1[bandKey1] = "0.0000";
                            else
                                dr1[bandKey1] = toStr(theta, 4);
                            break;
                        case colVolga:
                            if (double.IsNaN(volga))
                                dr1[bandKey1] = "0.0000";
                            else
                                dr1[bandKey1] = toStr(volga, 4);
                            break;
                        case colRho:
                            if (double.IsNaN(rho))
                                dr1[bandKey1] = "0.0000";
                            else
                                dr1[bandKey1] = toStr(rho, 4);
                            break;
                    }
                }
            }



        }

        /// <summary>
        /// Uses the same band-start rule and early return as setPrice and writes the bid and ask
        /// premium with {0:N}. An empty ccy takes the first pair's PremiumCcy. A band with no
        /// priced quote ends the method before setSumPremium runs.
        /// </summary>
        public override void setPremium(string ccy)
        {

            string ccy1 = SelectPair.Split('/')[0];
            string ccy2 = SelectPair.Split('/')[1];
            DataRow[] drs = dt.Select(string.Format("name ='{0}' or name = '{1}' or name ='{2}' or name='{3}' or name='{4}' or name='{5}'",
                colSpot, colStrike, colNotional, colDirection, colPremium, colPayOff));
            DataRow[] drs1 = dt.Select("name='Premium'");
            if (drs1 == null || drs1.Count() <= 0)
                return;
            DataRow dr = drs1[0];
            int tmpGroup = bandedGridView1.Bands.Count;
            int n = 1;
            if (OptionType != "Plain Vanilla" && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch"
                && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
                n = 2;
            for (; n < tmpGroup; n++)
            {
                for (int j = 0; j < bandedGridView1.Bands[n].Columns.Count; j += 2)
                {
                    GridColumn col11 = bandedGridView1.Bands[n].Columns[j];
                    GridColumn col1 = bandedGridView1.Bands[n].Columns[j + 1];
                    Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricingData pd = getPricingData(drs, col11, col1, null);
                    if (string.IsNullOrEmpty(ccy))
                        ccy = pd.PremiumCcy;
                    string where = bandedGridView1.Bands[n].Name;
                    Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo mid = getPricPo(where);
                    if (mid == null) return;
                    double ret = 0;
                    double ret1 = 0;
                    ret = calPremium(mid.Bid, ccy, pd);
                    ret1 = calPremium(mid.Ask, ccy, pd);

                    dr[col11.FieldName] = String.Format("{0:N}", ret);
                    dr[col1.FieldName] = String.Format("{0:N}", ret1);
                }
            }

            setSumPremium();
        }

        /// <summary>
        /// Runs only for multi-leg types. It reads each leg's bid and ask premium back from the
        /// table, rewrites them, and nets them into the summary band with signs set by the customer
        /// type and the leg direction.
        /// </summary>
        public override void setSumPremium()
        {
            string ccy1 = SelectPair.Split('/')[0];
            string ccy2 = SelectPair.Split('/')[1];
            DataRow[] drs = dt.Select(string.Format("name ='{0}' or name = '{1}' or name ='{2}' or name='{3}' or name='{4}'",
            		colSpot, colStrike, colNotional, colDirection, colPremium));
            DataRow[] drs1 = dt.Select("name='Premium'");
            if (drs1 == null || drs1.Count() <= 0)
                return;
            DataRow dr = drs1[0];
            int tmpGroup = bandedGridView1.Bands.Count;
            int n = 2;
            double bid=0;
            double ask=0;
            string sumPrem = "";
            if (OptionType != "Plain Vanilla" && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch"
                && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
            {
                for (; n < tmpGroup; n++)
                {
                    for (int j = 0; j < bandedGridView1.Bands[n].Columns.Count; j += 2)
                    {
                        GridColumn col11 = bandedGridView1.Bands[n].Columns[j];
                        GridColumn col1 = bandedGridView1.Bands[n].Columns[j + 1];
                        Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricingData pd = getPricingData(drs, col11, col1, null);
                        string ccy = pd.PremiumCcy;
                        double bPrice = 0;
                        double aPrice = 0;
                        // The values come through getPricingData from the Premium row, which is
                        // among the rows in drs.
                        bPrice = pd.BPremium;
                        aPrice = pd.APremium;

                        dr[col11.FieldName] = String.Format("{0:N}", bPrice);
                        dr[col1.FieldName] = String.Format("{0:N}", aPrice);
                            // Every pair in the first added band sets sumPrem, so that band's last
                            // pair decides it: Bid when the bank buys or the client sells,
                            // otherwise Sell.
                            if (n == 2)
                            {
                                if ((pd.Direction.Contains("Buy") && CustomerType == "Bank") || (pd.Direction.Contains("Sell") && CustomerType == "Client"))
                                {
                                    sumPrem = "Bid";
                                }
                                else
                                {
                                    sumPrem = "Sell";
                                }
                            }
                            // Bank view: a bought leg adds bid to bid and ask to ask, while a sold
                            // leg subtracts crosswise. For example, Bank with Buy 100/110 and Sell
                            // 40/50 gives bid 100 - 50 = 50 and ask 110 - 40 = 70. Any other
                            // customer type crosses the added values instead.
                            if (CustomerType == "Bank")
                            {
                                if (pd.Direction.Contains("Buy"))
                                {
                                    bid += bPrice;
                                    ask += aPrice;
                                }
                                else
                                {
                                    bid -= aPrice;
                                    ask -= bPrice;
                                }
                            }
                            else
                            {
                                if (pd.Direction.Contains("Buy"))
                                {
                                    bid += aPrice;
                                    ask += bPrice;
                                }
                                else
                                {
                                    bid -= bPrice;
                                    ask -= aPrice;
                                }
                            }
                    }
                    // Written after every band, so the summary ends up with the running total over
                    // all added bands. When sumPrem is Sell, the totals are shown ask first.
                    if (sumPrem == "Sell")
                    {
                        dr[bandedGridView1.Bands[1].Columns[0].FieldName] = String.Format("{0:N}", ask);
                        dr[bandedGridView1.Bands[1].Columns[1].FieldName] = String.Format("{0:N}", bid);
                    }
                    else
                    {
                        dr[bandedGridView1.Bands[1].Columns[0].FieldName] = String.Format("{0:N}", bid);
                        dr[bandedGridView1.Bands[1].Columns[1].FieldName] = String.Format("{0:N}", ask);
                    }
                }

            }
        }


        /// <summary>
        /// Only Vol Surface and Points are editable in the summary band's first cell. Nothing is
        /// listed for its second cell.
        /// </summary>
        private void setDefaultEditColumn()
        {
            editName1 = new List<string>();
            editName2 = new List<string>();
            
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);
            
        }

		/// <summary>
		/// Returns DBTime advanced by tenor for the given code, as yyyy/MM/dd text. Dots in the
		/// code become slashes before the lookup.
		/// </summary>
		private String calValueDate(string tenor,string ccy)
		{
			string ret = "";
			DateTime dt = BasePricingUI.DBTime;
			int intdt = 0;
			// The yyyyMMdd text of a date always parses, for example 20250314.
			int.TryParse(dt.ToString("yyyyMMdd"), out intdt);

			dt = IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".","/"), intdt, tenor);
			ret = dt.ToString("yyyy/MM/dd");
			return ret;
		}

		#region advance

		/// <summary>
		/// Returns the pair's default surface short name, or an empty string when there is none. In
		/// both cases, the known surfaces for the pair refill the surface combo.
		/// </summary>
		private String getVolSurface(string pair)
		{
			String ret = "";
			Ats.Model.DX.DxVolsurface vs = IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
			if (vs != null)
			{
				if (dicVolsurface.ContainsKey(pair))
				{
					setComboxVolSurface(dicVolsurface[pair]);
				}
				ret = vs.VolsurfaceShortname;
			}
			else
			{
				if (dicVolsurface.ContainsKey(pair))
				{
					setComboxVolSurface(dicVolsurface[pair]);
				}
			}
			return ret;
		}

		private void setComboxVolSurface(List<Ats.Model.DX.DxVolsurface> list)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action<List<Ats.Model.DX.DxVolsurface>>(setComboxVolSurface), new object[] { list });
			else
			{
				this.ricobVolSurface.Items.Clear();
				foreach (Ats.Model.DX.DxVolsurface vs in list)
					this.ricobVolSurface.Items.Add(vs.VolsurfaceShortname);
			}
		}

		private void setComboxCurrency(string[] strs)
		{
			if (this.InvokeRequired)
				this.Invoke(new Action<string[]>(setComboxCurrency), new object[] { strs });
			else
			{
				this.ricobCurrency.Items.Clear();
				this.ricobPremium.Items.Clear();
				foreach (string str in strs)
				{
					this.ricobCurrency.Items.Add(str);
					this.ricobPremium.Items.Add(str);
				}
			}
		}

        /// <summary>
        /// Sets the Price row's unit to s + PriceType and reprices, then offers s % and s Pips.
        /// Called off the UI thread, the method runs again through Invoke, so the row update and
        /// setPrice run a second time there.
        /// </summary>
        private void setComboxPrice(string s)
        {
            // When setDataTable calls this, the Price row is not in dt yet, so this update is
            // skipped.
            DataRow[] drs = dt.Select("name='Price'");
            if (drs != null && drs.Count() > 0)
            {
                drs[0]["name1"] = s + PriceType;              
                setPrice(s + PriceType);
            }
            if (this.InvokeRequired)
                this.Invoke(new Action<string>(setComboxPrice), new object[] { s });
            else
            {
                this.ricobPrice.Items.Clear();
                this.ricobPrice.Items.Add(s + " %");
                this.ricobPrice.Items.Add(s + " Pips");
            }
        }
		#endregion

		private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (bandedGridView1.GetSelectedRows().Count() > 0)
			{
				int selectRow = bandedGridView1.GetSelectedRows()[0];//选择行索引
				selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);//群组列
				GridColumn gc = bandedGridView1.FocusedColumn;
			}
		}

		private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
		{
			if (bandedGridView1.GetSelectedRows().Count() > 0)
			{
				int selectRow = bandedGridView1.GetSelectedRows()[0];//选择行索引
				selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);//群组列
				string value = (sender as ComboBoxEdit).Text;
				DataRow selectRowDt = dt.Rows[selectRow];//数据行索引
				int count = bandedGridView1.Bands.Count;
			
			}
		}

		/// <summary>
		/// Stores the chosen quote side in the row's summary first cell and passes it to
		/// setFullMidChanged. For the Spot and Points rows it also calls setForwordType.
		/// </summary>
		private void ricobFullMid_EditValueChanged(object sender, EventArgs e)
		{
			if (bandedGridView1.GetSelectedRows().Count() > 0)
			{
				// GetSelectedRows gives a view row handle. GetDataSourceRowIndex maps it to the dt
				// row index, which differs from the handle once rows are grouped.
				int selectRow = bandedGridView1.GetSelectedRows()[0];//选择行索引
				selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);//群组列
                DataRow selectRowDt = dt.Rows[selectRow];//数据行索引
				string colName = selectRowDt["name"] != null ? selectRowDt["name"].ToString() : "";
				string value = (sender as ComboBoxEdit).Text;
				selectRowDt["Leg0"] = value;
				setFullMidChanged(colName, value);

                if (colName == colSpot || colName == colPoints)
					setForwordType(colName, value);

				gridControl1.RefreshDataSource();
			}
		}

		/// <summary>
		/// A new premium currency also becomes the price unit. setComboxPrice resets Price to that
		/// currency in pips before the premium is recomputed.
		/// </summary>
		private void ricobPremium_EditValueChanged(object sender, System.EventArgs e)
		{
			if (bandedGridView1.GetSelectedRows().Count() > 0)
			{
				int selectRow = bandedGridView1.GetSelectedRows()[0];//选择行索引
				selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);//群组列
                string colName = dt.Rows[selectRow]["name"] != null ? dt.Rows[selectRow]["name"].ToString() : "";
				string val = (sender as ComboBoxEdit).Text;
                if (colName == colPremium)
				{
					dt.Rows[selectRow]["name1"] = val;
					setComboxPrice(val);
					setPremium(val);
					gridControl1.RefreshDataSource();
				}
			}
		}

		/// <summary>
		/// Reprices every band in the chosen unit. The text is one of the items setComboxPrice
		/// added.
		/// </summary>
		private void ricobPrice_EditValueChanged(object sender, System.EventArgs e)
		{
			string val = (sender as ComboBoxEdit).Text;
			setPrice(val);
			gridControl1.RefreshDataSource();
		}

		private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
		{
			if (bandedGridView1.GetSelectedRows().Count() > 0)
			{
				int selectRow = bandedGridView1.GetSelectedRows()[0];//选择行索引
				selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);//群组列
				DataRow selectRowDt = dt.Rows[selectRow];//数据行索引
 
			}
		}

		private void riBtnRefresh_Click(object sender, EventArgs e)
		{
			if (bandedGridView1.GetSelectedRows().Count() > 0)
			{
				LoadStatus = true;
				int selectRow = bandedGridView1.GetSelectedRows()[0];//选择行索引
				selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);//群组列
				string colName = dt.Rows[selectRow]["Name"].ToString();//列名称
				int count = bandedGridView1.Bands.Count;
			}
		}

		/// <summary>
		/// A new pair rebuilds the whole grid for it, discarding any edits.
		/// </summary>
		private void ricobPair_EditValueChanged(object sender, System.EventArgs e)
		{

			string val = (sender as ComboBoxEdit).Text;
            SelectPair = val;
            loadUI(OptionType);
		}

		private void ricobTenors_EditValueChanged(object sender, System.EventArgs e)
		{
		}

		private void ricobDirect_EditValueChanged(object sender, EventArgs e)
		{
			ComboBoxEdit edit = sender as ComboBoxEdit;
			int index = edit.SelectedIndex;
		}

		private void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
		{
		}

		private void btnadd_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void btndel_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void ricobSide_EditValueChanged(object sender, EventArgs e)
		{
		}

		private void ricobCallPut_EditValueChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Ignores changes made while loadUI rebuilds the grid.
		/// </summary>
		private void ricobType_EditValueChanged(object sender, System.EventArgs e)
		{
			if (LoadStatus)
				return;
		}
		
		private void ricobData_EditValueChanged(object sender, EventArgs e)
		{
			if (bandedGridView1.GetSelectedRows().Count() > 0)
			{
			}
		}
        #endregion

        #endregion

        /// <summary>
        /// Captions come from the GroupName index, not from the dicNames key, so group 0 is shown
        /// as Basis.
        /// </summary>
        private void bandedGridView1_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo gridInfo = ((DevExpress.XtraGrid.Views.Base.CustomDrawObjectEventArgs)e).Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
			if (gridInfo != null)
			{
				string str = gridInfo.EditValue.ToString();
				switch (str)
				{
					case "0":
						gridInfo.GroupText = "Basis";
						break;
					case "1":
						gridInfo.GroupText = "Market Data";
						break;
					case "2":
						gridInfo.GroupText = "Spread Data";
						break;
					case "3":
						gridInfo.GroupText = "Greeks";
						break;
					case "4":
						gridInfo.GroupText = "Result";
						break;
				}

			}
		}

		private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			if (bandedGridView1.GetSelectedRows().Count() > 0)
			{
				if (LoadStatus) return;
				if (!iw)
				{

				}
			}
		}

		private void bandedGridView1_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{

		}

		private void bandedGridView1_KeyPress(object sender, KeyPressEventArgs e)
		{

		}



		private void bandedGridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			if (bandedGridView1.GetSelectedRows().Count() > 0)
			{
				int selectRow = bandedGridView1.GetSelectedRows()[0];//选择行索引
				selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);//群组列
			}
		}
		int rowHandle=-1;
		private GridColumn editingColumn = null;
		/// <summary>
		/// Paints solve-target rows red with white text, locked cells in CStyle.BackColor, and
		/// cells listed in dicCellChanged teal with white text. The name band's two columns are not
		/// recoloured by the solve-target or lock rules.
		/// </summary>
		private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
				// Negative handles are group rows, which have no dt row.
				if (e.RowHandle < 0) return;
				GridColumn gc = bandedGridView1.Bands[0].Columns[0];
				GridColumn gc1 = bandedGridView1.Bands[0].Columns[1];
				int selectRow = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
				string colName = dt.Rows[selectRow]["name"] != null ? dt.Rows[selectRow]["name"].ToString() : "";
				// The name cells are never highlighted for the solve target or the lock state.
				if (gc != e.Column && gc1 != e.Column)
				{
					if (solveTarge == Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.SolveTargeType.Strike && colName == colStrike)
					{
						e.Appearance.ForeColor = System.Drawing.Color.White;
						e.Appearance.BackColor = System.Drawing.Color.Red;
					}
					else if (solveTarge == Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.SolveTargeType.DeltaAmount && colName == colDeltaAmount)
					{
						e.Appearance.ForeColor = System.Drawing.Color.White;
						e.Appearance.BackColor = System.Drawing.Color.Red;
					}
					else if (solveTarge == Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.SolveTargeType.Notional && colName == colNotional)
					{
						e.Appearance.ForeColor = System.Drawing.Color.White;
						e.Appearance.BackColor = System.Drawing.Color.Red;
					}
					else if (solveTarge == Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.SolveTargeType.Volatility && colName == colVol)
					{
						e.Appearance.ForeColor = System.Drawing.Color.White;
						e.Appearance.BackColor = System.Drawing.Color.Red;
					}
					else if (!isEditBool(selectRow, e.Column))
					{
						// Cells that isEditBool rejects get the read-only colour, and editable
						// cells keep the default.
						e.Appearance.BackColor = Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI.CStyle.BackColor;
					}
				}

				// Runs last, so a changed cell's teal overrides the red or read-only colour set
				// above.
				if (dicCellChanged != null && dicCellChanged.Count > 0)
				{
					if (dicCellChanged.ContainsKey(colName))
					{
						foreach (string s in dicCellChanged[colName])
						{
							if (e.Column.FieldName == s)
							{
								e.Appearance.BackColor = System.Drawing.Color.FromArgb(11, 118, 136);
								e.Appearance.ForeColor = System.Drawing.Color.White;
							}
						}
					}

				}
		}

		/// <summary>
		/// RowHandle is a dt row index despite its name. Both callers pass the result of
		/// GetDataSourceRowIndex.
		/// </summary>
		private bool isEditBool(int RowHandle, GridColumn gc)
		{
			bool bl = false;
			 
			DataRow selectRowDt = dt.Rows[RowHandle];
			string colName = selectRowDt["name"] != null ? selectRowDt["name"].ToString() : "";
			GridBand gb = bandedGridView1.Bands[1];
			// Both depo rows share the colDepo key in dicEditInt.
			if (colName.Contains(colDepo))
				colName = colDepo;
			// For these three solve targets, the base class's ColumnEditAble decides alone, and
			// the lists below are not consulted.
			if (solveTarge == Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.SolveTargeType.Volatility || solveTarge == Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.SolveTargeType.Strike
				|| solveTarge == Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.SolveTargeType.Notional)
			{
				bl = ColumnEditAble(colName, gc);
				return bl;
			}
			else if (gc == gb.Columns[0] && editName1.Contains(colName))
			{
				bl = true;
				return bl;
			}
			else if (gc == gb.Columns[1] && editName2.Contains(colName))
			{
				bl = true;
				return bl;
			}
			else
			{
				// Otherwise a cell is editable only if its column's FieldName is listed for the
				// row in dicEditInt, for example any Vol column for the Vol row.
				if (dicEditInt.ContainsKey(colName))
				{
					List<string> ls = dicEditInt[colName];
					foreach (string name in ls)
					{
						if (gc == bandedGridView1.Columns[name])
						{
							bl = true;
							return bl;
						}
					}
				}
				
			}
			return bl;
		}

		private void bandedGridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
		{

		}

		#region Painter
		/// <summary>
		/// Overlays merged cells. In rows that hold one value per leg, each leg's two cells are
		/// drawn as one. Band 0's label cells are merged unless the row shows a unit or side in
		/// Name1.
		/// </summary>
		private void gridControl1_Paint(object sender, PaintEventArgs e)
		{
			// Skips painting until Load has created the painter.
			if (myGridPainter == null)
				return;
			
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0) return;

            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr["Name"].ToString();
                // Converts dt row i to its view handle, because the view may be grouped.
                int rh = bandedGridView1.GetRowHandle(i);
                int allBands = bandedGridView1.Bands.Count;
                for (int j = 1; j < allBands; j++)
                {
                    // Rows in this list keep two separate cells per leg, such as bid and ask or
                    // date and time. Any other row is merged pairwise in bands 1 onward.
                    if (name != colVolSpreed &&
                        name != colStrike &&
                        name != colNotional &&
                        name != colPricingDate &&
                        name != colDirection &&
                        name != colCallPut &&
                        name != colExpireDate &&
                        name != colType &&
                        name != colVol &&
                        name != colPrice &&
                        name != colPremium &&
                        name != colBarrier)
                    {
                        // Steps by two over each band's column pairs, as createBandGridColumn
                        // built them.
                        for (int k = 0; k < bandedGridView1.Bands[j].Columns.Count; k += 2)
                        {
                            MyMergedCell mergeCell = new MyMergedCell(rh, bandedGridView1.Bands[j].Columns[k], bandedGridView1.Bands[j].Columns[k + 1]);
                            myGridPainter.DrawMergedCell(mergeCell, e);
                        }
                    }
                }
                // These six rows carry a second label in Name1, so their two name cells are drawn
                // separately, each merged with itself, instead of as one.
                if (name != colPremium &&
                    name != colSpot &&
                    name != colPrice &&
                    name != colForward &&
                    name != colVol &&
                    name != colDelta)
                {
                    MyMergedCell mergeCell = new MyMergedCell(rh, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(mergeCell, e);
                }
				if(name==colVol ||
					name == colPremium ||
					name == colPrice ||
					name == colForward || name == colSpot ||
					name == colDelta)
				{
					MyMergedCell mergeCell = new MyMergedCell(rh, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[0]);
                	myGridPainter.DrawMergedCell(mergeCell, e);
                	MyMergedCell mergeCell1 = new MyMergedCell(rh, bandedGridView1.Bands[0].Columns[1], bandedGridView1.Bands[0].Columns[1]);
                	myGridPainter.DrawMergedCell(mergeCell1, e);
				}

                i++;
            }
		}
		#endregion

		/// <summary>
		/// Moving focus locks the column that was opened for editing.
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
        /// A click tries to unlock the focused cell.
        /// </summary>
        private void bandedGridView1_Click(object sender, EventArgs e)
		{
			BeginEditing();
		}

		/// <summary>
		/// Unlocks the whole focused column when isEditBool allows this row's cell, and remembers
		/// the column in editingColumn. The next focus change locks it again through EndEditing.
		/// </summary>
		private void BeginEditing()
		{
			if (bandedGridView1.GetSelectedRows().Count() <= 0)
				return;

			if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1)
				return;
			GridColumn col1 = bandedGridView1.FocusedColumn;
			GridBand bd = bandedGridView1.Bands[1];
			if (col1 != null)
			{

				int selectRow = bandedGridView1.GetSelectedRows()[0];//选择行索引
				selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);//群组列
                rowHandle = selectRow;
				if (isEditBool(rowHandle,col1))
				{
					editingColumn = col1;
					col1.OptionsColumn.AllowEdit = true;
					bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;

				}
			}
		}

		private void EndEditing()
		{
			// Falls back to the focused column when no column was opened for editing.
			GridColumn col1 = editingColumn ?? bandedGridView1.FocusedColumn;
			if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1)
				return;
			if (bandedGridView1.GetSelectedRows().Length != 0)
			{
				int count1 = bandedGridView1.Bands.Count;
				for (int m = 1; m < count1; m++)
				{
					GridBand bd1 = bandedGridView1.Bands[m];
					// Only a column that is the first or second column of band 1 or later is
					// locked again and its cell refreshed.
					if (col1 != null && (col1 == bd1.Columns[0] || col1 == bd1.Columns[1]))
					{
						col1.OptionsColumn.AllowEdit = false;
						editingColumn = null;
						bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
						int selectRow = bandedGridView1.GetSelectedRows()[0];//选择行索引
						selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);//群组列
                        rowHandle = selectRow;
                        bandedGridView1.RefreshRowCell(rowHandle, col1);
                        rowHandle = -1;
					}
				}
			}
		}

		#region SolveTargetColumn

        /// <summary>
        /// Storing the text triggers a repaint through SolveTarge. The advance choice gets no extra
        /// handling.
        /// </summary>
        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
		{
			SolveTarge = this.SolveTarget.Text;
			if (_advance.Equals(SolveTarge))
			{
			}
		}

        #endregion

        #region MyRegion
		/// <summary>
		/// A right-click on a band header, other than gridBand1 or a band captioned Leg0, remembers
		/// the band and opens the Add Leg / Delete Leg menu at the cursor.
		/// </summary>
		private void bandedGridView1_MouseUp(object sender, MouseEventArgs e)
		{
			BandedGridHitInfo hi = bandedGridView1.CalcHitInfo(e.Location);
			if (hi == null)
				return;

			if (hi.InBandPanel && e.Button == System.Windows.Forms.MouseButtons.Right)
			{
                if (hi.Band != null && hi.Band.Name != "gridBand1" && hi.Band.Caption!="Leg0")
				{
					selectGridBand = hi.Band;
					this.popupMenu1.ShowPopup(Control.MousePosition);
				}
			}
		}

		private void Save_Click(object sender, EventArgs e)
		{
		}

		private void Publish_Click(object sender, EventArgs e)
		{
		}

        private void insetCombined()
        {
        }

		private void SaveAs_Click(object sender, EventArgs e)
		{

			insetCombined();
		}

		#endregion
        #region windows
 /// <summary>
 /// Relabels the side combo as s Buy and s Sell, for example Bank Buy. Invoke keeps the change on
 /// the UI thread.
 /// </summary>
 private void setComboxDirection(string s)
	{
		if (this.InvokeRequired)
			this.Invoke(new Action<string>(setComboxDirection), new object[] { s });
		else
		{
			this.ricobSide.Items.Clear();
			this.ricobSide.Items.Add(s+" Buy");
			this.ricobSide.Items.Add(s+" Sell");
		}
	}

	/// <summary>
	/// 初始化方向
	/// </summary>
	private void setDirection()
	{
		// Rewrites the Direction row's texts with the current CustomerType. Each pattern is
		// decided from the first leg's cell, and the other legs of the structure are set to match
		// it.
		if (dt != null && dt.Rows.Count > 0)
		{
			DataRow[] drs = dt.Select("name='Direction'");
			if (drs != null && drs.Count() > 0)
			{
				DataRow dr = drs[0];
				// Plain Vanilla only normalises the summary first cell: text containing Buy gives
				// CustomerType Buy, and anything else gives Sell.
				if (OptionType == "Plain Vanilla")
				{
					string val = dr[2] != null ? dr[2].ToString() : "";
					if (val.Contains("Buy"))
						dr[2] = CustomerType+" Buy";
					else
						dr[2] = CustomerType + " Sell";
				}
				else if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
				{
					string val = dr[4] != null ? dr[4].ToString() : "";
					if (val.Contains("Buy"))
					{
						// A bought first leg makes positions 4 and 10 bought and 6 and 8 sold.
						// Otherwise 4 and 10 are sold and 6 and 8 bought.
						dr[4] = dr[10] = CustomerType + " Buy";
						dr[8] = dr[6] = CustomerType + " Sell";
					}
					else
					{
						dr[4] = dr[10] = CustomerType + " Sell";
						dr[8] = dr[6] = CustomerType + " Buy";
					}
				}
				else if (OptionType == "Risk Reversal" || OptionType == "Call/Put Spread"||OptionType=="Participating Forward")
				{
					// Position 4 is the first leg cell of the first added band and position 6 the
					// next one; with n = 2, both are in the OLD band. The second leg takes the
					// side opposite the first.
					string val = dr[4] != null ? dr[4].ToString() : "";
					if (val.Contains("Buy"))
					{
						dr[4] = CustomerType + " Buy";
						dr[6] = CustomerType + " Sell";
					}
					else
					{
						dr[4] = CustomerType + " Sell";
						dr[6] = CustomerType + " Buy";
					}
				}
				else if (OptionType == "Straddle" || OptionType == "Strangle"  )
				{
					// Both legs take the first leg's side.
					string val = dr[4] != null ? dr[4].ToString() : "";
					if (val.Contains("Buy"))
					{
						dr[4] = dr[6] = CustomerType + " Buy";
					}
					else
					{
						dr[4] = dr[6] = CustomerType + " Sell";
					}
				}
			}
		}
	}
        #endregion

        /// <summary>
        /// Disposes the container holding popupMenu1 and barManager1 before the base class's own
        /// cleanup.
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
        /// Creates components before the constructor uses it and sets the control's Name to
        /// MOptChangeDateUI.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.components = new System.ComponentModel.Container();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MOptChangeDateUI";
            this.Size = new System.Drawing.Size(707, 321);
            this.ResumeLayout(false);
        }
	}

}
