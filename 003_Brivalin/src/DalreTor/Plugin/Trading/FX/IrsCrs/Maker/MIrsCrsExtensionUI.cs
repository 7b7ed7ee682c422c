/*
 * Builds an interest-rate swap or cross-currency swap pricing sheet as a grouped, six-column
 * banded grid backed by a DataTable of strings, and runs one valuation through IrsCrsBLLService
 * when the sheet is built. The constructor creates the cell editors. The Load handler, which needs
 * IrsCrsBLLService already assigned, then hooks grid events, groups the service's curves by
 * currency, loads the frequency choices, lays out the columns and calls setDataTable. setDataTable
 * fills default rows section by section. getCashFlowPo reads those rows back by their labels into
 * a CashFlowPo, Po2IrArgument turns that into an IrArgument, and CalValuationResult writes the
 * service's result into matching rows before the table is bound. Each row keeps one label in Name0
 * and another in Name3, and the editor chosen in CustomRowCellEdit, the cells merged in the Paint
 * handler and the fields read in getCashFlowPo all key off those labels.
 */
using Brivalin.Common;
using Brivalin.Common.Price;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Pricing;
using Ats.Model.DalreTor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Maker
{
    public partial class MIrsCrsExtensionUI : XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// Local time plus the server tick offset, read afresh on each use, so it advances while
        /// the panel stays open.
        /// </summary>
        private static DateTime DBTime { get { return new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks); } }

        /// <summary>
        /// 利率互换定价及行情模块接口
        /// </summary>
        public IIrsCrsBLLService IrsCrsBLLService { get; set; }

        //产品类型
        public string SecurityType => "IRSExtension";

        //根据证券类型获得的计算请求
        public IInquiryOrder InquiryOrder { get; set; }
        /// <summary>
        /// Created at the end of the Load handler; until then gridControl1_Paint returns early, so
        /// no merged cells are drawn while the grid is still being set up.
        /// </summary>
        MyGridPainter myGridPainter = null;

        /// <summary>
        /// Backing table with string columns Name0 to Name5 plus GroupName. Name0 and Name3 hold
        /// labels, Name1 and Name2 hold the values for the first label, and Name4 and Name5 hold
        /// those for the second. setDataTable replaces it on each call.
        /// </summary>
        DataTable dt = null;
        /// <summary>
        /// Decimal places for the selected pair, set in setDataTable from getDps; a 0 from the
        /// service falls back to 4.
        /// </summary>
        private int dps = 4;

        //移动时需要计算的字段
        private Dictionary<string, List<string>> dicCellChanged = null;

        //用于状态变更时，0包含的可编辑单元格
        private Dictionary<string, List<string>> dicEditInt = null;

        /// <summary>
        /// Prefix for the field names: appending 0 to 5 gives Name0 to Name5, the names that
        /// setBandedGridColumn and setDataTable build from it. Other methods spell those names as
        /// literals ("Name0", "name4"), so changing this prefix alone breaks their lookups.
        /// </summary>
        private string col_name = "Name";
        /// <summary>
        /// Currency pair that drives the defaults. setDataTable splits it at '/' and reads both
        /// halves, so it needs a slash: "USD/CNY" gives lhs "USD" and rhs "CNY".
        /// </summary>
        private string SelectPair = "";

        /// <summary>
        /// Name of the grouping column. Each row stores its section number there, starting at 0,
        /// and CustomDrawGroupRow turns those numbers into section captions.
        /// </summary>
        private const string groupName = "GroupName";

        //NPV列名
        private const string colPricingDate = "Pricing Date";
        private const string colValueDate = "Value Date";
        private const string colType = "Type";
        private const string colLeg1 = "Leg1";
        private const string colLeg2 = "Leg2";
        private const string colLegType = "LegType";
        private const string colPosition = "Position";
        private const string colExpirationDate = "Expiration";
        private const string colSwapStart = "Swap Start";
        private const string colSwapEnd = "Swap End";
        private const string colNotificationDays = "Notification Days";
        private const string colNotional = "Notional";
        private const string colCurrency = "Currency";
        private const string colStyle = "Style";
        private const string colStrike = "Strike(%)";
        private const string colDelivery = "Delivery";
        private const string colFeePay = "Fee(pay)";
        private const string colFeeR = "Fee(receive)";
        private const string colFeeDate = "Fee Date";
        private const string colCommonBasis = "CommonBasis";
        private const string colUnderlying = "Underlying";
        private const string colFixed = "Fixed";
        private const string colCoupon = "Coupon(%)";
        private const string colPayFreq = "Pay Freq";
        private const string colDayCount = "Day Count";
        private const string colCalcBasis = "Calc Basis";
        private const string colFloat = "Float";
        private const string colSpreed = "Spreed(bp)";
        private const string colLeverage = "Leverage";
        private const string colResetFreq = "Reset Freq";
        private const string colIndex = "Index";
        private const string colMarket = "Market";
        private const string colDFCurve = "DF Curve";
        private const string colFwdCurve = "Fwd Curve";
        private const string colVolCube = "Vol Cube";
        private const string colResult = "Valuation Results";
        private const string colATMStrike = "ATM Strike";
        private const string colYieldValue = "Yield Value(bp)";
        private const string colImpliedVol = "Implied Vol(bp)";
        private const string colUnderlyingPrem = "Underlying Prem";
        private const string colNPVWithoutFee = "NPV Without Fee";
        private const string colNPV = "NPV";
        private const string colForwardPrem = "Forward Prem";
        private const string colPremium = "Premium";
        /// <summary>
        /// The float leg's pay frequency and day count rows use whitespace labels, one space and
        /// two spaces, so their Name0 differs from the fixed leg's rows. getCashFlowPo and
        /// CustomRowCellEdit match these exact strings as " " and "  ".
        /// </summary>
        private const string colEmptyPayFreq = " ";
        private const string colEmptyDayCount = "  ";
        /// <summary>
        /// Has the same two-space text as colEmptyDayCount, so any match on a Name0 of "  " cannot
        /// tell these two labels apart.
        /// </summary>
        private const string colEmptyFwdCurve = "  ";
        private const string colFloatNPV = "Float NPV";
        private const string colRisk = "Risk";
        private const string colDvo1 = "DV01";
        private const string colGamma = "Gamma(1bp)";
        private const string colVega = "Vega(1bp)";
        private const string colTheta = "Theta(1-day)";

        private const string european = "European";
        private const string colEffective = "Effective";
        private const string colMaturity = "Maturity";
        private const string colCap = "Cap Strike(%)";
        private const string colFloor = "Floor Strike(%)";
        private const string colDigitalPayoff = "Digital Payoff(%)";
        private const string colDigital = "Digital";
        private const string colInclusive = "Inclusive";
        private const string colFixedNPV = "Fixed NPV";
        private const string colAccrued = "Accrued";
        private const string colParCoupon = "Par Coupon";
        private const string colPrincipal = "Principal";
        private const string colFixedAccrued = "Fixed Accrued";
        private const string colFloatAccrued = "Float Accrued";
        private const string colFixedPremium = "Fixed Premium";
        private const string colFloatPremium = "Float Premium";
        private const string colBPValue = "BP Value";
        private const string colPair = "Pair";
        private const string colExchangeRate = "Exchange Rate";
        /// <summary>
        /// Spot value date of the pair's first currency, in yyyy/MM/dd form. setDataTable shows it
        /// as the Value Date and advances it by 1Y and 5Y for the default dates.
        /// </summary>
        private string SpotDate_Pair = "";

        private bool show = false;
        /// <summary>
        /// Items of the Fixed and Float combos. The Fixed row defaults to "pay" for leg one and
        /// "receive" for leg two.
        /// </summary>
        List<string> payReceive = new List<string>() { "pay", "receive" };
        /// <summary>
        /// Order matters: GetDealDiretion turns index 0 (Bid) into sell, 1 (Ask) into buy and 2
        /// (Mid) into None, and setDataTable seeds every curve side with bidAsk[2].
        /// </summary>
        List<string> bidAsk = new List<string>() { "Bid", "Ask", "Mid" };
        List<string> position = new List<string>() { "Long Payer", "Long Receive", "Short Payer", "Short Receive" };
        List<string> delivery = new List<string>()
        {
            "Price(Cash)","Par Yield(Cash)","Bilateral(Physical)","Cleared(Physical)"
        };
        List<string> notifyDay = new List<string> { "Business Days", "Calendar Days" };
        List<string> payFreq = new List<string> { "Annual", "SemiAnnual", "Quarterly", "Monthly" };
        /// <summary>
        /// Paired by position with payFreq, so position k in one list matches position k in the
        /// other: Quarterly pairs with 4.
        /// </summary>
        List<int> payFreqIndex = new List<int> { 1, 2, 4, 12 };
        /// <summary>
        /// Day count conventions. The first entry, "ACT/ACT", is the default for both legs, and
        /// getCashFlowPo passes the chosen text through unchanged.
        /// </summary>
        List<string> dayCount = new List<string>
        {
            "ACT/ACT","ACT/360","ACT/365","30/ACT","30/360","30/365","NL/ACT","NL/360"
        };
        /// <summary>
        /// Display names for the fixed leg's calculation basis. getCashFlowPo maps them by
        /// position, calcBasis[0] to "1" and calcBasis[1] to "2".
        /// </summary>
        List<string> calcBasis = new List<string> { "Bond Eqv", "Money Mkt" };
        List<string> calcBasisIndex = new List<string> { "B", "M" };
        /// <summary>
        /// Widths of the six grid columns, Name0 to Name5. setBandedGridColumn makes the band 10
        /// wider than their sum: 540 + 10 = 550. The length must stay at six because setDataTable
        /// creates exactly six NameN columns.
        /// </summary>
        int[] columnCount = new int[] { 140, 80, 80, 120, 40, 80 };
        /// <summary>
        /// Swap kind for the defaults. A value of 1 gives an "IRS" sheet whose second-leg curves
        /// come from the pair's first currency. A value of 2 gives "CRS", adds a Pair row, sets
        /// "CNY" as the second currency and takes curves from the pair's second currency. Any other
        /// value leaves the Type cell and the second-leg curve cells without a value.
        /// </summary>
        private int OpType = 0;

        //波动率相关信息
        private Dictionary<string, List<Ats.Model.DalreTor.Curves>> dicVolsurface = null;
        /// <summary>
        /// Starting value of the cash flow's currency. getCashFlowPo replaces it with the first
        /// leg's currency when OpType is 1, and with the pair text when a Pair row exists.
        /// </summary>
        private string currency = "USD";
        /// <summary>
        /// Frequency display names loaded in the Load handler. setDataTable reads payFreqs[0] for
        /// several defaults, so the service must return at least one choice before the table is
        /// built.
        /// </summary>
        List<string> payFreqs = new List<string>();
        /// <summary>
        /// Paired by position with payFreqs and holding each choice's Choiceorder. getCashFlowPo
        /// turns a label into its number with payFreqIndexs[payFreqs.IndexOf(label)]. A label
        /// missing from payFreqs gives index -1, and the indexer then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private List<int> payFreqIndexs = new List<int>();
        /// <summary>
        /// Maps each section caption to its row labels. setDataTable numbers the sections 0, 1, 2
        /// and so on as it enumerates the keys. CustomDrawGroupRow expects 0 to 4 to be
        /// CommonBasis, Underlying, Market, NPV and Valuation Results, the order in which they are
        /// added.
        /// </summary>
        private Dictionary<string, List<string>> dicNames = null;

        #region ui构造代码

        public MIrsCrsExtensionUI()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it registers editors in gridControl1, which
            // InitializeComponent creates.
            InitControl();

            // The remaining setup waits for Load because it calls IrsCrsBLLService, a property
            // that can be assigned only after construction. It must be set before the control
            // first loads, or the Load handler fails on a null service.
            Load += MIrsCrsExtensionUI_Load;
        }
        /// <summary>
        /// Setup order matters. Grid events come first. Then come the curve and frequency lookups
        /// that setDataTable reads, then the columns, then the table. The painter comes last so
        /// that Paint stays idle until the grid is complete.
        /// </summary>
        private void MIrsCrsExtensionUI_Load(object sender, EventArgs e)
        {

            // CustomRowCellEdit picks each cell's editor, CustomDrawGroupRow writes the section
            // captions, and the Paint handler draws the merged cells.
            bandedGridView1.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
            gridControl1.Paint += gridControl1_Paint;
            bandedGridView1.Click += bandedGridView1_Click;
            bandedGridView1.FocusedColumnChanged += bandedGridView1_FocusedColumnChanged;
            bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
            bandedGridView1.CustomDrawGroupRow += bandedGridView1_CustomDrawGroupRow;
            bandedGridView1.CellValueChanged += bandedGridView1_CellValueChanged;
            bandedGridView1.CustomDrawCell += bandedGridView1_CustomDrawCell;
            bandedGridView1.ValidatingEditor += bandedGridView1_ValidatingEditor;

            // Set before setDataTable, which splits it at '/'.
            SelectPair = "USD/CNY";
            dicVolsurface = new Dictionary<string, List<Ats.Model.DalreTor.Curves>>();
            List<Ats.Model.DalreTor.Curves> curves = IrsCrsBLLService.selectCurves();
            List<Adbchoicesvalues> adbchoicesvalues = IrsCrsBLLService.GetAdbchoicesvalues("Frequency");
            foreach (Adbchoicesvalues adbchoicesvalue in adbchoicesvalues)
            {
                payFreqs.Add(adbchoicesvalue.Itemdisplayname);
                // Choiceorder becomes the number that getCashFlowPo stores as a pay or reset
                // frequency for the display name added beside it.
                payFreqIndexs.Add(Convert.ToInt32(adbchoicesvalue.Choiceorder));
            }
            string currencies = "";
            // Groups the curves by their Currencies text, keeping service order within each group:
            // two curves whose Currencies is "USD" end up in one list under "USD". getCurves and
            // getCurvesfw later offer each list in a combo and default to its first entry.
            foreach (Ats.Model.DalreTor.Curves curve in curves)
            {
                currencies = curve.Currencies;
                if (dicVolsurface.ContainsKey(currencies))
                {
                    dicVolsurface[currencies].Add(curve);
                }
                else
                {
                    List<Ats.Model.DalreTor.Curves> curvesList = new List<Ats.Model.DalreTor.Curves>();
                    curvesList.Add(curve);
                    dicVolsurface.Add(currencies, curvesList);
                }
            }

            // Columns are built before the table is bound, so their field names Name0 to Name5
            // already exist when the grid reads the data.
            setBandedGridColumn(columnCount);
            setDataTable();

            // The painter is created last; gridControl1_Paint returns early while it is null.
            myGridPainter = new MyGridPainter(bandedGridView1);
        }

        /// <summary>
        /// 构造列
        /// </summary>
        /// <param name="count"></param>
        private void setBandedGridColumn(int[] count)
        {
            // When called from another thread, re-enters itself on the UI thread through Invoke,
            // since grid columns may only be changed on the thread that owns the control.
            if (this.InvokeRequired)
            {
                this.Invoke(new setLeg(setBandedGridColumn), new object[] { count });
            }
            else
            {
                // Band width is 10 plus every column width; with columnCount that is 10 + 540 =
                // 550.
                int ints = 10;
                for (int i = 0; i < count.Length; i++)
                {
                    ints += count[i];
                }
                // Clearing columns, bands and sort first lets the layout be rebuilt without
                // duplicates.
                bandedGridView1.Columns.Clear();
                bandedGridView1.Bands.Clear();
                bandedGridView1.SortInfo.Clear();

                GridBand gridBand1 = CreateBand("gridBand1", ints);
                string cName = "";
                for (int i = 0; i < count.Length; i++)
                {
                    cName = col_name + i.ToString();
                    BandedGridColumn colName = CreateBandColumn(cName, count[i]);
                    // Columns 0 and 3 carry the row labels, so they are left-aligned and
                    // read-only; the other four stay centered and editable.
                    if (i == 0 || i == 3)
                    {

                        colName.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                        colName.OptionsColumn.AllowEdit = false;
                    }
                    gridBand1.Columns.Add(colName);
                    bandedGridView1.Columns.Add(colName);
                }
                // The group column is added to the view but not to the band. GroupIndex 0 groups
                // the rows by their section number, so each section shows under its own group row.
                BandedGridColumn gName = new BandedGridColumn();
                gName.Name = groupName;
                gName.FieldName = groupName;
                gName.GroupIndex = 0;
                gName.Visible = true;
                bandedGridView1.GroupCount = 1;
                bandedGridView1.Columns.Add(gName);
                // {1} is the group value; CustomDrawGroupRow replaces the group text with a
                // section caption anyway.
                bandedGridView1.GroupFormat = "[#image]{1} {2}";
                // Group values are strings, so they sort as text. "0" to "4" come out in numeric
                // order, but a section "10" would sort before "2".
                bandedGridView1.SortInfo.Add(new GridColumnSortInfo(gName, DevExpress.Data.ColumnSortOrder.Ascending));
            }

        }
        /// <summary>
        /// FieldName equals name, so the column binds to the DataTable column of the same name.
        /// Caption, merging, moving, hiding, sorting and filtering are turned off so the user
        /// cannot rearrange the fixed row-and-column layout.
        /// </summary>
        private BandedGridColumn CreateBandColumn(string name, int width)
        {
            BandedGridColumn bandedColumn = new BandedGridColumn();
            bandedColumn.Name = name;
            bandedColumn.FieldName = name;
            bandedColumn.Visible = true;
            bandedColumn.Width = width;
            //居中
            bandedColumn.OptionsColumn.ShowCaption = false;
            bandedColumn.AppearanceCell.Options.UseTextOptions = true;
            bandedColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            bandedColumn.OptionsColumn.AllowMerge = DefaultBoolean.False;
            bandedColumn.OptionsColumn.AllowMove = false;
            bandedColumn.OptionsColumn.AllowShowHide = false;
            bandedColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
            bandedColumn.OptionsFilter.AllowFilter = false;
            return bandedColumn;
        }

        /// <summary>
        /// 创建复选框
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RepositoryItemCheckEdit CreateReposCheckEdit(string name)
        {
            RepositoryItemCheckEdit repository = new RepositoryItemCheckEdit();
            repository.Name = name;
            repository.AutoHeight = false;
            repository.CheckStyle = CheckStyles.Standard;
            return repository;

        }
        /// <summary>
        /// 创建下拉框
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RepositoryItemComboBox CreateReposComboBox(string name)
        {
            // BeginInit is left open here. InitControl closes it with EndInit after the editor is
            // registered with the grid, so each editor made here needs a matching EndInit.
            RepositoryItemComboBox repository = new RepositoryItemComboBox();
            repository.BeginInit();
            repository.AutoHeight = false;
            repository.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repository.Name = name;
            // HideTextEditor removes typing, so the value can come only from the list items.
            repository.TextEditStyle = TextEditStyles.HideTextEditor;

            return repository;
        }
        /// <summary>
        /// 创建日期选择框
        /// </summary>
        /// <returns></returns>
        public RepositoryItemDateEdit CreateReposDateEdit(string name)
        {
            RepositoryItemDateEdit repository = new RepositoryItemDateEdit();
            repository.BeginInit();
            repository.AutoHeight = false;
            // Uses the field serializableAppearanceObject1, which its field initializer creates,
            // so it already exists when the constructor reaches InitControl.
            serializableAppearanceObject1.Options.UseTextOptions = true;
            repository.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, ImageLocation.MiddleCenter,
                                      null, new KeyShortcut(Keys.None), serializableAppearanceObject1, "", null, null, true) });
            // Display, edit and mask all use yyyy/MM/dd, the same text format setDataTable writes
            // into date cells, so the stored string and the editor agree.
            repository.DisplayFormat.FormatString = "yyyy/MM/dd";
            repository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repository.EditFormat.FormatString = "yyyy/MM/dd";
            repository.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repository.Mask.EditMask = "yyyy/MM/dd";
            repository.Name = name;
            repository.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            return repository;
        }
        /// <summary>
        /// 创建按钮
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RepositoryItemButtonEdit CreateReposButtonEdit(string name)
        {
            RepositoryItemButtonEdit repository = new RepositoryItemButtonEdit();
            repository.BeginInit();
            repository.AutoHeight = false;
            repository.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleCenter,
                          Brivalin.YG.Plugin.Trading.Properties.Resources.refresh, new KeyShortcut(Keys.None), serializableAppearanceObject2, "", null, null, true) });
            repository.Name = name;
            // DisableTextEditor blocks typing, so the button is the only active part of the
            // editor.
            repository.TextEditStyle = TextEditStyles.DisableTextEditor;
            return repository;
        }
        /// <summary>
        /// 创建时间选择框
        /// </summary>
        /// <returns></returns>
        public RepositoryItemTimeEdit CreateReposTimeEdit(string name)
        {
            RepositoryItemTimeEdit repository = new RepositoryItemTimeEdit();
            repository.BeginInit();
            repository.AutoHeight = false;
            repository.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repository.Name = name;
            // HH:mm matches the time text written into the Pricing Date row's Name2 cell.
            repository.DisplayFormat.FormatString = "HH:mm";
            repository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repository.EditFormat.FormatString = "HH:mm";
            repository.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repository.Mask.EditMask = "HH:mm";
            return repository;
        }
        /// <summary>
        /// 创建文本框
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RepositoryItemTextEdit CreateReposTextEidt(string name)
        {
            RepositoryItemTextEdit repository = new RepositoryItemTextEdit();
            repository.BeginInit();
            repository.AutoHeight = false;
            repository.Name = name;
            return repository;
        }
        private GridBand CreateBand(string name, int width)
        {
            GridBand bandedColumn = new GridBand();
            bandedColumn.Caption = name;
            bandedColumn.Name = name;
            bandedColumn.OptionsBand.ShowCaption = false;
            bandedColumn.Width = width;
            return bandedColumn;
        }
        //初始化控件
        RepositoryItemTextEdit riteNotional = null;
        RepositoryItemComboBox ricobPosition = null;
        RepositoryItemComboBox ricobDelivery = null;
        RepositoryItemDateEdit ricobDate = null;
        RepositoryItemComboBox ricobNotifyDay = null;
        RepositoryItemComboBox ricobFixed = null;
        RepositoryItemComboBox ricobFloat = null;
        RepositoryItemComboBox ricobPayFreq = null;
        RepositoryItemTimeEdit riTime = null;
        RepositoryItemComboBox ricobDayCount = null;
        RepositoryItemComboBox ricobCaclBasis = null;
        RepositoryItemComboBox ricobRestFreq = null;
        RepositoryItemComboBox ricobBidAsk = null;
        RepositoryItemComboBox ricobCurve = null;
        RepositoryItemComboBox ricobTenor = null;
        RepositoryItemComboBox ricobTenor2 = null;
        RepositoryItemComboBox ricobCube = null;
        RepositoryItemCheckEdit ricobCheckEdit = null;
        RepositoryItemComboBox ricobInclusive = null;
        RepositoryItemComboBox ricobType = null;
        RepositoryItemComboBox ricobPair = null;
        RepositoryItemComboBox ricobCurrency = null;
        RepositoryItemTextEdit riteAccrued = null;
        RepositoryItemTextEdit riteAccrued2 = null;
        RepositoryItemDateEdit ricobeffDate = null;
        RepositoryItemComboBox ricobFWCurve = null;
        RepositoryItemComboBox ricobLeg1PayReceive = null;
        RepositoryItemComboBox ricobLeg2PayReceive = null;
        /// <summary>
        /// Creates every cell editor and registers all of them with gridControl1 so
        /// CustomRowCellEdit can hand them to cells, then closes each BeginInit. Combos with fixed
        /// choices get their items here from the lists above. The rest start empty;
        /// setComboxTenors, setComboxCurves, setComboxIrvolcube, setComboxPair, setComboxCurrency
        /// and setComboxItem fill combos later.
        /// </summary>
        private void InitControl()
        {
            ricobPosition = CreateReposComboBox("ricobPosition");
            ricobPosition.Items.AddRange(position);
            ricobDelivery = CreateReposComboBox("ricobDelivery");
            ricobDelivery.Items.AddRange(delivery);

            ricobDate = CreateReposDateEdit("ricobDate");
            ricobNotifyDay = CreateReposComboBox("ricobNotifyDay");
            ricobNotifyDay.Items.AddRange(notifyDay);
            ricobFixed = CreateReposComboBox("ricobFixed");
            ricobFixed.Items.AddRange(payReceive);
            ricobFloat = CreateReposComboBox("ricobFloat");
            ricobFloat.Items.AddRange(payReceive);
            ricobPayFreq = CreateReposComboBox("ricobPayFreq");

            riTime = CreateReposTimeEdit("riTime");
            ricobDayCount = CreateReposComboBox("ricobDay");

            ricobCaclBasis = CreateReposComboBox("ricobCaclBasis");
            ricobRestFreq = CreateReposComboBox("ricobRestFreq");
            ricobBidAsk = CreateReposComboBox("ricobBidAsk");
            ricobBidAsk.Items.AddRange(bidAsk);
            ricobCurve = CreateReposComboBox("ricobCurve");
            ricobFWCurve = CreateReposComboBox("ricobFWCurve");
            ricobTenor = CreateReposComboBox("ricobTenor");
            ricobTenor2 = CreateReposComboBox("ricobTenor2");
            riteNotional = CreateReposTextEidt("riteNotional");
            ricobInclusive = CreateReposComboBox("ricobInclusive");

            ricobCheckEdit = CreateReposCheckEdit("ricobCheckEdit");
            ricobCube = CreateReposComboBox("ricobCube");
            ricobType = CreateReposComboBox("ricobType");
            ricobPair = CreateReposComboBox("ricobPair");
            ricobCurrency = CreateReposComboBox("ricobCurrency");
            riteAccrued = CreateReposTextEidt("riteAccrued");
            riteAccrued2 = CreateReposTextEidt("riteAccrued2");
            ricobeffDate = CreateReposDateEdit("ricobeffDate");
            ricobLeg1PayReceive = CreateReposComboBox("ricobLeg1PayReceive");
            ricobLeg2PayReceive = CreateReposComboBox("ricobLeg2PayReceive");

            // Registration puts the editors in the grid's repository, so they can be assigned per
            // cell at run time.
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { ricobPosition,ricobDelivery,ricobDate,ricobNotifyDay,ricobCheckEdit,ricobFixed,ricobFloat,
            ricobPayFreq,riTime,ricobDayCount,ricobInclusive,ricobCaclBasis,ricobRestFreq,ricobBidAsk,ricobCurve,ricobFWCurve,ricobTenor,ricobTenor2,ricobCube,ricobType,ricobPair,
            ricobCurrency,riteAccrued,riteAccrued2,ricobeffDate,riteNotional,ricobLeg1PayReceive,ricobLeg2PayReceive});

            // Closes the BeginInit that each factory method opened.
            ricobPosition.EndInit();
            ricobDelivery.EndInit();
            // The date editors also end initialization of their VistaTimeProperties before their
            // own EndInit.
            ricobDate.VistaTimeProperties.EndInit();
            ricobDate.EndInit();
            ricobeffDate.VistaTimeProperties.EndInit();
            ricobeffDate.EndInit();
            ricobNotifyDay.EndInit();
            ricobFixed.EndInit();
            ricobFloat.EndInit();
            ricobPayFreq.EndInit();
            riTime.EndInit();
            ricobDayCount.EndInit();
            ricobCaclBasis.EndInit();
            ricobRestFreq.EndInit();
            ricobBidAsk.EndInit();
            ricobInclusive.EndInit();
            ricobCurve.EndInit();
            ricobFWCurve.EndInit();
            ricobTenor.EndInit();
            ricobTenor2.EndInit();
            ricobCube.EndInit();
            ricobCheckEdit.EndInit();
            ricobType.EndInit();
            ricobPair.EndInit();
            ricobCurrency.EndInit();
            riteAccrued.EndInit();
            riteAccrued2.EndInit();
            riteNotional.EndInit();
            ricobLeg1PayReceive.EndInit();
            ricobLeg2PayReceive.EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Rebuilds the sheet from defaults. It creates a new table and lookup dictionaries, adds
        /// rows for each section in dicNames and fills their values from SelectPair and the
        /// service. It then runs one valuation, binds the table and expands all groups. A second
        /// call discards whatever the user entered.
        /// </summary>
        private void setDataTable()
        {
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicEditInt = new Dictionary<string, List<string>>();

            // Six string columns match the six grid columns; every value, numbers included, is
            // kept as text.
            for (int i = 0; i < 6; i++)
            {
                dt.Columns.Add(col_name + i.ToString(), typeof(string));
            }
            dt.Columns.Add(groupName, typeof(string));
            dicNames = new Dictionary<string, List<string>>();
            List<string> commonBasisList = new List<string>();
            commonBasisList.Add(colType);
            commonBasisList.Add(colPricingDate);
             
            // The Pair row exists only for CRS sheets.
            if (OpType == 2)
                commonBasisList.Add(colPair);
            dicNames.Add(colCommonBasis, commonBasisList);

            List<string> underlyingList = new List<string>();
            underlyingList.Add(colFixed);
            underlyingList.Add(colNotional);
            underlyingList.Add(colEffective);
            underlyingList.Add(colMaturity);
            underlyingList.Add(colCurrency);
            underlyingList.Add(colCoupon);
            underlyingList.Add(colPayFreq);
            underlyingList.Add(colDayCount);
            underlyingList.Add(colCalcBasis);
            // These two rows carry the float leg's pay frequency and day count in Name3 and Name4;
            // their Name0 is whitespace only.
            underlyingList.Add(colEmptyPayFreq);
            underlyingList.Add(colEmptyDayCount);
            dicNames.Add(colUnderlying, underlyingList);

            List<string> marketList = new List<string>();
            marketList.Add(colDFCurve);
            marketList.Add(colFwdCurve);
            dicNames.Add(colMarket, marketList);


            List<string> npvList = new List<string>();
            npvList.Add(colFixedNPV);
            npvList.Add(colFixedAccrued);
            npvList.Add(colFixedPremium);
            npvList.Add(colDvo1);
            dicNames.Add(colNPV, npvList);

            List<string> rsList = new List<string>();
            rsList.Add(colParCoupon);
            rsList.Add(colPrincipal);
            rsList.Add(colAccrued);
            rsList.Add(colNPV);
            dicNames.Add(colResult, rsList);

            // Both halves are required: a SelectPair without '/' makes Split('/')[1] throw.
            string lhs = SelectPair.Split('/')[0];
            string rhs = SelectPair.Split('/')[1];

            // Mid price of the pair, written as the Pair row's exchange rate; it is 0 when the
            // service returns no quote.
            PricPo pricPo = getMidPric(SelectPair);

            // Spot date for the first currency, computed from the server-adjusted clock.
            SpotDate_Pair = calValueDate("SPOT", lhs);
            string after1Y = IrsCrsBLLService.AdvanceDateSimple(SelectPair, timeToInt(SpotDate_Pair), "1Y").ToString("yyyy/MM/dd");
            // after5Y becomes the default maturity date for both legs, matching their "5Y" tenor.
            string after5Y = IrsCrsBLLService.AdvanceDateSimple(SelectPair, timeToInt(SpotDate_Pair), "5Y").ToString("yyyy/MM/dd");


            dps = IrsCrsBLLService.getDps(SelectPair);
            // A 0 from the service means 4 decimals are used.
            dps = dps == 0 ? 4 : dps;

            // Section counter stored in GroupName. It rises by one per dicNames key, so the five
            // sections get 0 to 4.
            int group = 0;
            // Seeds values for labels that have no branch below. rd.NextDouble() lies in [0,1),
            // and toFormat rounds it to four places, so 0.37251 becomes "0.3725".
            Random rd = new Random();
            foreach (string key in dicNames.Keys)
            {

                foreach (string value in dicNames[key])
                {
                    DataRow row = dt.NewRow();

                    row[0] = value;
                    if (value == colPricingDate)
                    {

                        // Pricing date and time come from the local clock, while the Value Date
                        // beside them comes from the server-adjusted clock through calValueDate.
                        row[1] = DateTime.Now.ToString("yyyy/MM/dd");
                        row[2] = DateTime.Now.ToString("HH:mm");
                        row[3] = colValueDate;
                        row[4] = SpotDate_Pair;
                        row[5] = ""; 
                    }
                    else if (value == colPair)
                    {
                        if (OpType == 1)
                        {
                            row[1] = "USD";

                        }
                        else if (OpType == 2)
                        {
                            row[1] = "USD/CNY";
                        }
                        row[2] = "";
                        row[3] = colExchangeRate;

                        row[4] = pricPo.Mid.ToString();

                        row[5] = "";

                    }
                    else if (value == colFwdCurve)
                    {
                        // The Fwd Curve row keeps its label in Name3 and leaves Name0 blank, so
                        // getCashFlowPo and CustomRowCellEdit recognise it by Name3.
                        row[0] = "";
                        row[1] = "";
                        row[2] = "";

                        row[3] = colFwdCurve;
                        // The side defaults to "Mid", which GetDealDiretion reads as
                        // DealDirection.None.
                        row[4] = bidAsk[2];
                        if (OpType == 2)
                        {
                            // CRS takes the forward curve from the pair's second currency and IRS
                            // from its first. getCurvesfw also refills ricobFWCurve with that
                            // currency's curves.
                            row[5] = getCurvesfw(rhs);
                        }
                        else if (OpType == 1)
                        {
                            row[5] = getCurvesfw(lhs);

                        }
                    }
                    else if (value == colStyle)
                    {
                        // getCashFlowPo reads floatSpread from Name4 of a row labelled Style, and
                        // this branch seeds that cell with "0.00".
                        row[1] = "Cap";
                        row[2] = "";
                        row[3] = colSpreed;
                        row[4] = "0.00";
                        row[5] = "";
                    }
                    else if (value == colType)
                    {
                        if (OpType == 1)
                        {
                            row[1] = "IRS";

                        }
                        else if (OpType == 2)
                        {
                            row[1] = "CRS";

                        }

                        row[2] = "";
                        row[3] = "";
                        row[4] = "";
                        row[5] = "";

                    }
                    else if (value == colCurrency)
                    {
                        row[1] = "USD";
                        row[2] = "";


                        // Leg two's currency sits in Name4; for CRS it is replaced with "CNY" so
                        // the two legs differ.
                        row[3] = colCurrency;
                        row[4] = "USD";
                        row[5] = "";

                        if (OpType == 2)
                        {
                            row[4] = "CNY";

                        }

                    }
                    else if (value == colFixed)
                    {
                        // getCashFlowPo copies Name1 as the fixed leg's pay/receive side and Name4
                        // as the float leg's.
                        row[1] = "pay";

                        row[2] = "";

                        row[3] = colFloat;

                        row[4] = "receive";

                        row[5] = "";

                    }
                    else if (value == colPosition)
                    {
                        row[1] = "Long";
                        row[2] = "1";
                        row[3] = colResetFreq;
                        row[4] = payFreqs[0];
                        row[5] = "";
                    }
                    else if (value == colNotional)
                    {
                        // toFormat(1000000, 2) yields "1,000,000.00" under a culture with comma
                        // grouping. getCashFlowPo parses it back with double.Parse, which accepts
                        // thousands separators, giving 1000000.
                        row[1] = toFormat(1000000, 2);
                        row[2] = "";

                        row[3] = colNotional;

                        row[4] = toFormat(1000000, 2);

                        row[5] = "";

                    }
                    else if (value == colFixedNPV)
                    {
                        row[1] = toFormat(1000000, 2);

                        row[2] = "";

                        row[3] = colFloatNPV;

                        // The float NPV seed is the negative of the fixed one: "-1,000,000.00".
                        row[4] = toFormat(-1000000, 2);

                        row[5] = "";

                    }
                    else if (value == colFixedAccrued)
                    {
                        row[1] = "0";

                        row[2] = "";

                        row[3] = colFloatAccrued;

                        row[4] = "0";

                        row[5] = "";
                    }
                    else if (value == colAccrued)
                    {
                        row[1] = "0";

                        row[2] = "";

                        row[3] = "";
                        row[4] = "";

                        row[5] = "";
                    }
                    else if (value == colFixedPremium)
                    {
                        // CalValuationResult does not touch these seeded figures; it writes only
                        // to rows labelled ATM Strike, Yield Value(bp), NPV Without Fee and NPV.
                        row[1] = "100";

                        row[2] = "";

                        row[3] = colFloatPremium;

                        row[4] = "-100";

                        row[5] = "";
                    }
                    else if (value == colParCoupon)
                    {
                        row[1] = "1.53";

                        row[2] = "";

                        row[3] = colPremium;

                        row[4] = "60";

                        row[5] = "";
                    }
                    else if (value == colPrincipal)
                    {
                        row[1] = "0";

                        row[2] = "";

                        row[3] = colBPValue;

                        row[4] = "60";

                        row[5] = "";
                    }
                    else if (value == colDvo1)
                    {
                        row[1] = "5331";

                        row[2] = "";

                        row[3] = colDvo1;

                        row[4] = "-255";

                        row[5] = "";
                    }
                    else if (value == colEffective)
                    {
                        // Effective defaults to a "0D" tenor with today's local date for both
                        // legs. getCashFlowPo strips the separators from Name2 and Name5 to get
                        // yyyyMMdd text.
                        row[1] = "0D";

                        row[2] = DateTime.Now.ToString("yyyy/MM/dd");

                        row[3] = colEffective;

                        row[4] = "0D";

                        row[5] = DateTime.Now.ToString("yyyy/MM/dd");
                    }
                    else if (value == colMaturity)
                    {
                        // Maturity seeds "5Y" and the date five years after spot, for both legs.
                        row[1] = "5Y";

                        row[2] = after5Y;

                        row[3] = colMaturity;

                        row[4] = "5Y";

                        row[5] = after5Y;

                    }
                    else if (value == colCoupon)
                    {
                        // The coupon is entered in percent: "1.2345" reaches the pricer as
                        // 0.012345 after Po2IrArgument divides it by 100. The Index label goes in
                        // Name3 with "3M" in Name4, and getCashFlowPo reads Name4, not Name5, as
                        // the float index.
                        row[1] = "1.2345";

                        row[2] = "";

                        row[3] = colIndex;

                        row[4] = "3M";

                        row[5] = "US00003M";
                    }
                    else if (value == colPayFreq)
                    {
                        // The fixed pay frequency defaults to the first loaded choice; Name3 and
                        // Name4 here carry a spread label and value.
                        row[1] = payFreqs[0];

                        row[2] = "";

                        // getCashFlowPo reads floatSpread only from a row whose Name0 is Style, so
                        // this "0.000" does not reach the cash flow.
                        row[3] = colSpreed;

                        row[4] = "0.000";

                        row[5] = "";

                    }
                    else if (value == colDayCount)
                    {
                        row[1] = dayCount[0];

                        row[2] = "";

                        row[3] = colLeverage;

                        row[4] = toFormat(1, 2);

                        row[5] = "";

                    }
                    else if (value == colCalcBasis)
                    {
                        // Name1 holds the fixed leg's calculation basis, and Name4, labelled Reset
                        // Freq, holds the float leg's reset frequency; getCashFlowPo reads both
                        // from this one row.
                        row[1] = calcBasis[0];
                        row[2] = "";
                        row[3] = colResetFreq;
                        row[4] = payFreqs[0];
                        row[5] = "";
                    }
                    else if (value == colEmptyPayFreq)
                    {
                        // Name1 stays blank; the float leg's pay frequency is chosen in Name4.
                        row[1] = "";

                        row[2] = "";

                        row[3] = colPayFreq;
                        row[4] = payFreqs[0];
                        row[5] = "";

                    }
                    else if (value == colEmptyDayCount)
                    {
                        row[1] = "";
                        row[2] = "";
                        row[3] = colDayCount;
                        row[4] = dayCount[0];
                        row[5] = "";
                    }
                    else if (value == colDigitalPayoff)
                    {
                        row[1] = "";
                        row[2] = "";
                        row[3] = colInclusive;
                        row[4] = "";
                        row[5] = "";
                    }
                    else if (value == colDFCurve)
                    {
                        // In the DF Curve row, Name1 and Name4 hold each leg's Bid/Ask/Mid side,
                        // Name2 the first leg's curve and Name5 the second leg's. As a side
                        // effect, getCurves fills ricobCurve and getCurvesfw fills ricobFWCurve,
                        // each defaulting to the first curve of its currency.
                        row[1] = bidAsk[2];
                        row[2] = getCurves(lhs);

                        row[3] = colDFCurve;
                        row[4] = bidAsk[2];

                        // Uses the same currency choice as the Fwd Curve row: the second currency
                        // for CRS, the first for IRS.
                        if (OpType == 2)
                        {
                            row[5] = getCurvesfw(rhs);
                        }
                        else if (OpType == 1)
                        {
                            row[5] = getCurvesfw(lhs);

                        }
                    }
                    else if (value == colNPV)
                    {
                        // NPV seed; for IRS and CRS sheets CalValuationResult leaves it at "0".
                        row[1] = "0";
                        row[2] = "";
                        row[3] = "";
                        row[4] = "";
                        row[5] = "";
                    }
                    else
                    {
                        row[1] = toFormat(rd.NextDouble(), 4);
                        row[2] = "";
                        row[3] = "";
                        row[4] = "";
                        row[5] = "";
                    }
                    // The section number goes into GroupName as text; for example, every Market
                    // row gets 2.
                    row[6] = group;
                    dt.Rows.Add(row);
                }
                group++;
            }
            // The first valuation runs on the default rows before the table is bound, so the grid
            // shows its results from the start.
            CalValuationResult(getCashFlowPo());
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            // Groups start expanded so every section's rows are visible.
            bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// Copies the cash flow into the pricer's argument, with the fixed leg as Leg1 and the
        /// float leg as Leg2. A null cash flow yields an argument with default fields rather than
        /// null.
        /// </summary>
        private Ats.Foundation.Common.FxOptionPricing.Model.IrArgument Po2IrArgument(CashFlowPo cashFlow)
        {
            Ats.Foundation.Common.FxOptionPricing.Model.IrArgument irArgument =
                new Ats.Foundation.Common.FxOptionPricing.Model.IrArgument();
            if (cashFlow == null) return irArgument;
            irArgument.Leg1Ccy = cashFlow.ccy;
            irArgument.Pair = cashFlow.Pair;
            irArgument.Leg2Ccy = cashFlow.FloatCcy;
            irArgument.Leg2Tenor1 = cashFlow.FloatTenor1;
            irArgument.Leg2Tenor2 = cashFlow.FloatTenor2;
            irArgument.Leg2Notional = cashFlow.FloatNotional;
            irArgument.Leg1RP = cashFlow.fixedRp;
            irArgument.Leg2RP = cashFlow.floatRp;
            irArgument.Leg2Index = cashFlow.floatIndex;
            irArgument.Leg1DfCurve = cashFlow.dfcurve;
            irArgument.Leg2DfCurveDir = cashFlow.FloatDfCurveDir;
            irArgument.Leg2DfCurve = cashFlow.FloatDfCurve;
            irArgument.Leg2Effective = cashFlow.FloatEffective;
            irArgument.Leg2Maturity = cashFlow.FloatMaturity;
            irArgument.Leg2FwdCurve = cashFlow.FloatFwdCurve;
            irArgument.Leg2FwdCurveDir = cashFlow.FloatFwdCurveDir;
            irArgument.Expiration = cashFlow.expiration;
            irArgument.Fee = cashFlow.fee;
            irArgument.FeeDate = cashFlow.feedate;
            irArgument.Leg1CalcBasis = cashFlow.fixedCalcBasis;
            // The coupon is held in percent and passed as a fraction: 1.2345 becomes 0.012345.
            irArgument.Leg1Coupon = cashFlow.fixedCoupon / 100d;
            irArgument.Leg1DayCount = cashFlow.fixedDayCount;
            irArgument.Leg1PayFreq = cashFlow.fixedPayFreq;
            irArgument.Leg1RP = cashFlow.fixedRp;
            irArgument.Leg2DayCount = cashFlow.floatDayCount;
            irArgument.Leg2Index = cashFlow.floatIndex;
            irArgument.Leg2Leverage = cashFlow.floatLeverage;
            irArgument.Leg2PayFreq = cashFlow.floatPayFreq;
            irArgument.Leg2ResetFreq = cashFlow.floatResetFreq;
            irArgument.Leg2RP = cashFlow.floatRp;
            irArgument.Leg2Spread = cashFlow.floatSpread;
            irArgument.Leg1FwdCurve = cashFlow.fwdCurve;
            irArgument.Leg1Notional = cashFlow.notional;
            irArgument.Strike = cashFlow.strike;
            irArgument.SwapStart = cashFlow.swapStart;
            irArgument.SwapEnd = cashFlow.swapEnd;
            irArgument.Leg1Tenor1 = cashFlow.tenor1;
            irArgument.Leg1Tenor2 = cashFlow.tenor2;
            irArgument.TradeDate = cashFlow.tradeDate;
            irArgument.Type = cashFlow.type;
            irArgument.VolCube = cashFlow.volCube;
            irArgument.VolCubeDir = cashFlow.volCubeDir;
            irArgument.Leg1DfCurveDir = cashFlow.dfcurveDir;
            irArgument.Leg1FwdCurveDir = cashFlow.fwdCurveDir;
            irArgument.Leg1Effective = cashFlow.effective;
            irArgument.Leg1Maturity = cashFlow.maturity;
            return irArgument;
        }
        /// <summary>
        /// Values one cash flow through IrsCrsBLLService.Cal and writes the figures into rows found
        /// by their Name0 label; a null cash flow skips the call.
        /// </summary>
        private void CalValuationResult(CashFlowPo cashFlow)
        {
            if (cashFlow == null) return;
            Ats.Foundation.Common.FxOptionPricing.Model.IrArgument irArgument = Po2IrArgument(cashFlow);
            IrResult result = IrsCrsBLLService.Cal(irArgument);
            if (irArgument != null)
            {
                // dt.Select returns an empty array when no row carries the label, and the length
                // check then leaves the table unchanged. The label must match exactly, "(bp)"
                // included.
                DataRow[] dataRow = dt.Select("Name0='ATM Strike'");
                if (dataRow != null && dataRow.Length > 0)
                {
                    dataRow[0]["Name1"] = toFormat(result.ATMStrike, 2);
                    dataRow[0]["Name4"] = toFormat(result.ImpliedVol, 2);
                }
                dataRow = dt.Select("Name0='Yield Value(bp)'");
                if (dataRow != null && dataRow.Length > 0)
                {
                    dataRow[0]["Name1"] = toFormat(result.BPValue, 2);
                    dataRow[0]["Name4"] = toFormat(0, 2);
                }
                dataRow = dt.Select("Name0='NPV Without Fee'");
                if (dataRow != null && dataRow.Length > 0)
                {
                    dataRow[0]["Name1"] = toFormat(result.NPVwithoutFee, 2);
                    dataRow[0]["Name4"] = toFormat(result.P * 1.1, 2);
                }
                // The NPV row is written only when the type is neither "IRS" nor "CRS". With
                // OpType 1 the type is "IRS", so the seeded "0" stays.
                if (!"IRS".Equals(cashFlow.type) && !"CRS".Equals(cashFlow.type))
                {
                    dataRow = dt.Select("Name0='NPV'");
                    if (dataRow != null && dataRow.Length > 0)
                    {
                        dataRow[0]["Name1"] = toFormat(result.NPV, 2);
                        dataRow[0]["Name4"] = toFormat(result.P, 2);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the whole table into a new CashFlowPo by matching each row's labels, first on
        /// Name3 and then on Name0; a field whose row is absent keeps its default. Column names
        /// appear in lower case ("name1"), which works because DataTable column lookup falls back
        /// to a case-insensitive match.
        /// </summary>
        private CashFlowPo getCashFlowPo()
        {
            CashFlowPo cashFlow = new CashFlowPo();
            cashFlow.currency = currency;
            // Overwritten by the Pricing Date row when that row exists.
            cashFlow.tradeDate = DateTime.Now.ToString("yyyyMMdd");
            foreach (DataRow row in dt.Rows)
            {
                string firstCol = row["name0"]?.ToString() ?? "";
                string middleCol = row["name3"]?.ToString() ?? "";
                // Only the Fwd Curve row is matched on Name3, since its blank Name0 matches no
                // case below.
                switch (middleCol)
                {
                    case colFwdCurve:
                        //second position
                        cashFlow.FloatFwdCurve = row["name5"]?.ToString() ?? ""; ;
                        cashFlow.FloatFwdCurveDir = GetDealDiretion(row["name4"]?.ToString() ?? "");
                        break;
                }
                switch (firstCol)
                {
                    case colPricingDate:
                        // Slashes and dashes are removed, so yyyy/MM/dd text becomes yyyyMMdd; the
                        // same string also becomes the trade date.
                        cashFlow.pricingDate = (row["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        cashFlow.tradeDate = cashFlow.pricingDate;
                        break;
                    case colCurrency:
                        cashFlow.ccy = row["name1"]?.ToString() ?? "";
                        cashFlow.FloatCcy = row["name4"]?.ToString() ?? "";
                        // For IRS, the cash flow's currency follows the first leg's currency.
                        if(OpType == 1) cashFlow.currency = cashFlow.ccy;
                        break;
                    case colEffective:
                        cashFlow.effective = (row["name2"]?.ToString() ?? "").Replace("/", "").Replace("-", "");

                        cashFlow.tenor1 = row["name1"]?.ToString() ?? "";
                        cashFlow.FloatTenor1 = row["name4"]?.ToString() ?? "";
                        cashFlow.FloatEffective = row["name5"].ToString().Replace("/", "").Replace("-", "");
                        break;
                    case colMaturity:
                        cashFlow.maturity = (row["name2"]?.ToString() ?? "").Replace("/", "").Replace("-", "");

                        cashFlow.tenor2 = row["name1"]?.ToString() ?? "";
                        cashFlow.FloatTenor2 = row["name4"]?.ToString() ?? "";
                        cashFlow.FloatMaturity = (row["name5"]?.ToString() ?? "").Replace("/", "").Replace("-", "");

                        break;
                    case colNotional:
                        // double.Parse throws FormatException when a notional cell holds text that
                        // is not a number, such as an empty string.
                        cashFlow.notional = double.Parse(row["name1"].ToString());
                        cashFlow.FloatNotional = double.Parse(row["name4"].ToString());
                        break;
                    case colFixed:
                        cashFlow.fixedRp = row["name1"]?.ToString() ?? "";
                        cashFlow.floatRp = row["name4"]?.ToString() ?? "";
                        break;
                    case colCoupon:
                        cashFlow.fixedCoupon = double.Parse(row["name1"].ToString());

                        cashFlow.floatIndex = row["name4"]?.ToString() ?? "";
                        break;
                    case colPayFreq:
                        string colPayFreqStr1 = row["name1"]?.ToString() ?? "";
                        // The label is found in payFreqs, and its position picks the number from
                        // payFreqIndexs; an unknown label gives -1, and the indexer throws.
                        cashFlow.fixedPayFreq = payFreqIndexs[payFreqs.IndexOf(colPayFreqStr1)];
                        break;
                    // " " is colEmptyPayFreq, the float leg's pay frequency row.
                    case " ":
                        string colPayFreqStr2 = row["name4"]?.ToString() ?? "";
                        cashFlow.floatPayFreq = payFreqIndexs[payFreqs.IndexOf(colPayFreqStr2)];
                        break;
                    case colDayCount:
                        cashFlow.fixedDayCount = row["name1"]?.ToString() ?? "";
                        break;
                    // "  " is colEmptyDayCount, whose Name4 holds the float day count.
                    case "  ":
                        cashFlow.floatDayCount = row["name4"]?.ToString() ?? "";
                        break;
                    case colCalcBasis:
                        // "Bond Eqv" maps to "1" and "Money Mkt" maps to "2".
                        if (row["name1"].ToString().Equals(calcBasis[0]))
                        {
                            cashFlow.fixedCalcBasis = "1";
                        }
                        else if (row["name1"].ToString().Equals(calcBasis[1]))
                        {
                            cashFlow.fixedCalcBasis = "2";
                        }
                        // Name4 of this row is the float reset frequency, mapped the same way as
                        // pay frequencies. A Name1 matching neither basis leaves fixedCalcBasis
                        // unset.
                        string colCalcBasisStr = row["name4"]?.ToString() ?? "";
                        cashFlow.floatResetFreq = payFreqIndexs[payFreqs.IndexOf(colCalcBasisStr)];
                        break;
                    // Name1 and Name4 hold the sides, which GetDealDiretion turns into directions;
                    // Name2 and Name5 hold the curve names.
                    case colDFCurve:
                        cashFlow.dfcurve = row["name2"]?.ToString() ?? "";
                        cashFlow.dfcurveDir = GetDealDiretion(row["name1"]?.ToString() ?? "");

                        cashFlow.FloatDfCurve = row["name5"]?.ToString() ?? "";
                        cashFlow.FloatDfCurveDir = GetDealDiretion(row["name4"]?.ToString() ?? "");
                        break;
                    case colStyle:
                        cashFlow.floatSpread = toDou(row["name4"]?.ToString() ?? "");
                        break;
                    // setDataTable puts the Value Date label in Name3 of the Pricing Date row, so
                    // this Name0 case applies only to a row whose first column carries that label.
                    case colValueDate:
                        cashFlow.floatIndex = row["name4"]?.ToString() ?? "";
                        cashFlow.valueDate = (row["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colType:
                        cashFlow.type = row["name1"]?.ToString() ?? "";
                        break;
                    case colPair:
                        cashFlow.Pair = row["name1"]?.ToString() ?? "";
                        // double.Parse throws on an empty or non-numeric exchange rate; the "0"
                        // seeded when no price arrives still parses.
                        cashFlow.Spot = double.Parse(row["name4"]?.ToString() ?? "");
                        // With a Pair row, the cash flow's currency becomes the pair text,
                        // replacing any earlier value.
                        cashFlow.currency = cashFlow.Pair;
                        break;
                    case colNPV:
                        // TryParse accepts the grouped N2 text; when parsing fails, npv is set to
                        // 0.
                        double.TryParse(row["name1"]?.ToString() ?? "", out cashFlow.npv);
                        break;
                }
            }
            return cashFlow;
        }
        /// <summary>
        /// Chooses an editor for each data cell from the row's labels. The column decides which
        /// label set applies: Name0 for most cells and Name3 for the Fwd Curve row. Cells that
        /// match no case keep the column's default editor.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Negative handles are group rows, which have no DataTable row.
            if (e.RowHandle < 0) return;
            // Grouping and sorting change the visible order, so the view's handle is converted to
            // the DataTable index before the labels are read.
            int rowHandle = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string str1 = dt.Rows[rowHandle]["Name0"].ToString();
            string str2 = dt.Rows[rowHandle]["Name3"].ToString();
            {
                if (e.Column.FieldName.Equals("Name1"))
                {
                    switch (str1)
                    {
                        case colPair:
                            e.RepositoryItem = ricobPair;
                            break;
                        case colMaturity:
                            e.RepositoryItem = ricobTenor;
                            break;
                        case colEffective:
                            e.RepositoryItem = ricobTenor2;
                            break;
                        // DF Curve and Vol Cube share the Bid/Ask/Mid combo for the first leg's
                        // side.
                        case colDFCurve:
                        case colVolCube:
                            e.RepositoryItem = ricobBidAsk;
                            break;
                        case colFixed:
                            e.RepositoryItem = ricobFixed;
                            break;
                        case colCalcBasis:
                            e.RepositoryItem = ricobCaclBasis;
                            break;
                        case colPayFreq:
                            e.RepositoryItem = ricobPayFreq;
                            break;
                        case colDayCount:
                            e.RepositoryItem = ricobDayCount;
                            break;
                        case colCurrency:
                            e.RepositoryItem = ricobCurrency;
                            break;
                        case colFixedAccrued:
                            e.RepositoryItem = riteAccrued;
                            break;
                    }
                }
                else if (e.Column.FieldName == "Name2")
                {
                    switch (str1)
                    {
                        case colDFCurve:
                            e.RepositoryItem = ricobCurve;
                            break;
                        case colVolCube:
                            e.RepositoryItem = ricobCube;
                            break;
                        case colMaturity:
                            e.RepositoryItem = ricobDate;
                            break;
                        case colEffective:
                            e.RepositoryItem = ricobeffDate;
                            break;
                        case colPricingDate:
                            // Name2 of the Pricing Date row holds the HH:mm time, so it gets the
                            // time editor.
                            e.RepositoryItem = riTime;
                            break;
                    }
                }
                else if (e.Column.FieldName.Equals("Name4"))
                {
                    // Name3 is checked first for the Fwd Curve row. The Name0 switch runs
                    // afterwards and, when it matches, its editor replaces the earlier one.
                    switch (str2)
                    {
                        case colFwdCurve:
                            e.RepositoryItem = ricobBidAsk;
                            break;
                    }
                    switch (str1)
                    {
                        // Cap and Floor strikes keep the default text editor.
                        case colCap:
                        case colFloor:
                            break;
                        case colDigitalPayoff:
                            e.RepositoryItem = ricobInclusive;
                            break;
                        case colMaturity:
                            e.RepositoryItem = ricobTenor;
                            break;
                        case colEffective:
                            e.RepositoryItem = ricobTenor2;
                            break;
                        // Position and Calc Basis both show a reset frequency in Name4 and share
                        // ricobRestFreq.
                        case colPosition:
                            e.RepositoryItem = ricobRestFreq;
                            break;
                        case colCalcBasis:
                            e.RepositoryItem = ricobRestFreq;
                            break;
                        // Also matches colEmptyFwdCurve, which has the same two-space text.
                        case "  ":
                            e.RepositoryItem = ricobDayCount;
                            break;
                        case " ":
                            e.RepositoryItem = ricobPayFreq;
                            break;
                        case colFixed:
                            e.RepositoryItem = ricobFloat;
                            break;
                        case colDFCurve:
                            e.RepositoryItem = ricobBidAsk;
                            break;
                        case colCurrency:
                            e.RepositoryItem = ricobCurrency;
                            break;
                        case colFloatAccrued:
                            e.RepositoryItem = riteAccrued2;
                            break;
                    }
                }
                else if (e.Column.FieldName.Equals("Name5"))
                {
                    switch (str2)
                    {
                        case colFwdCurve:
                            e.RepositoryItem = ricobFWCurve;
                            break;
                    }
                    switch (str1)
                    {
                        // The second leg's Effective and Maturity dates in Name5 use the same date
                        // editors as the first leg's in Name2.
                        case colEffective:
                            e.RepositoryItem = ricobeffDate;
                            break;
                        case colMaturity:
                            e.RepositoryItem = ricobDate;
                            break;
                        case colDFCurve:
                            e.RepositoryItem = ricobFWCurve;
                            break;
                    }
                }
            }
        }
        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {

        }
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {

        }
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {

        }
        /// <summary>
        /// Replaces each group row's text with its section caption. EditValue is the GroupName
        /// value, "0" to "4", in the order setDataTable added the sections; any other value keeps
        /// the text built from GroupFormat.
        /// </summary>
        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo gridGroupRowInfo = (e.Info as GridGroupRowInfo);
            if (gridGroupRowInfo != null)
            {
                string rowStr = gridGroupRowInfo.EditValue.ToString();
                switch (rowStr)
                {
                    case "0":
                        gridGroupRowInfo.GroupText = colCommonBasis;
                        break;
                    case "1":
                        gridGroupRowInfo.GroupText = colUnderlying;
                        break;
                    case "2":
                        gridGroupRowInfo.GroupText = colMarket;
                        break;
                    case "3":
                        gridGroupRowInfo.GroupText = colNPV;
                        break;
                    case "4":
                        gridGroupRowInfo.GroupText = colResult;
                        break;
                }
            }
        }
        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {

        }
        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {

        }
        private void bandedGridView1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Draws merged cells after the grid paints. For each DataTable row it joins Name1 with
        /// Name2, and Name4 with Name5, unless the row uses those cells separately. The two guards
        /// keep it from running before the painter and the bands exist.
        /// </summary>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            if (myGridPainter == null) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0) return;
            int rowCount = 0;
            foreach (DataRow row in dt.Rows)
            {
                string col0 = row["Name0"].ToString();
                string col3 = row["Name3"].ToString();
                // GetRowHandle converts the DataTable index into the view's row handle, so
                // rowCount must count rows in dt order.
                int rowHande = bandedGridView1.GetRowHandle(rowCount);
                // setBandedGridColumn makes one band, so this loop runs once for that layout. The
                // Columns[1], [2], [4] and [5] indexes assume the band's columns follow the order
                // Name0 to Name5.
                int count = bandedGridView1.Bands.Count;
                for (int i = 0; i < count; i++)
                {
                    // Rows listed here keep separate Name1 and Name2 cells because Name2 holds its
                    // own value: a date, a time, a curve or a tenor. A Notional row, for example,
                    // has an empty Name2, so its value is drawn spanning both cells.
                    if (!col0.Equals(colPosition) && !col0.Equals(colEffective) && !col0.Equals(colMaturity)
                && !col0.Equals(colDFCurve) && !col0.Equals(colPricingDate)
                && !col0.Equals(colFwdCurve) && !col0.Equals(colVolCube))
                    {
                        MyMergedCell b = new MyMergedCell(rowHande, bandedGridView1.Bands[i].Columns[1], bandedGridView1.Bands[i].Columns[2]);
                        myGridPainter.DrawMergedCell(b, e);
                    }
                    // The same rule applies to Name4 and Name5. DF Curve, Coupon, Effective,
                    // Maturity, Vol Cube and the Fwd Curve row (found by Name3) keep both cells.
                    if (!col0.Equals(colDFCurve) && !col0.Equals(colCoupon) && !col0.Equals(colEffective)
                        && !col3.Equals(colFwdCurve) && !col0.Equals(colVolCube) && !col0.Equals(colMaturity))
                    {
                        MyMergedCell b = new MyMergedCell(rowHande, bandedGridView1.Bands[i].Columns[4], bandedGridView1.Bands[i].Columns[5]);
                        myGridPainter.DrawMergedCell(b, e);
                    }
                }

                rowCount++;
            }
        }
        #endregion
        #region UI界面
        //行情处理

        public virtual PricPo getMidPric(string CurrencyPair)
        {
            // Sums every entry's price, halves the sum and rounds it to four places away from
            // zero; one bid of 6.5 and one ask of 6.7 give 6.6. The halved sum equals the bid/ask
            // midpoint when the feed carries one entry per side. With no quote, or a sum of 0 or
            // less, Mid keeps its default.
            double mid = 0.0;
            PricPo pricPo = new PricPo();
            string date = DateTime.Now.ToString("yyy/MM/dd");
            // Requests only today's quote; toPric removes the date separators.
            PriceParas priceParas = toPric(date, CurrencyPair);
            OfrRate ofrRate = IrsCrsBLLService.GetNewPrice(priceParas);
            if (ofrRate != null)
            {
                List<MDEntrie> ofrRates1 = ofrRate.NOMDEntries;
                foreach (var item in ofrRates1)
                {
                    mid += (double)(double)item.Ofr_Prc.Value;
                    //买方报价
                    if (item.BySlDrc_Cd == "B")
                    {
                        // Entries marked "B" set Bid and entries marked "S" set Ask, each rounded
                        // to four places; other codes only count toward the sum.
                        pricPo.Bid = System.Math.Round((double)(double)item.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                    //卖方报价
                    else if (item.BySlDrc_Cd == "S")
                    {
                        pricPo.Ask = System.Math.Round((double)(double)item.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                }
                if (mid > 0)
                {
                    mid = System.Math.Round(mid / 2, 4, MidpointRounding.AwayFromZero);
                    pricPo.Mid = mid;
                }
            }

            return pricPo;
        }
        private PriceParas toPric(string date, string CurrencyPair)
        {
            // The session's user group, role and location travel with the request, and the symbol
            // is the pair text as given.
            PriceParas priceParas = new PriceParas();
            priceParas.Date = date.Replace("/", "").Replace("-", "");
            priceParas.Instrument = "1";//个券:0  指数:1
            priceParas.Symbol = CurrencyPair;
            priceParas.IsCache = true;
            priceParas.Type = "01"; //获取个券或指数行情
            priceParas.UserGroup = LocalEnv.UserInfo.GroupName;
            priceParas.UserLocation = LocalParams.LOCATION_PARAM;
            priceParas.UserRole = LocalEnv.UserInfo.RoleName;
            return priceParas;
        }


        /// <summary>
        /// Parses any object through its text form. Text that does not parse gives 0, and NaN gives
        /// 0; any other value is rounded half away from zero, so 0.125 at two places becomes 0.13.
        /// </summary>
        private double toDouble(object o, int len)
        {
            double d = 0;
            double.TryParse(o + "", out d);
            if (double.IsNaN(d)) return 0;
            return System.Math.Round(d, len, MidpointRounding.AwayFromZero); ;
        }
        private string toStr(object o, int len)
        {
            double d = 0;
            double.TryParse(o + "", out d);
            if (double.IsNaN(d)) return "0";
            d = System.Math.Round(d, len, MidpointRounding.AwayFromZero);

            return d.ToString("f" + len);
        }
        /// <summary>
        /// Returns N-format text with the current culture's group separator: 1000000 with len 2
        /// gives "1,000,000.00" under comma grouping. Null or unparseable input becomes 0, shown as
        /// "0.00".
        /// </summary>
        private string toFormat(object o, int len)
        {
            double d = 0;
            double.TryParse(o + "", out d);
            d = System.Math.Round(d, len, MidpointRounding.AwayFromZero);
            return string.Format("{0:N" + len + "}", d);
        }

        /// <summary>
        /// Turns date text into a yyyyMMdd integer. Separators are removed and anything past eight
        /// characters is cut off, so "yyyy/MM/dd HH:mm" text yields its eight date digits. Null,
        /// empty or non-numeric text returns 0.
        /// </summary>
        private int timeToInt(string time)
        {
            if (!string.IsNullOrEmpty(time))
            {
                if (time.Contains("/")) time = time.Replace("/", "");
                if (time.Contains("-")) time = time.Replace("-", "");
                if (time.Length > 8) time = time.Substring(0, 8);
            }

            int i = 0;
            int.TryParse(time, out i);

            return i;
        }

        /// <summary>
        /// Returns 0 for text that does not parse, with no rounding.
        /// </summary>
        private double toDou(object o)
        {
            double d = 0;
            double.TryParse(o + "", out d);
            return d;
        }

        /// <summary>
        /// Passes the currency (with '.' replaced by '/'), today as a yyyyMMdd integer and the
        /// tenor to AdvanceDateSimple, and returns the resulting date as yyyy/MM/dd text;
        /// setDataTable calls it with "SPOT".
        /// </summary>
        private string calValueDate(string tenor, string ccy)
        {
            string valueDate = "";
            // This uses the server-adjusted clock, read afresh on each call.
            DateTime now = DBTime;
            int t = 0;
            int.TryParse(now.ToString("yyyyMMdd"), out t);
            now = IrsCrsBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), t, tenor);
            valueDate = now.ToString("yyyy/MM/dd");


            return valueDate;
        }

        #region 回调设置界面

        /// <summary>
        /// These signatures match the UI update methods below, so each method can re-call itself
        /// through Invoke when reached from another thread.
        /// </summary>
        private delegate void setList(List<DalretorFxoPair> pairs);
        private delegate void setCurrencyList(Dictionary<string, List<Curves>> Currency);
        private delegate void ComboxTenors(List<DdlnDefTbl> list);
        private delegate void ComboxIrvolcube(List<Ats.Model.DX.Irvolcube> list);
        private delegate void ComboxCurves(RepositoryItemComboBox combox, List<Ats.Model.DalreTor.Curves> list);
        private delegate void setLeg(int[] count);
        private delegate void DelComboxs(RepositoryItemComboBox combox, List<string> ls);


        //设置Tenors
        private void setComboxTenors(List<DdlnDefTbl> list)
        {
            // Skips the first four tenors for ricobTenor2, which Effective uses, and the first
            // nine for ricobTenor, which Maturity uses. From twelve tenors, ricobTenor2 gets the
            // last eight and ricobTenor the last three; a list of four or fewer leaves both empty.
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxTenors(setComboxTenors), new object[] { list });
            }
            else
            {
                int count = 0;
                ricobTenor2.Items.Clear();
                foreach (var item in list)
                {
                    if (count < 4)
                    {
                        count++;
                    }
                    else
                        ricobTenor2.Items.Add(item.DdlnNm);
                }
                ricobTenor.Items.Clear();
                count = 0;
                foreach (var item in list)
                {
                    if (count < 9)
                    {
                        count++;
                    }
                    else
                        ricobTenor.Items.Add(item.DdlnNm);
                }
            }
        }
        //设置Irvolcube
        private void setComboxIrvolcube(List<Ats.Model.DX.Irvolcube> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxIrvolcube(setComboxIrvolcube), new object[] { list });
            }
            else
            {
                // Replaces the cube combo's items with each cube's short name, in list order.
                ricobCube.Items.Clear();
                foreach (var item in list)
                    ricobCube.Items.Add(item.VolcubeShortname);

            }
        }
        /// <summary>
        /// Replaces the given combo's items with the curves' short names; getCurves and getCurvesfw
        /// use it to refresh the curve pickers.
        /// </summary>
        private void setComboxCurves(RepositoryItemComboBox combox, List<Ats.Model.DalreTor.Curves> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxCurves(setComboxCurves), new object[] { combox, list });
            }
            else
            {
                combox.Items.Clear();
                foreach (var item in list)
                    combox.Items.Add(item.CurvesShortname);

            }
        }

        /// <summary>
        /// Replaces a combo's items with the given strings, marshalling to the UI thread first when
        /// needed.
        /// </summary>
        private void setComboxItem(RepositoryItemComboBox combox, List<string> ls)
        {

            if (this.InvokeRequired)
            {
                DelComboxs dele = new DelComboxs(setComboxItem);
                this.Invoke(dele, new object[] { combox, ls });
            }
            else
            {
                combox.Items.Clear();
                combox.Items.AddRange(ls);

            }
        }
        /// <summary>
        /// Clears ricobPair's items and adds every currency key to ricobCurrency; a key of exactly
        /// "USD" also becomes SelectPair.
        /// </summary>
        private void setComboxCurrency(Dictionary<string,List<Ats.Model.DalreTor.Curves>> Currency)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new setCurrencyList(setComboxCurrency),new object[] {Currency});   
            }
            else
            {
                ricobPair.Properties.Items.Clear();
                foreach(string key in Currency.Keys)
                {
                    if (key == "USD") SelectPair = key;
                    ricobCurrency.Properties.Items.Add(key);
                }
            } 
        }
        /// <summary>
        /// Refills the pair combo. SelectPair defaults to the first pair, switches to "USD/CNY"
        /// when that pair is present, and becomes "" for an empty list. For CRS the currency combo
        /// also gains USD and CNY.
        /// </summary>
        private void setComboxPair(List<DalretorFxoPair> pairs)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new setList (setComboxPair),new object[] {pairs});
            }
            else
            {
                ricobPair.Properties.Items.Clear();
                SelectPair = pairs.Count > 0 ?pairs[0].Pair : "";
                foreach (DalretorFxoPair pair in pairs)
                {
                    if (pair.Pair == "USD/CNY")
                    {
                        SelectPair = pair.Pair;
                    }
                    ricobPair.Properties.Items.Add(pair.Pair);
                }
                if (OpType == 2)
                {
                    ricobCurrency.Properties.Items.AddRange(new object[] {"USD","CNY"});
                }
            }
        }

        #endregion

        /// <summary>
        /// 获取曲线名称 
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        private string getCurves(string pair)
        {
            // For a known currency, refills ricobCurve with that currency's curves and returns the
            // first one's short name as the default. An unknown currency returns "" and leaves the
            // combo as it was.
            if (dicVolsurface.ContainsKey(pair))
            {
                setComboxCurves(ricobCurve, dicVolsurface[pair]);
                return dicVolsurface[pair][0].CurvesShortname;
            }
            return "";

        }
        /// <summary>
        /// Works like getCurves but fills ricobFWCurve. setDataTable calls it for both the DF Curve
        /// and the Fwd Curve rows, so the combo ends up holding the curves of the last currency
        /// requested.
        /// </summary>
        private string getCurvesfw(string pair)
        {
            if (dicVolsurface.ContainsKey(pair))
            {
                List<Curves> listcurve = dicVolsurface[pair];
                setComboxCurves(ricobFWCurve, listcurve);
                return dicVolsurface[pair][0].CurvesShortname;
            }
            return "";
        }
        #endregion

        #region 接口实现
        /// <summary>
        /// Returns true whatever the flag.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }
        public void SetEnable(bool flag)
        {
        }

        public event ChangedStrDel ChangeTitle;
        /// <summary>
        /// Callers get null for the deal summary.
        /// </summary>
        public IList<SummaryRow> DealSummary => null;

        public void Lastest()
        {
        }

        public void changeTitlePrice()
        {
        }


        public int OrderHeight { get; set; }
        public int OrderWidth { get; set; }
        /// <summary>
        /// Appearance settings for the editor buttons made by CreateReposDateEdit and
        /// CreateReposButtonEdit. They are field initializers, so they exist before the constructor
        /// body runs.
        /// </summary>
        private DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        private DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        private DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();

        #endregion

        /// <summary>
        /// Maps a side label by its position in bidAsk: "Bid" gives sell and "Ask" gives buy, while
        /// "Mid", an empty string or any unknown text gives None.
        /// </summary>
        private DealDirection GetDealDiretion(string str)
        {
            DealDirection dirt = DealDirection.None;
            if (bidAsk.IndexOf(str) == 0)
            {
                dirt = DealDirection.sell;
            }
            else if (bidAsk.IndexOf(str) == 1)
            {
                dirt = DealDirection.buy;
            }
            else if (bidAsk.IndexOf(str) == 2)
            {
                dirt = DealDirection.None;
            }
            return dirt;
        }
    }
}
