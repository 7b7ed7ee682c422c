/*
 * Shows and edits the pricing inputs and results of one digital FX option leg in a DevExpress
 * banded grid. The grid is backed by a DataTable whose rows are named fields, such as Spot,
 * Strike, Vol and Premium, grouped into five sections. On Load the pair and tenor lists are
 * filled, and setDataTable builds the rows and runs the base-class recalculation chain. A user
 * edit is first checked in bandedGridView1_ValidatingEditor, which sets the shared iw flag.
 * bandedGridView1_CellValueChanged runs only when iw is true and LoadStatus is false; it
 * dispatches on the row name, records the changed cell for highlighting and raises UIValueChanged
 * with getPayoffPo().
 */
using Brivalin.UI.Loading;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.DAL.Interface;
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
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Grid layout: band 0 holds the Name and Name1 label columns, and each band from index 1 holds
    /// a Leg and an NGridColumn value column for one leg. Cell editing is switched on per click by
    /// BeginEditing and off by EndEditing, and isEditBool decides which row and column pairs may
    /// open.
    /// </summary>
    public class DigitalUI : BasePricingUI
    {
        /// <summary>
        /// 根据专属字段实现某些行显示下拉框
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> dicNames;

        /// <summary>
        /// Pricing service used for decimal places, value dates, rates and vol surfaces. It is set
        /// through the IFxoPricingToolBLLService property and must be in place before Load, because
        /// setDataTable and the refresh handlers call it without a null check.
        /// </summary>
        private IFxoPricingToolBLLService iFxoPricingToolBLLService;

        // 记录一个字段，表示哪个值是用户输入的，求解文字控件需要
        private string solveTarge;

        /// <summary>
        /// Repository editors handed to individual cells by bandedGridView1_CustomRowCellEdit. Each
        /// one is created and configured in the constructor and registered in
        /// gridControl1.RepositoryItems.
        /// </summary>
        private RepositoryItemComboBox ricobSide;
        private RepositoryItemComboBox ricobCallPut;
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
        private RepositoryItemTextEdit ritePayoff;
        private RepositoryItemComboBox ricobDeltaType;

        /// <summary>
        /// Always reports Digital. The setter ignores the value it is given and pins the base
        /// property to Digital as well.
        /// </summary>
        public override Ats.Foundation.Common.FxOptionPricing.Model.OptionType UIOptionType
        {
            get
            {
                return Ats.Foundation.Common.FxOptionPricing.Model.OptionType.Digital;
            }
            set
            {
                base.UIOptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.Digital;
            }
        }

        /// <summary>
        /// Draws merged cells in gridControl1_Paint. It is created in the Load handler, so Paint
        /// events that arrive before Load return without drawing merged cells.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.Utils.MyGridPainter myGridPainter = null;

        /// <summary>
        /// Overlay shown over the grid while CellValueChanged and the tenor handler recalculate;
        /// setUIStatus shows and hides it.
        /// </summary>
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();

        /// <summary>
        /// Local alias for the inherited grid control. bandedGridView1, SendToCombined,
        /// cobSolveTarget and RefreshMktData below also alias inherited controls under the names
        /// used throughout this class.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1
        {
            get { return base.GridCongrol; }
        }

        public DevExpress.XtraEditors.SimpleButton SendToCombined
        {
            get { return base.SendToCombined; }
        }

        /// <summary>
        ///  货币组合输入框加写权限控制
        /// </summary>
        private List<string> editName1 = null;

        /// <summary>
        /// editName1 lists the row names editable in the first leg band's column 0, and editName2
        /// those editable in its column 1. setDefaultEditColumn fills both lists, and isEditBool
        /// reads them when no back-solve target is active.
        /// </summary>
        private List<string> editName2 = null;

        /// <summary>
        /// 缓存产品类型字段
        /// </summary>
        private string optionType = "";

        /// <summary>
        /// Pair in BASE/QUOTE form, such as USD/CNY. Code below splits it on '/' and takes [0] as
        /// the buy currency and [1] as the sell currency, so the value must contain '/'.
        /// </summary>
        public override string SelectPair
        {
            get { return base.SelectPair; }
            set
            {
                base.SelectPair = value;
            }
        }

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

        // spot date
        private string SpotDate_Pair = "";

        // 客户类型
        private string customerType = "Bank";

        /// <summary>
        /// True while loadUI or riBtnRefresh_Click write to the table, so
        /// bandedGridView1_CellValueChanged ignores those programmatic changes.
        /// </summary>
        private bool LoadStatus = false;

        /// <summary>
        /// Initial Leg0 text of the Spot, Points, Forward and deposit rows when the table is built.
        /// </summary>
        private string FullMid = "Mid";

        /// <summary>
        /// Price unit suffix including its leading space. It is appended to a currency to give
        /// labels such as 'CNY Pips', which match the items setComboxPrice puts into ricobPrice.
        /// </summary>
        private string PriceType = " Pips";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rebuilds the side combo first, and stops there when no table exists yet. Otherwise the
        /// Direction row keeps its Buy or Sell side but takes the new prefix. ChanagedColumnEdit
        /// runs again, price and premium are recomputed, and listeners receive the new payoff.
        /// </summary>
        public override string CustomerType
        {
            get { return customerType; }
            set
            {
                customerType = value;
                setComboxDirection(customerType);
                if (dt == null || dt.Rows.Count == 0) return;
                setDirection();
                ChanagedColumnEdit();
                setPrice("");
                setPremium("");
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
        }

        public override string OptionType
        {
            get { return optionType; }
            set { optionType = value; }
        }

        private DevExpress.XtraEditors.ComboBoxEdit cobSolveTarget
        {
            get { return base.SolveTarget; }
        }

        public override DevExpress.XtraEditors.SimpleButton RefreshMktData
        {
            get { return base.RefreshMktData; }
        }

        /// <summary>
        /// Builds the grid editors in code, not in InitializeComponent. Each repository item is
        /// configured between the BeginInit and EndInit calls so its property changes apply as one
        /// batch. After that the grid events, the Load handler and the inherited buttons are wired
        /// up.
        /// </summary>
        public DigitalUI()
        {
            InitializeComponent();
            SerializableAppearanceObject appearanceDate = new SerializableAppearanceObject();
            SerializableAppearanceObject appearanceRefresh = new SerializableAppearanceObject();
            SerializableAppearanceObject appearanceTime = new SerializableAppearanceObject();
            ricobSide = new RepositoryItemComboBox();
            ricobCallPut = new RepositoryItemComboBox();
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
            ritePayoff = new RepositoryItemTextEdit();
            ricobDeltaType = new RepositoryItemComboBox();

            // Column headers, the group panel and the row indicator are hidden, so the band-0 Name
            // columns act as the row headers of this form-like grid.
            gridControl1.MainView = bandedGridView1;
            bandedGridView1.GridControl = gridControl1;
            bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            bandedGridView1.Name = "bandedGridView1";
            bandedGridView1.OptionsView.ColumnAutoWidth = false;
            bandedGridView1.OptionsView.ShowColumnHeaders = false;
            bandedGridView1.OptionsView.ShowGroupPanel = false;
            bandedGridView1.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            bandedGridView1.OptionsView.ShowIndicator = false;
            // ValidatingEditor runs before an edited value is posted and sets iw. CellValueChanged
            // then does the recalculation, CustomDrawCell colours cells, and CustomDrawGroupRow
            // titles the sections.
            bandedGridView1.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(bandedGridView1_CustomDrawGroupRow);
            bandedGridView1.CellValueChanged += new CellValueChangedEventHandler(bandedGridView1_CellValueChanged);
            bandedGridView1.CellValueChanging += new CellValueChangedEventHandler(bandedGridView1_CellValueChanging);
            bandedGridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(bandedGridView1_CustomDrawCell);
            bandedGridView1.KeyPress += new KeyPressEventHandler(bandedGridView1_KeyPress);
            bandedGridView1.ValidatingEditor += new BaseContainerValidateEditorEventHandler(bandedGridView1_ValidatingEditor);

            ((System.ComponentModel.ISupportInitialize)(gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobSide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobCallPut)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(ritePayoff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ricobDeltaType)).BeginInit();
            this.SuspendLayout();

            // ricobSide
            ricobSide.AutoHeight = false;
            ricobSide.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Fixed labels until setComboxDirection replaces them with the customer-type prefix
            // when CustomerType is set.
            ricobSide.Items.AddRange(new object[] { "Clients Buy", "Clients Sell" });
            ricobSide.Name = "ricobSide";
            ricobSide.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobSide.EditValueChanged += new EventHandler(ricobSide_EditValueChanged);

            // ricobCallPut
            ricobCallPut.AutoHeight = false;
            ricobCallPut.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });
            ricobCallPut.Name = "ricobCallPut";
            ricobCallPut.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobCallPut.EditValueChanged += new EventHandler(ricobCallPut_EditValueChanged);

            // ricobData
            ricobData.AutoHeight = false;
            appearanceDate.Options.UseTextOptions = true;
            // Date editor used for the Pricing Date Leg0 cell and for the Expire Date NGridColumn
            // cell. Its change handler acts only on the Expire Date row.
            ricobData.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, (Image)null, new KeyShortcut(Keys.None), appearanceDate, "", null, (SuperToolTip)null, true) });
            ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            ricobData.DisplayFormat.FormatType = FormatType.DateTime;
            ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            ricobData.EditFormat.FormatType = FormatType.DateTime;
            ricobData.Mask.EditMask = "yyyy/MM/dd";
            ricobData.Name = "ricobData";
            ricobData.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            ricobData.EditValueChanged += new EventHandler(ricobData_EditValueChanged);

            // ricobPair
            ricobPair.AutoHeight = false;
            ricobPair.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Initial entries only; on Load, setComboxPair replaces them with the configured pair
            // list.
            ricobPair.Items.AddRange(new object[] { "USD/CNY", "EUR/USD" });
            ricobPair.Name = "ricobPair";
            ricobPair.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobPair.EditValueChanged += new EventHandler(ricobPair_EditValueChanged);

            // riBtnRefresh
            riBtnRefresh.AutoHeight = false;
            // Glyph button placed in the Name1 cells of the Spot, Forward and Vol rows.
            // PricingUI_MainColorChanged swaps its image to match the theme.
            riBtnRefresh.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2, new KeyShortcut(Keys.None), appearanceRefresh, "", null, (SuperToolTip)null, true) });
            riBtnRefresh.Name = "riBtnRefresh";
            riBtnRefresh.TextEditStyle = TextEditStyles.DisableTextEditor;
            riBtnRefresh.Click += new EventHandler(riBtnRefresh_Click);

            // ricobCurrency
            ricobCurrency.AutoHeight = false;
            ricobCurrency.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Replaced on every table build by setComboxCurrency with the buy and sell currencies
            // of the pair.
            ricobCurrency.Items.AddRange(new object[] { "USD", "CNY" });
            ricobCurrency.Name = "ricobCurrency";
            ricobCurrency.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobCurrency.EditValueChanged += new EventHandler(ricobCurrency_EditValueChanged);

            // ricobPrice
            ricobPrice.AutoHeight = false;
            ricobPrice.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Starts empty; setComboxPrice fills it with '<ccy> %' and '<ccy> Pips' for the
            // current currency.
            ricobPrice.Name = "ricobPrice";
            ricobPrice.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobPrice.EditValueChanged += new EventHandler(ricobPrice_EditValueChanged);

            // ricobPremium
            ricobPremium.AutoHeight = false;
            ricobPremium.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            ricobPremium.Name = "ricobPremium";
            ricobPremium.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobPremium.EditValueChanged += new EventHandler(ricobPremium_EditValueChanged);

            // riTime
            riTime.AutoHeight = false;
            appearanceTime.Options.UseTextOptions = true;
            // Time editor for the Pricing Date time cell. It has no change handler, so edits go to
            // CellValueChanged, which rewrites them as HH:mm.
            riTime.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, (Image)null, new KeyShortcut(Keys.None), appearanceTime, "", null, (SuperToolTip)null, true) });
            riTime.DisplayFormat.FormatString = "HH:mm";
            riTime.DisplayFormat.FormatType = FormatType.DateTime;
            riTime.EditFormat.FormatString = "HH:mm";
            riTime.EditFormat.FormatType = FormatType.DateTime;
            riTime.Mask.EditMask = "HH:mm";
            riTime.Name = "riTime";

            // ricobFullMid
            ricobFullMid.AutoHeight = false;
            ricobFullMid.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // fullMids comes from the base class. checkText treats a row whose Leg0 equals
            // fullMids[0] as a two-sided 'bid/ask' entry.
            ricobFullMid.Items.AddRange(fullMids);
            ricobFullMid.Name = "ricobFullMid";
            ricobFullMid.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobFullMid.EditValueChanged += new EventHandler(ricobFullMid_EditValueChanged);

            // ricobTenors
            ricobTenors.AutoHeight = false;
            ricobTenors.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Initial entries only; on Load, setComboxTemors replaces them with the tenor names
            // from the definition list.
            ricobTenors.Items.AddRange(new object[] { "2D", "1M", "2M" });
            ricobTenors.Name = "ricobTenors";
            ricobTenors.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobTenors.EditValueChanged += new EventHandler(ricobTenors_EditValueChanged);

            // ricobEuropean
            ricobEuropean.AutoHeight = false;
            ricobEuropean.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Only European is offered, and no change handler is attached, so the Type row's Leg0
            // cell has one fixed choice.
            ricobEuropean.Items.AddRange(new object[] { "European" });
            ricobEuropean.Name = "ricobEuropean";
            ricobEuropean.TextEditStyle = TextEditStyles.HideTextEditor;

            // ricobVolSurface
            ricobVolSurface.AutoHeight = false;
            ricobVolSurface.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            ricobVolSurface.Name = "ricobVolSurface";
            ricobVolSurface.TextEditStyle = TextEditStyles.HideTextEditor;

            // ricobStrikeType
            ricobStrikeType.AutoHeight = false;
            ricobStrikeType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // The item texts colSpot, colForward and DNS are the exact strings that
            // ricobStrikeType_EditValueChanged compares against.
            ricobStrikeType.Items.AddRange(new object[] { colSpot, colForward, "DNS" });
            ricobStrikeType.Name = "ricobStrikeType";
            ricobStrikeType.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobStrikeType.EditValueChanged += new EventHandler(ricobStrikeType_EditValueChanged);

            // ritePayoff
            ritePayoff.AutoHeight = false;
            ritePayoff.Name = "ritePayoff";
            // The payoff text editor expands the letters M, K and B into zeros through
            // riteNotional_KeyPress.
            ritePayoff.KeyPress += new KeyPressEventHandler(riteNotional_KeyPress);

            // ricobDeltaType
            ricobDeltaType.AutoHeight = false;
            ricobDeltaType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Delta type choices; a pick is passed straight to setAllDelta by
            // ricobDeltaType_EditValueChanged.
            ricobDeltaType.Items.AddRange(new object[] { colSpot, "Fwd" });
            ricobDeltaType.Name = "ricobDeltaType";
            ricobDeltaType.TextEditStyle = TextEditStyles.HideTextEditor;
            ricobDeltaType.EditValueChanged += new EventHandler(ricobDeltaType_EditValueChanged);

            // Registers the view and every repository item with the grid, so CustomRowCellEdit can
            // hand them out per cell.
            gridControl1.ViewCollection.AddRange(new BaseView[] { bandedGridView1 });
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
                ricobSide, ricobCallPut, ricobData, ricobPair, riBtnRefresh, ricobCurrency, ricobPrice, ricobPremium,
                riTime, ricobFullMid, ricobTenors, ricobEuropean, ricobVolSurface, ricobStrikeType, ritePayoff, ricobDeltaType });

            ((System.ComponentModel.ISupportInitialize)(gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobCallPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobData.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobPair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riBtnRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobPremium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobFullMid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobTenors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobEuropean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobVolSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobStrikeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ritePayoff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobDeltaType)).EndInit();
            this.ResumeLayout(false);

            SendToCombined.Visible = false;
            base.MainColorChanged += new SimpleStr(PricingUI_MainColorChanged);
            // The table is built when Load fires, not in the constructor, so the pricing service,
            // pair list and tenor list must be in place by then.
            Load += new EventHandler(VanillaUI_Load);
            bandedGridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(bandedGridView1_CustomRowCellEdit);
            gridControl1.Paint += new PaintEventHandler(gridControl1_Paint);
            bandedGridView1.Click += new EventHandler(bandedGridView1_Click);
            bandedGridView1.FocusedColumnChanged += new FocusedColumnChangedEventHandler(bandedGridView1_FocusedColumnChanged);
            bandedGridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);
            cobSolveTarget.EditValueChanged += new EventHandler(cobSolveTarget_EditValueChanged);
            SendToCombined.Click += new EventHandler(SendToCombined_Click);
            RefreshMktData.Click += new EventHandler(RefreshMktData_Click);
        }

        /// <summary>
        /// 刷新市场数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshMktData_Click(object sender, EventArgs e)
        {
            // Reloads market data for the whole ticket. Spot goes back to the mid from getMidPric
            // and the pricing date to the current time. Points and deposit rows are set to Mid,
            // rates are fetched again for the current expiry, and the full chain reruns. Entries
            // for the refreshed rows are then removed from dicCellChanged so their teal highlight
            // clears. The Spot row is read as spotRows[0] with no length check.
            int dps = iFxoPricingToolBLLService.getDps(SelectPair);
            // A dps of 0 from the service falls back to 5 decimal places. The same fallback
            // appears wherever getDps is called.
            dps = dps == 0 ? 5 : dps;
            DataRow[] spotRows = dt.Select("name='Spot'");
            PricPo modelPo = getMidPric(SelectPair);
            spotRows[0]["Leg0"] = "Mid";
            spotRows[0]["NGridColumn0"] = toStr(modelPo.Mid, dps);
            addPricPo(colSpot, modelPo);
            DataRow[] exDateRows = dt.Select("name ='Pricing Date'");
            if (exDateRows != null && exDateRows.Count() > 0)
            {
                exDateRows[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                exDateRows[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
            }
            // Clears the highlight of Spot and Pricing Date, since those cells now hold refreshed
            // values rather than user edits.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(colSpot))
                {
                    dicCellChanged.Remove(colSpot);
                }
                if (dicCellChanged.ContainsKey(colPricingDate)) dicCellChanged.Remove(colPricingDate);
            }

            // For USD/CNY, buy is USD and sell is CNY. The select below matches the Points row and
            // the two currency-prefixed deposit rows.
            string buy = SelectPair.Split('/')[0];
            string sell = SelectPair.Split('/')[1];
            DataRow[] rows = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, buy + colDepo, sell + colDepo));
            foreach (DataRow dr in rows)
            {
                dr["Leg0"] = "Mid";
            }
            DataRow[] fwdSpotRows = dt.Select(string.Format("name='{0}'", colSpot));
            setForwordType(colSpot, fwdSpotRows[0]["Leg0"]?.ToString() ?? "");
            // The calls run in the same order as at the end of setDataTable: rates, forwards,
            // points, vol, greeks, delta, vega, price, premium, then delta amount.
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
                if (dicCellChanged.ContainsKey(buy + colDepo))
                {
                    dicCellChanged.Remove(buy + colDepo);
                }
                if (dicCellChanged.ContainsKey(sell + colDepo))
                {
                    dicCellChanged.Remove(sell + colDepo);
                }
            }
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }

        public override event SimpleObj ToCombinedValue;

        /// <summary>
        /// Packages the pair, a detached copy of the table, the leg count, and the cached quotes
        /// and vegas into a CombinedPo for ToCombinedValue listeners. legNum is Bands.Count minus
        /// one because band 0 holds the labels; one leg band gives 1.
        /// </summary>
        private void SendToCombined_Click(object sender, EventArgs e)
        {
            CombinedPo combinePo = new CombinedPo();
            combinePo.selctPair = SelectPair;
            combinePo.dt = getDataTable();
            combinePo.legNum = bandedGridView1.Bands.Count - 1;
            combinePo.dicPricPo = dicPricPo;
            combinePo.dicVega = dicVega;
            if (ToCombinedValue != null) ToCombinedValue(combinePo);
        }

        /// <summary>
        /// setComboxPair runs first because it chooses SelectPair, which loadUI splits into
        /// currencies. The painter is created last, so merged-cell drawing starts only after the
        /// table is bound.
        /// </summary>
        private void VanillaUI_Load(object sender, EventArgs e)
        {
            setComboxPair(FxoPairList);
            setComboxTemors(TenorsList);
            loadUI();
            myGridPainter = new MyGridPainter(bandedGridView1);
        }

        /// <summary>
        /// The theme name is compared in lower case. Names other than black and white leave the
        /// refresh glyph unchanged.
        /// </summary>
        private void PricingUI_MainColorChanged(string str)
        {
            string sStr = str.ToLower();
            switch (sStr)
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
        /// 缓存一个变动数据的字典，用于次数数值变动和底色改变
        /// </summary>
        /// <param name="leg"></param>
        private void setDataTable(int leg)
        {
            // Rebuilds the whole ticket from scratch: a fresh table and caches, columns for the
            // leg count, one row per name in dicNames with its defaults, editable-cell lists in
            // dicEditInt, then the recalculation chain and the bind. With leg 1 the columns are
            // Name(0), Name1(1), Leg0(2), NGridColumn0(3) and GroupName(4), which is why rows are
            // written by index below.
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, System.Collections.Generic.List<string>>();
            setDefaultEditColumn();

            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            if (leg == 1)
            {
                dt.Columns.Add("Leg0", typeof(string));
                dt.Columns.Add("NGridColumn0", typeof(string));
            }
            dt.Columns.Add("GroupName", typeof(string));

            dicNames = new Dictionary<string, System.Collections.Generic.List<string>>();

            List<string> dicList1 = new List<string>();
            dicList1.Add(colPricingDate);
            dicList1.Add(colPair);
            dicList1.Add(colSpot);
            dicList1.Add(colSpotDate);
            dicList1.Add(colType);
            dicList1.Add(colExpireDate);
            dicList1.Add(colDirection);
            dicList1.Add(colCallPut);
            dicList1.Add(colStrike);
            dicList1.Add(colPayOff);
            dicNames.Add("Basis Terms", dicList1);

            List<string> dicList2 = new List<string>();
            dicList2.Add(colVolSurface);
            dicList2.Add(colPoints);
            dicList2.Add(colForward);
            dicList2.Add("Depo%1");
            dicList2.Add("Depo%2");
            dicNames.Add("Market Data", dicList2);

            List<string> dicList3 = new List<string>();
            dicList3.Add(colVolSpreed);
            dicNames.Add("Spread Data", dicList3);

            List<string> dicList4 = new List<string>();
            dicList4.Add(colGamma);
            dicList4.Add(colTheta);
            dicList4.Add(colVega);
            dicList4.Add(colVolga);
            dicList4.Add(colRho);
            dicNames.Add("Greeks", dicList4);

            List<string> dicList5 = new List<string>();
            dicList5.Add("model");
            dicList5.Add(colVol);
            dicList5.Add(colPrice);
            dicList5.Add(colPremium);
            dicList5.Add(colDelta);
            dicList5.Add(colDeltaAmount);
            dicNames.Add("Result", dicList5);



            // Runs before the row loop, whose Spread Data case reads and rescales bidVolModifier
            // and askVolModifier.
            initPriceModifier(SelectPair);

            Random ran = new Random();
            string buy = SelectPair.Split('/')[0];
            string sell = SelectPair.Split('/')[1];
            // Spot value date of the buy currency, USD for USD/CNY.
            SpotDate_Pair = calValueDate("SPOT", buy);

            // The mid quote is stored under Spot in dicPricPo. It also seeds the Spot value cell
            // and the Strike Leg0 cell.
            PricPo modelPo = getMidPric(SelectPair);
            dicPricPo.Add(colSpot, modelPo);

            int col_num = bandedGridView1.Bands.Count;
            InitExperityDate(buy);
            // The default expiry is the 6M tenor. The same date is used to fetch the rates and to
            // fill the Expire Date row.
            string expDate = CalExperityDate(buy, "6M");
            InterestRate rdfPo = getRdRf(SelectPair, expDate);
            int dps = iFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            setComboxCurrency(new string[] { buy, sell });
            int num1 = 0;
            // tem is 10 to the power dps, so 4 decimals give 10000. The Spread Data case divides
            // the vol modifiers by it.
            double tem = Math.Pow(10, dps);
            List<string> pointss = new List<string>();
            List<string> forwards = new List<string>();
            List<string> vols = new List<string>();
            List<string> prices = new List<string>();
            List<string> depos = new List<string>();
            List<string> deltcs = new List<string>();
            List<string> volms = new List<string>();
            // num1 is shared by every row of one dicNames entry and rises by one per entry. This
            // gives GroupName values 0 to 4, which bandedGridView1_CustomDrawGroupRow turns into
            // section titles.
            foreach (string key in dicNames.Keys)
            {
                foreach (string str in dicNames[key])
                {
                    DataRow dr = dt.NewRow();
                    // Depo%1 and Depo%2 become the buy and sell currency deposit rows, prefixed
                    // USD and CNY for USD/CNY.
                    if (str == "Depo%1") dr[0] = buy + colDepo;
                    else if (str == "Depo%2") dr[0] = sell + colDepo;
                    else dr[0] = str;

                    // The Price row is not yet in dt at this point, so setComboxPrice only refills
                    // the unit combo. The row's Name1 label comes from the line above it.
                    if (str == colPrice)
                    {
                        dr[1] = sell + PriceType;
                        setComboxPrice(sell);
                    }
                    else if (str == colPremium)
                        dr[1] = sell;
                    else
                        dr[1] = "";

                    // The Delta row's Name1 starts as Fwd, one of the ricobDeltaType choices.
                    if (str == colDelta)
                    {
                        dr[0] = str;
                        dr[1] = "Fwd";
                    }

                    // indexs is the column just before GroupName. For one leg it is 3, so the
                    // section number goes into column 4.
                    int indexs = 0;
                    if (leg == 1)
                        indexs = 3;
                    else indexs = leg * 2 + 1;

                    // Direction, Call/Put, Strike and Payoff carry only the first leg's Leg0 and
                    // NGridColumn0 cells, written by position. Each registers exactly those two
                    // fields as editable in dicEditInt.
                    if (str == colDirection)
                    {
                        List<string> list = new List<string>();
                        dr[2] = CustomerType + " Buy";
                        dr[3] = buy;
                        list.Add("Leg0");
                        list.Add("NGridColumn0");
                        dicEditInt.Add(colDirection, list);
                    }
                    else if (str == colCallPut)
                    {
                        List<string> list = new List<string>();
                        dr[2] = buy;
                        dr[3] = "Call";
                        list.Add("Leg0");
                        list.Add("NGridColumn0");
                        dicEditInt.Add(str, list);
                    }
                    else if (str == colStrike)
                    {
                        List<string> list = new List<string>();
                        // Strike starts at the mid spot, with ATMF as the quote text in the second
                        // cell.
                        dr[2] = modelPo.Mid;
                        dr[3] = "ATMF";
                        list.Add("Leg0");
                        list.Add("NGridColumn0");
                        dicEditInt.Add(str, list);
                    }
                    else if (str == colPayOff)
                    {
                        // Default payoff of one million, formatted with group separators, for
                        // example 1,000,000.00 under en-US. The payoff validator strips commas
                        // before matching.
                        string tem1 = String.Format("{0:N}", 1000000);
                        List<string> list = new List<string>();
                        dr[2] = buy;
                        dr[3] = tem1;
                        list.Add("Leg0");
                        list.Add("NGridColumn0");
                        dicEditInt.Add(str, list);
                    }
                    else
                    {
                        // Every other row fills both cells of each leg band from index 1. Some
                        // cases record field names in the lists that are later registered in
                        // dicEditInt.
                        for (int i = 1; i < col_num; i++)
                        {
                            GridColumn gc1 = bandedGridView1.Bands[i].Columns[0];
                            GridColumn gc2 = bandedGridView1.Bands[i].Columns[1];
                            switch (str)
                            {
                                case colPricingDate:
                                    // Only the first leg band gets the current date and time;
                                    // other legs stay blank.
                                    if (i == 1)
                                    {
                                        dr[gc1.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        dr[gc2.FieldName] = DateTime.Now.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        dr[gc1.FieldName] = "";
                                        dr[gc2.FieldName] = "";
                                    }
                                    break;

                                case colPair:
                                    dr[gc1.FieldName] = SelectPair;
                                    break;

                                case colSpotDate:
                                    dr[gc1.FieldName] = SpotDate_Pair;
                                    break;

                                case colType:
                                    dr[gc1.FieldName] = "European";
                                    dr[gc2.FieldName] = "Digital";
                                    break;

                                case colSpot:
                                    dr[gc1.FieldName] = FullMid;
                                    dr[gc2.FieldName] = toStr(modelPo.Mid, dps);
                                    break;

                                case colExpireDate:
                                    dr[gc1.FieldName] = "6M";
                                    dr[gc2.FieldName] = expDate;
                                    break;

                                case "model":
                                    dr[gc1.FieldName] = "Black-Scholes";
                                    break;

                                case colVolSurface:
                                    dr[gc1.FieldName] = getVolSurface(SelectPair);
                                    break;

                                case "Depo%1":
                                    dr[gc1.FieldName] = FullMid;
                                    // The buy-currency deposit row holds Rf and the sell-currency
                                    // row holds Rd, both at five decimals.
                                    dr[gc2.FieldName] = toFormat(rdfPo.Rf, 5);
                                    depos.Add(gc2.FieldName);
                                    break;

                                case "Depo%2":
                                    dr[gc1.FieldName] = FullMid;
                                    dr[gc2.FieldName] = toFormat(rdfPo.Rd, 5);
                                    // Both deposit cases add the NGridColumn field of the same
                                    // band, so the check keeps each field in depos once.
                                    if (!depos.Contains(gc2.FieldName)) depos.Add(gc2.FieldName);
                                    break;

                                // Points, Forward, Vol, Price, Delta and the default rows receive
                                // Random.NextDouble values at this stage, formatted to 5 or dps
                                // decimals.
                                case colPoints:
                                    dr[gc1.FieldName] = FullMid;
                                    dr[gc2.FieldName] = ran.NextDouble().ToString("N5");
                                    pointss.Add(gc1.FieldName);
                                    pointss.Add(gc2.FieldName);
                                    break;

                                case colForward:
                                    dr[gc1.FieldName] = FullMid;
                                    dr[gc2.FieldName] = ran.NextDouble().ToString("N" + dps);
                                    forwards.Add(gc2.FieldName);
                                    break;

                                case colVol:
                                    dr[gc1.FieldName] = ran.NextDouble().ToString("N5");
                                    dr[gc2.FieldName] = ran.NextDouble().ToString("N5");
                                    vols.Add(gc1.FieldName);
                                    vols.Add(gc2.FieldName);
                                    break;

                                case colPrice:
                                    dr[gc1.FieldName] = ran.NextDouble().ToString("N" + dps);
                                    dr[gc2.FieldName] = ran.NextDouble().ToString("N" + dps);
                                    prices.Add(gc1.FieldName);
                                    prices.Add(gc2.FieldName);
                                    break;

                                case colDelta:
                                    dr[gc1.FieldName] = ran.NextDouble().ToString("N5");
                                    dr[gc2.FieldName] = ran.NextDouble().ToString("N5");
                                    deltcs.Add(gc1.FieldName);
                                    deltcs.Add(gc2.FieldName);
                                    break;

                                case colVolSpreed:
                                    // Scales each modifier by 100 / 10^dps. With dps 4, a modifier
                                    // of 50 becomes 50 / 10000 * 100 = 0.5. The fields themselves
                                    // are overwritten, once per leg band.
                                    bidVolModifier = bidVolModifier / tem * 100;
                                    askVolModifier = askVolModifier / tem * 100;
                                    dr[gc1.FieldName] = bidVolModifier.ToString("N5");
                                    dr[gc2.FieldName] = askVolModifier.ToString("N5");
                                    volms.Add(gc1.FieldName);
                                    volms.Add(gc2.FieldName);
                                    break;

                                default:
                                    dr[gc1.FieldName] = ran.NextDouble().ToString("N" + dps);
                                    dr[gc2.FieldName] = ran.NextDouble().ToString("N" + dps);
                                    break;
                            }
                        }
                    }

                    // Writes the section number into the GroupName column.
                    dr[indexs + 1] = num1;
                    dt.Rows.Add(dr);
                }
                num1++;
            }
            // Each list maps a row name to the field names a user may edit. DeltaAmount and Vega
            // reuse the Vol list, so they open in the same two columns as Vol.
            dicEditInt.Add(colVol, vols);
            dicEditInt.Add(colPrice, prices);
            dicEditInt.Add(colForward, forwards);
            dicEditInt.Add(colPoints, pointss);
            // depos holds the deposit rate columns, so the "Depo%" entry opens them through
            // dicEditInt. In isEditBool, deposit rows get their first-band column 0 through editName1.
            dicEditInt.Add("Depo%", depos);
            dicEditInt.Add(colDelta, deltcs);
            dicEditInt.Add(colDeltaAmount, vols);
            dicEditInt.Add(colVolSpreed, volms);
            dicEditInt.Add(colVega, vols);

            // The chain runs once the table is filled. The data source is bound only afterwards,
            // so the grid first shows the computed values.
            ChanagedColumnEdit();
            setDirection();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllStrike();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setPrice(sell + PriceType);
            setPremium(sell);
            setAllDeltaAmountByDeltaAndNotional(true);
            CalFwd(SelectPair);
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            // Expands all sections so every row is visible.
            bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// 设置权限特殊输入列的名称
        /// </summary>
        private void setDefaultEditColumn()
        {
            // Both lists are recreated rather than appended to, so a rebuild leaves no duplicates.
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colPair);
            editName1.Add(colSpot);
            editName1.Add(colExpireDate);
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);
            editName1.Add("Depo%");
            editName2.Add(colSpot);
            editName2.Add(colExpireDate);
        }


        /// <summary>
        /// 重绘合并单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            // Draws merged cells after the grid paints. Rows are walked in data-source order, and
            // GetRowHandle maps each index to its row handle. For most rows, each leg band's Leg
            // and NGridColumn cells are drawn as one cell. Rows in the long exclusion list keep
            // two cells, and Points, Forward, Spot and deposit rows merge only in bands after the
            // first. In band 0, Name and Name1 merge unless the row has a Name1 editor, in which
            // case each cell is drawn on its own.
            if (myGridPainter == null) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0) return;
            int baseNum = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr["Name"].ToString();
                int rowHandle = bandedGridView1.GetRowHandle(baseNum);
                int countCol = bandedGridView1.Bands.Count;
                for (int i = 1; i < countCol; i++)
                {
                    if (name != colVolSpreed && name != colStrike && name != colPayOff && name != colPricingDate && name != colDirection && name != colCallPut && name != colSpot && name != colExpireDate
                        && name != colType && name != colPoints && name != colForward && !name.Contains("Depo") && name != colVol && name != colPrice && name != colPremium)
                    {
                        MyMergedCell dateInCell = new MyMergedCell(rowHandle, bandedGridView1.Bands[i].Columns[0], bandedGridView1.Bands[i].Columns[1]);
                        myGridPainter.DrawMergedCell(dateInCell, e);
                    }
                    //画出points和forward相关行列
                    if ((name == colPoints || name == colForward || name == colSpot || name.Contains("Depo")) && i != 1)
                    {
                        MyMergedCell ex = new MyMergedCell(rowHandle, bandedGridView1.Bands[i].Columns[0], bandedGridView1.Bands[i].Columns[1]);
                        myGridPainter.DrawMergedCell(ex, e);
                    }
                }
                //py
                if (name != colPremium && name != colSpot && name != colPrice && name != colForward && name != colVol && name != colDelta)
                {
                    MyMergedCell pyCell = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(pyCell, e);
                }

                if (name == colVol || name == colPremium || name == colPrice || name == colForward || name == colSpot || name == colDelta)
                {
                    MyMergedCell vp = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[0]);
                    myGridPainter.DrawMergedCell(vp, e);
                    MyMergedCell vp1 = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[1], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(vp1, e);
                }

                baseNum++;
            }

           
        }

        /// <summary>
        /// 动态载入不同格子的编辑控件
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Chooses an editor per cell from the row name and the column kind; unlisted cells
            // keep the column's default editor. Leg cells get pair, date, tenor, side, currency,
            // type or vol-surface combos. Points, Forward and deposit rows get ricobFullMid only
            // in Leg0. Name1 cells get refresh buttons or unit combos. NGridColumn cells get time,
            // call/put, date, currency or payoff editors.
            if (e.RowHandle < 0) return;
            int handSourceHand = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[handSourceHand]["Name"].ToString();
            if (e.Column.FieldName.Contains("Leg"))
            {
                //设置可以选择的格子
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

                    case colCallPut:
                    case colPayOff:
                        e.RepositoryItem = ricobCurrency;
                        break;

                    case colSpot:
                        e.RepositoryItem = ricobFullMid;
                        break;

                    case colVolSurface:
                        e.RepositoryItem = ricobVolSurface;
                        break;
                }

                if (e.Column.FieldName == "Leg0")
                {
                    if (name == colPoints || name == colForward) e.RepositoryItem = ricobFullMid;
                    else if (name.Contains(colDepo))
                    {
                        e.RepositoryItem = ricobFullMid;
                    }
                }
            }
            else if (e.Column.FieldName == "Name1")
            {
                //设置可以选择的格子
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
                //设置可以选择的格子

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

                    case colPayOff://支持M，K，B动态输入
                        e.RepositoryItem = ritePayoff;
                        break;
                }
            }
        }

        private void ricobType_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds one leg band and its table with LoadStatus set, so cell-change events raised
        /// while filling are ignored, then sends the first payoff to listeners. A pair change calls
        /// it again and discards all earlier edits.
        /// </summary>
        private void loadUI()
        {
            LoadStatus = true;
            setBandedGridColumn(1);
            setDataTable(1);
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            LoadStatus = false;
        }

        /// <summary>
        /// Marshals the call to the UI thread when needed. true hides the loading overlay and false
        /// shows it over the grid, so callers pass false before a recalculation and true after it.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(setUIStatus), new object[] { status });
                return;
            }
            if (status)
            {
                loading.Hide();
            }
            else
            {
                loading.Show(gridControl1);
            }
        }
        //选择货币对
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            // Picking a pair rebuilds the table; values entered for the old pair are not carried
            // over.
            string pair = (sender as ComboBoxEdit).Text;
            SelectPair = pair;
            loadUI();
        }

      
        /// <summary>
        /// 动态设置下拉列表
        /// </summary>
        /// <param name="strs"></param>
        private delegate void setCombox(string[] strs);

        /// <summary>
        /// The currency combo and the premium currency combo both get the same list, such as USD
        /// and CNY.
        /// </summary>
        private void setComboxCurrency(string[] strs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setCombox(setComboxCurrency), new object[] { strs });
                return;
            }
            ricobCurrency.Items.Clear();
            ricobPremium.Items.Clear();
            foreach (string s in strs)
            {
                ricobCurrency.Items.Add(s);
                ricobPremium.Items.Add(s);
            }
        }

        private delegate void setList(List<FxoPair> pairs);

        /// <summary>
        /// Also chooses SelectPair: the first pair by default, USD/CNY when it appears anywhere in
        /// the list, and an empty string for an empty list.
        /// </summary>
        private void setComboxPair(List<FxoPair> pairs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setList(setComboxPair), new object[] { pairs });
                return;
            }
            ricobPair.Items.Clear();
            SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
            foreach (FxoPair po in pairs)
            {
                if (po.Pair == "USD/CNY") SelectPair = po.Pair;
                ricobPair.Items.Add(po.Pair);
            }
        }

        /// <summary>
        /// Leaving a row or a column locks the opened column again through EndEditing.
        /// </summary>
        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }

        /// <summary>
        /// AllowEdit is a column-wide flag, so it is switched on only after isEditBool approves the
        /// selected row and this column, and EndEditing switches it off at the next focus change.
        /// editingColumn remembers the opened column so EndEditing closes that one even after focus
        /// has moved. rowHandle stores the data-source index, not the view handle.
        /// </summary>
        private void BeginEditing()
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1) return;
            GridColumn gc1 = bandedGridView1.FocusedColumn;
            GridBand gb1 = bandedGridView1.Bands[1];
            if (gc1 != null)
            {
                int rowHandle = bandedGridView1.GetSelectedRows()[0];
                rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
                this.rowHandle = rowHandle;
                bool bl = isEditBool(this.rowHandle, gc1);
                if (bl)
                {
                    gc1.OptionsColumn.AllowEdit = true;
                    editingColumn = gc1;
                    bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }
        }

        /// <summary>
        /// Acts only when the column belongs to a leg band at index 1 or above. It locks that
        /// column, turns off the focused-cell appearance and repaints the cell, then resets
        /// rowHandle to -1.
        /// </summary>
        private void EndEditing()
        {
            GridColumn gc1 = editingColumn ?? bandedGridView1.FocusedColumn;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count <= 1) return;
            if (bandedGridView1.GetSelectedRows().Length != 0)
            {
                int countBand = bandedGridView1.Bands.Count;
                for (int i = 1; i < countBand; i++)
                {
                    GridBand gb1 = bandedGridView1.Bands[i];
                    if (gc1 != null && (gc1 == gb1.Columns[0] || gc1 == gb1.Columns[1]))
                    {
                        gc1.OptionsColumn.AllowEdit = false;
                        editingColumn = null;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int rowHandle = bandedGridView1.GetSelectedRows()[0];
                        rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
                        this.rowHandle = rowHandle;
                        bandedGridView1.RefreshRowCell(this.rowHandle, gc1);
                        this.rowHandle = -1;
                    }
                }
            }
        }

        /// <summary>
        /// rowHandle is the data-source index of the row being edited, or -1 when none is.
        /// editingColumn is the column BeginEditing opened.
        /// </summary>
        private int rowHandle = -1;
        private GridColumn editingColumn = null;

        /// <summary>
        /// 点击refresh刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void riBtnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh buttons in Name1 cells act on the selected row. Spot reloads the mid and
            // restamps the pricing date. Vol reruns everything that depends on vol. Forward resets
            // points and deposits to Mid and fetches rates again. LoadStatus stays true throughout
            // so these writes do not re-enter CellValueChanged, and each branch clears the
            // highlights of the rows it refreshed.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            LoadStatus = true;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            string name = dt.Rows[rowHandle]["Name"].ToString();
            if (name == colSpot)
            {
                PricPo modelPo = getMidPric(SelectPair);
                int dps = iFxoPricingToolBLLService.getDps(SelectPair);
                dps = dps == 0 ? 5 : dps;
                dt.Rows[rowHandle]["NGridColumn0"] = toStr(modelPo.Mid, dps);
                addPricPo(colSpot, modelPo);
                // The new mid is stored first, then Spot is switched to fullMids[1] and the
                // pricing date is stamped with the current time.
                dt.Rows[rowHandle]["Leg0"] = fullMids[1];
                setFullMidChanged(colSpot, fullMids[1]);
                DataRow[] exDateRows = dt.Select("name ='Pricing Date'");
                if (exDateRows != null && exDateRows.Count() > 0)
                {
                    exDateRows[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                    exDateRows[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
                }
                // After the new spot, the strike is set first, then vol, greeks, delta, vega,
                // price, premium and delta amount in that order.
                setAllStrike();
                setAllVol();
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
                    if (dicCellChanged.ContainsKey(colPricingDate)) dicCellChanged.Remove(colPricingDate);
                }
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
            else if (name == colVol)
            {
                setAllVol();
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
                    {
                        dicCellChanged.Remove(colVol);
                    }
                }
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
            else if (name == colForward)
            {
                string buy = SelectPair.Split('/')[0];
                string sell = SelectPair.Split('/')[1];

                DataRow[] rows = dt.Select(string.Format("name='{0}' or name ='{1}' or name ='{2}'", colPoints, buy + colDepo, sell + colDepo));
                foreach (DataRow dr in rows)
                {
                    dr["Leg0"] = "Mid";
                }
                DataRow[] spotRows = dt.Select(string.Format("name='{0}'", colSpot));
                setForwordType(colSpot, spotRows[0]["Leg0"]?.ToString() ?? "");
                setRefreshRdRf();
                setAllForwardByRdRf();
                setAllPointsdByForward();
                setPrice("");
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
                    if (dicCellChanged.ContainsKey(buy + colDepo))
                    {
                        dicCellChanged.Remove(buy + colDepo);
                    }
                    if (dicCellChanged.ContainsKey(sell + colDepo))
                    {
                        dicCellChanged.Remove(sell + colDepo);
                    }
                }
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }

            LoadStatus = false;
        }

        /// <summary>
        /// Fetches rates for the expiry in the first leg band's Expire Date NGridColumn, with
        /// slashes removed so yyyy/MM/dd becomes yyyyMMdd. It writes Rf into the buy-currency
        /// deposit row and Rd into the sell-currency deposit row for every leg band, at four
        /// decimals.
        /// </summary>
        private void setRefreshRdRf()
        {
            DataRow[] exDateRows = dt.Select("name ='Expire Date'");
            string exDate = exDateRows[0][bandedGridView1.Bands[1].Columns[1].FieldName]?.ToString() ?? "";
            InterestRate rdRfPo = getRdRf(SelectPair, exDate.Replace("/", ""));
            string pairBuy = SelectPair.Split('/')[0];
            string pairSell = SelectPair.Split('/')[1];
            int colNum = bandedGridView1.Bands.Count;
            PricPo RfPo = new PricPo() { Mid = rdRfPo.Rf, Bid = rdRfPo.Rf, Ask = rdRfPo.Rf };
            PricPo RdPo = new PricPo() { Mid = rdRfPo.Rd, Bid = rdRfPo.Rd, Ask = rdRfPo.Rd };
            DataRow[] drExDate = dt.Select(string.Format("name = '{0}{1}' or name='{2}{3}'", pairBuy, colDepo, pairSell, colDepo));

            for (int i = 1; i < colNum; i++)
            {
                GridColumn gc1 = bandedGridView1.Bands[i].Columns[0];
                GridColumn gc2 = bandedGridView1.Bands[i].Columns[1];

                foreach (DataRow dr in drExDate)
                {
                    string name = dr["name"]?.ToString() ?? "";

                    if (name == pairBuy + colDepo)
                    {
                        dr[gc2.FieldName] = toFormat(rdRfPo.Rf, 4);
                    }
                    else if (name == pairSell + colDepo)
                    {
                        dr[gc2.FieldName] = toFormat(rdRfPo.Rd, 4);
                    }
                }
            }
        }

        /// <summary>
        /// Packs the DB time into a yyyyMMdd integer and asks the service to advance it by the
        /// tenor for the currency, with dots replaced by slashes. The result is returned as
        /// yyyy/MM/dd. setDataTable calls it with SPOT and the buy currency.
        /// </summary>
        public virtual string calValueDate(string tenor, string ccy)
        {
            string valueDate = "";
            DateTime tradDate = DBTime;
            int traDate = 0;
            int.TryParse(tradDate.ToString("yyyyMMdd"), out traDate);
            tradDate = this.IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), traDate, tenor);
            valueDate = tradDate.ToString("yyyy/MM/dd");
            return valueDate;
        }

        /// <summary>
        /// Refills the vol-surface combo from dicVolsurface whenever the pair has entries there,
        /// whether or not the service finds a surface. Returns that surface's short name, or an
        /// empty string when the service returns null.
        /// </summary>
        public virtual string getVolSurface(string pair)
        {
            DxVolsurface povol = this.IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (povol != null)
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                return povol.VolsurfaceShortname;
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
        /// Marshals to the UI thread, then lists the surfaces by short name.
        /// </summary>
        private void setComboxVolSurface(List<DxVolsurface> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxVolSurface(setComboxVolSurface), new object[] { list });
                return;
            }
            ricobVolSurface.Items.Clear();
            foreach (DxVolsurface vol in list) ricobVolSurface.Items.Add(vol.VolsurfaceShortname);
        }

        //修改分组显示,行标题所在地
        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // The group value is the GroupName number written in setDataTable. Values 0 to 4
            // become section titles, and any other value keeps the default text.
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info != null)
            {
                var type = info.EditValue.ToString();
                switch (type)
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

        //自动刷新
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Returns early when nothing is selected, while LoadStatus is set, or when the last
            // validation left iw false, so only user edits that passed
            // bandedGridView1_ValidatingEditor recalculate. The changed field is added once to
            // dicCellChanged under the row name, and CustomDrawCell paints it teal until a refresh
            // removes it.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (LoadStatus) return;// 如果是加载ui时不让执行单元格改变的方法
            if (!iw)
                return;
            setUIStatus(false);
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr = dt.Rows[rowHandle];
            string name = dr["name"]?.ToString() ?? "";
            int countCol = bandedGridView1.Bands.Count;
            int dps = iFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            // index1 is the band of the edited column; the single-leg setters below use it.
            int index1 = getBandIndex(e.Column);
            int counts = 1;
            if (!dicCellChanged.ContainsKey(name))
            {
                List<string> list = new List<string>();
                list.Add(e.Column.FieldName);
                dicCellChanged.Add(name, list);
            }
            else
            {
                List<string> list = dicCellChanged[name];
                if (!list.Contains(e.Column.FieldName)) list.Add(e.Column.FieldName);
            }

            switch (name)
            {
                // DNS, or a number followed by one letter such as 25d after lower-casing, only
                // redoes greeks before the solve-target step. Any other strike text, such as a
                // plain price or ATMF, also redoes vol and delta first. The solve target then
                // decides what is back-solved: delta amount, notional, or vol for the shown strike
                // column.
                case colStrike:
                    StrikePriceOrType(e);
                    string tmpStrStrike = e.Value.ToString().ToLower();
                    Regex grStrike = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$"); //520.55B
                    if (tmpStrStrike == "dns" || grStrike.IsMatch(tmpStrStrike))
                    {
                        //重算me和premium
                        setGreeks("");
                    }
                    else
                    {
                        //重算vol me delta premium
                        //vol
                        setAllVol();
                        //me
                        setGreeks("");
                        setAllDelta("");
                    }
                    if (solveTarge == SolveTargeType.DeltaAmount)
                    {
                        setAllDeltaAmountByDeltaAndNotional(true);
                    }
                    else if (solveTarge == SolveTargeType.Notional)
                    {
                        //set notional
                        setNotionalByDetlaAmount(getBandIndex(e.Column));
                    }
                    else if (solveTarge == SolveTargeType.Volatility)
                    {
                        GridColumn gcStikc = getShowGridColumn(index1);
                        setVolByStrikeOrP(index1, gcStikc);
                    }
                    else
                    {
                        setAllDeltaAmountByDeltaAndNotional(true);
                    }
                    setVega();
                    setPrice("");
                    setPremium("");
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;

                // Only the value cell triggers this; a change to the Spot Leg0 choice goes through
                // ricobFullMid_EditValueChanged. The typed quote is stored by setPricePo, then
                // strikes, this leg's forward from points, vols and the later results follow.
                case colSpot:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        setPricePo(e.Value?.ToString() ?? "", colSpot, rowHandle);
                        setFullMidChanged(colSpot, "");
                        setAllStrike();
                        setForwardByPoints(index1);
                        setAllVol();
                        setGreeks("");
                        setDelta(index1);
                        setVega();
                        setPrice("");
                        setPremium("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        //刷新显示           
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;

                // With DeltaAmount as the target, delta amount is recomputed from delta and the
                // new notional. With Strike, delta amount stays fixed: delta is back-solved from
                // it, then the strike, vol and results follow. With any other target, the strike
                // stays and this leg's delta amount is recomputed. Vega is also redone when the
                // band name contains Leg2.
                case colPayOff:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        setNotional(e, rowHandle);
                        if (solveTarge == SolveTargeType.DeltaAmount)
                        {
                            //DeltaAmount和strike不变重算me、premium
                            setAllDeltaAmountByDeltaAndNotional(true);
                        }
                        else if (solveTarge == SolveTargeType.Strike)
                        {
                            //DeltaAmount不变,delta反重点数，strike反算，
                            //set strike
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), false);
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            //重算vol me delta premium  
                            setAllVol();
                            setGreeks("");
                            setVega();
                            setPrice("");
                        }
                        else
                        {
                            //strike不变重算delta、me、premium,DeltaAmount反算
                            //set DeltaAmount
                            setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        }
                        setPremium("");

                        string rowName = bandedGridView1.Bands[getBandIndex(e.Column)].Name;
                        if (rowName.Contains("Leg2")) setVega();
                        //刷新显示           
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;

                // Rewrites the date cell as yyyy/MM/dd or the time cell as HH:mm. Text that does
                // not parse is left as typed, and nothing else is recalculated.
                case colPricingDate:
                    GridColumn gcls = bandedGridView1.Bands[1].Columns[0];
                    GridColumn gcls1 = bandedGridView1.Bands[1].Columns[1];
                    DateTime dataTime = DateTime.Now;
                    if (e.Column == gcls)
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dataTime))
                        {
                            dr[gcls.FieldName] = dataTime.ToString("yyyy/MM/dd");
                        }
                    }
                    else
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dataTime))
                        {
                            dr[gcls1.FieldName] = dataTime.ToString("HH:mm");
                            gridControl1.RefreshDataSource();
                        }
                    }
                    break;

                // A date that does not parse stops here. Otherwise the date goes into the
                // NGridColumn of every leg band; rates and forwards for the new date are set by
                // ricobData_EditValueChanged.
                case colExpireDate:

                    DateTime eDate = DateTime.Now;
                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out eDate) == false)
                    {
                        break;
                    }
                    int bandCount = bandedGridView1.Bands.Count;
                    for (int i = 1; i < bandCount; i++)
                    {
                        GridColumn gcDate = bandedGridView1.Bands[i].Columns[1];
                        dr[gcDate.FieldName] = eDate.ToString("yyyy/MM/dd");
                    }
                    gridControl1.RefreshDataSource();
                    break;

                // Value cells only. The points text is normalised to 5 decimals, this leg's
                // forward is rebuilt from points and the strike from the forward, and then the
                // results follow.
                case colPoints:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        //点数
                        string str = ValueFormat(name, e.Value?.ToString() ?? "", 5);
                        dr[e.Column.FieldName] = str;
                        setPricePo(e.Value?.ToString() ?? "", colPoints, rowHandle);

                        setForwardByPoints(index1);

                        setStrikePriceByForward(index1);
                        setGreeks("");
                        setDelta(index1);
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;

                // Value cells only. The forward is normalised to dps decimals, this leg's points
                // are rebuilt from it, the strike follows the forward, and then the results
                // follow.
                case colForward:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        //forward                       
                        string str = ValueFormat(name, e.Value?.ToString() ?? "", dps);
                        dr[e.Column.FieldName] = str;
                        setPricePo(e.Value?.ToString() ?? "", colForward, rowHandle);

                        setPointsdByForward(index1);

                        setStrikePriceByForward(index1);
                        setGreeks("");
                        setDelta(index1);
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;

                // The vol is stored at 5 decimals and passed to ChangeVol as a 6-decimal double.
                // With Strike as the target the strike is back-solved from the vol; otherwise the
                // vol spread row is updated from it.
                case colVol:

                    dt.Rows[rowHandle][e.Column.FieldName] = toFormat(e.Value, 5);
                    ChangeVol(index1, toDouble(e.Value, 6), e.Column);

                    if (solveTarge == SolveTargeType.Strike)
                    {
                        setStrikeByPOrVol(index1, e.Column);
                    }
                    else
                    {
                        setVolSpreadbyVol(e.Column, toDouble(e.Value, 5));
                    }

                    setGreeks("");
                    setDelta(index1);
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;

                // Pips prices go through toFormat and percent prices through toStr, both at 5
                // decimals, chosen by whether Name1 contains Pips. Strike or vol is then
                // back-solved according to the solve target, or both when neither is the target,
                // and greeks run in P mode.
                case colPrice:
                    if (e.Column.FieldName.Contains("Leg") || e.Column.FieldName.Contains("NGridColumn"))
                    {
                        bool b = false;
                        if (dr["name1"].ToString().Contains("Pips")) b = true;
                        dr[e.Column.FieldName] = b ? toFormat(e.Value, 5) : toStr(e.Value, 5);
                        setPByPrice(index1, e.Column);
                        if (solveTarge == SolveTargeType.Strike)
                        {
                            setStrikeByPOrVol(index1, e.Column);
                        }
                        else if (solveTarge == SolveTargeType.Volatility)
                        {
                            setVolByStrikeOrP(index1, getShowGridColumn(index1));
                        }
                        else
                        {
                            setVolAndStrikePriceByP(index1, e.Column);
                        }
                        setGreeks("P");//$%表达不同质
                        setDelta(index1);
                        setVega();
                        setPremium("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();

                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;

                // The typed delta is read as a percent, so 25 becomes 0.25. Vol is solved in D
                // mode, then the strike for that delta, then the results and this leg's delta
                // amount.
                case colDelta:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dr[e.Column.FieldName] = toFormat(e.Value, 5);
                        //delta求解--修改,包含不变的变量
                        DataRow[] strikeRows = dt.Select(string.Format("name='{0}'  or name='{1}' or name='{2}' or name ='{3}' ",
                            colExpireDate, colStrike, colCallPut, colVolSpreed));
                        double tmpDc = 0;
                        Double.TryParse(e.Value?.ToString() ?? "", out tmpDc);
                        //vol求解--修改
                        setVol(tmpDc / 100, "D", getBandIndex(e.Column));
                        setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                        setGreeks("");
                        setVega();
                        setPrice("");
                        setPremium("");
                        setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;

                // Stored at 5 decimals. A Notional target back-solves the notional; a Strike
                // target back-solves delta, then strike and vol. Any other target only redoes the
                // premium.
                case colDeltaAmount:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        double tmpDA = 0;
                        Double.TryParse(e.Value?.ToString() ?? "", out tmpDA);
                        dr[e.Column.FieldName] = toFormat(tmpDA, 5);
                        //DA反求名义金额
                        if (solveTarge == SolveTargeType.Notional)
                            setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else if (solveTarge == SolveTargeType.Strike)
                        {
                            //算strike，保持notinal不变,delta反算
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), false);
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            //重算vol me delta premium  
                            setAllVol();
                            setGreeks("");
                            setVega();
                            setPrice("");
                        }
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;

                // The notional is back-solved from the typed vega, then delta amount and premium
                // follow.
                case colVega:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dr[e.Column.FieldName] = toFormat(e.Value, 5);
                        setNotionalByVega(getBandIndex(e.Column));
                        setAllDeltaAmountByDeltaAndNotional(true);
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;

                // A spread edit changes the vol of that leg and reruns every result after vol.
                case colVolSpreed:
                    dr[e.Column.FieldName] = toFormat(e.Value, 5);
                    setVolByVolSpread(getBandIndex(e.Column));
                    setGreeks("");
                    setAllDelta("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;

                // Deposit value cells store the rate and rebuild every forward, point, strike and
                // result. Deposit Leg0 cells and any other rows fall through without work.
                default:
                    if (name.Contains("Depo%") && e.Column.FieldName.Contains("NGridColumn"))
                    {
                        dr[e.Column.FieldName] = toFormat(e.Value, 5);
                        setPricePo(e.Value?.ToString() ?? "", name, rowHandle);
                        setAllForwardByRdRf();
                        setAllPointsdByForward();
                        setAllStrike();
                        setAllVol();
                        setGreeks("");
                        setAllDelta("");
                        setVega();
                        setPrice("");
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
            }

            // Hides the overlay. It is reached after every case, including the early break on an
            // expiry date that does not parse.
            setUIStatus(true);
        }

        //设置底色和边框
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Value cells of the solve-target row are drawn white on red. Other value cells that
            // isEditBool rejects take CStyle.BackColor. Cells listed in dicCellChanged are painted
            // last in teal, so an edited cell shows teal even on the target row; band-0 label
            // cells get only this teal step.
            if (e.RowHandle < 0) return;
            GridColumn gcName = bandedGridView1.Bands[0].Columns[0];
            GridColumn gcName1 = bandedGridView1.Bands[0].Columns[1];
            int rowHandle = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[rowHandle]["name"]?.ToString() ?? "";
            if (gcName != e.Column && gcName1 != e.Column)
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
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name))
                {
                    List<string> list = dicCellChanged[name];
                    foreach (string s in list)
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

        //设置输入框的读写状态
        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            // Every deposit row is first mapped to the Depo% key. With Volatility, Strike or
            // Notional as the target, the base ColumnEditAble decides alone. Otherwise the first
            // leg band's column 0 opens for editName1 rows and its column 1 for editName2 rows.
            // Any column named in the row's dicEditInt list also opens; for example, Strike opens
            // Leg0 and NGridColumn0.
            bool bl = false;
            DataRow dr = dt.Rows[RowHandle];
            string name = dr["name"]?.ToString() ?? "";
            GridBand gb1 = bandedGridView1.Bands[1];
            if (name.Contains("Depo%")) name = "Depo%";

            if (solveTarge == SolveTargeType.Volatility || solveTarge == SolveTargeType.Strike ||
                solveTarge == SolveTargeType.Notional)
            {
                bl = ColumnEditAble(name, gc);
                return bl;
            }
            else if (gc == gb1.Columns[0] && editName1.Contains(name))
            {
                bl = true;
                return bl;
            }
            else if (gc == gb1.Columns[1] && editName2.Contains(name))
            {
                bl = true;
                return bl;
            }
            else if (dicEditInt.ContainsKey(name))
            {
                //基础数据可编辑
                List<string> nameList3 = dicEditInt[name];
                foreach (string s in nameList3)
                {
                    if (gc == bandedGridView1.Columns[s])
                    {
                        bl = true;
                        return bl;
                    }
                }
            }

            return bl;
        }

        /// <summary>
        /// Choosing the premium currency also switches the price unit combo to that currency, so
        /// price and premium show the same currency.
        /// </summary>
        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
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
        /// From band 2 onward, replaces the last letter of each leg's strike text with S, F or D;
        /// with Spot chosen, ATMF becomes ATMS. A cell of one character or less returns at once,
        /// skipping the recalculation.
        /// </summary>
        private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            string str = (sender as ComboBoxEdit).Text;
            DataRow dr = dt.Rows[rowHandle];
            int colNum = bandedGridView1.Bands.Count;
            for (int i = 2; i < colNum; i++)
            {
                GridColumn gc1 = bandedGridView1.Bands[i].Columns[0];
                GridColumn gc2 = bandedGridView1.Bands[i].Columns[1];
                string data = dr[gc2.FieldName]?.ToString() ?? "";
                int endStr = data.Length - 1;
                if (endStr <= 0) return;
                if (str == colSpot)
                {
                    data = data.Substring(0, endStr) + "S";
                    dr[gc2.FieldName] = data;
                }
                else if (str == colForward)
                {
                    data = data.Substring(0, endStr) + "F";
                    dr[gc2.FieldName] = data;
                }
                else if (str == "DNS")
                {
                    data = data.Substring(0, endStr) + "D";
                    dr[gc2.FieldName] = data;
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

        //获得tenor
        private delegate void ComboxTenors(List<DdlnDefTbl> list);

        /// <summary>
        /// Lists the tenor names from the definition rows, after marshalling to the UI thread.
        /// </summary>
        private void setComboxTemors(List<DdlnDefTbl> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxTenors(setComboxTemors), new object[] { list });
                return;
            }
            ricobTenors.Items.Clear();
            foreach (DdlnDefTbl pair in list)
            {
                ricobTenors.Items.Add(pair.DdlnNm);
            }
        }


        /// <summary>
        /// The new tenor gives the expiry date through CalExperityDate for the buy currency. Rates
        /// for that tenor and date are set before forwards, points and results are rebuilt. The
        /// work happens here because the validator leaves iw false for the Expire Date Leg0 cell,
        /// so CellValueChanged skips it.
        /// </summary>
        private void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {
            string str = (sender as ComboBoxEdit).Text;
            setUIStatus(false);
            string day = CalExperityDate(SelectPair.Split('/')[0], str);
            setRdRf(str, day);
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllVol();
            setGreeks("");//me
            setPremium("");
            setPrice("");
            setVega();
            setAllDeltaAmountByDeltaAndNotional(true);

            gridControl1.RefreshDataSource();
            setUIStatus(true);
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// Writes the choice straight into the Call/Put row, then reruns everything from strike
        /// through delta amount.
        /// </summary>
        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            string str = (sender as ComboBoxEdit).Text;
            GridColumn gc = bandedGridView1.FocusedColumn;
            int colNum = bandedGridView1.Bands.Count;
            DataRow[] rows = dt.Select("name='Call/Put'");
            if (rows == null || rows.Count() == 0) return;
            rows[0]["NGridColumn0"] = str;
            setAllStrike();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// Writes the chosen side label into Leg0 of the selected row, runs ChanagedColumnEdit
        /// again, and redoes greeks, vega, price and premium; delta is not recomputed here.
        /// </summary>
        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            string str = (sender as ComboBoxEdit).Text;
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr = dt.Rows[rowHandle];

            string str1 = "";
            if (str.Contains("Buy")) str1 = "Sell"; else str1 = "Buy";

            dr[2] = str;
            ChanagedColumnEdit();
            setGreeks("");
            setVega();
            setPrice("");
            setPremium("");
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// Copies the chosen currency into the matching column of every leg band for the selected
        /// row. The Leg columns are used when the focused field is the first band's Leg column, and
        /// the NGridColumn columns when it is the first band's NGridColumn.
        /// </summary>
        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr = dt.Rows[rowHandle];
            string run = (sender as ComboBoxEdit).Text;
            GridColumn gc = bandedGridView1.FocusedColumn;
            int colNum = bandedGridView1.Bands.Count;
            GridColumn gc1 = bandedGridView1.Bands[1].Columns[0];
            GridColumn gc2 = bandedGridView1.Bands[1].Columns[1];
            if (gc.FieldName == gc1.FieldName)
            {
                for (int i = 1; i < colNum; i++)
                {
                    GridColumn gcB = bandedGridView1.Bands[i].Columns[0];
                    dr[gc1.FieldName] = run;
                    dr[gcB.FieldName] = run;
                }
            }
            else if (gc.FieldName == gc2.FieldName)
            {
                for (int i = 1; i < colNum; i++)
                {
                    GridColumn gcS = bandedGridView1.Bands[i].Columns[1];
                    dr[gc2.FieldName] = run;
                    dr[gcS.FieldName] = run;
                }
            }
            gridControl1.RefreshDataSource();
        }

        private void bandedGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Side labels take the customer type as prefix, such as Bank Buy and Bank Sell.
        /// </summary>
        private void setComboxDirection(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setComboxDirection), new object[] { s });
                return;
            }
            ricobSide.Items.Clear();
            ricobSide.Items.Add(s + " Buy");
            ricobSide.Items.Add(s + " Sell");
        }

        /// <summary>
        /// Keeps the side and swaps the prefix: text containing Buy becomes '&lt;type&gt; Buy', and
        /// anything else becomes '&lt;type&gt; Sell'.
        /// </summary>
        private void setDirection()
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] rows = dt.Select("name='Direction'");
                if (rows == null || rows.Count() <= 0) return;
                DataRow dr = rows[0];
                string str = dr[2]?.ToString() ?? "";
                if (str.Contains("Buy")) dr[2] = CustomerType + " Buy";
                else dr[2] = CustomerType + " Sell";
            }
        }

        /// <summary>
        /// Writes '&lt;ccy&gt; Pips' to the Price row's Name1 and recomputes the price in that unit
        /// when the row exists, then lists '&lt;ccy&gt; %' and '&lt;ccy&gt; Pips' as choices.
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
                this.Invoke(new SimpleStr(setComboxPrice), new object[] { s });
                return;
            }
            ricobPrice.Items.Clear();
            ricobPrice.Items.Add(s + " %");
            ricobPrice.Items.Add(s + " Pips");
        }

        /// <summary>
        /// Recomputes the price in the chosen unit text, such as CNY % or CNY Pips.
        /// </summary>
        private void ricobPrice_EditValueChanged(object sender, EventArgs e)
        {
            string str = (sender as ComboBoxEdit).Text;
            setPrice(str);
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// 控制用户输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Resets iw to false and sets it to true only when the typed text passes the rule for
            // its row and column. Rejected input gets an error text and Valid false, and
            // CellValueChanged skips any change that leaves iw false. Rows without a case, such as
            // Pair or Call/Put, pass.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            string name = dt.Rows[rowHandle]["name"]?.ToString() ?? "";
            iw = false;
            string str = (e.Value)?.ToString() ?? "";
            GridColumn gc = bandedGridView1.FocusedColumn;
            switch (name)
            {
                case colExpireDate:
                    if (gc.FieldName.Equals("NGridColumn0"))
                    {
                        DataRow[] spotDateRows = dt.Select("name ='Spot Date'");
                        // Both dates go through DateTime.TryParse; text that is not a date is
                        // rejected. The expiry must be strictly after the Spot Date held in Leg0 of
                        // that row.
                        DateTime spotDate;
                        DateTime expDateValue;
                        if (DateTime.TryParse(spotDateRows[0]["Leg0"]?.ToString() ?? "", out spotDate)
                            && DateTime.TryParse(str, out expDateValue) && expDateValue > spotDate)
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

                // Leg cells need a plain number of up to 10 digits and 6 decimals, such as 6.8512.
                // The quote cell accepts, case-insensitively: ATM plus F, S or D; a number, then
                // %, then ITM or OTM plus F, S or D, such as 25%OTMS; a number followed by D, such
                // as 25D; or DNS.
                case colStrike:

                    if (gc.FieldName.Contains("Leg"))
                    {
                        Regex grDigital = new Regex("^(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                        if (grDigital.IsMatch(str) == false)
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
                        Regex grATM = new Regex("^[A-Za-z]{4}$");
                        Regex grPorC = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})%[A-Za-z]{4}$");
                        Regex grBaseSpot = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$"); //520.55B
                        Regex grType = new Regex("^[A-Za-z]{3}$");
                        if (grATM.IsMatch(str))
                        {
                            string front = str.Substring(0, 3).ToUpper();
                            string after = str.Substring(3).ToUpper();
                            if (front == "ATM" && (after == "F" || after == "S" || after == "D"))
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
                        else if (grPorC.IsMatch(str))
                        {
                            string front = str.Split('%')[1];
                            string after = front.Substring(0, 3).ToUpper();
                            string befor = front.Substring(3).ToUpper();
                            if ((after == "ITM" || after == "OTM") && (befor == "F" || befor == "S" || befor == "D"))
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
                        else if (grBaseSpot.IsMatch(str))
                        {
                            string typeStr = str.Substring(str.Length - 1);
                            if (typeStr.ToUpper() == "D")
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
                        else if (grType.IsMatch(str))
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

                // The value cell must be one number, or bid/ask when the Spot row's Leg0 is
                // fullMids[0]. Each number may have up to 10 digits and 6 decimals; the Leg cell
                // always passes.
                case colSpot:
                    if (gc.FieldName.Contains("NGridColumn"))
                    {
                        Regex grSpot = new Regex("^(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                        DataRow[] sp = dt.Select("name ='Spot'");
                        string type = sp[0]["Leg0"]?.ToString() ?? "";
                        if (checkText(type, str, grSpot) == false)
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else iw = true;
                    }
                    else
                        iw = true;
                    break;

                // Commas are removed first, so 1,000,000.00 is checked as 1000000.00 against a
                // rule of up to 20 digits and 2 decimals. Only a listed column other than Leg0 is
                // checked. Each list entry sets iw again, so with Leg0 then NGridColumn0 the last
                // entry decides.
                case colPayOff:
                    str = str.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> nameList = dicEditInt[name];
                        foreach (string s in nameList)
                        {
                            if (bandedGridView1.Columns[s] == gc && gc.FieldName != "Leg0")
                            {
                                Regex grPayoff = new Regex("^(\\d){1,20}(\\.\\d{0,2}){0,1}$");
                                if (grPayoff.IsMatch(str) == false)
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
                //Points--Portion
                case colPoints:

                    if (gc.FieldName.Contains("NGridColumn") == false)
                    {
                        iw = true;
                        break;
                    }

                    if (dicEditInt.ContainsKey(name))
                    {
                        //基础数据可编辑
                        List<string> nameList3 = dicEditInt[name];
                        foreach (string s in nameList3)
                        {
                            if (bandedGridView1.Columns[s] == gc)
                            {
                                DataRow[] dra = dt.Select("name ='Points'");
                                string type = dra[0]["Leg0"]?.ToString() ?? "";
                                Regex grPoints = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                str = str.Replace(",", "");
                                if (checkText(type, str, grPoints) == false)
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
                //Vol--Portion
                //Delta--Portion
                case colVol:
                case colDelta:

                    if (dicEditInt.ContainsKey(name))
                    {
                        //基础数据可编辑
                        List<string> nameList3 = dicEditInt[name];
                        foreach (string s in nameList3)
                        {
                            if (bandedGridView1.Columns[s] == gc)
                            {
                                Regex grVol = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                if (grVol.IsMatch(str) == false)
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
                //Price--Portion
                case colPrice:
                    str = str.Replace(",", "");
                    if (name.Contains("Depo%")) name = "Depo%";
                    if (gc.FieldName.Contains("Name"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        //基础数据可编辑
                        List<string> nameList3 = dicEditInt[name];
                        foreach (string s in nameList3)
                        {
                            if (bandedGridView1.Columns[s] == gc)
                            {
                                Regex grPrice = new Regex("^[-/+]{0,1}(\\d){1,10}(\\.\\d{0,6}){0,1}$");
                                if (grPrice.IsMatch(str) == false)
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
                //--Forward
                case colForward:
                    if (gc.FieldName.Contains("NGridColumn") == false)
                    {
                        iw = true;
                        break;
                    }

                    if (dicEditInt.ContainsKey(name))
                    {
                        //基础数据可编辑
                        List<string> nameList3 = dicEditInt[name];
                        foreach (string s in nameList3)
                        {
                            if (bandedGridView1.Columns[s] == gc)
                            {
                                Regex grSpot = new Regex("^(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                DataRow[] forward = dt.Select("name ='Forward'");
                                string type = forward[0]["Leg0"]?.ToString() ?? "";
                                if (checkText(type, str, grSpot) == false)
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

                //DeltaAmount 限制输入数值和小数点后5位
                case colDeltaAmount:
                    // Commas are removed; up to 20 digits and 5 decimals are allowed, with no
                    // sign.
                    str = str.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        //基础数据可编辑
                        List<string> nameList3 = dicEditInt[name];
                        foreach (string s in nameList3)
                        {
                            if (bandedGridView1.Columns[s] == gc)
                            {
                                Regex grDeltaAmount = new Regex("^(\\d){1,20}(\\.\\d{0,5}){0,1}$");
                                if (grDeltaAmount.IsMatch(str) == false)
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

                // The sign rule follows the Direction row's side in the edited band: a Sell side
                // takes an unsigned number, and other sides also allow a leading +. Neither
                // accepts a minus. Up to 20 digits and 5 decimals are allowed after commas are
                // removed.
                case colVega:
                    str = str.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        //基础数据可编辑
                        List<string> nameList3 = dicEditInt[name];
                        foreach (string s in nameList3)
                        {
                            if (bandedGridView1.Columns[s] == gc)
                            {
                                DataRow[] divs = dt.Select(string.Format("name='{0}'", colDirection));
                                GridColumn gcDiv = bandedGridView1.Bands[getBandIndex(gc)].Columns[0];
                                string sellType = divs[0][gcDiv.FieldName]?.ToString() ?? "";
                                if (sellType.Contains("Sell"))
                                {
                                    Regex grVega = new Regex("^(\\d){1,20}(\\.\\d{0,5}){0,1}$");
                                    if (grVega.IsMatch(str) == false)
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
                                    Regex grVega = new Regex("^[+]{0,1}(\\d){1,20}(\\.\\d{0,5}){0,1}$");
                                    if (grVega.IsMatch(str) == false)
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
                //-- Volspreed
                case colVolSpreed:
                    if (gc.FieldName.Contains("Leg"))
                    {
                        if (dicEditInt.ContainsKey(name))
                        {
                            //基础数据可编辑
                            List<string> nameList3 = dicEditInt[name];
                            foreach (string s in nameList3)
                            {
                                if (bandedGridView1.Columns[s] == gc)
                                {
                                    Regex grVolSpreed = new Regex("^(\\d){1,4}(\\.\\d{0,5}){0,1}$");
                                    if (grVolSpreed.IsMatch(str) == false)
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

                // Deposit value cells use the Points pattern, with the row's own Leg0 deciding
                // between one value and bid/ask. All other rows pass.
                default:
                    if (name.Contains("Depo%"))
                    {
                        if (gc.FieldName.Contains("NGridColumn") == false)
                        {
                            iw = true;
                            break;
                        }
                        if (name.Contains("Depo%")) name = "Depo%";
                        if (dicEditInt.ContainsKey(name))
                        {
                            //基础数据可编辑
                            List<string> nameList3 = dicEditInt[name];
                            foreach (string s in nameList3)
                            {
                                if (bandedGridView1.Columns[s] == gc)
                                {
                                    Regex grPoints = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                                    if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
                                    DataRow dr = dt.Rows[rowHandle];
                                    string type = dr["Leg0"]?.ToString() ?? "";
                                    if (checkText(type, str, grPoints) == false)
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
            }
        }

        /// <summary>
        /// 输入值控制
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <param name="rg"></param>
        /// <returns></returns>
        private bool checkText(string type, string value, Regex rg)
        {
            // When type equals fullMids[0], the value must split on '/' into at least two parts
            // that each match rg, such as 6.85/6.86; a single part fails, and parts after the
            // second are not checked. For any other type the whole value must match, so 6.85/6.86
            // fails there.
            bool b = false;
            if (type == fullMids[0])
            {
                if (value.Split('/').Length < 2) return b;
                string spotBuy = value.Split('/')[0];
                string spotSell = value.Split('/')[1];
                if (rg.IsMatch(spotBuy) == false)
                {
                    b = false;
                    return b;
                }
                else
                    b = true;
                if (rg.IsMatch(spotSell) == false)
                {
                    b = false;
                    return b;
                }
                else
                    b = true;
            }
            else
            {
                if (rg.IsMatch(value) == false)
                {
                    b = false;
                    return b;
                }
                else
                    b = true;
            }
            return b;
        }

        /// <summary>
        /// For the Expire Date row, the tenor label is looked up in dicExperityDate by the
        /// yyyy/MM/dd date plus the buy currency. If it is absent, the label is the day count from
        /// SpotDate_Pair plus D: 30 days later gives 30D, and a spot date that does not parse gives
        /// 0D. Rates for that label and date are set, then the chain reruns. Other rows are left to
        /// CellValueChanged.
        /// </summary>
        private void ricobData_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr = dt.Rows[rowHandle];
            DateTime dt1 = (sender as DevExpress.XtraEditors.DateEdit).DateTime;
            DateTime nowTime = DateTime.Now;
            string name = dr["name"]?.ToString() ?? "";
            if (name == colExpireDate)
            {
                string str = dt1.ToString("yyyy/MM/dd");
                string day = "";
                if (dicExperityDate.ContainsKey(str + SelectPair.Split('/')[0]))
                {
                    day = dicExperityDate[str + SelectPair.Split('/')[0]];
                }
                else
                {
                    int diffDays = 0;
                    if (DateTime.TryParse(SpotDate_Pair, out nowTime))
                    {
                        diffDays = (dt1 - nowTime).Days;
                    }
                    day = diffDays.ToString() + "D";
                }
                setRdRf(day, dt1.ToString("yyyy/MM/dd"));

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
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
        }

        /// <summary>
        /// Writes the choice to Leg0 and passes it to setFullMidChanged; Spot and Points also
        /// switch the forward type. No results are recomputed here.
        /// </summary>
        private void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            DataRow dr = dt.Rows[rowHandle];
            string name = dr["name"]?.ToString() ?? "";
            string str = (sender as ComboBoxEdit).Text;
            dr["Leg0"] = str;
            setFullMidChanged(name, str);
            if (name == colSpot || name == colPoints) setForwordType(name, str);
            gridControl1.RefreshDataSource();
        }

        private void bandedGridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// On the payoff row, the letters M, K and B are swallowed and replaced with six, three or
        /// nine zeros typed through SendKeys, where {0 6} repeats the 0 key six times. Typing 5
        /// then m gives 5000000. With the caret at the start, nothing is inserted.
        /// </summary>
        private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {
            //输入金额的单位
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int rowHandle = bandedGridView1.GetSelectedRows()[0];
            rowHandle = bandedGridView1.GetDataSourceRowIndex(rowHandle);
            GridColumn gc1 = bandedGridView1.FocusedColumn;
            string name = dt.Rows[rowHandle]["name"]?.ToString() ?? "";
            TextEdit tem = sender as TextEdit;
            if (name == colPayOff)
            {
                if (e.KeyChar == 'M' || e.KeyChar == 'm')
                {
                    e.Handled = true;
                    if (tem.SelectionStart != 0)
                    {
                        SendKeys.SendWait("{0 6}");
                    }
                }
                else if (e.KeyChar == 'K' || e.KeyChar == 'k')
                {
                    e.Handled = true;
                    if (tem.SelectionStart != 0)
                    {
                        SendKeys.SendWait("{0 3}");
                    }
                }
                else if (e.KeyChar == 'B' || e.KeyChar == 'b')
                {
                    e.Handled = true;
                    if (tem.SelectionStart != 0)
                    {
                        SendKeys.SendWait("{0 9}");
                    }
                }
            }
        }

        /// <summary>
        /// Applies the chosen delta type, such as Fwd, to every leg, then recomputes delta amount.
        /// </summary>
        private void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
        {
            string str = (sender as ComboBoxEdit).Text;
            setAllDelta(str);
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// 手动输入改变重算计算结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            // Storing through SolveTarge also refreshes the grid, so CustomDrawCell repaints the
            // target row in red, and isEditBool uses the new target on the next click.
            SolveTarge = cobSolveTarget.Text;
        }

        private string SolveTarge
        {
            get { return solveTarge; }
            set
            {
                solveTarge = value;
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Returns a separate table with the same schema and values. After Clear, rows are added
        /// again from ItemArray, so callers can change the copy without touching dt.
        /// </summary>
        public override DataTable getDataTable()
        {
            DataTable dt1 = dt.Copy();
            dt1.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt1.Rows.Add(dt.Rows[i].ItemArray);
            }
            return dt1;
        }

        public override event PricingUIValue UIValueChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VanillaUI";
            this.Size = new System.Drawing.Size(654, 257);
            this.ResumeLayout(false);
        }
    }
}
