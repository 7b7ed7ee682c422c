/*
 * Builds a banded pricing grid that shows an existing FX option order beside a hedge copy of it.
 * Every hedge leg has Sell turned into Buy and any other direction turned into Sell. Setting
 * InquiryOrder stores the order and two clones. On Load the pair and tenor combos are filled, and
 * loadUI adds the summary band, one band for the original order and one for the hedge.
 * setDataTable then builds one DataTable row per field in five sections and runs the pricing chain
 * in a fixed order (Greeks with premium pricing, price, premium, summed totals) before binding the
 * table. Cells stay locked until a click passes isEditBool, a focus change locks them again, and
 * the draw and paint handlers colour and merge cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Model.DX;
using Ats.Model.DalreTor;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using DevExpress.XtraBars;
using ListView = System.Windows.Forms.ListView;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.YG.Plugin.Trading;
using Brivalin.YG.Plugin.Trading.AcctInfo;
using DevExpress.Utils;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Maker
{
    /// <summary>
    /// Pricing view built on BasePricingUI. gridControl1 and bandedGridView1 below are aliases for
    /// the base class's grid and view, so every layout and event set here acts on the base's
    /// controls.
    /// </summary>
    public class MOptStopGridUI : BasePricingUI
    {
        /// <summary>
        /// Maps each section name to its row names in display order. setDataTable rebuilds it on
        /// every load, and each section's position while it is enumerated becomes the GroupName of
        /// its rows.
        /// </summary>
        private Dictionary<string, List<string>> dicNames;
        /// <summary>
        /// In-cell editors, all registered with the grid in the constructor. Several of them get
        /// their item lists refilled at runtime by the setCombox helpers.
        /// </summary>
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
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobDirect;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobEuropean;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobVolSurface;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobStrikeType;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteNotional;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobDeltaType;
        /// <summary>
        /// Right-click menu for band headers with the Add Leg and Delete Leg items. barManager1
        /// owns both items and the four dock controls.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem btnadd;
        private DevExpress.XtraBars.BarButtonItem btndel;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// The band whose header was last right-clicked. bandedGridView1_MouseUp sets it just
        /// before the popup opens.
        /// </summary>
        private GridBand selectGridBand;

        /// <summary>
        /// Raised from loadUI with a title line that carries the order's symbol. Nothing is raised
        /// when no handler is attached.
        /// </summary>
        public event Action<string> SendTitle;
        /// <summary>
        /// Stores the incoming order and makes two clones. orderHedge gets every leg direction
        /// reversed. sumOrder is left as is, and its first leg's strike feeds the summary Strike
        /// cell.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                // Only an FXOptionOrder is kept. Both clones below are taken from that value.
                order = value as FXOptionOrder;
                orderHedge = (FXOptionOrder)order.Clone();
                sumOrder = (FXOptionOrder)order.Clone();
                if (orderHedge != null && orderHedge.Legss != null)
                {
                    foreach (Legs leg in orderHedge.Legss)
                    {
                        // Sell becomes Buy and every other value, including Buy, becomes Sell. For
                        // example, legs Buy, Sell become Sell, Buy in the hedge.
                        if (leg.Direction == "Sell")
                            leg.Direction = "Buy";
                        else
                            leg.Direction = "Sell";
                        // Because emptiness is checked first, newOrderDirection takes the first
                        // hedge leg's new direction and keeps it through later legs and later
                        // assignments.
                        if (string.IsNullOrEmpty(newOrderDirection))
                            newOrderDirection = leg.Direction;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the deal's delivery date into ExpireDate on every leg of the original order. It
        /// does nothing when the deal or the order is null or the order has no legs. The date
        /// reaches the grid only the next time setDataTable runs, because that method copies leg
        /// data into the table.
        /// </summary>
        public void setOldOrderProperty(DalreTorFXDeal deal)
        {
            if (deal != null && order != null && order.Legss.Count > 0)
            {
                foreach (Legs leg in order.Legss)
                {
                    leg.ExpireDate = deal.DELIVERYDATE;
                }
            }
        }

        private string newOrderDirection = null;
        /// <summary>
        /// order is the inquiry as received, orderHedge is its direction-reversed copy and sumOrder
        /// is an unchanged copy. The InquiryOrder setter sets all three together, and setDataTable
        /// reads them.
        /// </summary>
        private FXOptionOrder order = null;
        private FXOptionOrder orderHedge = null;
        private FXOptionOrder sumOrder = null;
        /// <summary>
        /// Draws merged cells for the Paint handler. It is created at the end of Load, so painting
        /// adds nothing before the table exists.
        /// </summary>
        private MyGridPainter myGridPainter = null;

        private GridControl gridControl1 { get { return this.GridCongrol; } }
        /// <summary>
        /// Row names whose cell in the summary band's first column (editName1) or second column
        /// (editName2) may be edited. setDefaultEditColumn fills them at each table build.
        /// </summary>
        private List<string> editName1 = null;
        private List<string> editName2 = null;
        /// <summary>
        /// Alias for the base class's banded view. The band indexes used throughout are 0 for the
        /// name columns, 1 for the summary, 2 for the original order and 3 for the hedge.
        /// </summary>
        public BandedGridView bandedGridView1 { get { return this.BandedGridView; } set { this.BandedGridView = value; } }

        /// <summary>
        /// Spot date of the selected pair as yyyy/MM/dd, computed in setDataTable from the base
        /// currency. It fills the Spot Date row and is the start date for the 6M rate lookup.
        /// </summary>
        private string SpotDate_Pair = "";

        /// <summary>
        /// The band's Name (OLD, HEDGE): setDataTable files each band's spot and depo quotes under it, so
        /// getPricingData finds them by this key.
        /// </summary>
        public override string getBandKey(int bandIndex)
        {
            return bandIndex < 0 || bandIndex >= bandedGridView1.Bands.Count ? "" : bandedGridView1.Bands[bandIndex].Name;
        }

        /// <summary>
        /// The band holding the column: a band here has a pair of columns for each leg of the order, not
        /// just its first two. 0 when no leg band holds it.
        /// </summary>
        public override int getBandIndex(DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            for (int i = 1; i < bandedGridView1.Bands.Count; i++)
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in bandedGridView1.Bands[i].Columns)
                {
                    if (column == gc) return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Setting it relabels the side combo. Once a table exists it also rewrites the Direction
        /// texts, re-applies column editing and reprices. The empty currency passed to setPrice and
        /// setPremium makes each of them take its unit from the first leg pair it reads.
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
                // Before the first load dt is null, so only the combo items change.
                if (dt == null || dt.Rows.Count == 0)
                    return;
                setDirection();
                this.ChanagedColumnEdit();
                setPrice("");
                setPremium("");
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Either Bank or Client. It prefixes every Direction text, and in setSumPremium it decides
        /// which side of each leg's quote is added to the totals.
        /// </summary>
        private string customerType = "Bank";
        /// <summary>
        /// Set to true while loadUI builds bands and table, and back to false at its end.
        /// </summary>
        private bool LoadStatus = false;
        /// <summary>
        /// Starting text of the summary cell in the Spot, Points, Forward and both depo rows.
        /// </summary>
        string FullMid = "Mid";
        /// <summary>
        /// Unit suffix for the Price row. Its leading space makes ccy + PriceType read as, say,
        /// "CNY Pips", which matches one of the items setComboxPrice adds.
        /// </summary>
        string PriceType = " Pips";
        /// <summary>
        /// Number of Leg/NGridColumn column pairs the summary part of the table gets. loadUI passes
        /// it on as leg.
        /// </summary>
        int legNum = 1;
        List<int> legs = new List<int>();
        /// <summary>
        /// Type text of the plain option. It is also the starting Type of every non-summary pair,
        /// and the option-type tests below compare against it.
        /// </summary>
        string _vanilla = "Plain Vanilla";
        List<string> _changeField = new List<string>() { "Price", "Delta %" };
        List<string> _targetField = new List<string>() { "Strike", "Notional", "Volatility" };
        /// <summary>
        /// Text of the chosen solve target. CustomDrawCell and isEditBool compare it with the
        /// SolveTargeType values.
        /// </summary>
        private string solveTarge;
        /// <summary>
        /// Setting it refreshes the data source, so the red solve-target highlight is redrawn at
        /// once.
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

        Rules rule = null;
        /// <summary>
        /// Alias for the base class's solve-target combo. Its changes flow into SolveTarge.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cobSolveTarget { get { return this.SolveTarget; } }

        public override CombinedPo CombinedPo
        {
            get
            {
                return base.CombinedPo;
            }

            set
            {
                base.CombinedPo = value;
            }
        }

        /// <summary>
        /// Data-source index of the row under edit, or -1 when none. BeginEditing sets it and
        /// EndEditing resets it.
        /// </summary>
        int rowHandle = -1;
        /// <summary>
        /// The column that BeginEditing unlocked. EndEditing can relock it even after focus has
        /// moved to another column.
        /// </summary>
        private GridColumn editingColumn = null;
        /// <summary>
        /// Container created by InitializeComponent. The popup menu and bar manager are built on
        /// it, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public override SimpleButton Save { get { return base.Save; } }

        public override SimpleButton SaveAs { get { return base.SaveAs; } }

        public override AssetType AssetType
        {
            get
            {
                return base.AssetType;
            }

            set
            {
                base.AssetType = value;
            }
        }

        /// <summary>
        /// Builds the editors, the band-header popup and all event wiring in code.
        /// InitializeComponent must run first, because the popup menu and bar manager are
        /// constructed on the components container it creates.
        /// </summary>
        public MOptStopGridUI()
        {
            InitializeComponent();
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
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new BarManager(this.components);
            this.btnadd = new BarButtonItem();
            this.btndel = new BarButtonItem();
            // Binds the base class's view to the base class's grid through the two aliases.
            this.gridControl1.MainView = this.bandedGridView1;
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            // Column headers are hidden, so only band captions show. Row labels come from the Name
            // and Name1 cells of band 0.
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsCustomization.AllowFilter = false;
            this.bandedGridView1.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView1.OptionsView.AllowHtmlDrawHeaders = true;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            // The group-row, cell-value, draw, key and validation events of the view are routed to
            // this class's handlers.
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
            this.SuspendLayout();
            // barManager1
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] { this.btnadd, this.btndel });
            this.barManager1.MaxItemId = 15;
            // popupMenu1
            this.popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.btnadd),
                new LinkPersistInfo(this.btndel)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // btnadd
            this.btnadd.Id = 9;
            this.btnadd.Name = "btnadd";
            this.btnadd.Caption = "Add Leg";
            this.btnadd.ItemClick += new ItemClickEventHandler(this.btnadd_ItemClick);
            // btndel
            this.btndel.Id = 10;
            this.btndel.Name = "btndel";
            this.btndel.Caption = "Delete Leg";
            this.btndel.ItemClick += new ItemClickEventHandler(this.btndel_ItemClick);
            // ricobSide
            this.ricobSide.AutoHeight = false;
            this.ricobSide.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // These starting items are replaced by setComboxDirection whenever CustomerType is
            // set.
            this.ricobSide.Items.AddRange(new object[] { "Clients Buy", "Clients Sell" });
            this.ricobSide.Name = "ricobSide";
            this.ricobSide.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobSide.EditValueChanged += new EventHandler(this.ricobSide_EditValueChanged);
            // ricobCallPut
            this.ricobCallPut.AutoHeight = false;
            this.ricobCallPut.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });
            this.ricobCallPut.Name = "ricobCallPut";
            this.ricobCallPut.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobCallPut.EditValueChanged += new EventHandler(this.ricobCallPut_EditValueChanged);
            // ricobType
            this.ricobType.AutoHeight = false;
            this.ricobType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // The two type choices after Plain Vanilla come from the base class's kncokInOuts
            // list.
            this.ricobType.Items.AddRange(new object[] { _vanilla, kncokInOuts[0], kncokInOuts[1] });
            this.ricobType.Name = "ricobType";
            this.ricobType.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobType.EditValueChanged += new EventHandler(this.ricobType_EditValueChanged);
            // ricobData
            this.ricobData.AutoHeight = false;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            this.ricobData.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, ImageLocation.MiddleCenter, (Image)null, new KeyShortcut(Keys.None), serializableAppearanceObject1, "", (object)null, (SuperToolTip)null, true)});
            // The yyyy/MM/dd display, edit and mask formats match the date strings setDataTable
            // writes into the table.
            this.ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.DisplayFormat.FormatType = FormatType.DateTime;
            this.ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.EditFormat.FormatType = FormatType.DateTime;
            this.ricobData.Mask.EditMask = "yyyy/MM/dd";
            this.ricobData.Name = "ricobData";
            this.ricobData.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.ricobData.EditValueChanged += new EventHandler(this.ricobData_EditValueChanged);
            // ricobPair
            this.ricobPair.AutoHeight = false;
            this.ricobPair.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // These starting pairs are replaced by setComboxPair on Load.
            this.ricobPair.Items.AddRange(new object[] { "USD/CNY", "EUR/USD" });
            this.ricobPair.Name = "ricobPair";
            this.ricobPair.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobPair.EditValueChanged += new EventHandler(this.ricobPair_EditValueChanged);
            // riBtnRefresh
            this.riBtnRefresh.AutoHeight = false;
            this.riBtnRefresh.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleCenter, Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2, new KeyShortcut(Keys.None), serializableAppearanceObject2, "", (object)null, (SuperToolTip)null, true)});
            this.riBtnRefresh.Name = "riBtnRefresh";
            // Only the glyph button is shown, with no text box, and a click goes to
            // riBtnRefresh_Click.
            this.riBtnRefresh.TextEditStyle = TextEditStyles.HideTextEditor;
            this.riBtnRefresh.Click += new EventHandler(this.riBtnRefresh_Click);
            // ricobCurrency
            this.ricobCurrency.AutoHeight = false;
            this.ricobCurrency.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Replaced by setComboxCurrency with the selected pair's two currencies on every table
            // build.
            this.ricobCurrency.Items.AddRange(new object[] { "USD", "CNY" });
            this.ricobCurrency.Name = "ricobCurrency";
            this.ricobCurrency.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobCurrency.EditValueChanged += new EventHandler(this.ricobCurrency_EditValueChanged);
            // ricobPrice
            this.ricobPrice.AutoHeight = false;
            this.ricobPrice.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // No items yet. setComboxPrice adds the "%" and "Pips" choices for the quote currency.
            this.ricobPrice.Name = "ricobPrice";
            this.ricobPrice.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobPrice.EditValueChanged += new EventHandler(this.ricobPrice_EditValueChanged);
            // ricobPremium
            this.ricobPremium.AutoHeight = false;
            this.ricobPremium.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobPremium.Name = "ricobPremium";
            this.ricobPremium.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobPremium.EditValueChanged += new EventHandler(this.ricobPremium_EditValueChanged);
            // riTime
            this.riTime.AutoHeight = false;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            this.riTime.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Close, "", -1, true, true, false, ImageLocation.MiddleCenter, (Image)null, new KeyShortcut(Keys.None), serializableAppearanceObject3, "", (object)null, (SuperToolTip)null, true)});
            // HH:mm matches the time strings setDataTable writes next to pricing dates.
            this.riTime.DisplayFormat.FormatString = "HH:mm";
            this.riTime.DisplayFormat.FormatType = FormatType.DateTime;
            this.riTime.EditFormat.FormatString = "HH:mm";
            this.riTime.EditFormat.FormatType = FormatType.DateTime;
            this.riTime.Mask.EditMask = "HH:mm";
            this.riTime.Name = "riTime";
            // ricobFullMid
            this.ricobFullMid.AutoHeight = false;
            this.ricobFullMid.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobFullMid.Items.AddRange(new object[] { "Full", "Mid" });
            this.ricobFullMid.Name = "ricobFullMid";
            this.ricobFullMid.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobFullMid.EditValueChanged += new EventHandler(this.ricobFullMid_EditValueChanged);
            // ricobTenors
            this.ricobTenors.AutoHeight = false;
            this.ricobTenors.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Starting tenors, replaced by setComboxTemors on Load.
            this.ricobTenors.Items.AddRange(new object[] { "2D", "1M", "2M" });
            this.ricobTenors.Name = "ricobTenors";
            this.ricobTenors.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobTenors.EditValueChanged += new EventHandler(this.ricobTenors_EditValueChanged);
            // ricobDirect
            this.ricobDirect.AutoHeight = false;
            this.ricobDirect.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Both direction choices come from the base class's dirs list.
            this.ricobDirect.Items.AddRange(new object[] { dirs[0], dirs[1] });
            this.ricobDirect.Name = "ricobDirect";
            this.ricobDirect.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobDirect.EditValueChanged += new EventHandler(this.ricobDirect_EditValueChanged);
            // ricobEuropean
            this.ricobEuropean.AutoHeight = false;
            this.ricobEuropean.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobEuropean.Items.AddRange(new object[] { "European" });
            this.ricobEuropean.Name = "ricobEuropean";
            this.ricobEuropean.TextEditStyle = TextEditStyles.DisableTextEditor;
            // ricobVolSurface
            this.ricobVolSurface.AutoHeight = false;
            this.ricobVolSurface.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ricobVolSurface.Name = "ricobVolSurface";
            this.ricobVolSurface.TextEditStyle = TextEditStyles.DisableTextEditor;
            // ricobStrikeType
            this.ricobStrikeType.AutoHeight = false;
            this.ricobStrikeType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Strike reference choices: the Spot and Forward row labels plus DNS.
            this.ricobStrikeType.Items.AddRange(new object[] { colSpot, colForward, "DNS" });
            this.ricobStrikeType.Name = "ricobStrikeType";
            this.ricobStrikeType.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobStrikeType.EditValueChanged += new EventHandler(this.ricobStrikeType_EditValueChanged);
            // riteNotional
            this.riteNotional.AutoHeight = false;
            this.riteNotional.Name = "riteNotional";
            this.riteNotional.KeyPress += new KeyPressEventHandler(this.riteNotional_KeyPress);
            // ricobDeltaType
            this.ricobDeltaType.AutoHeight = false;
            this.ricobDeltaType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Delta type choices. "Fwd" is also the unit setDataTable writes beside the Delta row.
            this.ricobDeltaType.Items.AddRange(new object[] { colSpot, "Fwd" });
            this.ricobDeltaType.Name = "ricobDeltaType";
            this.ricobDeltaType.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ricobDeltaType.EditValueChanged += new EventHandler(this.ricobDeltaType_EditValueChanged);
            // gridControl1
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.bandedGridView1 });
            // Registers every editor with the grid so the view can hand them to cells.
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

            // Save and Publish are shown here and hidden again at the end of the constructor, and
            // the later assignment is the one that stays.
            this.Save.Visible = this.Publish.Visible = true;
            this.MainColorChanged += new Ats.Foundation.Utils.SimpleStr(PricingUI_MainColorChanged);
            // The first build happens on Load. Before it the view has no bands or data.
            this.Load += MOptStopGridUI_Load;
            // Cell editing, painting, focus and mouse events are attached after layout has
            // resumed.
            bandedGridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(bandedGridView1_CustomRowCellEdit);
            gridControl1.Paint += new PaintEventHandler(gridControl1_Paint);
            bandedGridView1.Click += bandedGridView1_Click;
            bandedGridView1.FocusedColumnChanged += bandedGridView1_FocusedColumnChanged;
            bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
            cobSolveTarget.EditValueChanged += new EventHandler(cobSolveTarget_EditValueChanged);
            bandedGridView1.MouseUp += new MouseEventHandler(bandedGridView1_MouseUp);
            this.Save.Click += Save_Click;
            this.Publish.Click += Publish_Click;
            this.SaveAs.Click += SaveAs_Click;
            this.Save.Visible = this.Publish.Visible = false;
        }

        /// <summary>
        /// Switches the refresh glyph to match the main colour theme. The match ignores case, and
        /// theme names other than black and white leave the glyph unchanged.
        /// </summary>
        private void PricingUI_MainColorChanged(string str)
        {
            switch (str.ToLower())
            {
                case "black":
                    this.riBtnRefresh.Buttons[0].Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;
                    break;
                case "white":
                    this.riBtnRefresh.Buttons[0].Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
                    break;
            }
        }
        /// <summary>
        /// combox init
        /// </summary>
        /// <param name="list"></param>
        void setComboxTemors(List<DdlnDefTbl> list)
        {
            // When called off the UI thread it re-invokes itself there. On the UI thread it
            // replaces the tenor list with each entry's DdlnNm, in list order.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<DdlnDefTbl>>(setComboxTemors), new object[] { list });
            }
            else
            {
                this.ricobTenors.Items.Clear();
                foreach (DdlnDefTbl tmp in list)
                {
                    this.ricobTenors.Items.Add(tmp.DdlnNm);
                }
            }
        }
        /// <summary>
        /// Fills the pair combo and picks SelectPair: USD/CNY when it is listed, otherwise the
        /// first pair, or an empty string for an empty list. For example, EUR/USD, USD/CNY selects
        /// USD/CNY, and EUR/USD alone selects EUR/USD.
        /// </summary>
        void setComboxPair(List<Ats.Model.DX.FxoPair> pairs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<Ats.Model.DX.FxoPair>>(setComboxPair), new object[] { pairs });
            }
            else
            {
                this.ricobPair.Items.Clear();
                SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
                foreach (Ats.Model.DX.FxoPair tmp in pairs)
                {
                    if (tmp.Pair == "USD/CNY")
                        SelectPair = tmp.Pair;
                    this.ricobPair.Items.Add(tmp.Pair);
                }
            }
        }
        /// <summary>
        /// colunm init
        /// </summary>
        private void MOptStopGridUI_Load(object sender, EventArgs e)
        {
            cobSolveTarget.Properties.Items.Add(_advance);
            setComboxPair(FxoPairList);
            setComboxTemors(TenorsList);
            loadUI(OptionType, legNum);
            myGridPainter = new MyGridPainter(bandedGridView1);
        }
        /// <summary>
        /// Appends one band for Consts.OLD, NEW or HEDGE, with two columns per leg of the original
        /// order. For a two-leg order the band holds type+"Leg0", type+"GridColumn0", type+"Leg1"
        /// and type+"GridColumn1". The HEDGE band also takes its leg count from order.
        /// </summary>
        void createBandGridColumn(string type)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setLeg(setBandedGridColumn));
            }
            else
            {
                GridBand b = null;
                string s = type + "GridColumn";
                string s2 = type + "Leg";
                if (type == Consts.OLD)
                    b = bandedGridView1.Bands.AddBand(Consts.OLD_CN);
                else if (type == Consts.NEW)
                    b = bandedGridView1.Bands.AddBand(Consts.NEW_CN);
                else if (type == Consts.HEDGE)
                    b = bandedGridView1.Bands.AddBand(Consts.HEDGE_CN);
                // The band's Name is the type key itself, which the quote lookups and the
                // OLD/HEDGE column collection in setDataTable rely on.
                b.Name = type;
                if (order != null)
                {
                    #region 


                    int cnt = 0;
                    // Columns are always created in pairs. The passes below step through a band
                    // two columns at a time and read both columns of each pair.
                    foreach (Legs leg in order.Legss)
                    {
                        BandedGridColumn gridcolumn5 = new BandedGridColumn();
                        gridcolumn5.Visible = true;
                        gridcolumn5.FieldName = s2 + cnt.ToString();
                        // Locked until BeginEditing unlocks the clicked cell's column.
                        gridcolumn5.OptionsColumn.AllowEdit = false;
                        gridcolumn5.AppearanceCell.Options.UseTextOptions = true;
                        gridcolumn5.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        gridcolumn5.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                        gridcolumn5.OptionsColumn.AllowMove = false;
                        gridcolumn5.OptionsColumn.AllowShowHide = false;
                        gridcolumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                        gridcolumn5.OptionsFilter.AllowFilter = false;
                        gridcolumn5.OptionsColumn.AllowEdit = false;
                        gridcolumn5.Width = 90;

                        BandedGridColumn gridcolumn6 = new BandedGridColumn();
                        gridcolumn6.Visible = true;
                        gridcolumn6.FieldName = s + cnt.ToString();
                        gridcolumn6.OptionsColumn.AllowEdit = false;
                        gridcolumn6.AppearanceCell.Options.UseTextOptions = true;
                        gridcolumn6.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        gridcolumn6.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                        gridcolumn6.OptionsColumn.AllowMove = false;
                        gridcolumn6.OptionsColumn.AllowShowHide = false;
                        gridcolumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                        gridcolumn6.OptionsFilter.AllowFilter = false;
                        gridcolumn6.OptionsColumn.AllowEdit = false;
                        gridcolumn6.Width = 90;
                        #region setBand

                        b.Columns.Add(gridcolumn5);
                        b.Columns.Add(gridcolumn6);
                        // Registering the columns with the view as well lets isEditBool find them
                        // by field name through bandedGridView1.Columns.
                        bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                gridcolumn5,
                gridcolumn6});

                        #endregion
                        cnt++;
                    }
                    b.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    #endregion
                }
            }
        }
        /// <summary>
        /// dt init
        /// </summary>
        void loadUI(string name, int leg)
        {
            LoadStatus = true;
            setBandedGridColumn(leg);
            // Band 1 is the summary band. setSumPremium writes the combined totals into its two
            // columns.
            bandedGridView1.Bands[1].OptionsBand.ShowCaption = true;
            bandedGridView1.Bands[1].Caption = "汇总";
            bandedGridView1.Bands[1].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            createBandGridColumn(Consts.OLD);
            createBandGridColumn(Consts.HEDGE);
            
            setDataTable(leg, name);
            if (SendTitle != null)
            {
                // Only the order's symbol is filled. The other two format slots get empty strings.
                string title = string.Format("产品:{0} 对手方:{1}  分行:{2}", order.Symbol,"","");
                SendTitle(title);
            }
            LoadStatus = false;
        }

        /// <summary>
        /// Rebuilds all table state from scratch: the DataTable, the changed-cell, quote and
        /// editable-cell maps, and the row sections. Columns are laid out as Name, Name1, the
        /// summary pairs, every OLD and HEDGE band column, then GroupName. The absolute indexes
        /// used below depend on that order. With one summary pair and a one-leg order the layout is
        /// Name 0, Name1 1, Leg0 2, NGridColumn0 3, the original order's pair 4–5, the hedge's pair
        /// 6–7 and GroupName 8.
        /// </summary>
        void setDataTable(int leg, string type)
        {
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            // Resets the summary-band edit lists before rows are built.
            setDefaultEditColumn();

            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));

            for (int i = 0; i < leg; i++)
            {
                // Summary columns. Leg0 is also addressed directly by name in setGreeks and
                // ricobFullMid_EditValueChanged.
                dt.Columns.Add("Leg" + i.ToString(), typeof(string));
                dt.Columns.Add("NGridColumn" + i.ToString(), typeof(string));
            }
            // Adds one table column per OLD and HEDGE band column under the same field name, so
            // each band cell binds to its own value.
            foreach (GridBand band in bandedGridView1.Bands)
            {
                if (band.Name == Consts.OLD || band.Name == Consts.HEDGE)
                {
                    foreach (BandedGridColumn column in band.Columns)
                    {
                        dt.Columns.Add(column.FieldName, typeof(string));
                    }
                }
            }
            // Holds each row's section index, which CustomDrawGroupRow turns into a caption.
            dt.Columns.Add("GroupName", typeof(string));

            dicNames = new Dictionary<string, List<string>>();

            List<string> n1 = new List<string>();
            n1.Add(colPricingDate);
            n1.Add(colPair);
            n1.Add(colSpot);
            n1.Add(colSpotDate);
            n1.Add(colType);
            n1.Add(colExpireDate);
            n1.Add(colDirection);
            n1.Add(colCallPut);
            n1.Add(colStrike);
            n1.Add(colNotional);
            dicNames.Add("Basis Terms", n1);

            List<string> n2 = new List<string>();
            n2.Add(colVolSurface);
            n2.Add(colPoints);
            n2.Add(colForward);
            // Depo%1 and Depo%2 are markers for the base-currency and quote-currency deposit rows.
            // The row loop renames them to baseccy + colDepo and ccy + colDepo, while the switch
            // further down still matches on the marker.
            n2.Add("Depo%1");
            n2.Add("Depo%2");
            dicNames.Add("Market Data", n2);

            List<string> n3 = new List<string>();
            n3.Add(colVolSpreed);
            dicNames.Add("Spread Data", n3);

            List<string> n4 = new List<string>();
            n4.Add(colGamma);
            n4.Add(colTheta);
            n4.Add(colVega);
            n4.Add(colVolga);
            n4.Add(colRho);
            dicNames.Add("Greeks", n4);

            List<string> n5 = new List<string>();
            n5.Add("model");
            n5.Add(colVol);
            n5.Add(colPrice);
            n5.Add(colPremium);
            n5.Add(colDelta);
            n5.Add(colDeltaAmount);
            dicNames.Add("Result", n5);
            // One generator serves all rows of this build.
            Random r = new Random();
            // SelectPair must be BASE/QUOTE: part 0 is the base currency and part 1 the quote
            // currency.
            string baseccy = SelectPair.Split('/')[0];
            string ccy = SelectPair.Split('/')[1];
            // The spot date is taken from the base currency alone.
            SpotDate_Pair = calValueDate("SPOT", baseccy);
            PricPo pricPo = getMidPric(SelectPair);
            int b3 = bandedGridView1.Bands.Count;

            // If the service returns 0 decimals, 5 is used for formatting spot and depo values.
            int dps = IFxoPricingToolBLLService.getDps(SelectPair);//小数位
            if (dps == 0)
                dps = 5;
            // Deposit rates are read at spot date plus 6M, the same tenor that the Expire Date row
            // starts with.
            string date6mDate = IFxoPricingToolBLLService.AdvanceDate(SelectPair, timeToInt(SpotDate_Pair), "6M").ToString("yyyy/MM/dd");
            InterestRate rdRf = getRdRf(SelectPair, date6mDate);
            // For a BASE/QUOTE pair the base currency carries the foreign rate Rf and the quote
            // currency the domestic rate Rd. So rdPricPo holds Rf and goes under the base-currency
            // depo key, and rfPricPo holds Rd. Each has bid = mid = ask.
            PricPo rdPricPo = new PricPo() { Bid = rdRf.Rf, Mid = rdRf.Rf, Ask = rdRf.Rf };
            PricPo rfPricPo = new PricPo() { Bid = rdRf.Rd, Mid = rdRf.Rd, Ask = rdRf.Rd };

            // Files quotes for band 2 onwards only, under band name plus field, and gives the
            // summary band none. Spot is stored with Add, so two bands with the same Name would
            // throw, while the depo keys go through addPricPo.
            for (int i = 2; i < b3; i++)
            {
                string s = bandedGridView1.Bands[i].Name;
                dicPricPo.Add(s + colSpot, pricPo);
                addPricPo(s + baseccy + colDepo, rdPricPo);
                addPricPo(s + ccy + colDepo, rfPricPo);
            }
            // Base currency first, then quote currency, in both the currency and premium combos.
            setComboxCurrency(new string[] { baseccy, ccy });
            //start 从column拼datarow

            int c2 = 0;
            int plength = order.Legss.Count;
            List<string> values = new List<string>();
            List<string> points = new List<string>();
            List<string> forwards = new List<string>();
            List<string> vegas = new List<string>();
            List<string> deltas = new List<string>();
            List<string> expires = new List<string>();
            List<string> spreeds = new List<string>();
            List<string> n6 = new List<string>();
            List<string> rds = new List<string>();
            List<string> payoffBands = new List<string>();
            // Each section becomes a run of rows. c2 counts sections, so every row in a section
            // shares one GroupName.
            foreach (string k in dicNames.Keys)
            {

                foreach (string name in dicNames[k])
                {
                    DataRow row = dt.NewRow();
                    // The marker names become currency-specific labels, so the later Selects match
                    // them as baseccy + colDepo and ccy + colDepo.
                    if (name == "Depo%1")
                        row[0] = baseccy + colDepo;
                    else if (name == "Depo%2")
                        row[0] = ccy + colDepo;
                    else
                        row[0] = name;
                    // The Price row's unit starts as quote currency + " Pips". setComboxPrice runs
                    // here before the row is added, so its Select finds no Price row and it only
                    // refills the unit choices.
                    if (name == colPrice)
                    {
                        row[1] = ccy + PriceType;
                        setComboxPrice(ccy);
                    }
                    else if (name == colPremium) row[1] = ccy;
                    else
                        row[1] = "";

                    // The Delta row's unit cell is "Fwd", one of the ricobDeltaType choices.
                    if (name == colDelta)
                    {
                        row[0] = name;
                        row[1] = "Fwd";
                    }


                    #region leg

                    int step = 0;
                    int stepop = (leg + 1) * 2 + 1;//2leg
                    if (leg == 1)
                        step = 3;
                    else//4 2
                        step = leg * 2 + 1;

                    // Writes by absolute column index. With one summary pair and one order leg,
                    // index 3 gets the base currency, 4 the original leg's direction, 5 the base
                    // currency, 6 the hedge leg's direction and 7 the base currency. The text is
                    // CustomerType + Buy or Sell with no space, which setDirection later rewrites
                    // with a space.
                    if (name == colDirection)
                    {
                        List<string> directions = new List<string>();
                        row[2] = "";
                        row[3] = baseccy;
                        int i = 0;
                        int j = 0;
                        for (int b = 3; b < 2 * plength * 2 + 4; b += 2)
                        {
                            row[b] = baseccy;
                            if (b < 2 * plength + 2)
                            {
                                if (i < order.Legss.Count)
                                    row[b + 1] = order.Legss[i].Direction == "Buy" ? CustomerType + "Buy" : CustomerType + "Sell";
                                i++;
                            }
                            else
                            {

                                if (j < orderHedge.Legss.Count)
                                    row[b + 1] = orderHedge.Legss[j].Direction == "Buy" ? CustomerType + "Buy" : CustomerType + "Sell";

                                j++;
                                i = 0;
                            }
                        }
                        directions.Add("NGridColumn0");
                        for (int v = 2; v < 4; v++)
                        {
                            foreach (BandedGridColumn column in bandedGridView1.Bands[v].Columns)
                            {
                                if (column.FieldName.Contains("Leg"))
                                    directions.Add(column.FieldName);
                            }
                        }
                    }
                    else if (name == colCallPut)
                    {
                        // Every pair from the summary onwards gets the base currency and then
                        // Call, after which the summary's second cell is blanked. With one order
                        // leg the result is 2 currency, 3 blank, 4 currency, 5 Call, 6 currency, 7
                        // Call.
                        List<string> cps = new List<string>();
                        for (int b = 2; b < 2 * plength * 2 + 4; b += 2)
                        {
                            row[b] = baseccy;
                            row[b + 1] = "Call";
                        }
                        row[3] = "";
                        cps.Add("Leg0");
                        for (int v = 2; v < 4; v++)
                        {
                            foreach (BandedGridColumn column in bandedGridView1.Bands[v].Columns)
                            {
                                if (column.FieldName.Contains("GridColumn"))
                                    cps.Add(column.FieldName);
                            }
                        }
                    }
                    else if (name == colStrike)
                    {
                        // The summary shows the unchanged copy's first strike and the label
                        // colForward. Indexes 4 and 6 get the mid spot, and the odd indexes from 5
                        // up to below 4 × legs + 4 get the text 2%OTMF. For one leg that means 5
                        // and 7.
                        List<string> strikes = new List<string>();
                        if (sumOrder != null && sumOrder.Legss != null && sumOrder.Legss.Count > 0)
                            row[2] = sumOrder.Legss[0].Strike;
                        else
                            row[2] = "";
                        row[3] = colForward;
                        row[4] = row[6] = pricPo.Mid;
                        bool optimumstr = true;
                        for (int i = 5; i < 4 * plength + 4; i += 2)
                        {
                            row[i] = "2%OTMF";
                        }


                        strikes.Add("NGridColumn0");
                        for (int v = 2; v < 4; v++)
                        {
                            foreach (BandedGridColumn column in bandedGridView1.Bands[v].Columns)
                                strikes.Add(column.FieldName);
                        }
                    }
                    else if (name == colNotional)
                    {
                        // Every pair from the summary onwards gets the base currency and
                        // 1,000,000, formatted with group separators and two decimals under the
                        // current culture.
                        string notationStr = string.Format("{0:N}", 1000000);
                        List<string> notional = new List<string>();
                        row[3] = "";
                        for (int i = 2; i < 2 * plength * 2 + 4; i += 2)
                        {
                            row[i] = baseccy;
                            row[i + 1] = notationStr;
                        }

                        notional.Add("Leg0");
                        for (int v = 2; v < 4; v++)
                        {
                            foreach (BandedGridColumn column in bandedGridView1.Bands[v].Columns)
                            {
                                if (column.FieldName.Contains("GridColumn"))
                                    notional.Add(column.FieldName);
                            }
                        }
                    }
                    else
                    {
                        // Other rows are filled band by band from the summary (1) onwards. c0 and
                        // c1 are each band's first two columns, and later pairs are reached by
                        // stepping c3 by two.
                        for (int k2 = 1; k2 < b3; k2++)
                        {
                        
                            BandedGridColumn c0 = bandedGridView1.Bands[k2].Columns[0];
                            BandedGridColumn c1 = bandedGridView1.Bands[k2].Columns[1];

                            #region 
                            switch (name)
                            {
                                case colPricingDate:
                                    #region
                                    // The summary and every band past 2 get the current date and
                                    // time. Band 2, the original order, takes
                                    // order.Legss[c3].TradeDate while c3 is below the leg count
                                    // and leaves the time cell blank.
                                    if (k2 == 1)
                                    {
                                        row[c0.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        row[c1.FieldName] = DateTime.Now.ToString("HH:mm");
                                    }
                                    else if (k2 > 2)
                                    {
                                        for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 += 2)
                                        {
                                            row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                            row[bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName] = DateTime.Now.ToString("HH:mm");
                                        }
                                    }
                                    else
                                    {
                                        for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        {
                                            if (c3 < order.Legss.Count)
                                            {
                                                row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = order.Legss[c3].TradeDate;
                                                row[bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName] = "";
                                            }
                                        }

                                    }
                                    #endregion
                                    break;
                                case colPair:
                                    #region
                                    for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = SelectPair;
                                    #endregion
                                    break;
                                case colSpotDate:
                                    #region
                                    for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = SpotDate_Pair;
                                    #endregion
                                    break;
                                case colType:
                                    #region
                                    for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                    {
                                        row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = "European";
                                        // The summary's second cell takes the option type passed
                                        // to loadUI, and every other band takes Plain Vanilla. The
                                        // first cell always reads European.
                                        row[bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName] = k2 == 1 ? type : _vanilla;
                                    }
                                    if (k2 == 1)
                                    {
                                        payoffBands.Add(c0.FieldName);
                                    }
                                    #endregion
                                    break;
                                case colSpot:
                                    #region
                                    string s;
                                    // The summary cell shows FullMid, and each band's first cells
                                    // get the mid spot rounded to dps decimals.
                                    if (k2 == 1)
                                    {
                                        row[c0.FieldName] = FullMid;
                                        n6.Add(c0.FieldName);
                                    }

                                    else
                                    {
                                        s = toStr(pricPo.Mid, dps);
                                        for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        {
                                            row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = s;
                                            n6.Add(bandedGridView1.Bands[k2].Columns[c3].FieldName);
                                        }

                                    }
                                    #endregion
                                    break;
                                case colExpireDate:
                                    #region
                                    // The summary is left empty. Each first cell gets 6M. The
                                    // second cell is chosen by field name, and the HEDGE test
                                    // comes first: a name containing Consts.HEDGE takes the
                                    // original order's first-leg expiry, and one containing
                                    // Consts.OLD takes the hedge copy's.
                                    if (k2 == 1)
                                    {

                                    }
                                    else
                                    {
                                        string oldExpire = "";
                                        string oldG="";
                                        string hedgeG = "";
                                        if (order != null && order.Legss != null && order.Legss.Count > 0)
                                            oldG = order.Legss[0].ExpireDate;
                                        if (orderHedge != null && orderHedge.Legss != null && orderHedge.Legss.Count > 0)
                                            hedgeG = orderHedge.Legss[0].ExpireDate;
                                        for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        {

                                            row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = "6M";

                                            oldExpire = bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName;
                                            if (oldExpire.Contains(Consts.HEDGE))
                                                row[bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName] = oldG;
                                            else if (oldExpire.Contains(Consts.OLD))
                                                row[bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName] = hedgeG;
                                            expires.Add(bandedGridView1.Bands[k2].Columns[c3].FieldName);
                                            expires.Add(bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName);
                                        }
                                    }

                                    #endregion
                                    break;
                                case "model":
                                    #region
                                    for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 += 2)
                                    {
                                        row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = "Black-Scholes";
                                    }
                                    #endregion
                                    break;
                                case colVolSurface:
                                    #region
                                    // The lookup runs once per band, and getVolSurface also
                                    // refills the surface combo each time.
                                    string o4 = getVolSurface(SelectPair);
                                    for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = o4;
                                    #endregion
                                    break;
                                case "Depo%1":
                                    #region
                                    if (k2 == 1)
                                    {
                                        row[c0.FieldName] = FullMid;
                                        rds.Add(c0.FieldName);
                                    }
                                    else
                                    {
                                        // The base-currency depo row shows Rf, matching the
                                        // rdPricPo filed above. Only this row's cells go into rds.
                                        string s2 = toStr(rdRf.Rf, dps);
                                        for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        {
                                            row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = s2;
                                            rds.Add(bandedGridView1.Bands[k2].Columns[c3].FieldName);
                                        }
                                    }
                                    #endregion
                                    break;
                                case "Depo%2":
                                    #region
                                    if (k2 == 1)
                                    {
                                        row[c0.FieldName] = FullMid;
                                    }
                                    else
                                    {
                                        // The quote-currency depo row shows Rd. Its cells are not
                                        // added to any edit list.
                                        string s3 = toStr(rdRf.Rd, dps);
                                        for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        {
                                            row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = s3;
                                        }
                                    }
                                    #endregion
                                    break;
                                case colPoints:
                                    #region
                                    if (k2 == 1)
                                    {
                                        row[c0.FieldName] = FullMid;
                                        points.Add(c0.FieldName);
                                    }
                                    else
                                    {
                                        for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        {
                                            // Band cells start as random numbers with four
                                            // decimals. setAllPointsdByForward runs over the table
                                            // after all rows exist.
                                            row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = r.NextDouble().ToString("N4");
                                            points.Add(bandedGridView1.Bands[k2].Columns[c3].FieldName);
                                        }
                                    }


                                    #endregion
                                    break;
                                case colForward:
                                    #region
                                    if (k2 == 1)
                                    {
                                        row[c0.FieldName] = FullMid;
                                    }

                                    else

                                    {
                                        for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        {
                                            // Band cells start as random numbers with four
                                            // decimals. setAllForwardByRdRf runs over the table
                                            // after all rows exist.
                                            row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = r.NextDouble().ToString("N4");
                                            forwards.Add(bandedGridView1.Bands[k2].Columns[c3].FieldName);
                                        }
                                    }

                                    #endregion
                                    break;
                                case colVol:
                                    #region
                                    // The summary band gets no vol. Each band's two cells go into
                                    // vegas, which later backs both the Vol and Delta Amount edit
                                    // lists.
                                    if (k2 != 1)
                                    {
                                        for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        {
                                            row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = r.NextDouble().ToString("N4");
                                            row[bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName] = r.NextDouble().ToString("N4");
                                            vegas.Add(bandedGridView1.Bands[k2].Columns[c3].FieldName);
                                            vegas.Add(bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName);
                                        }
                                    }
                                    #endregion
                                    break;
                                case colPrice:
                                    #region
                                    for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                    {
                                        row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = r.NextDouble().ToString("N4");
                                        row[bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName] = r.NextDouble().ToString("N4");

                                        if (k2 != 1)
                                        {
                                            values.Add(bandedGridView1.Bands[k2].Columns[c3].FieldName);
                                            values.Add(bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName);
                                        }

                                    }
                                    #endregion
                                    break;
                                case colDelta:
                                    #region
                                    for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                    {
                                        row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = r.NextDouble().ToString("N4");
                                        row[bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName] = r.NextDouble().ToString("N4");

                                        // Only non-summary delta cells are collected. They become
                                        // the editable set for the Delta row.
                                        if (k2 != 1)
                                        {
                                            deltas.Add(bandedGridView1.Bands[k2].Columns[c3].FieldName);
                                            deltas.Add(bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName);
                                        }
                                    }
                                    #endregion
                                    break;
                                case colVolSpreed:
                                    #region
                                    // Each band's first cell starts at 1 and becomes editable
                                    // through spreeds.
                                    if (k2 != 1)
                                    {
                                        for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                        {
                                            row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = "1";
                                            spreeds.Add(bandedGridView1.Bands[k2].Columns[c3].FieldName);
                                        }
                                    }
                                    #endregion
                                    break;
                                // The Greek rows and Delta Amount get random starting numbers in
                                // both cells of every pair, the summary included.
                                default://gerek
                                    #region
                                    for (int c3 = 0; c3 < bandedGridView1.Bands[k2].Columns.Count; c3 = c3 + 2)
                                    {
                                        row[bandedGridView1.Bands[k2].Columns[c3].FieldName] = r.NextDouble().ToString("N4");
                                        row[bandedGridView1.Bands[k2].Columns[c3 + 1].FieldName] = r.NextDouble().ToString("N4");
                                    }
                                    #endregion
                                    break;
                            }
                            #endregion
                        }
                    }
                    #endregion

                    // The section index, read by CustomDrawGroupRow to choose the caption.
                    row["GroupName"] = c2;
                    dt.Rows.Add(row);
                }
                c2 += 1;
            }
            // Maps a row name to the field names a user may edit in that row, for isEditBool.
            // Delta Amount shares the Vol list. Both depo rows use rds, because isEditBool folds
            // every name containing colDepo into colDepo.
            dicEditInt.Add(colVol, vegas);
            dicEditInt.Add(colForward, forwards);
            dicEditInt.Add(colPoints, points);
            dicEditInt.Add(colDepo, rds);
            dicEditInt.Add(colDelta, deltas);
            dicEditInt.Add(colDeltaAmount, vegas);
            dicEditInt.Add(colVolSpreed, spreeds);
            // The order matters. setGreeks("") runs before setPrice and setPremium because it
            // calls calP for each pair, which prices the band quotes those two read. The table is
            // bound to the grid only after every value is written.
            ChanagedColumnEdit();
            setDirection();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllStrike();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setPrice(ccy + PriceType);
            setPremium(ccy);
            setAllDeltaAmountByDeltaAndNotional(true);
            CalFwd(SelectPair);
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            // Opens all five sections, so every row is visible after a build.
            this.bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// Vol Surface and Points are editable in the summary band's first column. Nothing is
        /// listed for its second column.
        /// </summary>
        void setDefaultEditColumn()
        {
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);
        }

        /// <summary>
        /// 计算price
        /// </summary>
        public override void setPrice(string ccy)
        {
            // rows1 holds the inputs that getPricingData reads. Both Select and row["name"] reach
            // the Name column, because DataTable column lookup falls back to a case-insensitive
            // match.
            DataRow[] rows1 = dt.Select("name='Spot' or name ='Price' or name ='Strike' or name='Direction'");//修改datarow
            DataRow[] rows2 = dt.Select("name='Price'");
            if (rows2 == null)
                return;
            if (rows2.Count() <= 0)
                return;
            DataRow pricerow = rows2[0];
            int length = bandedGridView1.Bands.Count;
            int s = 1;
            // Single-option types price the summary band as well (start at 1). Any other type
            // starts at band 2 and leaves the summary to setSumPrice.
            if (OptionType != _vanilla && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch" && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
                s = 2;
            bool tips = false;
            for (int i = s; i < length; i++)
            {//column
                for (int k = 0; k < bandedGridView1.Bands[i].Columns.Count; k = k + 2)
                {
                    DevExpress.XtraGrid.Columns.GridColumn column0 = bandedGridView1.Bands[i].Columns[k];
                    DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[i].Columns[k + 1];
                    PricingData pricingData = getPricingData(rows1, column0, column1);
                    // With an empty argument, the unit comes from the first pair read and then
                    // stays for every later pair, because ccy is no longer empty.
                    if (string.IsNullOrEmpty(ccy))
                        ccy = pricingData.PriceType;
                    double did = 0;
                    string key = bandedGridView1.Bands[i].Name;
                    // A band with no premium priced (calP) ends the whole pass here, including setSumPrice.
                    PricPo pricPo = getPricPo(key);
                    if (pricPo == null)
                        return;
                    double s1 = 0;
                    double s2 = 0;
                    // Bid and ask are priced separately from the band's quote, so each cell pair
                    // shows a two-way price.
                    s1 = calPrice(pricPo.Bid, ccy, pricingData);
                    s2 = calPrice(pricPo.Ask, ccy, pricingData);
                    PricPo p = new PricPo();
                    p.Bid = s1;
                    p.Ask = s2;
                    // Keeps the priced pair under colPrice plus the band index, for example
                    // colPrice + "2" for the original order band.
                    addPricPo(colPrice + i.ToString(), p);

                    tips = pricingData.PriceType.Contains("Pips");
                    // Both cells are written with four decimals whether or not the unit is Pips.
                    pricerow[column0.FieldName] = tips ? toFormat(s1, 4) : toFormat(s1, 4);
                    pricerow[column1.FieldName] = tips ? toFormat(s2, 4) : toFormat(s2, 4);
                }
            }
            // Runs only if every band had a quote, because a missing one returns earlier.
            setSumPrice();
        }


        /// <summary>
        /// 计算greek
        /// </summary>
        public override void setGreeks(string param)
        {

            // Cleared on every call, so dicVega holds only this pass's values.
            dicVega = new Dictionary<string, double>();
            double gamma = 0;
            double theta = 0;
            double volga = 0;
            double rho = 0;
            string baseCcy = SelectPair.Split('/')[0];
            string ccy = SelectPair.Split('/')[1];

            DataRow[] rows2 = dt.Select("name='Call/Put' or name='Expire Date'or name='Spot' or name='Strike'or name='" + baseCcy + " Depo%' or name='" + ccy + " Depo%' or name='Vol %' or name='Direction' or name='Payoff'");//修改datarow
            DataRow[] rows1 = dt.Select("name ='Gamma' or name ='Theta' or name ='Vega'or name='Delta %'  or name ='Premium'  or name='Volga' or name ='Rho'");
            int length = bandedGridView1.Bands.Count;
            int s = 1;
            // Same start-band rule as setPrice: single-option types include the summary band.
            if (OptionType != _vanilla && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch" && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
                s = 2;
            for (int i = s; i < length; i++)
            {//column
                for (int k = 0; k < bandedGridView1.Bands[i].Columns.Count; k = k + 2)
                {
                    DevExpress.XtraGrid.Columns.GridColumn column0 = bandedGridView1.Bands[i].Columns[k];
                    DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[i].Columns[k + 1];
                    PricingData pricingData = getPricingData(rows2, column0, column1);
                    FxArguments arg = new FxArguments();
                    arg.OptionType = UIOptionType;
                    // The band's Name, used to key this band's Vega.
                    string key3 = getBandKey(i);
                    arg.Type = pricingData.CPType;
                    // Trade date is today as yyyyMMdd. The expiry loses its "/" and "-"
                    // separators, which gives yyyyMMdd when the cell holds yyyy/MM/dd or
                    // yyyy-MM-dd.
                    arg.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                    arg.ExpiryDate = pricingData.ExpireDate.Replace("/", "").Replace("-", "");
                    arg.K = pricingData.Strike;
                    arg.S = pricingData.Spot;
                    arg.Pair = SelectPair;
                    arg.rd = pricingData.Rd;
                    arg.rf = pricingData.Rf;
                    arg.V = pricingData.V;
                    // The Payoff value read by getPricingData is passed to the pricer as the
                    // notional amount.
                    arg.NotionalAmount = pricingData.Payoff;


                    // The pricer is fetched from the Spring container under "FxOptionPricing" for
                    // every pair.
                    IFxOptionPricing option = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
                    FxGreeks allg = new FxGreeks();
                    // The direction text must exactly match a DealDirection member name, or
                    // Enum.Parse throws ArgumentException.
                    arg.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pricingData.Direction);

                    allg = option.CalAll(arg);

                    // An argument other than "P" (in any case) prices the pair's premium with the
                    // strike just used.
                    if (param.ToUpper() != "P")
                    {
                        calP(pricingData, pricingData.Strike, i);
                    }
                    //set value
                    foreach (DataRow row in rows1)
                    {
                        string name = row["name"]?.ToString() ?? "";
                        switch (name)
                        {
                            case colGamma:
                                // Each Greek is rounded to four places before being added, so the
                                // summary is a sum of rounded values. A NaN Greek is shown as
                                // 0.0000.
                                gamma += toDouble(allg.Gamma, 4);
                                row[column0.FieldName] = double.IsNaN(allg.Gamma) ? "0.0000" : toFormat(allg.Gamma, 4);
                                break;
                            case colTheta:
                                theta += toDouble(allg.Theta, 4);
                                row[column0.FieldName] = double.IsNaN(allg.Theta) ? "0.0000" : toFormat(allg.Theta, 4);
                                break;
                            case colVega:
                                // Vega is not written to the grid here. Each pair overwrites its
                                // band's entry, so the last pair in a band wins.
                                if (dicVega.ContainsKey(key3 + colVega))
                                    dicVega[key3 + colVega] = toDouble(allg.Vega, 8);
                                else
                                    dicVega.Add(key3 + colVega, toDouble(allg.Vega, 8));
                                break;
                            case colVolga:
                                volga += toDouble(allg.Volga, 4);
                                row[column0.FieldName] = double.IsNaN(allg.Volga) ? "0.0000" : toFormat(allg.Volga, 4);
                                break;
                            case colRho:
                                rho += toDouble(allg.Rho, 4);
                                row[column0.FieldName] = double.IsNaN(allg.Rho) ? "0.0000" : toFormat(allg.Rho, 4);
                                break;
                        }

                    }
                }
            }
            // Only multi-leg types get totals, written into the summary's Leg0 cell. Single-option
            // types have already priced the summary band as a pair of its own.
            if (OptionType != _vanilla && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch" && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
            {
                string leg0 = "Leg0";
                foreach (DataRow row in rows1)
                {
                    string name = row["name"]?.ToString() ?? "";
                    switch (name)
                    {
                        case colGamma:
                            row[leg0] = double.IsNaN(gamma) ? "0.0000" : toStr(gamma, 4);
                            break;
                        case colTheta:
                            row[leg0] = double.IsNaN(theta) ? "0.0000" : toStr(theta, 4);
                            break;
                        case colVolga:
                            row[leg0] = double.IsNaN(volga) ? "0.0000" : toStr(volga, 4);
                            break;
                        case colRho:
                            row[leg0] = double.IsNaN(rho) ? "0.0000" : toStr(rho, 4);
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// 计算premium
        /// </summary>
        public override void setPremium(string ccy)
        {
            string baseccy = SelectPair.Split('/')[0];
            string ccy2 = SelectPair.Split('/')[1];
            DataRow[] rows1 = dt.Select(String.Format("name ='{0}' or name = '{1}' or name ='{2}' or name='{3}' or name='{4}' or name='{5}'", colSpot, colStrike, colNotional, colDirection, colPremium, colPayOff));//修改datarow
            DataRow[] rows2 = dt.Select("name='Premium'");//修改datarow
            if (rows2 == null)
                return;
            if (rows2.Count() <= 0)
                return;
            DataRow premiumrow = rows2[0];
            int length = bandedGridView1.Bands.Count;
            int s = 1;
            if (OptionType != _vanilla && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch" && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
                s = 2;
            for (int i = s; i < length; i++)
            {

                for (int k = 0; k < bandedGridView1.Bands[i].Columns.Count; k = k + 2)
                {
                    DevExpress.XtraGrid.Columns.GridColumn column0 = bandedGridView1.Bands[i].Columns[k];
                    DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[i].Columns[k + 1];
                    PricingData pricingData = getPricingData(rows1, column0, column1);
                    // As in setPrice, the first pair's premium currency is used for all later
                    // pairs when the argument is empty.
                    if (string.IsNullOrEmpty(ccy))
                        ccy = pricingData.PremiumCcy;
                    string key = bandedGridView1.Bands[i].Name;
                    PricPo pricPo = getPricPo(key);
                    // A band with no premium priced (calP) ends the pass here, so setSumPremium does not
                    // run.
                    if (pricPo == null)
                        return;

                    double s1 = 0;
                    double s2 = 0;
                    s1 = calPremium(pricPo.Bid, ccy, pricingData);
                    s2 = calPremium(pricPo.Ask, ccy, pricingData);

                    premiumrow[column0.FieldName] = string.Format("{0:N}", s1);
                    premiumrow[column1.FieldName] = string.Format("{0:N}", s2);
                }
            }
            setSumPremium();
        }

        /// <summary>
        /// Builds the summary premium for multi-leg types from bands 2 onwards. It rewrites each
        /// pair's bid and ask from getPricingData and adds or subtracts them by leg direction and
        /// CustomerType. Single-option types leave the summary untouched here.
        /// </summary>
        public override void setSumPremium()
        {
            string baseccy = SelectPair.Split('/')[0];
            string ccy2 = SelectPair.Split('/')[1];
            
            // Same inputs as setPremium minus the payoff row. The Premium row written by
            // setPremium is read back through getPricingData.
            DataRow[] rows1 = dt.Select(String.Format("name ='{0}' or name = '{1}' or name ='{2}' or name='{3}' or name='{4}'", colSpot, colStrike, colNotional, colDirection, colPremium));//修改datarow
            DataRow[] rows2 = dt.Select("name='Premium'");//修改datarow
            if (rows2 == null)
                return;
            if (rows2.Count() <= 0)
                return;
            DataRow premiumrow = rows2[0];
            int length = bandedGridView1.Bands.Count;
            // Starts at the original order band. The summary band is the output, never an input.
            int s = 2;
            double bid = 0;
            double ask = 0;
            string direction = "";
            if (OptionType != _vanilla && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch" && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
            {
                for (int i = s; i < length; i++)
                {
                    for (int k = 0; k < bandedGridView1.Bands[i].Columns.Count; k = k + 2)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn column0 = bandedGridView1.Bands[i].Columns[k];
                        DevExpress.XtraGrid.Columns.GridColumn column1 = bandedGridView1.Bands[i].Columns[k + 1];
                        PricingData pricingData = getPricingData(rows1, column0, column1);
                        string ccy = pricingData.PremiumCcy;
                        double s1 = 0;
                        double s2 = 0;

                        s1 = pricingData.BPremium;
                        s2 = pricingData.APremium;



                        premiumrow[column0.FieldName] = string.Format("{0:N}", s1);
                        premiumrow[column1.FieldName] = string.Format("{0:N}", s2);
                        if (OptionType != _vanilla && OptionType != "One Touch" && OptionType != "No Touch" && OptionType != "Double No Touch" && OptionType != "Standard Barrier" && OptionType != "Double Barrier" && OptionType != "KIKO Barrier" && OptionType != "Digital")
                        {
                            // The summary's orientation is decided again for each pair of band 2,
                            // so the last pair there sets it. A bank that buys or a client that
                            // sells gives Bid; anything else gives Sell.
                            if (i == 2)
                                if ((pricingData.Direction.Contains("Buy") && CustomerType == "Bank") || (pricingData.Direction.Contains("Sell") && CustomerType == "Client"))
                                    direction = "Bid";
                                else
                                    direction = "Sell";
                            // For Bank, a bought leg adds bid and ask, and a sold leg subtracts
                            // crosswise (bid −= ask, ask −= bid). For Client, a bought leg adds
                            // crosswise and a sold leg subtracts straight. Example with Bank:
                            // original Buy at 100/120 and hedge Sell at 100/120 give bid 100 − 120
                            // = −20 and ask 120 − 100 = 20.
                            if (CustomerType == "Bank")
                            {
                                if (pricingData.Direction.Contains("Buy"))
                                {

                                    bid += s1;
                                    ask += s2;

                                }
                                else
                                {
                                    bid -= s2;
                                    ask -= s1;

                                }
                            }
                            else
                            {
                                if (pricingData.Direction.Contains("Buy"))
                                {
                                    bid += s2;
                                    ask += s1;

                                }
                                else
                                {
                                    bid -= s1;
                                    ask -= s2;

                                }
                            }
                        }
                    }
                    // Written after each band, so the final summary includes all bands. Sell swaps
                    // the two cells and puts ask first. In the example above the orientation is
                    // Bid, so the summary shows −20.00 and 20.00.
                    if (direction == "Sell")
                    {
                        premiumrow[bandedGridView1.Bands[1].Columns[0].FieldName] = string.Format("{0:N}", ask);
                        premiumrow[bandedGridView1.Bands[1].Columns[1].FieldName] = string.Format("{0:N}", bid);
                    }
                    else
                    {
                        premiumrow[bandedGridView1.Bands[1].Columns[0].FieldName] = string.Format("{0:N}", bid);
                        premiumrow[bandedGridView1.Bands[1].Columns[1].FieldName] = string.Format("{0:N}", ask);
                    }
                }
            }
        }


        /// <summary>
        /// Turns DBTime into a yyyyMMdd integer and asks the service to advance it by the tenor for
        /// ccy, with "." turned into "/". It returns the result as yyyy/MM/dd. A failed parse
        /// leaves the integer at 0. The local dt hides the table field of the same name.
        /// </summary>
        private string calValueDate(string tenor, string ccy)
        {
            string date = "";
            DateTime dt = Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI.BasePricingUI.DBTime;
            int iDT = 0;
            int.TryParse(dt.ToString("yyyyMMdd"), out iDT);
            dt = IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), iDT, tenor);
            date = dt.ToString("yyyy/MM/dd");
            return date;
        }
        /// <summary>
        /// Returns the short name of the pair's vol surface, or an empty string when there is none.
        /// In both cases it refreshes the surface combo from dicVolsurface when the pair is listed
        /// there.
        /// </summary>
        string getVolSurface(string pair)
        {

            DxVolsurface volSurface = IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (volSurface != null)
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                return volSurface.VolsurfaceShortname;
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
        /// Marshals to the UI thread when needed, then lists each surface's short name in order.
        /// </summary>
        void setComboxVolSurface(List<DxVolsurface> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<DxVolsurface>>(setComboxVolSurface), new object[] { list });
            }
            else
            {
                this.ricobVolSurface.Items.Clear();
                foreach (DxVolsurface p in list)
                    this.ricobVolSurface.Items.Add(p.VolsurfaceShortname);
            }
        }

        /// <summary>
        /// Marshals to the UI thread when needed. Currency and premium combos get the same list,
        /// base currency first.
        /// </summary>
        void setComboxCurrency(string[] strs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string[]>(setComboxCurrency), new object[] { strs });
            }
            else
            {
                this.ricobCurrency.Items.Clear();
                this.ricobPremium.Items.Clear();
                foreach (string s in strs)
                {
                    ricobCurrency.Items.Add(s);
                    ricobPremium.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// Relabels the Price row as s + " Pips" and reprices it when the row exists. It then
        /// replaces the price-unit choices with s + " %" and s + " Pips".
        /// </summary>
        void setComboxPrice(string s)
        {
            DataRow[] rows2 = dt.Select("name='Price'");
            if (rows2 != null && rows2.Count() > 0)
            {
                rows2[0][1] = s + PriceType;
                setPrice(s + PriceType);
            }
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

        private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            GridColumn column = bandedGridView1.FocusedColumn;
        }
        private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            ComboBoxEdit c = sender as ComboBoxEdit;
            string s = c.Text;
            DataRow row = dt.Rows[rowHandle];
            int b3 = bandedGridView1.Bands.Count;
        }

        /// <summary>
        /// Writes the chosen Full or Mid into the focused row's Leg0 cell and applies it through
        /// setFullMidChanged. Spot and Points also pass it to setForwordType. The selected row
        /// handle is mapped to its data-source index because dt.Rows is indexed that way.
        /// </summary>
        private void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow row = dt.Rows[rowHandle];
            string name = row["name"]?.ToString() ?? "";
            ComboBoxEdit c = sender as ComboBoxEdit;
            string s = c.Text;
            row["Leg0"] = s;
            setFullMidChanged(name, s);
            if (name == colSpot || name == colPoints)
                setForwordType(name, s);
            gridControl1.RefreshDataSource();

        }

        /// <summary>
        /// Acts only on the Premium row. It sets the unit, switches the Price unit list to the same
        /// currency (which also reprices), recomputes premiums and redraws.
        /// </summary>
        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            string name = dt.Rows[rowHandle]["name"]?.ToString() ?? "";
            ComboBoxEdit c = sender as ComboBoxEdit;
            string s = c.Text;
            if (name == colPremium)
            {
                dt.Rows[rowHandle][1] = s;
                setComboxPrice(s);
                setPremium(s);
                gridControl1.RefreshDataSource();
            }

        }

        /// <summary>
        /// Applies to the Price row whatever row is focused, because setPrice always writes that
        /// row.
        /// </summary>
        private void ricobPrice_EditValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit c = sender as ComboBoxEdit;
            string s = c.Text;
            setPrice(s);
            gridControl1.RefreshDataSource();
        }
        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow row = dt.Rows[rowHandle];
        }
        private void riBtnRefresh_Click(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            LoadStatus = true;
            int rowHandle = this.bandedGridView1.GetSelectedRows()[0];
            rowHandle = this.bandedGridView1.GetDataSourceRowIndex(rowHandle);
            string s = dt.Rows[rowHandle]["Name"].ToString();
            int b3 = bandedGridView1.Bands.Count;
        }

        /// <summary>
        /// 刷新整行数据，根据pair调整dt
        /// </summary>
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the bands and the whole table for the new pair. setDataTable starts with
            // fresh maps, so changed-cell marks from the old table are dropped.
            ComboBoxEdit c = sender as ComboBoxEdit;
            string s = c.Text;
            SelectPair = s;
            loadUI(OptionType, legNum);

        }

        private void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {
        }
        private void ricobDirect_EditValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit c = sender as ComboBoxEdit;
            int index = c.SelectedIndex;

            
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

        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void ricobType_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void ricobData_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// GroupName holds the section index from setDataTable. Indexes 0 to 4 map to fixed
        /// captions, and any other value keeps the default group text.
        /// </summary>
        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info == null) return;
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
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
        }
        private void bandedGridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
        }
        private void bandedGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void bandedGridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
        }
        /// <summary>
        /// Colours cells by role. Solve-target rows are red with white text, cells isEditBool
        /// rejects get the style's back colour, and cells recorded in dicCellChanged are teal.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Group rows have negative handles and no table row behind them.
            if (e.RowHandle < 0)
                return;

            // The Name and Name1 columns in band 0 are never given solve-target or editability
            // colours.
            GridColumn column0 = bandedGridView1.Bands[0].Columns[0];
            GridColumn column1 = bandedGridView1.Bands[0].Columns[1];
            int rowHandle = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[rowHandle]["name"]?.ToString() ?? "";
            if (e.Column != column0 && e.Column != column1)
            {
                // Only the row that matches the chosen target is highlighted. Each target maps to
                // exactly one row name.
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
                else if (!isEditBool(rowHandle, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            }
            // Checked after the solve-target colours, so a changed cell's teal replaces red.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name))
                {
                    foreach (string s in dicCellChanged[name])
                    {
                        if (e.Column.FieldName == s)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 更改颜色
        /// </summary>
        /// <param name="RowHandle"></param>
        /// <param name="gc"></param>
        /// <returns></returns>
        private bool isEditBool(int RowHandle, DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            bool c = false;

            DataRow row = dt.Rows[RowHandle];
            string name = row["name"]?.ToString() ?? "";
            GridBand columnLocationBand = bandedGridView1.Bands[1];
            if (name.Contains(colDepo))
                name = colDepo;
            // A DeltaAmount target is not in this list, so it falls through to the summary and
            // dicEditInt checks.
            if (solveTarge == SolveTargeType.Volatility || solveTarge == SolveTargeType.Strike || solveTarge == SolveTargeType.Notional)
            {
                c = ColumnEditAble(name, gc);
                return c;
            }
            else if (gc == columnLocationBand.Columns[0] && editName1.Contains(name))
            {
                c = true;
                return c;
            }
            else if (gc == columnLocationBand.Columns[1] && editName2.Contains(name))
            {
                c = true;
                return c;
            }
            if (dicEditInt.ContainsKey(name))
            {
                List<string> s = dicEditInt[name];
                foreach (string s1 in s)
                {
                    // bandedGridView1.Columns is indexed by field name, which works because
                    // createBandGridColumn registered every band column with the view.
                    if (gc == bandedGridView1.Columns[s1])
                    {
                        c = true;
                        return c;
                    }
                }
            }
            return c;
        }

        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
        }

        /// <summary>
        /// Draws merged cells over the grid after each paint. Nothing is drawn before Load creates
        /// the painter or while there are no bands.
        /// </summary>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            if (myGridPainter == null)
                return;
            if (bandedGridView1.Bands == null || (bandedGridView1.Bands != null && bandedGridView1.Bands.Count == 0))
                return;
            int rownumber = 0;
            foreach (DataRow r in dt.Rows)
            {
                string s = r["Name"].ToString();
                // rownumber is the table position. GetRowHandle turns it into the view's handle,
                // which the merged cell needs.
                int rowHandle = bandedGridView1.GetRowHandle(rownumber);
                int s2 = bandedGridView1.Bands.Count;
                for (int s4 = 1; s4 < s2; s4++)
                {
                    // Rows outside this list show one value per leg, so each pair of columns in
                    // bands 1 onwards is drawn as one merged cell.
                    if (s != colVolSpreed && s != colStrike && s != colNotional && s != colPricingDate && s != colDirection && s != colCallPut && s != colExpireDate && s != colType && s != colVol && s != colPrice && s != colPremium && s != colBarrier)
                    {
                        for (int i = 0; i < bandedGridView1.Bands[s4].Columns.Count; i = i + 2)
                        {
                            MyMergedCell cell = new MyMergedCell(rowHandle, bandedGridView1.Bands[s4].Columns[i],
                           bandedGridView1.Bands[s4].Columns[i + 1]);
                            this.myGridPainter.DrawMergedCell(cell, e);
                        }
                    }
                }
                // For all but these six rows, the Name and Name1 cells of band 0 are merged into
                // one label.
                if (s != colPremium
                   && s != colSpot
                   && s != colPrice
                   && s != colForward
                   && s != colVol
                   && s != colDelta)
                {
                    MyMergedCell cell = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[0],
                           bandedGridView1.Bands[0].Columns[1]);
                    this.myGridPainter.DrawMergedCell(cell, e);
                }
                // These six rows keep a separate second label cell (such as the Price unit or the
                // Delta "Fwd"), so each band-0 column is drawn on its own.
                if (s == colVol
                    || s == colPremium
                    || s == colPrice
                    || s == colForward
                      || s == colSpot
                  || s == colDelta)
                {
                    MyMergedCell cell = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[0],
                           bandedGridView1.Bands[0].Columns[0]);
                    this.myGridPainter.DrawMergedCell(cell, e);
                    MyMergedCell cell2 = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[1],
                            bandedGridView1.Bands[0].Columns[1]);
                    this.myGridPainter.DrawMergedCell(cell2, e);
                }
                rownumber++;
            }



        }

        /// <summary>
        /// Any focus change relocks the column opened for editing.
        /// </summary>
        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }
        /// <summary>
        /// A click tries to unlock the clicked cell.
        /// </summary>
        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }
        /// <summary>
        /// Columns are locked by default. This unlocks the focused column only when isEditBool
        /// allows the selected row's cell, and remembers the column in editingColumn for
        /// EndEditing.
        /// </summary>
        private void BeginEditing()
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            // Needs at least the name band and the summary band.
            if (bandedGridView1.Bands == null || (bandedGridView1.Bands != null && bandedGridView1.Bands.Count <= 1))
                return;
            GridColumn column = bandedGridView1.FocusedColumn;
            GridBand columnLocationBand = bandedGridView1.Bands[1];
            if (column != null)
            {
                int rowHandle = bandedGridView1.GetSelectedRows()[0];
                rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
                this.rowHandle = rowHandle;
                if (isEditBool(this.rowHandle, column))
                {
                    editingColumn = column;
                    column.OptionsColumn.AllowEdit = true;
                    bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }
        }
        /// <summary>
        /// Relocks the remembered column, or the focused one when none is remembered, if it is one
        /// of the first two columns of any band from 1 onwards. It then redraws that cell and
        /// clears the row index.
        /// </summary>
        private void EndEditing()
        {
            GridColumn column = editingColumn ?? bandedGridView1.FocusedColumn;
            if (bandedGridView1.Bands == null || (bandedGridView1.Bands != null && bandedGridView1.Bands.Count <= 1))
                return;
            if (bandedGridView1.GetSelectedRows().Length != 0)
            {
                int s2 = bandedGridView1.Bands.Count;

                for (int s4 = 1; s4 < s2; s4++)
                {
                    GridBand columnLocationBand = bandedGridView1.Bands[s4];
                    if (column != null && (column == columnLocationBand.Columns[0] || column == columnLocationBand.Columns[1]))
                    {
                        // Relocking also turns the focused-cell highlight off again.
                        column.OptionsColumn.AllowEdit = false;
                        editingColumn = null;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int rowHandle = bandedGridView1.GetSelectedRows()[0];
                        rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
                        this.rowHandle = rowHandle;
                        bandedGridView1.RefreshRowCell(this.rowHandle, column);
                        this.rowHandle = -1;
                    }
                }
            }
        }
        /// <summary>
        /// Copies the combo text into SolveTarge, whose setter refreshes the grid.
        /// </summary>
        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            SolveTarge = (cobSolveTarget as ComboBoxEdit).Text;
        }
      
        /// <summary>
        /// A right-click in the band header panel, on any band except the one named gridBand1 or
        /// captioned Leg0, stores that band and opens the Add/Delete Leg menu at the cursor.
        /// </summary>
        private void bandedGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            BandedGridHitInfo hitInfo = bandedGridView1.CalcHitInfo(e.Location);
            if (hitInfo == null)
                return;
            if (hitInfo.InBandPanel && e.Button == MouseButtons.Right && hitInfo.Band.Name != "gridBand1" && hitInfo.Band.Caption != "Leg0")
            {
                selectGridBand = hitInfo.Band;
                popupMenu1.ShowPopup(MousePosition);
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
        }
        private void Publish_Click(object sender, EventArgs e)
        {
        }
        void insetCombined()
        {
        }
        private void SaveAs_Click(object sender, EventArgs e)
        {
            insetCombined();
    
        }

        /// <summary>
        /// Marshals to the UI thread when needed. With Bank the items are "Bank Buy" and "Bank
        /// Sell", the same spaced form that setDirection writes.
        /// </summary>
        void setComboxDirection(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(setComboxDirection), new object[] { s });
            }
            else
            {
                this.ricobSide.Items.Clear();
                this.ricobSide.Items.Add(s + " Buy");
                this.ricobSide.Items.Add(s + " Sell");
            }
        }

        /// <summary>
        /// Rewrites the Direction row in the spaced CustomerType + " Buy"/" Sell" form, with the
        /// pattern chosen by OptionType. Each pattern reads one cell to decide whether the position
        /// buys and sets the other cells from it. Types not listed, and a table without a Direction
        /// row, are left as they are.
        /// </summary>
        void setDirection()
        {
            if (dt != null && dt.Rows.Count>0)
            {

                DataRow[] rows2 = dt.Select("name='Direction'");
                if (rows2 == null)
                    return;
                if (rows2.Count() <= 0)
                    return;
                DataRow row = rows2[0];

                // Plain Vanilla reads and rewrites only index 2. Any text containing Buy counts as
                // a buy.
                if (OptionType == _vanilla)
                {
                    string val = row[2]?.ToString() ?? "";
                    if (val.Contains("Buy"))
                        row[2] = CustomerType + " Buy";
                    else
                        row[2] = CustomerType + " Sell";

                }
                else if (OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
                {
                    // Butterfly patterns read index 4. Indexes 4 and 10 get that side and 6 and 8
                    // the opposite one. For example, with Bank and "BankBuy" at 4, indexes 4 and
                    // 10 become "Bank Buy" and 6 and 8 become "Bank Sell".
                    string val = row[4]?.ToString() ?? "";
                    if (val.Contains("Buy"))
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
                else if (OptionType == "Risk Reversal" || OptionType == "Call/Put Spread" || OptionType == "Participating Forward")
                {
                    // Two-leg spread types read index 4 and give index 6 the opposite side.
                    string val = row[4]?.ToString() ?? "";
                    if (val.Contains("Buy"))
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
                else if (OptionType == "Straddle" || OptionType == "Strangle")
                {
                    // Straddle and Strangle give index 4 and index 6 the same side.
                    string val = row[4]?.ToString() ?? "";
                    if (val.Contains("Buy"))
                    {
                        row[4] = row[6] = CustomerType + " Buy";
                    }
                    else
                    {
                        row[4] = row[6] = CustomerType + " Sell";
                    }

                }
            }
        }

        /// <summary>
        /// Releases the components container and what was built on it before the base class
        /// disposes.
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
        /// Creates the container that the constructor needs for the popup menu and bar manager, so
        /// it must run before they are built.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

    }
}
