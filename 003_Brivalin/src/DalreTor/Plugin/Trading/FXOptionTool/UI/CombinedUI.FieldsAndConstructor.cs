/*
 * Builds the pricing window for a multi-leg FX option, in which each leg is edited through cells
 * of a banded grid. The fields hold the window's shared state for the class's event handlers,
 * among them the leg count and markers, the default barrier direction, the pricing mode text and
 * the focused row. The constructor runs in a fixed order. First it calls InitializeComponent and
 * creates the in-cell editors and the Add/Delete Leg popup menu. It then configures everything
 * between BeginInit/EndInit and SuspendLayout/ResumeLayout, registers the editors with the grid,
 * and only then attaches the window-level event handlers.
 */
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class CombinedUI : BasePricingUI
    {
        #region 属性

        /// <summary>
        /// Custom painter for the grid, left null at construction. Nothing in the constructor
        /// assigns it, so any code that uses it has to cope with null until it is created.
        /// </summary>
        private MyGridPainter myGridPainter = null;
        /// <summary>
        /// Created together with the form, so the same waiting overlay instance is reused for the
        /// window's whole lifetime instead of being built per operation.
        /// </summary>
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();//缓冲界面
        List<string> editName1 = null;//存储Pair的List
        List<string> editName2 = null;//存储Spot Date的List
        /// <summary>
        /// Starts empty rather than null, so string comparisons and concatenation on it are safe
        /// before any pair or spot date has been chosen.
        /// </summary>
        private string SpotDate_Pair = "";
        /// <summary>
        /// Default customer classification used until something else sets it.
        /// </summary>
        private string customerType = "Bank";
        /// <summary>
        /// Starts false, so code gated on it treats colours as not yet loaded until a handler flips
        /// it.
        /// </summary>
        private bool LoadStatus = false;//控制颜色加载完成的bool

        /// <summary>
        /// Default pricing mode. It matches the "Mid" entry that ricobFullMid offers below, so the
        /// initial state agrees with one of the two selectable values.
        /// </summary>
        private string FullMid = "Mid";//界面显示的函数
        /// <summary>
        /// The leading space is part of the stored text, so anything that appends this value to a
        /// number gets the separating space without adding one.
        /// </summary>
        private string PriceType = " Pips";//界面显示的函数
        /// <summary>
        /// Starts at three legs. It is kept as a separate count from the legs list, so code that
        /// adds or deletes legs has to update both if they are meant to stay in step.
        /// </summary>
        private int legNum = 3;//轮子个数
        /// <summary>
        /// Created empty (not null), so it can be added to or enumerated right away.
        /// </summary>
        List<int> legs = new List<int>();//轮子数标记
        /// <summary>
        /// Display text for the non-barrier option type. The ricobType list reads its first entry
        /// from this field, so the value stored in a cell equals this exact string.
        /// </summary>
        private string _vanilla = "Plain Vanilla";
        /// <summary>
        /// Default barrier direction, used until a selection in ricobDirect changes it.
        /// </summary>
        private BarrierDirection direct = BarrierDirection.DownOut;
        /// <summary>
        /// Left null until rules are loaded, so anything reading it before then must check for
        /// null.
        /// </summary>
        private Rules rule = null;
        /// <summary>
        /// Field names that can be entered as a given value. With _targetField this forms a pair of
        /// fixed lists: one field from here is paired with one of the target fields to be solved.
        /// </summary>
        List<string> _changeField = new List<string>() { "Price", "Delta %" };
        /// <summary>
        /// Fields that can be solved for. These exact strings, including their capitalisation, are
        /// what comparisons against them must match.
        /// </summary>
        List<string> _targetField = new List<string>() { "Strike", "Notional", "Volatility" };

        //列名
        OptionConfigs optConfig = null;
        /// <summary>
        /// Starts false. It is a flag the handlers can set to mark that the grid's content has
        /// changed since it was last cleared.
        /// </summary>
        private bool tableChange = false;
        /// <summary>
        /// No row is remembered at start. -1 is never a data-row handle, because those begin at 0.
        /// </summary>
        private int rowHandle = -1;
        /// <summary>
        /// Container passed to popupMenu1 and barManager1 when they are constructed.
        /// InitializeComponent runs before those lines, so whatever it has assigned here by then is
        /// the container they register with.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 窗体设置

        /// <summary>
        /// Sets up every in-cell editor and grid option, then attaches the window's events. The
        /// editors are owned by gridControl1 through its RepositoryItems, and the handlers are
        /// attached only after EndInit and ResumeLayout, so none of them fire during setup.
        /// </summary>
        public CombinedUI()
        {
            // The lines below use gridControl1, bandedGridView1, Save, Publish, SaveAs and
            // cobSolveTarget without creating them, so they must already exist. That is why this
            // call comes before everything else.
            InitializeComponent();
            // Appearance objects handed to the custom buttons of the date, refresh and time
            // editors. Each editor gets its own object, so changing one button's look does not
            // change the others.
            DevExpress.Utils.SerializableAppearanceObject dateButtonAppearance = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject refreshButtonAppearance = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject timeButtonAppearance = new DevExpress.Utils.SerializableAppearanceObject();
            // Each repository item is a reusable editor template. The grid creates the real
            // in-cell editor from it when a cell enters edit mode, so one item can serve any
            // number of cells.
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
            this.ricobDirect = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobEuropean = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobVolSurface = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobStrikeType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.riteNotional = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ricobDeltaType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            // The popup menu and bar manager are the only components built with the container. The
            // other items are owned by the bar manager or the grid instead.
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.btnadd = new DevExpress.XtraBars.BarButtonItem();
            this.btndel = new DevExpress.XtraBars.BarButtonItem();
            // Links the grid and the view in both directions, so the grid shows this banded view
            // as its main view.
            this.gridControl1.MainView = this.bandedGridView1;
            this.bandedGridView1.GridControl = this.gridControl1;
            // Pattern for group-row text. The placeholders are filled with the column caption, a
            // column image and the group value.
            this.bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            this.bandedGridView1.Name = "bandedGridView1";
            // Column auto-width is off, so columns keep their set widths and the grid scrolls
            // horizontally instead of squeezing them.
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            // Column headers are hidden. Rows and band headers carry the labels instead, and HTML
            // markup is allowed in the headers that are drawn.
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            // Filtering and the column and group-panel menus are all disabled, so users cannot
            // reorder or filter away rows that the window depends on.
            this.bandedGridView1.OptionsCustomization.AllowFilter = false;
            this.bandedGridView1.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView1.OptionsView.AllowHtmlDrawHeaders = true;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            // Hides the row indicator column, so the grid's first visible column is the first data
            // column.
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            // These view handlers are attached before BeginInit. CellValueChanging runs while a
            // value is still being edited, CellValueChanged runs after it is committed, and
            // ValidatingEditor can reject a value before the commit.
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
            ((System.ComponentModel.ISupportInitialize)(this.ricobDirect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobEuropean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobVolSurface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobStrikeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteNotional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDeltaType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            // The BeginInit calls above, together with this SuspendLayout, batch all the property
            // changes that follow. The components finish initialising only at the matching EndInit
            // and ResumeLayout calls, instead of reacting after every single setting.
            this.SuspendLayout();
            // The four dock controls are where the bar manager places bars. Form = this ties the
            // manager to this window.
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            // Only the two leg buttons are registered with the manager.
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.btnadd, this.btndel });
            // Kept above the Ids given to btnadd (9) and btndel (10), so any item the manager
            // numbers later cannot take an existing Id.
            this.barManager1.MaxItemId = 15;
            // The popup menu shows Add Leg followed by Delete Leg. The menu is attached to the bar
            // manager so that it can display these items.
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.btnadd),
                new DevExpress.XtraBars.LinkPersistInfo(this.btndel) });
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.btnadd.Id = 9;
            this.btnadd.Name = "btnadd";
            this.btnadd.Caption = "Add Leg";
            // Adding and deleting legs are handled by btnadd_ItemClick and btndel_ItemClick.
            this.btnadd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnadd_ItemClick);
            this.btndel.Id = 10;
            this.btndel.Name = "btndel";
            this.btndel.Caption = "Delete Leg";
            this.btndel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btndel_ItemClick);
            // AutoHeight false lets each combo take the grid's row height instead of its own
            // natural height.
            this.ricobSide.AutoHeight = false;
            this.ricobSide.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // DisableTextEditor allows a choice from these two entries only; free typing is
            // blocked. Every combo below that uses this setting can therefore only hold a listed
            // value or its initial one.
            this.ricobSide.Items.AddRange(new object[] { "Clients Buy", "Clients Sell" });
            this.ricobSide.Name = "ricobSide";
            this.ricobSide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Fires on the in-cell editor as soon as the selection changes, before the grid
            // commits the value.
            this.ricobSide.EditValueChanged += new System.EventHandler(this.ricobSide_EditValueChanged);
            this.ricobCallPut.AutoHeight = false;
            this.ricobCallPut.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });
            this.ricobCallPut.Name = "ricobCallPut";
            this.ricobCallPut.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobCallPut.EditValueChanged += new System.EventHandler(this.ricobCallPut_EditValueChanged);
            this.ricobType.AutoHeight = false;
            this.ricobType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // The entries are read from _vanilla and the first two entries of kncokInOuts at this
            // point. This line throws if kncokInOuts holds fewer than two entries, and later
            // changes to those values do not update this list.
            this.ricobType.Items.AddRange(new object[] { _vanilla, kncokInOuts[0], kncokInOuts[1] });
            this.ricobType.Name = "ricobType";
            this.ricobType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobType.EditValueChanged += new System.EventHandler(this.ricobType_EditValueChanged);
            this.ricobData.AutoHeight = false;
            dateButtonAppearance.Options.UseTextOptions = true;
            // Uses the combo-style drop-down button with dateButtonAppearance, so the date
            // editor's button matches the other combos.
            this.ricobData.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), dateButtonAppearance, "", null, null, true) });
            // Display format, edit format and input mask are all the same four-digit-year,
            // slash-separated pattern. What the user types, sees while editing and sees afterwards
            // therefore look identical.
            this.ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.Mask.EditMask = "yyyy/MM/dd";
            this.ricobData.Name = "ricobData";
            // Adds the default button to the editor's time part.
            this.ricobData.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.ricobData.EditValueChanged += new System.EventHandler(this.ricobData_EditValueChanged);
            this.ricobPair.AutoHeight = false;
            this.ricobPair.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // Only these two pairs are offered, and the text editor is disabled, so a cell edited
            // here can hold nothing else.
            this.ricobPair.Items.AddRange(new object[] { "USD/CNY", "EUR/USD" });
            this.ricobPair.Name = "ricobPair";
            this.ricobPair.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPair.EditValueChanged += new System.EventHandler(this.ricobPair_EditValueChanged);
            this.riBtnRefresh.AutoHeight = false;
            this.riBtnRefresh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), refreshButtonAppearance, "", null, null, true) });
            this.riBtnRefresh.Name = "riBtnRefresh";
            this.riBtnRefresh.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Click rather than EditValueChanged, because a button cell has no value to change.
            this.riBtnRefresh.Click += new System.EventHandler(this.riBtnRefresh_Click);
            this.ricobCurrency.AutoHeight = false;
            this.ricobCurrency.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // Only these two currencies are offered, and the list is fixed here.
            this.ricobCurrency.Items.AddRange(new object[] { "USD", "CNY" });
            this.ricobCurrency.Name = "ricobCurrency";
            this.ricobCurrency.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobCurrency.EditValueChanged += new System.EventHandler(this.ricobCurrency_EditValueChanged);
            // No entries are added here, so the price and premium drop-downs stay empty unless
            // items are filled in later.
            this.ricobPrice.AutoHeight = false;
            this.ricobPrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ricobPrice.Name = "ricobPrice";
            this.ricobPrice.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPrice.EditValueChanged += new System.EventHandler(this.ricobPrice_EditValueChanged);
            this.ricobPremium.AutoHeight = false;
            this.ricobPremium.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ricobPremium.Name = "ricobPremium";
            this.ricobPremium.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobPremium.EditValueChanged += new System.EventHandler(this.ricobPremium_EditValueChanged);
            this.riTime.AutoHeight = false;
            timeButtonAppearance.Options.UseTextOptions = true;
            // The time editor's button uses timeButtonAppearance. No EditValueChanged handler is
            // attached to this editor, so time changes pass only through the grid-level events.
            this.riTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)1, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), timeButtonAppearance, "", null, null, true) });
            // 24-hour hours and minutes, so half past two in the afternoon shows and is typed as
            // 14:30. Display, edit and mask all share the one pattern.
            this.riTime.DisplayFormat.FormatString = "HH:mm";
            this.riTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.EditFormat.FormatString = "HH:mm";
            this.riTime.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riTime.Mask.EditMask = "HH:mm";
            this.riTime.Name = "riTime";
            this.ricobFullMid.AutoHeight = false;
            this.ricobFullMid.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // Offers Full and Mid. The FullMid field defaults to the second of these.
            this.ricobFullMid.Items.AddRange(new object[] { "Full", "Mid" });
            this.ricobFullMid.Name = "ricobFullMid";
            this.ricobFullMid.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobFullMid.EditValueChanged += new System.EventHandler(this.ricobFullMid_EditValueChanged);
            this.ricobTenors.AutoHeight = false;
            this.ricobTenors.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // Tenor codes offered for selection. Only these three can be chosen in the cell.
            this.ricobTenors.Items.AddRange(new object[] { "2D", "1M", "2M" });
            this.ricobTenors.Name = "ricobTenors";
            this.ricobTenors.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobTenors.EditValueChanged += new System.EventHandler(this.ricobTenors_EditValueChanged);
            this.ricobDirect.AutoHeight = false;
            this.ricobDirect.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // The entries are read from the first two entries of dirs when the constructor runs.
            // This line throws if dirs holds fewer than two.
            this.ricobDirect.Items.AddRange(new object[] { dirs[0], dirs[1] });
            this.ricobDirect.Name = "ricobDirect";
            this.ricobDirect.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobDirect.EditValueChanged += new System.EventHandler(this.ricobDirect_EditValueChanged);
            this.ricobEuropean.AutoHeight = false;
            this.ricobEuropean.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // A single fixed choice with no change handler, so this cell can show only European.
            this.ricobEuropean.Items.AddRange(new object[] { "European" });
            this.ricobEuropean.Name = "ricobEuropean";
            this.ricobEuropean.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobVolSurface.AutoHeight = false;
            this.ricobVolSurface.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // No entries are added here, so the surface choices must be supplied before the
            // drop-down has anything to show.
            this.ricobVolSurface.Name = "ricobVolSurface";
            this.ricobVolSurface.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobVolSurface.EditValueChanged += new System.EventHandler(this.ricobVolSurface_EditValueChanged);
            this.ricobStrikeType.AutoHeight = false;
            this.ricobStrikeType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // Strike can be set from the spot column, the forward column, or DNS. colSpot is also
            // reused in ricobDeltaType, so both lists show the same spot text.
            this.ricobStrikeType.Items.AddRange(new object[] { colSpot, colForward, "DNS" });
            this.ricobStrikeType.Name = "ricobStrikeType";
            this.ricobStrikeType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobStrikeType.EditValueChanged += new System.EventHandler(this.ricobStrikeType_EditValueChanged);
            // A plain text editor. Its text editor is not disabled, so free typing is allowed.
            this.riteNotional.AutoHeight = false;
            this.riteNotional.Name = "riteNotional";
            // Each keystroke goes to riteNotional_KeyPress before it reaches the editor's text.
            this.riteNotional.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.riteNotional_KeyPress);
            this.ricobDeltaType.AutoHeight = false;
            this.ricobDeltaType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // Delta can be spot or "Fwd". Note that the strike list uses colForward for its
            // forward entry, while this list uses the literal "Fwd".
            this.ricobDeltaType.Items.AddRange(new object[] { colSpot, "Fwd" });
            this.ricobDeltaType.Name = "ricobDeltaType";
            this.ricobDeltaType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobDeltaType.EditValueChanged += new System.EventHandler(this.ricobDeltaType_EditValueChanged);
            // Registers bandedGridView1 as a view of the grid.
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.bandedGridView1 });
            // Registers all eighteen editors created above with the grid, so the grid owns them.
            // No column's ColumnEdit is set in this constructor, so CustomRowCellEdit is what
            // assigns an editor to each cell.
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
                this.ricobDirect,
                this.ricobEuropean,
                this.ricobVolSurface,
                this.ricobStrikeType,
                this.riteNotional,
                this.ricobDeltaType });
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
            // Passing false ends the suspension without forcing an immediate layout pass. Layout
            // then happens on the next normal layout event.
            this.ResumeLayout(false);
            this.Save.Visible = true;//添加报价记录统计功能
            this.Publish.Visible = true;//添加报价记录统计功能
            // The handlers from here on are attached after setup is complete, so none of them run
            // for the property changes made above.
            this.MainColorChanged += new Ats.Foundation.Utils.SimpleStr(this.PricingUI_MainColorChanged);
            // Attached here, so CombinedUI_Load runs once when the form first loads.
            this.Load += new System.EventHandler(this.CombinedUI_Load);
            // Picks the editor for each cell by row and column. This lets one column show
            // different editors in different rows, such as a combo in one row and a date edit in
            // another.
            this.bandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.bandedGridView1_CustomRowCellEdit);
            // Runs on every repaint of the grid, so any work done there runs on each redraw.
            this.gridControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.gridControl1_Paint);
            this.bandedGridView1.Click += new System.EventHandler(this.bandedGridView1_Click);
            // Column and row focus changes are both tracked. Together with rowHandle this lets
            // handlers know which cell is current.
            this.bandedGridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.bandedGridView1_FocusedColumnChanged);
            this.bandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bandedGridView1_FocusedRowChanged);
            // A change of the solve-target choice is handled by cobSolveTarget_EditValueChanged.
            this.cobSolveTarget.EditValueChanged += new System.EventHandler(this.cobSolveTarget_EditValueChanged);
            // MouseUp on the view is where a right-click can lead to popupMenu1 being shown.
            this.bandedGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bandedGridView1_MouseUp);
            // Attached after Save and Publish are made visible above. The three buttons each get
            // their own handler.
            this.Save.Click += new System.EventHandler(this.Save_Click);
            this.Publish.Click += new System.EventHandler(this.Publish_Click);
            this.SaveAs.Click += new System.EventHandler(this.SaveAs_Click);
        }
        #endregion
    }
}
