/*
 * Holds one banded grid whose rows are label/value pairs for an interest-rate option or swap form;
 * it turns those rows into a pricing request and writes the priced figures back into the same
 * rows. When the control loads, it pulls pair, curve, vol cube, tenor and frequency reference data
 * through the IFxoPricingToolBLLService property, so that property must be set before Load fires.
 * Curves and vol cubes are then grouped by currency. setBandedGridColumn builds the grid columns
 * Name0, Name1 and so on. The shared DataTable dt feeds getCashFlowPo, which reads each row by its
 * label into a CashFlowPo. Po2IrArgument maps that CashFlowPo into an IrArgument, and
 * CalValuationResult prices it and writes the results back into dt. initSpreadModifier fills the
 * scoup values that CalValuationResult subtracts from the par rate on the coupon row.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using System.Data;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Ats.Model.DX;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DalreTor;
using DevExpress.XtraGrid.Views.BandedGrid;
using LocalColumn = Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using DevExpress.XtraGrid.Columns;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.DX.Common.IrOption;
using Brivalin.Common.Core;
using Brivalin.Common.Data;
using System.Linq;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Common.Modifier;
using DevExpress.XtraGrid;
using Brivalin.UI.Loading;
using Brivalin.Common.Price;
using Brivalin.Frame.Utils;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class BaseSwaptionUI : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Wires theme updates, grid hover handling and a deferred data load. Reference data waits
        /// for the Load event, so a caller can assign IFxoPricingToolBLLService after constructing
        /// the control but before it is shown.
        /// </summary>
        public BaseSwaptionUI()
        {
            InitializeComponent();
            
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            this.Load += BasePricingUI_Load;
            this.bandedGridView1.MouseMove += bandedGridView1_MouseMove;
        }
  

        protected IFxoPricingToolBLLService iFxoPricingToolBLLService;
        /// <summary>
        /// Prefix for grid column names: setBandedGridColumn names its columns "Name0", "Name1" and
        /// so on. Rows are later read as "name0" to "name4", which still resolves because DataTable
        /// column lookup by name falls back to a case-insensitive match.
        /// </summary>
        protected const string _name = "Name";
        protected MyGridPainter myGridPainter = null;
        protected bool LoadStatus = true;
        protected bool formatStatus = true;
        protected int dps = 4;
        protected Dictionary<string, List<int>> dicCellEdit = null;
        protected const string flag_Scoup = "SCOUP_PTS";
        protected const string flag_Spread = "SPREAD_PTS";
        protected const string groupName = "GroupName";
        /// <summary>
        /// Row labels as they appear in the first column of dt. getCashFlowPo switches on these
        /// exact strings, and CalValuationResult filters on the same text, so renaming one changes
        /// which rows are found.
        /// </summary>
        protected const string colPricingDate = "Pricing Date";
        protected const string colValueDate = "Value Date";
        protected const string colType = "Type";
        protected const string colPosition = "Position";
        protected const string colExpirationDate = "Expiration";
        protected const string colSwapStart = "Swap Start";
        protected const string colSwapEnd = "Swap End";
        protected const string colNotificationDays = "Notification Days";
        protected const string colNotional = "Notional";
        protected const string colCurrency = "Currency";
        protected const string colStyle = "Style";
        protected const string colStrike = "Strike(%)";
        protected const string colDelivery = "Delivery";
        protected const string colFeePay = "Fee(pay)";
        protected const string colFeeR = "Fee(receive)";
        protected const string colFeeDate = "Fee Date";
        protected const string colCommonBasis = "CommonBasis";
        protected const string colUnderlying = "Underlying";
        protected const string colFixed = "Fixed";
        protected const string colCoupon = "Coupon(%)";
        protected const string colPayFreq = "Pay Freq";
        protected const string colDayCount = "Day Count";
        protected const string colCalcBasis = "Calc Basis";
        protected const string colFloat = "Float";
        protected const string colSpreed = "Spread(bp)";
        protected const string colLeverage = "Leverage";
        protected const string colResetFreq= "Reset Freq";
        protected const string colIndex= "Index";
        protected const string colMarket = "Market";
        protected const string colDFCurve = "DF Curve";
        protected const string colFwdCurve = "Fwd Curve";
        protected const string colVolCube = "Vol Cube";
        protected const string colResult = "Valuation Results";
        protected const string colATMStrike = "ATM Strike";     
        protected const string colYieldValue = "Yield Value(bp)";
        protected const string colImpliedVol = "Implied Vol(bp)";
        protected const string colUnderlyingPrem = "Underlying Prem";
        protected const string colNPVWithoutFee = "NPV Without Fee";
        protected const string colNPV = "NPV";
        protected const string colForwardPrem = "Forward Prem";
        protected const string colPremium = "Premium";
        /// <summary>
        /// Labels for the float leg's extra rows, told apart only by how many spaces they hold: one
        /// for pay frequency, two for day count. colEmptyFwdCurve has the same two-space value as
        /// colEmptyDayCount, so getCashFlowPo reads such a row as the day-count row.
        /// </summary>
        protected const string colEmptyPayFreq = " ";
        protected const string colEmptyDayCount = "  ";
        protected const string colEmptyFwdCurve = "  ";
        protected const string colFloatNPV = "Float NPV";
        protected const string colRisk = "Risk";
        protected const string colDvo1 = "DV01";
        protected const string colGamma = "Gamma(1bp)";
        protected const string colVega = "Vega(1bp)";
        protected const string colTheta = "Theta(1-day)";
        protected const string european = "European";
        protected const string colEffective = "Effective";
        protected const string colMaturity = "Maturity";
        protected const string colCap = "Cap Strike(%)";
        protected const string colFloor = "Floor Strike(%)";
        protected const string colDigitalPayoff = "Digital Payoff(%)";
        protected const string colDigital = "Digital";
        protected const string colInclusive = "Inclusive";
        protected const string colFixedNPV = "Fixed NPV";
        protected const string colAccrued = "Accrued";
        protected const string colParCoupon = "Par Coupon";
        protected const string colPrincipal = "Principal";
        protected const string colFixedAccrued = "Fixed Accrued";
        protected const string colFloatAccrued = "Float Accrued";
        protected const string colFixedPremium = "Fixed Premium";
        protected const string colFloatPremium = "Float Premium";
        protected const string colBPValue = "BP Value";
        protected const string colPair = "Pair";
        protected const string colExchangeRate = "Exchange Rate";
        /// <summary>
        /// Order matters: GetModifier treats index 0 ("pay") as the ask side. Any other text,
        /// including "receive" or a value not in the list, falls to the bid side.
        /// </summary>
        protected List<String> payReceive = new List<String> { "pay", "receive" };
        /// <summary>
        /// GetDealDiretion maps by position: index 0 gives Bid, 1 gives Ask and 2 gives Mid.
        /// </summary>
        protected List<String> bidAsk = new List<String> { "Bid", "Ask", "Mid" };
        protected System.Collections.Generic.List<String> position = new System.Collections.Generic.List<string>() { "Long Payer", "Long Receive", "Short Payer", "Short Receive" };
        protected System.Collections.Generic.List<String> delivery = new System.Collections.Generic.List<string>() { "Price(Cash)", "Par Yield(Cash)", "Bilateral(Physical)", "Cleared(Physical)" };
        protected System.Collections.Generic.List<String> notifyDay = new System.Collections.Generic.List<string>() { "Business Days", "Calendar Days" };
        /// <summary>
        /// payFreq and payFreqIndex are parallel lists. A label's position picks the periods per
        /// year, so "Quarterly" at index 2 maps to 4. A label not in the list gives IndexOf -1, and
        /// indexing with that throws ArgumentOutOfRangeException.
        /// </summary>
        protected System.Collections.Generic.List<String> payFreq = new System.Collections.Generic.List<string>() { "Annual", "SemiAnnual", "Quarterly", "Monthly" };
        protected System.Collections.Generic.List<Int32> payFreqIndex = new System.Collections.Generic.List<Int32>() { 1, 2, 4, 12 };
        protected System.Collections.Generic.List<String> dayCount = new System.Collections.Generic.List<string>() { "ACT/ACT", "ACT/360", "ACT/365", "30/ACT", "30/360", "30/365", "NL/ACT", "NL/360" };
        protected System.Collections.Generic.List<String> calcBasis = new System.Collections.Generic.List<string>() { "Bond Eqv", "Money Mkt" };
        /// <summary>
        /// Parallel to calcBasis: "Bond Eqv" maps to "B" and "Money Mkt" maps to "M", by the same
        /// index lookup as the frequencies.
        /// </summary>
        protected System.Collections.Generic.List<String> calcBasisIndex = new System.Collections.Generic.List<string>() { "B", "M" };
        protected const string colLeg1 = "Leg1";
        protected const string colLeg2 = "Leg2";
        /// <summary>
        /// Copied into each CashFlowPo built by getCashFlowPo. Po2IrArgument uses it as the first
        /// leg's currency whenever the CashFlowPo's own ccy is null or empty.
        /// </summary>
        protected string currency = "USD";
        protected const string collegtype1 = "LegType";
        public string Coupon = "";

        /// <summary>
        /// The server-adjusted clock, read afresh on each use.
        /// </summary>
        public static DateTime DBTime => new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks);//获取当前数据库时间
        /// <summary>
        /// Both services are resolved through SpringHelper in field initializers, which run before
        /// the constructor body. The pricing engine is used by CalValuationResult and the choice
        /// lookup by initData.
        /// </summary>
        IIrOptionPricing IIrOptionPricing = SpringHelper.GetObject<IIrOptionPricing>("IrOptionPricing");
        IAdbChoices iAdbChoices = SpringHelper.GetObject<IAdbChoices>("IAdbChoices");
        /// <summary>
        /// Scoup调整值
        /// </summary>
        protected double askScoupModifier = 0d;

        /// <summary>
        /// Scoup调整值
        /// </summary>
        protected double bidScoupModifier = 0d;

        /// <summary>
        /// Spread调整值
        /// </summary>
        protected double askSpreadModifier = 0d;

        /// <summary>
        /// Spread调整值
        /// </summary>
        protected double bidSpreadModifier = 0d;


        /// <summary>
        /// Filled by initData from the "Frequency" choice list as display names with their choice
        /// order. These lists are separate from payFreq and payFreqIndex, which are the ones
        /// getCashFlowPo uses. initData appends to them without clearing them first.
        /// </summary>
        protected System.Collections.Generic.List<String> payFreqs = new System.Collections.Generic.List<String>();
        protected System.Collections.Generic.List<Int32> payFreqIndexs = new System.Collections.Generic.List<Int32>();

        /// <summary>
        /// Fetches the current user's Scoup and Spread modifiers for the pair, with the instrument
        /// fixed to "FX", and stores the ask and bid values of each. Until this runs, all four
        /// values stay 0, so the coupon adjustment in CalValuationResult subtracts nothing.
        /// </summary>
        public void initSpreadModifier(string ccyPair)
        {
            string Instrument = "FX";

            IModifier iModifier = SpringHelper.GetObject<IModifier>("IModifier");
            ModifierParams scoupMP = new ModifierParams
            {
                UserName = LocalEnv.UserInfo.UserName,
                Instrument = Instrument,
                CcyPair = ccyPair,
                ModifierType = ModifierType.Scoup
            };
            Modifier scoup = iModifier.GetModifier(scoupMP);
            askScoupModifier = Convert.ToDouble(scoup.AskModifier);
            bidScoupModifier = Convert.ToDouble(scoup.BidModifier);
            ModifierParams spreadMP = new ModifierParams
            {
                UserName = LocalEnv.UserInfo.UserName,
                Instrument = Instrument,
                CcyPair = ccyPair,
                ModifierType = ModifierType.Spread
            };
            Modifier spread = iModifier.GetModifier(spreadMP);
            askSpreadModifier = Convert.ToDouble(spread.AskModifier);
            bidSpreadModifier = Convert.ToDouble(spread.BidModifier);
        }

        /// <summary>
        /// These grid and tooltip fields are created by InitializeComponent in the designer half of
        /// this class.
        /// </summary>
        DevExpress.Utils.ToolTipController toolTipController1;
        DevExpress.XtraGrid.GridControl gridControl1;
        DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        /// <summary>
        /// One appearance object is shared by every date editor that CreateReposDateEdit builds,
        /// and the second by every button editor. A change to either one shows up on all editors
        /// already created.
        /// </summary>
        protected DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        protected DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        protected DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        /// <summary>
        /// Shown over gridControl1 by setUIStatus(false) and hidden again by setUIStatus(true).
        /// </summary>
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
        /// <summary>
        /// 主题色/皮肤 刷新事件
        /// </summary>
        public virtual event Ats.Foundation.Utils.SimpleStr MainColorChanged;
        /// <summary>
        /// 主题色/皮肤 主题事件变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThemeAndMainColor_ThemeChanged(object sender, Frame.Utils.StyleEventArgs e)
        {
            // Also called directly from the Load handler with null arguments, which works because
            // neither argument is read.
            CStyle.ChangedStyle(ThemeAndMainColor.Theme);
            if (MainColorChanged != null) MainColorChanged(ThemeAndMainColor.Theme);
        }
        /// <summary>
        /// Hit-tests the pointer position inside the view. Each branch, whether on a header, on an
        /// empty area or on a data row, ends by hiding the hint, so moving over the grid never
        /// leaves a tooltip open.
        /// </summary>
        private void bandedGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo hitInfo = bandedGridView1.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.RowHandle < 0 || hitInfo.Column == null)
            {
                toolTipController1.HideHint();
            }
            else
            {
                DataRow row = bandedGridView1.GetDataRow(hitInfo.RowHandle);
                if (row == null)
                {
                    toolTipController1.HideHint();
                }
                else
                {
                    toolTipController1.HideHint();
                }
            }
        }
        /// <summary>
        /// The form's backing table. Column 0 (name0) holds the row label and name1 to name4 hold
        /// values, laid out so that name1/name2 and name4 form two side-by-side value groups. It
        /// must be assigned before getCashFlowPo, Po2IrArgument or CalValuationResult runs, because
        /// each of them reads dt.Rows.
        /// </summary>
        public virtual DataTable dt { get; set; }
        public virtual string CustomerType { get; set; }
        public virtual string OptionType { get; set; }
        /// <summary>
        /// Built from the local clock, not DBTime, and formatted as yyyyMMdd afresh on every read.
        /// </summary>
        public virtual string TraderDate { get { return DateTime.Now.ToString("yyyyMMdd"); } }
        public virtual string SelectPair { get; set; }
        public virtual DevExpress.XtraGrid.GridControl GridControl
        {
            get { return gridControl1; }
        }
        public virtual DevExpress.XtraGrid.Views.BandedGrid.BandedGridView BandedGridView
        {
            get { return bandedGridView1; }
            // Replaces the view that setBandedGridColumn rebuilds. The MouseMove handler attached
            // in the constructor stays on the original view.
            set { bandedGridView1 = value; }
        }
        public virtual DevExpress.Utils.ToolTipController ToolTipController
        {
            get { return toolTipController1; }
        }
        public virtual IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }
        public virtual Dictionary<string, PricPo> dicPricPo { get; set; }
        public virtual Dictionary<string, List<Curves>> dicVolsurface { get; set; }
        public virtual Dictionary<string, List<Irvolcube>> dicVolCube { get; set; }
        public virtual Dictionary<string, Ats.Model.DX.FxoPair> dicPair { get; set; }
        public virtual List<FxoPair> FxoPairList { get; set; }
        public virtual List<DdlnDefTbl> TenorsList { get; set; }
        public virtual AssetType AssetType { get; set; }
        public virtual Dictionary<string, double> dicVega { get; set; }
        public virtual Dictionary<string, List<string>> dicEditInt { get; set; }
        public virtual Dictionary<string, List<string>> dicCellChanged { get; set; }

        /// <summary>
        /// UI更新完成
        /// </summary>
        public virtual event DelUIChange UIChangeEvent;
        public virtual int ColumnIndex { get; set; }
        public virtual OptionType UIOptionType { get; set; }

        public delegate void DelUIChange(CashFlowPo cashFlow);
        public delegate void setLeg(int[] count);
        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-enters itself through Invoke,
        /// which blocks until the UI thread has run it. true hides the loading overlay and false
        /// shows it over the grid.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.SimpleBool(setUIStatus), new object[] { status });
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
        /// Indices 0 and 3 are the label columns. setBandedGridColumn makes those same two columns
        /// read-only and left-aligned, so this answer matches the grid: index 1 returns true and
        /// index 3 returns false.
        /// </summary>
        public virtual bool IsColumnEdit(int index)
        {
            if (index == 0 || index == 3)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes "/" and "-", keeps at most the first 8 characters, then parses the result. A
        /// value shaped like "yyyy/MM/dd HH:mm" becomes "yyyyMMdd HH:mm" and is cut to "yyyyMMdd",
        /// so the time part and its colon never reach the parse. Null, empty or non-numeric input
        /// returns 0.
        /// </summary>
        public virtual int timeToInt(string time)
        {
            if (!string.IsNullOrEmpty(time))
            {
                if (time.Contains("/"))
                    time = time.Replace("/", "");
                if (time.Contains("-"))
                    time = time.Replace("-", "");
                if (time.Length > 8)
                    time = time.Substring(0, 8);
            }
            int j = 0;
            int.TryParse(time, out j);
            return j;
        }


        /// <summary>
        /// Gets today's yyyyMMdd as an integer from the server-adjusted clock and asks the BLL
        /// service to advance it by the tenor for the pair. "." in the pair is turned into "/", so
        /// "USD.CNY" is sent as "USD/CNY". The result is returned as yyyy/MM/dd. A null ccy throws
        /// before the service is called.
        /// </summary>
        public virtual string calValueDate(string tenor, string ccy)
        {
            string strValueDate = "";
            DateTime dt = DBTime;
            int driverDate = 0;
            int.TryParse(dt.ToString("yyyyMMdd"), out driverDate);
            dt = this.IFxoPricingToolBLLService.AdvanceDate(ccy.Replace(".", "/"), driverDate, tenor);
            strValueDate = dt.ToString("yyyy/MM/dd");
            return strValueDate;
        }
        /// <summary>
        /// Runs when the control first loads. It applies the current theme before fetching
        /// reference data through initData.
        /// </summary>
        private void BasePricingUI_Load(object sender, EventArgs e)
        {
            ThemeAndMainColor_ThemeChanged(null, null);
            initData();
        }
        
        /// <summary>
        /// Replaces the three dictionaries with new empty ones, then loads the reference lists from
        /// the BLL service. Curves are grouped by their Currencies value and vol cubes by their
        /// Currency value, each group keeping the order the service returned. For example, two USD
        /// curves and one CNY curve give dicVolsurface two keys, with USD holding two entries.
        /// dicPair is only created empty here.
        /// </summary>
        private void initData()
        {
            dicVolsurface = new Dictionary<string, List<Curves>>();
            dicVolCube = new Dictionary<string, List<Irvolcube>>();
            dicPair = new Dictionary<string, Ats.Model.DX.FxoPair>();
            FxoPairList = this.IFxoPricingToolBLLService.selectDalretorFxoPair(); 
            List<Ats.Model.DalreTor.Curves> listCurves = this.IFxoPricingToolBLLService.selectCurves();
            List<Ats.Model.DX.Irvolcube> listVolCube = this.IFxoPricingToolBLLService.selectVolCube();
            TenorsList = this.IFxoPricingToolBLLService.GetAllTenors();
            List<Ats.Model.Common.Adbchoicesvalues> PayFreqList = iAdbChoices.GetAdbchoicesvalues("Frequency");
            foreach (Ats.Model.Common.Adbchoicesvalues p in PayFreqList)
            {
                payFreqs.Add(p.Itemdisplayname);
                payFreqIndexs.Add(Convert.ToInt32(p.Choiceorder));
            }
            string strCcy = "";
            foreach (Ats.Model.DalreTor.Curves c in listCurves)
            {
                strCcy = c.Currencies;
                if (dicVolsurface.ContainsKey(strCcy))
                {
                    dicVolsurface[strCcy].Add(c);
                }
                else
                {
                    List<Curves> t = new List<Ats.Model.DalreTor.Curves>();
                    t.Add(c);
                    dicVolsurface.Add(strCcy, t);
                }
            }
            foreach (Ats.Model.DX.Irvolcube c in listVolCube)
            {
                strCcy = c.Currency;
                if (dicVolCube.ContainsKey(strCcy))
                {
                    dicVolCube[strCcy].Add(c);
                }
                else
                {
                    List<Irvolcube> t = new List<Ats.Model.DX.Irvolcube>();
                    t.Add(c);
                    dicVolCube.Add(strCcy, t);
                }
            }
        }
        /// <summary>
        /// Returns null here, so any caller that needs pricing data gets it only from an override.
        /// </summary>
        public virtual PricingData getPricingData(DataRow[] drS, GridColumn gc1, GridColumn gc2, Object o) { return null; }
        /// <summary>
        /// count holds one width per data column. The band width is 10 plus the sum of the widths,
        /// so {100, 80, 80, 100, 80} gives 450. Columns, bands and sorting are cleared first, so
        /// calling this again rebuilds the layout rather than adding to it. Each column's name and
        /// field name is "Name" plus its position, which binds it to the matching DataTable column.
        /// </summary>
        public virtual void setBandedGridColumn(int[] count)
        {
            if (InvokeRequired)
            {
                // Re-enters on the UI thread and returns, so grid mutation only happens on the
                // thread that owns the control.
                Invoke(new setLeg(setBandedGridColumn), new object[] { count });
                return;
            }

            int total = 10;
            for (int i = 0; i < count.Length; i++)
            {
                total = total + count[i];
            }
            this.bandedGridView1.Columns.Clear();
            this.bandedGridView1.Bands.Clear();
            this.bandedGridView1.SortInfo.Clear();
            GridBand band1 = CreateBand("gridBand1", total);
            string key = "";
            for (int i = 0; i < count.Length; i++)
            {
                key = _name + i.ToString();
                BandedGridColumn colBands = CreateBandColumn(key, count[i]);
                if (i == 0 || i == 3)
                {
                    colBands.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    colBands.OptionsColumn.AllowEdit = false;
                }
                band1.Columns.Add(colBands);
                this.bandedGridView1.Columns.Add(colBands);
            }

            // Groups every row by the GroupName field in ascending order. GroupIndex 0 with
            // GroupCount 1 makes this the only grouping level.
            BandedGridColumn colGroup = new BandedGridColumn();
            colGroup.Name = groupName;
            colGroup.FieldName = groupName;
            colGroup.GroupIndex = 0;
            colGroup.Visible = true;
            this.bandedGridView1.GroupCount = 1;
            this.bandedGridView1.Columns.Add(colGroup);
            // Drops the "{0}:" caption prefix that the designer format had, so group rows show
            // only the image, the group value and the summary text.
            this.bandedGridView1.GroupFormat = "[#image]{1} {2}";
            this.bandedGridView1.SortInfo.Add(new GridColumnSortInfo(colGroup, DevExpress.Data.ColumnSortOrder.Ascending));
        }


        /// <summary>
        /// Walks every row of dt and uses the label in name0 to decide which CashFlowPo fields that
        /// row fills. Labels that match no case are ignored, and when a label repeats, the last row
        /// with it wins. Date cells have "/" and "-" removed, so "yyyy/MM/dd" becomes "yyyyMMdd". A
        /// number that fails to parse leaves its field at 0, because TryParse writes 0 on failure.
        /// Null cells and DBNull cells both become "".
        /// </summary>
        public virtual CashFlowPo getCashFlowPo()
        {
            CashFlowPo cashFlowPo = new CashFlowPo();
            cashFlowPo.currency = currency;

            cashFlowPo.type = OptionType;
            cashFlowPo.tradeDate = DateTime.Now.ToString("yyyyMMdd");
            foreach (DataRow dr in dt.Rows)
            {
                string str = dr["name0"]?.ToString() ?? "";
                switch (str)
                {
                    case colPricingDate:
                        // The Pricing Date row also carries the notional in its second value group
                        // (name4).
                        cashFlowPo.pricingDate = (dr["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        double.TryParse(dr["name4"]?.ToString() ?? "", out cashFlowPo.notional);
                        break;
                    case colDFCurve:
                        cashFlowPo.dfcurve = dr["name2"]?.ToString() ?? "";
                        cashFlowPo.dfcurveDir = GetDealDiretion(dr["name1"]?.ToString() ?? "");
                        break;
                    case colExpirationDate:
                        cashFlowPo.expiration = (dr["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        double.TryParse(dr["name4"]?.ToString() ?? "", out cashFlowPo.strike);
                        // The strike is entered in percent and stored as a fraction, so 2.5
                        // becomes 0.025.
                        cashFlowPo.strike = cashFlowPo.strike / 100;
                        break;
                    case colSwapEnd:
                        // The Swap End row carries the fee in its second value group, next to the
                        // end date.
                        double.TryParse(dr["name4"]?.ToString() ?? "", out cashFlowPo.fee);
                        cashFlowPo.swapEnd = (dr["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colSwapStart:
                        cashFlowPo.swapStart = (dr["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colNotificationDays:
                        // The fee date is taken from the second value group of the Notification
                        // Days row.
                        cashFlowPo.feedate = (dr["name4"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colCalcBasis:
                        string name2CalcBasis = dr["name1"]?.ToString() ?? "";
                        // Maps a display label to its code, so "Money Mkt" becomes "M". Text
                        // outside calcBasis throws here, as does any unmatched frequency label in
                        // this switch.
                        cashFlowPo.fixedCalcBasis = calcBasisIndex[calcBasis.IndexOf(name2CalcBasis)];
                        string name5ReSetFreq = dr["name4"]?.ToString() ?? "";
                        // The reset frequency shares the Calc Basis row. "SemiAnnual" sits at
                        // index 1, which maps to 2 resets per year.
                        cashFlowPo.floatResetFreq = payFreqIndex[payFreq.IndexOf(name5ReSetFreq)];
                        break;
                    case colCoupon:
                        double.TryParse(dr["name1"]?.ToString() ?? "", out cashFlowPo.fixedCoupon);
                        // The Coupon row carries the fixed coupon in name1 and the float index
                        // name in name4.
                        cashFlowPo.floatIndex = dr["name4"]?.ToString() ?? "";
                        break;
                    case colDayCount:
                        cashFlowPo.fixedDayCount = dr["name1"]?.ToString() ?? "";
                        double.TryParse(dr["name4"]?.ToString() ?? "", out cashFlowPo.floatLeverage);
                        break;
                    case colPayFreq:
                        string name2PayFreq = dr["name1"]?.ToString() ?? "";
                        cashFlowPo.fixedPayFreq = payFreqIndex[payFreq.IndexOf(name2PayFreq)];
                        double.TryParse(dr["name4"]?.ToString() ?? "", out cashFlowPo.floatSpread);
                        break;
                    case colFixed:
                        cashFlowPo.fixedRp = dr["name1"]?.ToString() ?? "";
                        cashFlowPo.floatRp = dr["name4"]?.ToString() ?? "";
                        break;
                    case colEmptyDayCount:
                        cashFlowPo.floatDayCount = dr["name4"]?.ToString() ?? "";
                        break;
                    case colEmptyPayFreq:
                        string name5PayFreq = dr["name4"]?.ToString() ?? "";
                        // The float pay frequency comes from the one-space row, using the same
                        // lookup as the fixed side, so "Monthly" becomes 12.
                        cashFlowPo.floatPayFreq = payFreqIndex[payFreq.IndexOf(name5PayFreq)];
                        break;
                    case colFwdCurve:
                        cashFlowPo.fwdCurve = dr["name2"]?.ToString() ?? "";
                        cashFlowPo.fwdCurveDir = GetDealDiretion(dr["name1"]?.ToString() ?? "");
                        break;
                    case colVolCube:
                        cashFlowPo.volCube = dr["name2"]?.ToString() ?? "";
                        string name1VolCube = dr["name1"]?.ToString() ?? "";
                        cashFlowPo.volCubeDir = GetDealDiretion(name1VolCube);
                        break;
                    case colType:
                        // The Type row's two first-group cells are stored as the two first-leg
                        // tenors.
                        cashFlowPo.tenor1 = dr["name1"]?.ToString() ?? "";
                        cashFlowPo.tenor2 = dr["name2"]?.ToString() ?? "";
                        break;
                    case colNPV:
                        double.TryParse(dr["name1"]?.ToString() ?? "", out cashFlowPo.npv);
                        break;
                }
            }
            return cashFlowPo;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "Ask" gives Ask but "ask", null or any other
        /// text falls back to Mid.
        /// </summary>
        public virtual DealDirection GetDealDiretion(string str)
        {
            DealDirection dealDir = DealDirection.Mid;
            if (bidAsk.IndexOf(str) == 0)
            {
                dealDir = DealDirection.Bid;
            }
            else if (bidAsk.IndexOf(str) == 1)
            {
                dealDir = DealDirection.Ask;
            }
            else if (bidAsk.IndexOf(str) == 2)
            {
                dealDir = DealDirection.Mid;
            }
            return dealDir;
        }
        /// <summary>
        /// Unparsable input becomes 0, and so does NaN. Otherwise the value is rounded half away
        /// from zero, so 0.125 with len 2 gives 0.13.
        /// </summary>
        public virtual double toDouble(object o, int len)
        {
            double a = 0d;
            double.TryParse(o?.ToString() ?? "", out a);
            if (double.IsNaN(a)) return 0d;
            double b = 0;
            b = Math.Round(a, len, MidpointRounding.AwayFromZero);
            return b;
        }
        /// <summary>
        /// Fixed-point text with exactly len decimals and no group separators: 1234.5 with len 2
        /// gives "1234.50". NaN returns "0" with no decimals. The decimal separator follows the
        /// current culture.
        /// </summary>
        public virtual string toStr(object o, int len)
        {
            double a = 0d;
            double.TryParse(o?.ToString() ?? "", out a);
            if (double.IsNaN(a)) return "0";
            double x = 0;
            x = Math.Round(a, len, MidpointRounding.AwayFromZero);
            return x.ToString("f" + len);
        }

        /// <summary>
        /// Uses the "N" format, so the text includes group separators: 1234.5 with len 2 gives
        /// "1,234.50" in a culture that groups with commas. Unlike toStr, NaN is not special-cased
        /// here.
        /// </summary>
        public virtual string toFormat(object o, int len)
        {
            double a = 0d;
            double.TryParse(o?.ToString() ?? "", out a);
            double x = 0;
            x = Math.Round(a, len, MidpointRounding.AwayFromZero);
            return string.Format("{0:N" + len + "}", x);
        }

        /// <summary>
        /// Null input returns a new, empty IrArgument rather than null. Mostly a one-to-one copy,
        /// with the first leg taken from the plain cashFlow fields and the second leg from the
        /// Float* fields. dt must be set, because the final loop reads its rows.
        /// </summary>
        public virtual IrArgument Po2IrArgument(CashFlowPo cashFlow)
        {
            IrArgument irArgument = new IrArgument();
            if (cashFlow == null) return irArgument;
            if ("Swaption".Equals(cashFlow.type))
                cashFlow.FloatNotional = cashFlow.notional;
            irArgument.Leg1Ccy = string.IsNullOrEmpty(cashFlow.ccy) ? cashFlow.currency : cashFlow.ccy;
            irArgument.Pair = cashFlow.Pair;
            irArgument.Leg2Ccy = cashFlow.FloatCcy;
            irArgument.Leg2Tenor1 = cashFlow.FloatTenor1;
            irArgument.Leg2Tenor2 = cashFlow.FloatTenor2;
            irArgument.Leg2Notional = cashFlow.FloatNotional;
            irArgument.Leg1RP = cashFlow.fixedRp;
            irArgument.Leg2RP = cashFlow.floatRp;
            irArgument.Leg1Index = cashFlow.floatIndex;
            irArgument.Leg1DfCurve = cashFlow.dfcurve;
            irArgument.Leg2DfCurveDir = cashFlow.FloatDfCurveDir;
            irArgument.Leg2DfCurve = cashFlow.FloatDfCurve;
            irArgument.Leg2Effective = cashFlow.FloatEffective;
            irArgument.Leg2Maturity = cashFlow.FloatMaturity;
            irArgument.Leg2FwdCurve = cashFlow.FloatFwdCurve;
            irArgument.Leg2FwdCurveDir = cashFlow.FloatFwdCurveDir;
            irArgument.Spot = cashFlow.Spot;
            irArgument.Expiration = cashFlow.expiration;
            irArgument.Fee = cashFlow.fee;
            irArgument.FeeDate = cashFlow.feedate;
            irArgument.Leg1CalcBasis = cashFlow.fixedCalcBasis;
            // The coupon is held in percent and sent as a fraction, so 3.5 becomes 0.035. The
            // strike is not divided here because getCashFlowPo already did that.
            irArgument.Leg1Coupon = cashFlow.fixedCoupon / 100;
            irArgument.Leg1DayCount = cashFlow.fixedDayCount;
            irArgument.Leg1PayFreq = cashFlow.fixedPayFreq;
            irArgument.Leg1RP = cashFlow.fixedRp;
            irArgument.Leg2DayCount = cashFlow.floatDayCount;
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

            // For each row labelled Type, the leverage goes to the first leg when that row's Name4
            // holds exactly "Leg1", and to the second leg otherwise, including when the cell is
            // empty or DBNull. strlist only mirrors the labels so they can be compared by row
            // index.
            List<string> strlist = new List<string>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strlist.Add(dt.Rows[i][0].ToString());
                if (strlist[i] == colType)
                {
                    if (Equals(dt.Rows[i]["Name4"], colLeg1))
                    {
                        irArgument.Leg1Leverage = cashFlow.floatLeverage;
                    }
                    else
                    {
                        irArgument.Leg2Leverage = cashFlow.floatLeverage;
                    }
                }
            }
            return irArgument;
        }

        /// <summary>
        /// Returns at once on null. Otherwise it builds the argument, prices it synchronously with
        /// the pricing engine, and writes formatted figures into rows found by label through
        /// DataTable.Select. A row that isn't present is skipped, so a form can omit any result
        /// row. The filter literals must match the label constants exactly, for example 'ATM
        /// Strike' against colATMStrike.
        /// </summary>
        public virtual void CalValuationResult(CashFlowPo cashFlow)
        {

            if (cashFlow == null) return;
            IrArgument irArgument = Po2IrArgument(cashFlow);
            IrResult result = IIrOptionPricing.Cal(irArgument);
            if (irArgument != null)
            {
                DataRow[] drs = dt.Select("Name0='ATM Strike'");
                if (drs != null && drs.Count() > 0)
                {
                    // Paired layout: the ATM strike goes in the first value group and the implied
                    // vol in the second.
                    drs[0]["Name1"] = toFormat(result.ATMStrike, 2);
                    drs[0]["Name4"] = toFormat(result.ImpliedVol, 2);
                }

                drs = dt.Select("Name0='Yield Value(bp)'");
                if (drs != null && drs.Count() > 0)
                {
                    drs[0]["Name1"] = toFormat(result.BPValue, 2);
                    drs[0]["Name4"] = toFormat(0, 4);
                }
                drs = dt.Select("Name0='NPV Without Fee'");
                if (drs != null && drs.Count() > 0)
                {
                    drs[0]["Name1"] = toFormat(result.NPVwithoutFee, 2);
                    drs[0]["Name4"] = toFormat(result.P * 1.1, 4);
                }
                // The NPV row is left untouched for IRS and CRS types.
                if (!"IRS".Equals(cashFlow.type) && !"CRS".Equals(cashFlow.type))
                {
                    drs = dt.Select("Name0='NPV'");
                    if (drs != null && drs.Count() > 0)
                    {
                        drs[0]["Name1"] = toFormat(result.NPV, 2);
                        drs[0]["Name4"] = toFormat(result.P, 4);
                    }
                }
                // Par Coupon: the fixed coupon at which the swap is worth nothing (P, in percent).
                drs = dt.Select("Name0='" + colParCoupon + "'");
                if (drs != null && drs.Count() > 0)
                {
                    drs[0]["Name1"] = result.P.ToString("N4");
                }
                // Finds the Coupon row, then checks every row above it for "Fixed" in name1 or
                // name4. The matching side of the Coupon row receives P minus that side's scoup
                // modifier. For example, with P = 3.2 on the pay side and an ask scoup of 0.05,
                // the cell shows "3.1500".
                List<string> strlist = new List<string>();
                double dblValue = 0;
                for (int o = 0; o < dt.Rows.Count; o++)
                {
                    strlist.Add(dt.Rows[o][0].ToString());
                    if (strlist[o] == colCoupon)
                    {
                        for (int i = 0; i < o; i++)
                        {
                            if (Equals(dt.Rows[i]["name1"], colFixed))
                            {
                                dblValue = GetModifier("name1");
                                dt.Rows[o]["Name1"] = (result.P - dblValue).ToString("N4");
                            }
                            else if (Equals(dt.Rows[i]["name4"], colFixed))
                            {
                                dblValue = GetModifier("name4");
                                dt.Rows[o]["Name4"] = (result.P - dblValue).ToString("N4");
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Looks for rows labelled Fixed or Leg1 and acts only when exactly one exists; zero or
        /// several such rows give 0. It reads the pay/receive text from the requested value column.
        /// "pay" returns the ask scoup value, and anything else returns the bid scoup value.
        /// </summary>
        private double GetModifier(string colName)
        {
            double d = 0;
            DataRow[] drFixedMargin = dt.Select("Name0='Fixed' or Name0='Leg1'");
            if (drFixedMargin != null && drFixedMargin.Length == 1)
            {
                string fixedRp = drFixedMargin[0][colName]?.ToString() ?? "";
                int isPayReceive = payReceive.IndexOf(fixedRp);
                if (isPayReceive == 0)
                    d = askScoupModifier;
                else
                    d = bidScoupModifier;
            }
            return d;
        }
        /// <summary>
        /// The field name equals the column name, so the column binds to the DataTable column of
        /// the same name. Captions are hidden, and merging, moving, hiding, sorting and filtering
        /// are all turned off, so row order stays as the data gives it and users cannot rearrange
        /// the form.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn CreateBandColumn(string name, int width)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            col.Name = name;
            col.FieldName = name;
            col.Visible = true;
            col.Width = width;
            col.OptionsColumn.ShowCaption = false;
            col.AppearanceCell.Options.UseTextOptions = true;
            col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            col.OptionsColumn.AllowMove = false;
            col.OptionsColumn.AllowShowHide = false;
            col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            col.OptionsFilter.AllowFilter = false;
            return col;
        }
        /// <summary>
        /// The band's caption is hidden, so the grid shows no header row above the data columns.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand CreateBand(string name, int width)
        {
            DevExpress.XtraGrid.Views.BandedGrid.GridBand b = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            b.Caption = name;
            b.Name = name;
            b.OptionsBand.ShowCaption = false;
            b.Width = width;
            return b;
        }
        public virtual RepositoryItemCheckEdit CreateReposCheckEdit(string name)
        {
            RepositoryItemCheckEdit repoCheckEdit = new RepositoryItemCheckEdit();
            repoCheckEdit.Name = name;
            repoCheckEdit.AutoHeight = false;
            repoCheckEdit.CheckStyle = CheckStyles.Standard;
            return repoCheckEdit;
        }
        /// <summary>
        /// HideTextEditor means a value can only be picked from the dropdown and cannot be typed
        /// in.
        /// </summary>
        public virtual RepositoryItemComboBox CreateReposComboBox(string name)
        {
            RepositoryItemComboBox repoComboBox = new RepositoryItemComboBox();
            repoComboBox.BeginInit();
            repoComboBox.AutoHeight = false;
            repoComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repoComboBox.Name = name;
            repoComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            return repoComboBox;
        }
        /// <summary>
        /// Display, edit and mask formats all use yyyy/MM/dd, so dates reach dt with slashes, which
        /// getCashFlowPo and timeToInt strip. Each call also sets text options on the shared
        /// appearance object.
        /// </summary>
        public virtual RepositoryItemDateEdit CreateReposDateEdit(string name)
        {
            RepositoryItemDateEdit repoDateEdit = new RepositoryItemDateEdit();
            repoDateEdit.BeginInit();
            repoDateEdit.AutoHeight = false;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            repoDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                            new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, "", null, null, true) });
            repoDateEdit.DisplayFormat.FormatString = "yyyy/MM/dd";
            repoDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repoDateEdit.EditFormat.FormatString = "yyyy/MM/dd";
            repoDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repoDateEdit.Mask.EditMask = "yyyy/MM/dd";
            repoDateEdit.Name = name;
            repoDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            return repoDateEdit;
        }
        /// <summary>
        /// DisableTextEditor leaves the glyph button as the only way to act on the cell. The glyph
        /// image comes from the trading plugin's resources.
        /// </summary>
        public virtual RepositoryItemButtonEdit CreateReposButtonEdit(string name)
        {
            RepositoryItemButtonEdit repoButtonEdit = new RepositoryItemButtonEdit();
            repoButtonEdit.BeginInit();
            repoButtonEdit.AutoHeight = false;
            repoButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                            new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, Brivalin.YG.Plugin.Trading.Properties.Resources.refresh, new DevExpress.Utils.KeyShortcut(Keys.None),serializableAppearanceObject2, "", null, null, true)});
            repoButtonEdit.Name = name;
            repoButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return repoButtonEdit;
        }
        /// <summary>
        /// 24-hour HH:mm is used for display, editing and the input mask alike.
        /// </summary>
        public virtual RepositoryItemTimeEdit CreateReposTimeEdit(string name)
        {
            RepositoryItemTimeEdit repoTimeEdit = new RepositoryItemTimeEdit();
            repoTimeEdit.BeginInit();
            repoTimeEdit.AutoHeight = false;
            repoTimeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repoTimeEdit.Name = name;
            repoTimeEdit.DisplayFormat.FormatString = "HH:mm";
            repoTimeEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repoTimeEdit.EditFormat.FormatString = "HH:mm";
            repoTimeEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repoTimeEdit.Mask.EditMask = "HH:mm";
            return repoTimeEdit;
        }
        public virtual RepositoryItemTextEdit CreateReposTextEidt(string name)
        {
            RepositoryItemTextEdit repoTextEdit = new RepositoryItemTextEdit();
            repoTextEdit.BeginInit();
            repoTextEdit.AutoHeight = false;
            repoTextEdit.Name = name;
            return repoTextEdit;
        }

        /// <summary>
        /// Fetches the latest price for the pair and takes "B" entries as the bid and "S" entries
        /// as the ask, each rounded to 4 places. Mid is the sum of all entry prices divided by 2,
        /// whatever the entry count. For example, a bid of 7.1000 and an ask of 7.1020 sum to
        /// 14.202, giving a mid of 7.1010. If no price comes back, or the sum isn't positive, the
        /// fields keep their defaults.
        /// </summary>
        public virtual Model.PricPo getMidPric(string CurrencyPair)
        {
            double mid = 0;
            Model.PricPo pricPo = new Model.PricPo();
            string date = DateTime.Now.ToString("yyy/MM/dd");

            PriceParas priceParas = toPric(date, CurrencyPair);
            Ats.Model.Pricing.OfrRate price = this.IFxoPricingToolBLLService.GetNewPrice(priceParas);
            if (price != null)
            {
                List<Ats.Model.Pricing.MDEntrie> mdentrieList = price.NOMDEntries;
                foreach (Ats.Model.Pricing.MDEntrie mdEntrie in mdentrieList)
                {
                    mid += (double)mdEntrie.Ofr_Prc.Value;
                    if (mdEntrie.BySlDrc_Cd == "B")
                    {
                        pricPo.Bid = Math.Round((double)mdEntrie.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                    else if (mdEntrie.BySlDrc_Cd == "S")
                    {
                        pricPo.Ask = Math.Round((double)mdEntrie.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                }
                if (mid > 0)
                {
                    mid = Math.Round(mid / 2.0, 4, MidpointRounding.AwayFromZero);
                    pricPo.Mid = mid;
                }
            }
            return pricPo;
        }
        /// <summary>
        /// Strips "/" and "-" from the date and fills the request with fixed instrument, type and
        /// cache settings. The user's group and role and the local location parameter are taken
        /// from the environment.
        /// </summary>
        private PriceParas toPric(string date, string CurrencyPair)
        {
            PriceParas p = new PriceParas();
            p.Date = date.Replace("/", "").Replace("-", "");
            p.Instrument = "1";
            p.Symbol = CurrencyPair;
            p.IsCache = true;
            p.Type = "01";
            p.UserGroup = LocalEnv.UserInfo.GroupName;
            p.UserLocation = LocalParams.LOCATION_PARAM;
            p.UserRole = LocalEnv.UserInfo.RoleName;
            return p;
        }
    }
}
