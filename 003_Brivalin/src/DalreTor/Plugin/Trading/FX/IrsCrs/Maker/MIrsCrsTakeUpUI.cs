/*
 * Shows an interest rate swap take-up as a three-band grid, with the original trade's values
 * mostly in the first two bands and the current order's values in the third, and prices them
 * through IIrsCrsBLLService. Assigning InquiryOrder drives the flow: choice mappings and curves
 * load, the order's internal codes become display text, setDataTable fills a string DataTable
 * whose rows are grouped by section, and cal prices the order. Cell edits change oldOrder or
 * order, call cal for the matching band and push the cash flows to a CashFlowUI tab. Reading
 * InquiryOrder maps the display text back to internal codes before the order is handed out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Brivalin.Common.Price;
using Ats.Model.DalreTor;
using Ats.Model.Pricing;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using Ats.Foundation.Utils;
using Brivalin.DalreTor.Plugin.Trading.Utils;


namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Maker
{
    public partial class MIrsCrsTakeUpUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// Local clock plus the configured server offset in ticks, read afresh on each use, so
        /// every calValueDate call counts from the current time.
        /// </summary>
        private static DateTime DBTime { get { return new DateTime(DateTime.Now.Ticks + Brivalin.Quariro.Utils.Constants.LocalParams.ADD_ServerTimeTicks); } }//当前的服务器时间
        /// <summary>
        /// Shared combo editors that CustomRowCellEdit hands to the curve rows: ricobCurve for DF
        /// curve names, ricobFWCurve for forward curve names and ricobBidAsk for the Bid/Ask/Mid
        /// side. getCurves and getCurvesfw refill the two curve combos on every lookup, so their
        /// items always reflect the currency that was looked up last.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCurve;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobFWCurve;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobBidAsk;
        /// <summary>
        /// Must be set before InquiryOrder is first assigned, because init, the original-order
        /// lookup, getMidPric, getDps and every cal call go through it.
        /// </summary>
        public IIrsCrsBLLService IrsCrsBLLService { get; set; }
        private MyGridPainter myGridPainter = null;
        /// <summary>
        /// Backing table of the grid. Columns Name0 to Name17 hold strings in three bands of six,
        /// and GroupName holds the section number. In each band the first and fourth columns carry
        /// row labels and the two cells after each label hold values, so Name7/Name8 are the leg 1
        /// half of band two and Name16/Name17 the leg 2 half of band three.
        /// </summary>
        private DataTable dt = null;
        /// <summary>
        /// Decimal places reported by the service for SelectPair; setDataTable stores the reply and
        /// falls back to 4 when the service returns 0.
        /// </summary>
        private int dps = 4;
        /// <summary>
        /// Row label mapped to the field names the user has changed in that row. CellValueChanged
        /// fills it and CustomDrawCell paints those cells. setDataTable replaces it with an empty
        /// map, so rebuilding the table clears every highlight.
        /// </summary>
        private Dictionary<string, List<string>> dicCellChanged = null;//变化格子
        /// <summary>
        /// Row label mapped to the field names BeginEditing may unlock. setDataTable fills it: the
        /// DF and forward curve rows list the eight value cells of bands two and three, and the
        /// coupon or spread row lists the pricing-target leg's cells, such as Name7 and Name13 when
        /// leg 1 is the target.
        /// </summary>
        private Dictionary<string, List<string>> dicEditInt = null;//能编辑的
        /// <summary>
        /// Field name of the grouping column; each row's value is the section number written by
        /// setDataTable, which bandedGridView1_CustomDrawGroupRow turns back into a caption.
        /// </summary>
        private string groupName = "GroupName";

        private const string _name = "Name";
        /// <summary>
        /// Currency pair passed to getMidPric and getDps. Only the Load handler sets it, so a table
        /// built during the setup path, which runs before Load, queries with the empty initial
        /// value.
        /// </summary>
        private string SelectPair = "";
        private int OpType = 0;

        /// <summary>
        /// Three bands of six columns. setBandedGridColumn starts a new band when the index reaches
        /// 6 and 12, and setDataTable stores the section number at index columnCount, one past the
        /// last value column.
        /// </summary>
        private const int columnCount = 18;
        #region 字段
        /// <summary>
        /// Curves grouped by their Currencies value, built by init. getCurves and getCurvesfw index
        /// it with a leg currency, so init must have run before setDataTable or toIrArgument.
        /// </summary>
        private Dictionary<string, List<Curves>> dicVolsurface = null;
        #endregion

         /// <summary>
         /// Each mapping pairs a display name (T1) with an internal value (T2) from one choice list
         /// loaded in init. transferOrder turns T2 into T1 for showing the order, and ChangedOrder
         /// turns T1 back into T2 before the order leaves through InquiryOrder.
         /// </summary>
         private BidirectionalMapping<string, string> dicNominalExchange = new BidirectionalMapping<string, string>();
         private BidirectionalMapping<string, string> dicFrequency = new BidirectionalMapping<string, string>();
         private BidirectionalMapping<string, string> dicDayCov = new BidirectionalMapping<string, string>();
         private BidirectionalMapping<string, string> dicrequestforquote = new BidirectionalMapping<string, string>();
         private BidirectionalMapping<string, string> dicPayReceive = new BidirectionalMapping<string, string>();
         private BidirectionalMapping<string, string> dicFixdFloat = new BidirectionalMapping<string, string>();
         private BidirectionalMapping<string, string> dicFixingRule = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Section label mapped to the ordered row labels of that section; setDataTable emits one
        /// DataRow per label and numbers the sections in the order the keys are enumerated.
        /// </summary>
        private Dictionary<string, List<string>> dicNames = null;
        private string SpotDate_Pair = "";
        private bool show = false;
        private List<Curves> curvesList = new List<Curves>();

        /// <summary>
        /// The label constants double as cell text and as keys into dicNames, dicEditInt, dicTarget
        /// and dicCellChanged. cal also filters rows with the literal texts 'Coupon(%)',
        /// 'Spreed(bp)' and 'NPV', so changing colCoupon, colSpreed or colNPV requires the filter
        /// strings in cal to change with them.
        /// </summary>
        private const string colPricingTarget = "Pricing Target";
        private const string colPricingDate = "Pricing Date";
        private const string colValueDate = "Value Date";

        private const string colType = "Type";
        private const string colLegType = "LegType";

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
        private const string colLeg1 = "Leg1";
        private const string colCoupon = "Coupon(%)";
        /// <summary>
        /// Marker labels that only select a setDataTable case. The row they produce is relabelled
        /// with the visible name, for example colCoupon, and shows its value on the leg 2 half
        /// instead of the leg 1 half. Whether the plain or the Empty label is listed depends on
        /// whether leg 1 is floating.
        /// </summary>
        private const string colCouponEmpty = "CouponEmpty";
        private const string colPayFreq = "Pay Freq";
        private const string colDayCount = "Day Count";
        private const string colCalcBasis = "Calc Basis";

        private const string colLeg2 = "Leg2";
        private const string colSpreed = "Spreed(bp)";
        private const string colSpreedEmpty = "SpreedEmpty";
        private const string colLeverage = "Leverage";
        private const string colLeverageEmpty = "LeverageEmpty";
        private const string colResetFreq = "Reset Freq";
        private const string colResetFreqEmpty = "ResetFreqEmpty";
        private const string colIndex = "Index";
        private const string colIndexEmpty = "IndexEmpty";
        private const string colMarket = "Market";
        private const string colDFCurve = "DF Curve";
        private const string colFwdCurve = "Fwd Curve";
        private const string colFwdCurveEmpty = "FwdCurveEmpty";
        private const string colVolCube = "Vol Cube";


        /// <summary>
        /// colNPV serves both as a section key in dicNames and as a row label inside the colResult
        /// section; only the row label ever reaches Name0, which is what cal filters on.
        /// </summary>
        private const string colResult = "Valuation Results";
        private const string colATMStrike = "ATM Strike";
        private const string colYieldValue = "Yield Value(bp)";
        private const string colImpliedVol = "Implied Vol(bp)";
        private const string colUnderlyingPrem = "Underlying Prem";
        private const string colNPVWithoutFee = "NPV Without Fee";
        private const string colNPV = "NPV";
        private const string colForwardPrem = "Forward Prem";
        private const string colPremium = "Premium";

        private const string colEmptyPayFreq = " ";
        private const string colEmptyDayCount = "  ";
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
        /// Display name of each Frequency choice mapped to its Choiceorder, filled by init.
        /// </summary>
        private Dictionary<string, int> dicFreq = new Dictionary<string, int>();
        /// <summary>
        /// True until the Load event fires. While it holds, assigning InquiryOrder performs the
        /// full setup (choices, columns, original order, table, painter); once Load has run, an
        /// assignment only converts and reprices.
        /// </summary>
        private bool Orderload = true;
        /// <summary>
        /// InitControl must follow InitializeComponent because it registers the combo editors on
        /// gridControl1, which the designer code creates. The cash flow view is configured for IRS
        /// and docked into the Cashflow tab, and cal feeds it after each pricing. Grid handlers are
        /// attached only in the Load handler.
        /// </summary>
        public MIrsCrsTakeUpUI() {
            InitializeComponent();
            InitControl();
			
			cashFlowUI = new CashFlowUI();
			cashFlowUI.Dock = DockStyle.Fill;
			cashFlowUI.OptionType = "IRS";
			cashFlowUI.InitInterface();
			xtpCashflow.Controls.Add(cashFlowUI);
			
            this.Load += MIrsCrsTakeUpUI_Load;
        }

        

        /// <summary>
        /// Texts shown in the side combo. Curve cells start at index 2, "Mid", and getDealDirection
        /// turns a chosen text back into a DealDirection by comparing with these entries, so their
        /// order and spelling matter.
        /// </summary>
        private List<string> bidAsk = new List<string>() { "Bid", "Ask", "Mid" };
        private List<string> position = new List<string>() { "Long Payer", "Long Receive", "Short Payer", "Short Receive" };
        private List<string> delivery = new List<string>() { "Price(Cash)", "Par Yield(Cash)", "Bilateral(Physical)", "Cleared(Physical)" };
        private List<string> notifyDay = new List<string>() { "Business Days", "Calendar Days" };

        private List<string> payFreq = new List<string>() { "Annual", "SemiAnnual", "Quarterly", "Monthly" };
        private List<int> payFreqIndex = new List<int>() { 1, 2, 4, 12 };
        private List<string> dayCount = new List<string>() { "ACT/ACT", "ACT/360", "ACT/365", "30/ACT", "30/360", "30/365", "NL/ACT", "NL/360" };
        private List<string> calcBasis = new List<string>() { "Bond Eqv", "Money Mkt" };
        private List<string> calcBasisIndex = new List<string>() { "B", "M" };
        private List<string> payReceive = new List<string>() { "pay", "receive" };
        private string currency = "USD";
        /// <summary>
        /// Copies every choice into the mapping as display name to internal value. A null mapping
        /// or a null list makes it do nothing.
        /// </summary>
        private void addDic(BidirectionalMapping<string, string> dic, List<Ats.Model.Common.Adbchoicesvalues> adb){
            if(dic!=null&&adb!=null){
                foreach(var a in adb){
                    dic.Add(a.Itemdisplayname,a.Internalvalue);
                }
            }
        }
        /// <summary>
        /// Runs when the control first loads. It subscribes the grid handlers, sets SelectPair used
        /// by getMidPric and getDps, clears Orderload so later InquiryOrder assignments skip setup,
        /// and stamps the order type. The order must already be assigned by then, since order is
        /// dereferenced here.
        /// </summary>
        private void MIrsCrsTakeUpUI_Load(object sender, EventArgs e) {
            
            this.bandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(bandedGridView1_CustomRowCellEdit);
            this.gridControl1.Paint += gridControl1_Paint;
            this.bandedGridView1.Click += bandedGridView1_Click;
            this.bandedGridView1.FocusedColumnChanged += bandedGridView1_FocusedColumnChanged;
            this.bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
            this.bandedGridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(bandedGridView1_CustomDrawGroupRow);
            this.bandedGridView1.CellValueChanged += bandedGridView1_CellValueChanged;
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(bandedGridView1_CustomDrawCell);
            this.bandedGridView1.ValidatingEditor += bandedGridView1_ValidatingEditor;            
            this.SelectPair = "USD/CNY";
            this.Orderload = false;
            this.order.SecurityType = "IRS";
        }
 
        /// <summary>
        /// Loads the choice lists and curves from the service and builds the lookup state the rest
        /// of the control reads: dicFreq, dicVolsurface grouped by currency, and the seven
        /// display/internal mappings, with day count choices taken from the Basis list. It must run
        /// before transferOrder, ChangedOrder, setDataTable or getCurves, which all depend on that
        /// state.
        /// </summary>
        private void init() {
            
            List<Ats.Model.Common.Adbchoicesvalues> NominalExchange = this.IrsCrsBLLService.GetAdbchoicesvalues("NominalExchange");
            List<Ats.Model.Common.Adbchoicesvalues> Frequency = this.IrsCrsBLLService.GetAdbchoicesvalues("Frequency");
            List<Ats.Model.Common.Adbchoicesvalues> Basis = this.IrsCrsBLLService.GetAdbchoicesvalues("Basis");
            List<Ats.Model.Common.Adbchoicesvalues> FixedFloating = this.IrsCrsBLLService.GetAdbchoicesvalues("FixedFloating");
            List<Ats.Model.Common.Adbchoicesvalues> requestforquote = this.IrsCrsBLLService.GetAdbchoicesvalues("requestforquote");
            List<Ats.Model.Common.Adbchoicesvalues> PayReceive = this.IrsCrsBLLService.GetAdbchoicesvalues("PayReceive");
            List<Ats.Model.Common.Adbchoicesvalues> FixingRule = this.IrsCrsBLLService.GetAdbchoicesvalues("FixingRule");
            
			dicVolsurface = new Dictionary<string, List<Curves>>();
            List<Curves> Curvess = this.IrsCrsBLLService.selectCurves();

            List<Ats.Model.Common.Adbchoicesvalues> Frequencys = this.IrsCrsBLLService.GetAdbchoicesvalues("Frequency"); //dicFreq
            curvesList = this.IrsCrsBLLService.selectCurves();
            // The ContainsKey check keeps the first Choiceorder for a repeated display name, where
            // Dictionary.Add would throw on the duplicate key.
            foreach(var a in Frequencys){
                if(!dicFreq.ContainsKey(a.Itemdisplayname))dicFreq.Add(a.Itemdisplayname,Convert.ToInt32(a.Choiceorder));
            }

            string pair = "";
            // Example: curves whose Currencies are USD, CNY and USD give two keys, USD holding two
            // entries in service order and CNY one; getCurves later returns entry 0 as the default
            // for a currency.
            foreach (Curves Curves in Curvess) {
                pair = Curves.Currencies;
				if (dicVolsurface.ContainsKey(pair)) {
					dicVolsurface[pair].Add(Curves);
				} else {
					List<Curves> l = new List<Curves>();
					l.Add(Curves);
					dicVolsurface.Add(pair, l);
				}
                
            }

            addDic(dicNominalExchange,NominalExchange);
            addDic(dicFrequency,Frequency);
            addDic(dicDayCov,Basis);
            addDic(dicrequestforquote,requestforquote);
            addDic(dicPayReceive,PayReceive);
            addDic(dicFixdFloat,FixedFloating);
            addDic(dicFixingRule,FixingRule);

        }
        
        #region IMakerPanel 成员

        /// <summary>
        /// Identifies this panel kind to the host; it is separate from the "IRS" type stamped on
        /// the order itself.
        /// </summary>
        public string SecurityType {
            get { return "IRSTakeUp"; }
        }

        private IrsCrsOrder order;

        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder {
            // Converts order back to internal codes in place through ChangedOrder and returns the
            // same instance, so the caller and the panel share one object. ChangedOrder rescales
            // FixedRate and bps only while FixedFloating1 is still a display name, so a second
            // read does not divide again.
            get {
                order.SecurityType = "IRS";
                order = ChangedOrder(order);
                return order;
            }
            // Expects an IrsCrsOrder with at least one side; any other type becomes null and the
            // side access fails. Before Load the full setup runs: mappings, columns, the original
            // trade looked up by FatherExecId, display conversion and the table. After Load only
            // the conversion runs. Either way the summary is rebuilt, the table refreshed when it
            // exists, the order priced into band three and the title updated.
            set {
                order = value as IrsCrsOrder;
                
                if(Orderload){
                    init();
                    setBandedGridColumn();
                    // oldOrder supplies most of bands one and two and is repriced into band two
                    // when those cells are edited. setDataTable reads oldOrder.NoSides[0] without
                    // a check, so this lookup has to return an order with a side.
                    oldOrder = oldOrder = this.IrsCrsBLLService.selectOriginalOrder(order.FatherExecId);
                    oldOrder = transferOrder(oldOrder);
                    setDataTable();
                    bandedGridView1.BestFitColumns();
                    myGridPainter = new MyGridPainter(bandedGridView1);
                }
                else 
                    order = transferOrder(order);
                // Label of the row holding the solved rate: colCoupon when the target leg is fixed
                // and colSpreed when it is floating. CustomDrawCell paints that row's dicTarget
                // cell yellow.
                targetKey = isTargetColor(order.NoSides[0]);

                IrsCrsOrder ic = (IrsCrsOrder)order.Clone();
                initSummary(ic);//计算摘要也用到了未格式化的数据
                if (dt != null) {
                    setDataTable();
                }
                // Target 0 makes cal set QuoteTarget to 0 and rewrite only the NPV cell Name13,
                // leaving the coupon or spread as entered.
                cal(0, order,2);
                changeTitle();
            }
        }

        public bool ValidateValues(bool flag) {
            return flag;
        }

        public void SetEnable(bool flag) {

        }

        #endregion

        public event ChangedStrDel ChangeTitle;

        public System.Collections.Generic.IList<Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow> DealSummary {
            get { return _dealSummary; }
        }

        private IList<SummaryRow> _dealSummary = null;

        /// <summary>
        /// Builds the label/value pairs the host shows as the deal summary: client and trader
        /// details, a blank separator, then one block per leg. Values come from the clone passed
        /// in, while each block's fixed/floating branch reads the live order. Pay/receive is shown
        /// flipped through getPayReceive, notionals carry two decimals, and rate or spread is
        /// rounded to four places, so a FixedRate of 2.34567 shows as 2.3457. Both blocks read the
        /// same FixedRate, bps, Index, ResetFreq and dates, because the side stores one of each.
        /// </summary>
        private void initSummary(IrsCrsOrder ic) {
            NoSideIrsCrs n = ic.NoSides[0];
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", ic.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", ic.TakerGroup));
            _dealSummary.Add(new SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("", ""));

            _dealSummary.Add(new SummaryRow(colPricingTarget,n.Leg));

            string leg1payr = getPayReceive(n.PayReceive1);
            _dealSummary.Add(new SummaryRow(colLeg1, leg1payr));

            _dealSummary.Add(new SummaryRow(colLegType, n.FixedFloating1));
            _dealSummary.Add(new SummaryRow(colNotional, toFormat(n.Amount1,2)));
            _dealSummary.Add(new SummaryRow(colEffective, toFormatDate(n.EffectiveDate)));
            _dealSummary.Add(new SummaryRow(colMaturity, toFormatDate(n.EndDate)));
            _dealSummary.Add(new SummaryRow(colCurrency, n.Pair1));

			if (order.NoSides[0].FixedFloating1 == FixedFloating.Floating) {
				_dealSummary.Add(new SummaryRow(colIndex, n.Index));
				_dealSummary.Add(new SummaryRow(colSpreed, toDouble(n.bps,4).ToString()));
				_dealSummary.Add(new SummaryRow(colResetFreq, n.ResetFreq));

			} else {
				_dealSummary.Add(new SummaryRow(colCoupon, toDouble(n.FixedRate,4).ToString()));
			}

            _dealSummary.Add(new SummaryRow(colPayFreq, n.PayFreq1));
            _dealSummary.Add(new SummaryRow(colDayCount, n.DayCov1));


            _dealSummary.Add(new SummaryRow("", ""));

            string leg2pay = getPayReceive(n.PayReceive2);
            _dealSummary.Add(new SummaryRow(colLeg2, leg2pay));

            _dealSummary.Add(new SummaryRow(colLegType, n.FixedFloating2));
            _dealSummary.Add(new SummaryRow(colNotional, toFormat(n.Amount2,2)));
            _dealSummary.Add(new SummaryRow(colEffective, toFormatDate(n.EffectiveDate)));
            _dealSummary.Add(new SummaryRow(colMaturity, toFormatDate(n.EndDate)));
            _dealSummary.Add(new SummaryRow(colCurrency, n.Pair2));


			if (order.NoSides[0].FixedFloating2 == FixedFloating.Floating) {
				_dealSummary.Add(new SummaryRow(colIndex, n.Index));
				_dealSummary.Add(new SummaryRow(colSpreed, toDouble(n.bps,4).ToString()));
				_dealSummary.Add(new SummaryRow(colResetFreq, n.ResetFreq));

			} else {
				_dealSummary.Add(new SummaryRow(colCoupon, toDouble(n.FixedRate,4).ToString()));
			}

            _dealSummary.Add(new SummaryRow(colPayFreq, n.PayFreq2));
            _dealSummary.Add(new SummaryRow(colDayCount, n.DayCov2));
        }

        /// <summary>
        /// Data-source index of the row last handled by BeginEditing or EndEditing; EndEditing
        /// resets it to -1 after redrawing the cell.
        /// </summary>
        private int rowHandle = -1;
		public void Lastest() {
		}

		#region 字段
        /// <summary>
        /// Result of the last ValidatingEditor check. CellValueChanged returns early while it is
        /// false, so a value that failed the coupon/spread pattern is neither highlighted nor
        /// priced.
        /// </summary>
        private bool formatStatus = true;

		#endregion


		public void changeTitlePrice() {
		}

		

        private int orderHeight=0;

        public int OrderHeight {
            get { return orderHeight; }
            set { orderHeight = value; }
        }

        private int orderWidth = 0;

        public int OrderWidth {
            get { return orderWidth; }
            set { orderWidth = value; }
        }

        private delegate void setLeg();

        private void setBandedGridColumn() {
            // Rebuilds the grid layout from scratch, re-entering on the UI thread when called from
            // another. Eighteen columns named Name0 to Name17 go into three bands of six; only
            // Name0 and Name3 get left alignment and are locked from editing. A GroupName column
            // is added last as the single group level, sorted ascending; section numbers are
            // single digits, so the string order equals the numeric order.
            if (this.InvokeRequired) {
                this.Invoke(new setLeg(setBandedGridColumn), new object[] { });
            } else {
                this.bandedGridView1.Columns.Clear();
                this.bandedGridView1.Bands.Clear();
                this.bandedGridView1.SortInfo.Clear();
                
                int gridBandID = 1;
                string bandColumnName = "";
                DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1 = CreateBand("gridBand" + gridBandID.ToString(), "原交易");

                for (int i = 0; i < columnCount; i++) {

                    bandColumnName = _name + i.ToString();
                    DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn orderGridColumn = CreateBandColumn(bandColumnName);

                    if (i == 0 || i == 3) {
                        orderGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

                        orderGridColumn.OptionsColumn.AllowEdit = false;
                    }



                    

                    // i != 0 with i % 6 == 0 fires at 6 and 12, giving bands for columns 0-5, 6-11
                    // and 12-17; gridBandID 2 takes the second caption and 3 the third.
                    if (i != 0 && i % 6 == 0) {
                        gridBandID++;
                        if (gridBandID == 2) gridBand1 = CreateBand("gridBand" + gridBandID.ToString(), "对冲交易");
                        else gridBand1 = CreateBand("gridBand" + gridBandID.ToString(), "调整到期日交易");
                    }
                    gridBand1.Columns.Add(orderGridColumn);


                    bandedGridView1.Columns.Add(orderGridColumn);
                }

                // GroupIndex 0 together with GroupCount 1 groups rows by section, so each dicNames
                // section sits under its own group row, which CustomDrawGroupRow captions.
                DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
                gridColumn.Name = this.groupName;
                gridColumn.FieldName = this.groupName;
                gridColumn.GroupIndex = 0;
                gridColumn.Visible = true;
                this.bandedGridView1.GroupCount = 1;
                this.bandedGridView1.Columns.Add(gridColumn);
                this.bandedGridView1.GroupFormat = "[#image]{1} {2}";
                this.bandedGridView1.SortInfo.Add(new GridColumnSortInfo(gridColumn, DevExpress.Data.ColumnSortOrder.Ascending));
            }
        }

        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn CreateBandColumn(string name) {
            // FieldName equals Name so the column binds to the DataTable column of the same name.
            // Captions are hidden, and moving, hiding, sorting, filtering and merging are turned
            // off, which keeps the fixed cell positions that the index-based code in
            // CustomRowCellEdit and gridControl1_Paint depends on.
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn pricingGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            pricingGridColumn.Name = name;
            pricingGridColumn.FieldName = name;
            pricingGridColumn.Visible = true;
            pricingGridColumn.OptionsColumn.ShowCaption = false;
            pricingGridColumn.AppearanceCell.Options.UseTextOptions = true;
            pricingGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            pricingGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            pricingGridColumn.OptionsColumn.AllowMove = false;
            
            pricingGridColumn.OptionsColumn.AllowShowHide = false;
            pricingGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            pricingGridColumn.OptionsFilter.AllowFilter = false;
            return pricingGridColumn;
        }

        /// <summary>
        /// CheckEdit
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit CreateReposCheckEdit(string name) {
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repository.Name = name;
            repository.AutoHeight = false;
            repository.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            return repository;
        }

        /// <summary>
        /// CreateReposComboBox
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox CreateReposComboBox(string name) {
            // The editor shows only the dropdown button and hides the text box, so values can only
            // be picked from Items. BeginInit is left open here; the caller must call EndInit
            // after adding items, as InitControl does for the three combos.
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox repository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repository.BeginInit();
            repository.AutoHeight = false;
            repository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repository.Name = name;
            repository.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            return repository;
        }
        /// <summary>
        /// CreateReposDateEdit
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DevExpress.XtraEditors.Repository.RepositoryItemDateEdit CreateReposDateEdit(string name) {
            // Uses serializableAppearanceObject1, which as an instance field initializer already
            // exists when this runs. Display, edit and mask all use yyyy/MM/dd, the same form
            // toFormatDate writes, and BeginInit is left open for the caller to close.
            DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            repository.BeginInit();
            repository.AutoHeight = false;
            this.serializableAppearanceObject1.Options.UseTextOptions = true;
            repository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), this.serializableAppearanceObject1, "", null, null, true)});
            repository.DisplayFormat.FormatString = "yyyy/MM/dd";
            repository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repository.EditFormat.FormatString = "yyyy/MM/dd";
            repository.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repository.Mask.EditMask = "yyyy/MM/dd";
            repository.Name = name;
            repository.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            return repository;
        }

        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        /// <summary>
        /// CreateReposButtonEdit
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit CreateReposButtonEdit(string name) {
            // The button carries the refresh glyph from the plugin resources and typing is
            // disabled, so only the button acts on the cell; BeginInit is left open for the caller
            // to close.
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repository = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repository.BeginInit();
            repository.AutoHeight = false;
            repository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter,Brivalin.YG.Plugin.Trading.Properties.Resources.refresh, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), this.serializableAppearanceObject2, "", null, null, true)});
            repository.Name = name;
            repository.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return repository;
        }


        /// <summary>
        /// CreateReposTimeEdit
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit CreateReposTimeEdit(string name) {
            // HH:mm for display, editing and mask, the same form setDataTable writes for the
            // pricing time; BeginInit is left open for the caller.
            DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repository = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            repository.BeginInit();
            repository.AutoHeight = false;
            repository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repository.Name = name;
            repository.DisplayFormat.FormatString = "HH:mm";
            repository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repository.EditFormat.FormatString = "HH:mm";
            repository.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repository.Mask.EditMask = "HH:mm";
            return repository;
        }

        /// <summary>
        /// CreateReposTextEidt
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit CreateReposTextEidt(string name) {
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repository.BeginInit();
            repository.AutoHeight = false;
            repository.Name = name;
            return repository;
        }

        private DevExpress.XtraGrid.Views.BandedGrid.GridBand CreateBand(string name, string captionName) {
            // Adds the band to bandedGridView1 at once; the caller attaches the columns, and the
            // order of creation decides which six columns CustomRowCellEdit and gridControl1_Paint
            // treat as one band.
            DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand = this.bandedGridView1.Bands.AddBand(name);
            gridBand.Caption = captionName;
            gridBand.Name = name;
            gridBand.OptionsBand.ShowCaption = true;
            return gridBand;
        }


        private void setDataTable() {
            // Returns without touching the table when the order or its sides are missing or empty,
            // so the previous table stays bound. Otherwise it rebuilds everything from order and
            // oldOrder: it resets the change, target and edit maps, converts order to display form
            // and emits one row per label in dicNames with values for all three bands, putting the
            // section number in GroupName. oldOrder must already be loaded and init must have run,
            // since oldOrder's side and the curve lookups are read without checks.
            if (!(order != null && order.NoSides != null) || order.NoSides.Count == 0) return;
            dt = new System.Data.DataTable();


            dicCellChanged = new Dictionary<string, List<string>>();
            // Repeating this conversion changes nothing as long as no display name equals an
            // internal value, because transferOrder rescales and remaps only while FixedFloating1
            // is still an internal value; the setter has usually converted order already.
            order = transferOrder(order);
            dicTarget = new Dictionary<string, string>();
            var n = this.order.NoSides[0];
            var oldn = this.oldOrder.NoSides[0];

            dicEditInt = new Dictionary<string, List<string>>();

            for (int i = 0; i < columnCount; i++) {
                this.dt.Columns.Add(_name + i.ToString(), typeof(string));
            }
            this.dt.Columns.Add(groupName, typeof(string));
            dicNames = new Dictionary<string, List<string>>();



            List<string> commonBasisList = new List<string> { colType, colPricingDate };
            dicNames.Add(colCommonBasis, commonBasisList);

            List<string> underlyingList = new List<string>();
            underlyingList.Add(colLeg1);
            underlyingList.Add(colLegType);
            underlyingList.Add(colNotional);
            underlyingList.Add(colEffective);
            underlyingList.Add(colMaturity);
            underlyingList.Add(colCurrency);

            // Leg 1 floating: the coupon row moves to the leg 2 half through colCouponEmpty, and
            // the index, spread, leverage and reset rows show on the leg 1 half. Leg 1 fixed: the
            // reverse, with coupon on the left and the floating rows on the right through their
            // Empty labels.
            if (order.NoSides[0].FixedFloating1 == FixedFloating.Floating) {
                underlyingList.Add(colCouponEmpty);
                underlyingList.Add(colIndex);
                underlyingList.Add(colSpreed);
                underlyingList.Add(colLeverage);
                underlyingList.Add(colResetFreq);
            } else {
                underlyingList.Add(colCoupon);
                underlyingList.Add(colIndexEmpty);
                underlyingList.Add(colSpreedEmpty);
                underlyingList.Add(colLeverageEmpty);
                underlyingList.Add(colResetFreqEmpty);
            }

            underlyingList.Add(colPayFreq);
            underlyingList.Add(colDayCount);
            underlyingList.Add(colCalcBasis);
            dicNames.Add(colUnderlying, underlyingList);

            List<string> marketList = new List<string> {colDFCurve,colFwdCurve };
            dicNames.Add(colMarket, marketList);

            // Sections 3 and 4 hold result rows. cal later rewrites only the NPV row and the
            // coupon or spread rows; the other result rows keep the fixed strings written in their
            // cases.
            List<string> valuationResults1_List = new List<string> { colFixedNPV,colFixedAccrued,colFixedPremium,colDvo1 };
            dicNames.Add(colNPV, valuationResults1_List);

            List<string> valuationResults2_List = new List<string> { colParCoupon,colPrincipal,colAccrued,colNPV };
            dicNames.Add(colResult, valuationResults2_List);

            // leg1 is the first leg's currency and selects the curves for every curve cell written
            // below.
            string leg1 = order.NoSides[0].Pair1;
            string leg2 = order.NoSides[0].Pair2;
            PricPo p = getMidPric(SelectPair);
            dps = this.IrsCrsBLLService.getDps(SelectPair);
            dps = dps == 0 ? 4 : dps;
            
            // n2 numbers sections in the order dicNames yields its keys (0 common basis, 1
            // underlying, 2 market, 3 NPV, 4 results), and CustomDrawGroupRow maps those numbers
            // back to captions, so the captions line up only while keys come back in the order
            // they were added.
            int n2=0;
            foreach (string s in dicNames.Keys) {
                foreach (string value in dicNames[s]) {
                    DataRow dr = dt.NewRow();
                    dr[0] = value;
                    string leg1payr,leg2payr,leg1FixFLt,leg2FixFLt,leg1PayFreq,leg2PayFreq;
                    List<string> colEdit,colEdit1;
                    // In every case dr[0], dr[6] and dr[12] are left labels and dr[3], dr[9] and
                    // dr[15] right labels, with the two cells after each label holding that half's
                    // values. The first two bands mostly read oldn and the third reads n, though
                    // some rows read n in all three.
                    switch (value) {

                        case colType:
                            // Band one shows the original trade's type and target leg; bands two
                            // and three show the current order's.
                            dr[1] = oldOrder.SecurityType;
                            dr[2] = "";
                            dr[3] = colPricingTarget;
                            dr[4] = oldn.Leg;
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = order.SecurityType;
                            dr[8] = "";
                            dr[9] = colPricingTarget;
                            
                            dr[10] = n.Leg;
                            dr[11] = "";

                            

                            dr[12] = value;
                            dr[13] = order.SecurityType;
                            dr[14] = "";
                            dr[15] = colPricingTarget;
                            dr[16] = n.Leg;
                            dr[17] = "";
                            
                            break;
                        case colPricingDate:
                            // Pricing date and time come from the local clock, not DBTime, and the
                            // value date cell starts as the same local date.
                            dr[1] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[2] = DateTime.Now.ToString("HH:mm");
                            

                            dr[3] = colValueDate;
                            dr[4] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[8] = DateTime.Now.ToString("HH:mm");
                            dr[9] = colValueDate;
                            dr[10] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[14] = DateTime.Now.ToString("HH:mm");
                            dr[15] = colValueDate;
                            dr[16] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[17] = "";
                            

                            break; 
                        case colPair:
                            dr[1] = "USD";
                            dr[2] = "";
                            dr[3] = colExchangeRate;
                            dr[4] = p.Mid.ToString();
                            dr[5] = "";

                            dr[6] = "";
                            dr[7] = n.Pair1;
                            dr[8] = "";
                            dr[9] = colExchangeRate;
                             
                            dr[10] = p.Mid.ToString();
                            dr[11] = "";

                            dr[12] = "";
                            dr[13] = n.Pair1;
                            dr[14] = "";
                            dr[15] = colExchangeRate;
                            dr[16] = p.Mid.ToString();
                            dr[17] = "";
                            

                            break;

                       
                        
                        case colLeg1:
                            // Bands one and three show each leg's direction flipped through
                            // getPayReceive, while band two shows the stored PayReceive values
                            // without flipping.
                            leg1payr = order.NoSides[0].PayReceive1;
                            leg2payr = order.NoSides[0].PayReceive2;
                            leg1payr = getPayReceive(leg1payr);
                            leg2payr = getPayReceive(leg2payr);
                            dr[1] = leg1payr;
                            dr[2] = "";
                            dr[3] = colLeg2;
                            dr[4] = leg2payr;
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = n.PayReceive1;
                            dr[8] = "";
                            dr[9] = colLeg2;
                            dr[10] = n.PayReceive2;
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = leg1payr;
                            dr[14] = "";
                            dr[15] = colLeg2;
                            dr[16] = leg2payr;
                            dr[17] = "";
                            break;

                        case colCurrency:
                            dr[1] = n.Pair1;
                            dr[2] = "";
                            dr[3] = colCurrency;
                            dr[4] = n.Pair2;
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = n.Pair1;
                            dr[8] = "";
                            dr[9] = colCurrency;
                            dr[10] = n.Pair2;
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = n.Pair1;
                            dr[14] = "";
                            dr[15] = colCurrency;
                            dr[16] = n.Pair2;
                            dr[17] = "";
                            

                            break;

                        case colLegType:
                            leg1FixFLt = order.NoSides[0].FixedFloating1;
                            leg2FixFLt = order.NoSides[0].FixedFloating2;
                            dr[1] = leg1FixFLt;
                            dr[2] = "";
                            dr[3] = colLegType;
                            dr[4] = leg2FixFLt;
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = leg1FixFLt;
                            dr[8] = "";
                            dr[9] = colLegType;
                            dr[10] = leg2FixFLt;
                            dr[11] = "";


                            dr[12] = value;
                            dr[13] = leg1FixFLt;
                            dr[14] = "";
                            dr[15] = colLegType;
                            dr[16] = leg2FixFLt;
                            dr[17] = "";

                            break;
                        case colNotional:
                            // Bands one and two show the original notionals and band three the
                            // current ones, each with two decimals, so 1000000 appears as
                            // 1,000,000.00 under an en-US culture.
                            dr[1] = toFormat(oldn.Amount1,2);
                            dr[2] = "";
                            dr[3] = colNotional;
                            dr[4] = toFormat(oldn.Amount2,2);
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = toFormat(oldn.Amount1,2);
                            dr[8] = "";
                            dr[9] = colNotional;
                            dr[10] = toFormat(oldn.Amount2,2);
                            dr[11] = "";


                            dr[12] = value;
                            dr[13] = toFormat(n.Amount1,2);
                            dr[14] = "";
                            dr[15] = colNotional;
                            dr[16] = toFormat(n.Amount2,2);
                            dr[17] = "";
                            break;
                        case colEffective:
                            // Tenor goes into the first value cell and the date into the second;
                            // both halves repeat the same values because the side stores one
                            // effective date for both legs. Effective and Maturity rows are kept
                            // out of cell merging in gridControl1_Paint so tenor and date stay
                            // apart.
                            dr[1] = oldn.EffectiveTenor;
                            dr[2] = toFormatDate(oldn.EffectiveDate);


                            dr[3] = colEffective;
                            dr[4] = oldn.EffectiveTenor;
                            dr[5] = toFormatDate(oldn.EffectiveDate);

                            dr[6] = value;
                            dr[7] = oldn.EffectiveTenor;
                            dr[8] = toFormatDate(oldn.EffectiveDate);
                            dr[9] = colEffective;
                            dr[10] = oldn.EffectiveTenor;
                            dr[11] = toFormatDate(oldn.EffectiveDate);

                            dr[12] = value;
                            dr[13] = n.EffectiveTenor;
                            dr[14] = toFormatDate(n.EffectiveDate);
                            dr[15] = colEffective;
                            dr[16] = n.EffectiveTenor;
                            dr[17] = toFormatDate(n.EffectiveDate);

                            

                            break;
                        case colMaturity:
                            // Same layout as Effective, using EndTenor and EndDate: original
                            // values in bands one and two, current values in band three.
                            dr[1] = oldn.EndTenor;
                            dr[2] = toFormatDate(oldn.EndDate);
                            dr[3] = colMaturity;
                            dr[4] = oldn.EndTenor;
                            dr[5] = toFormatDate(oldn.EndDate);

                            dr[6] = value;
                            dr[7] = oldn.EndTenor;
                            dr[8] = toFormatDate(oldn.EndDate);
                            dr[9] = colMaturity;
                            dr[10] = oldn.EndTenor;
                            dr[11] = toFormatDate(oldn.EndDate);

                            dr[12] = value;
                            dr[13] = n.EndTenor;
                            dr[14] = toFormatDate(n.EndDate);
                            dr[15] = colMaturity;
                            dr[16] = n.EndTenor;
                            dr[17] = toFormatDate(n.EndDate);
                            

                            break;
                        case colPayFreq:
                            // All three bands read the current order's pay frequencies here,
                            // unlike Day Count, which shows the original's in bands one and two.
                            leg1PayFreq = n.PayFreq1;
                            leg2PayFreq = n.PayFreq2;
                            dr[1] = leg1PayFreq;
                            dr[2] = "";
                            dr[3] = colPayFreq;
                            dr[4] = leg2PayFreq;
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = leg1PayFreq;
                            dr[8] = "";
                            dr[9] = colPayFreq;
                            dr[10] = leg2PayFreq;
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = leg1PayFreq;
                            dr[14] = "";
                            dr[15] = colPayFreq;
                            dr[16] = leg2PayFreq;
                            dr[17] = "";
                            
                            break;

                        case colDayCount:
                            dr[1] = oldn.DayCov1;
                            dr[2] = "";
                            dr[3] = colDayCount;
                            dr[4] = oldn.DayCov2;
                            dr[5] = "";


                            dr[6] = value;
                            
                            dr[7] = oldn.DayCov1;
                            dr[8] = "";
                            dr[9] = colDayCount;
                            dr[10] = oldn.DayCov2;
                            dr[11] = "";


                            dr[12] = value;
                            dr[13] = n.DayCov1;
                            dr[14] = "";
                            dr[15] = colDayCount;
                            dr[16] = n.DayCov2;
                            dr[17] = "";
                            
                            break;
                        case colCalcBasis:
                            // Every band shows calcBasis[0] on the leg 1 half; the right half
                            // stays empty.
                            dr[1] = calcBasis[0];
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = calcBasis[0];
                            dr[8] = "";
                            dr[9] = "";
                            dr[10] = "";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = calcBasis[0];
                            dr[14] = "";
                            dr[15] = "";
                            dr[16] = "";
                            dr[17] = "";

                           
                            break;


                        case colDigitalPayoff:
                                dr[1] = "";
                                dr[2] = "";
                                dr[3] = colInclusive;
                                dr[4] = "";
                                dr[5] = "";

                                dr[6] = value;
                                dr[7] = "";
                                dr[8] = "";
                                dr[9] = colInclusive;
                                dr[10] = "";
                                dr[11] = "";

                                dr[12] = value;
                                dr[13] = "";
                                dr[14] = "";
                                dr[15] = colInclusive;
                                dr[16] = "";
                                dr[17] = "";
                            break;

                        case colCoupon:
                            // Original rate in bands one and two and current rate in band three,
                            // on the leg 1 half. When leg 1 is the fixed pricing target, Name7 and
                            // Name13 become editable and Name13 is the cell cal fills with the
                            // solved coupon.
                            dr[1] = oldn.FixedRate.ToString();
                            dr[2] = "";
                            dr[3] = colCoupon;
                            dr[4] = "";
                            dr[5] = "";

                            dr[6] = colCoupon;
                            dr[7] = oldn.FixedRate.ToString();
                            dr[8] = "";
                            dr[9] = colCoupon;
                            dr[10] = "";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = n.FixedRate.ToString();
                            dr[14] = "";
                            dr[15] = colCoupon;
                            dr[16] = "";
                            dr[17] = "";
                            
                            if (n.Leg == colLeg1 && n.FixedFloating1 == FixedFloating.Fixed) {
                                
                                colEdit = new List<string> { "Name7", "Name13" };
                                dicEditInt.Add(colCoupon,colEdit);
                                dicTarget.Add(colCoupon, "Name13");

                            }
                            
                            
                            break;

                        case colCouponEmpty:
                            // Relabelled to Coupon(%) so every lookup by label finds it; the rate
                            // sits on the leg 2 half. When leg 2 is the fixed pricing target,
                            // Name10 and Name16 are editable and Name16 receives the solved
                            // coupon. Only one of colCoupon and colCouponEmpty is listed per
                            // table, so the dicEditInt and dicTarget keys never collide.
                            dr[0] = colCoupon;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colCoupon;
                            dr[4] = oldn.FixedRate.ToString();
                            dr[5] = "";

                            dr[6] = colCoupon;
                            dr[7] = "";
                            dr[8] = "";
                            dr[9] = colCoupon;
                            dr[10] = oldn.FixedRate.ToString();
                            dr[11] = "";

                            dr[12] = colCoupon;
                            dr[13] = "";
                            dr[14] = "";
                            dr[15] = colCoupon;
                            dr[16] = n.FixedRate.ToString();
                            dr[17] = "";
                            if (n.Leg == colLeg2 && n.FixedFloating2 == FixedFloating.Fixed) {

                                colEdit = new List<string> { "Name10", "Name16" };
                                dicEditInt.Add(colCoupon, colEdit);
                                dicTarget.Add(colCoupon, "Name16");

                            }
                            
                            break;

                        case colIndex:

                            // The index is written to both value cells; gridControl1_Paint merges
                            // the pair so the text reads as one cell across the half.
                            dr[1] = oldn.Index;
                            dr[2] = oldn.Index;
                            dr[3] = colIndex;
                            dr[4] = "";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = oldn.Index;
                            dr[8] = oldn.Index;


                            dr[9] = colIndex;
                            dr[10] = "";
                            dr[11] = "";

                            dr[12] = colIndex;
                            dr[13]= n.Index;
                            dr[14] = n.Index;
                            dr[15] = colIndex;
                            dr[16] = "";
                            dr[17] = "";
                            
                            break;

                        case colIndexEmpty:

                            dr[0] = colIndex;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colIndex;
                            dr[4] = oldn.Index;
                            dr[5] = oldn.Index;

                            dr[6] = colIndex;
                            dr[7] = "";
                            dr[8] = "";
                            dr[9] = colIndex;
                            dr[10] = oldn.Index;
                            dr[11] = oldn.Index;

                            dr[12] = colIndex;
                            dr[13] = "";
                            dr[14] = "";
                            dr[15] = colIndex;
                            dr[16] = n.Index;
                            dr[17] = n.Index;
                            
                            break;

                        case colSpreed:

                            // Same pattern as the coupon rows for a floating target leg: Name7 and
                            // Name13 for leg 1 here, Name10 and Name16 for leg 2 in the
                            // colSpreedEmpty case, with the third-band cell receiving the solved
                            // spread.
                            dr[1] = oldn.bps.ToString();
                            dr[2] = "";
                            dr[3] = colSpreed;
                            dr[4] = "";
                            dr[5] = "";

                            dr[6] = colSpreed;
                            dr[7] = oldn.bps.ToString();
                            dr[8] = "";
                            dr[9] = colSpreed;
                            dr[10] = "";
                            dr[11] = "";

                            dr[12] = colSpreed;
                            dr[13] = n.bps.ToString();
                            dr[14] = "";
                            dr[15] = colSpreed;
                            dr[16] = "";
                            dr[17] = "";
                            if (n.Leg == colLeg1 && n.FixedFloating1 == FixedFloating.Floating) {

                                colEdit = new List<string> { "Name7", "Name13" };
                                dicEditInt.Add(colSpreed, colEdit);
                                dicTarget.Add(colSpreed, "Name13");
                                
                            }
                            
                            break;

                        case colSpreedEmpty:
                            dr[0] = colSpreed;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colSpreed;
                            dr[4] = oldn.bps.ToString();
                            dr[5] = "";

                            dr[6] = colSpreed;
                            dr[7] = "";
                            dr[8] = "";
                            dr[9] = colSpreed;
                            dr[10] = oldn.bps.ToString();
                            dr[11] = "";

                            dr[12] = colSpreed;
                            dr[13] = "";
                            dr[14] = "";
                            dr[15] = colSpreed;
                            dr[16] = n.bps.ToString();
                            dr[17] = "";
                            if (n.Leg == colLeg2 && n.FixedFloating2 == FixedFloating.Floating) {

                                colEdit = new List<string> { "Name10", "Name16" };
                                dicEditInt.Add(colSpreed, colEdit);
                                dicTarget.Add(colSpreed, "Name16");

                            }
                            
                            break;

                        case colLeverage:
                            // Leverage is always shown as 1 in every band; no order field feeds
                            // it.
                            dr[1] = "1";
                            dr[2] = "";
                            dr[3] = colLeverage;
                            dr[4] = "";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = "1";
                            dr[8] = "";
                            dr[9] = colLeverage;
                            dr[10] = "";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = "1";
                            dr[14] = "";
                            dr[15] = colLeverage;
                            dr[16] = "";
                            dr[17] = "";
                            
                            break;

                        case colLeverageEmpty:
                            dr[0] = colLeverage;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colLeverage;
                            dr[4] = "1";
                            dr[5] = "";

                            dr[6] = colLeverage;
                            dr[7] = "";
                            dr[8] = "";
                            dr[9] = colLeverage;
                            dr[10] = "1";
                            dr[11] = "";

                            dr[12] = colLeverage;
                            dr[13] = "";
                            dr[14] = "";
                            dr[15] = colLeverage;
                            dr[16] = "1";
                            dr[17] = "";
                            
                            break;
                        case colResetFreq:
                            // Reset frequency comes from the current order in all three bands,
                            // since the side holds a single ResetFreq for both legs.
                            string ResetFreq = n.ResetFreq;
                            dr[1] = ResetFreq;
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = ResetFreq;
                            dr[8] = "";
                            dr[9] = "";
                            dr[10] = "";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = ResetFreq;
                            dr[14] = "";
                            dr[15] = "";
                            dr[16] = "";
                            dr[17] = "";
                            
                            break;

                        case colResetFreqEmpty:
                            string ResetFreqE = n.ResetFreq;

                            dr[0] = colResetFreq;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colResetFreq;
                            dr[4] = ResetFreqE;
                            dr[5] = "";

                            dr[6] = colResetFreq;
                            dr[7] = "";
                            dr[8] = "";
                            dr[9] = colResetFreq;
                            dr[10] = (ResetFreqE);
                            dr[11] = "";

                            dr[12] = colResetFreq;
                            dr[13] = "";
                            dr[14] = "";
                            dr[15] = colResetFreq;
                            dr[16] = (ResetFreqE);
                            dr[17] = "";
                            
                            break;
                            #region marketdata
                        case colDFCurve:

                            // Each half starts on Mid with the default curve for leg 1's currency;
                            // getCurves and getCurvesfw refill ricobCurve and ricobFWCurve as a
                            // side effect. The eight value cells of bands two and three become
                            // editable, and CellValueChanged maps each to a side direction or
                            // curve field.
                            dr[0] = value;
                            dr[1] = bidAsk[2];
                            dr[2] = getCurves(leg1);

                            dr[3] = colDFCurve;
                            dr[4] = bidAsk[2];
                            dr[5] = getCurvesfw(leg1);

                            dr[6] = value;
                            dr[7] = bidAsk[2];
                            dr[8] = getCurves(leg1);
                            dr[9] = colDFCurve;
                            dr[10] = bidAsk[2];
                            dr[11] = getCurvesfw(leg1);

                            dr[12] = value;
                            dr[13] = bidAsk[2];
                            dr[14] = getCurves(leg1);
                            dr[15] = colDFCurve;
                            dr[16] = bidAsk[2];
                            dr[17] = getCurvesfw(leg1);
                            
                            colEdit = new List<string> { "Name7", "Name8", "Name10", "Name11", "Name13", "Name14", "Name16", "Name17" };
                            dicEditInt.Add(colDFCurve, colEdit);
                            break;

                        case colFwdCurve:

                            dr[0] = colFwdCurve;
                            dr[1] = bidAsk[2];
                            dr[2] = getCurvesfw(leg1);

                            dr[3] = colFwdCurve;
                            dr[4] = bidAsk[2];
                            dr[5] = getCurvesfw(leg1);

                            dr[6] = colFwdCurve;
                            dr[7] = bidAsk[2];
                            dr[8] = getCurvesfw(leg1);
                            dr[9] = colFwdCurve;
                            dr[10] = bidAsk[2];
                            dr[11] = getCurvesfw(leg1);

                            dr[12] = colFwdCurve;
                            dr[13] = bidAsk[2];
                            dr[14] = getCurvesfw(leg1);
                            dr[15] = colFwdCurve;
                            dr[16] = bidAsk[2];
                            dr[17] = getCurvesfw(leg1);
                            
                            colEdit1 = new List<string> { "Name7", "Name8", "Name10", "Name11", "Name13", "Name14", "Name16", "Name17" };
                            dicEditInt.Add(colFwdCurve, colEdit1);

                            break;

                        case colFixedNPV:

                            dr[0] = value;
                            // The result rows from here on are written with fixed strings in every
                            // band; apart from the NPV row, no step in this control rewrites them.
                            dr[1] = toFormat(1000000,2);
                            dr[2] = "";
                            dr[3] = colFloatNPV;
                            dr[4] = toFormat(-1000000,2);
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = toFormat(1000000,2);
                            dr[8] = "";
                            dr[9] = colFloatNPV;
                            dr[10] = toFormat(-1000000,2);
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = toFormat(1000000,2);
                            dr[14] = "";
                            dr[15] = colFloatNPV;
                            dr[16] = toFormat(-1000000,2);
                            dr[17] = "";
                            
                            break;

                        case colFixedAccrued:

                            dr[0] = value;
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = colFloatAccrued;
                            dr[4] = "0";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = "0";
                            dr[8] = "";
                            dr[9] = colFloatAccrued;
                            dr[10] = "0";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = "0";
                            dr[14] = "";
                            dr[15] = colFloatAccrued;
                            dr[16] = "0";
                            dr[17] = "";
                            
                            break;

                        case colAccrued:

                            dr[0] = value;
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = "0";
                            dr[8] = "";
                            dr[9] = "";
                            dr[10] = "";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = "0";
                            dr[14] = "";
                            dr[15] = "";
                            dr[16] = "";
                            dr[17] = "";
                            break;

                        case colFixedPremium:

                            dr[0] = value;
                            dr[1] = "100";
                            dr[2] = "";
                            dr[3] = colFloatPremium;
                            dr[4] = "-100";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = "100";
                            dr[8] = "";
                            dr[9] = colFloatPremium;
                            dr[10] = "-100";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = "100";
                            dr[14] = "";
                            dr[15] = colFloatPremium;
                            dr[16] = "-100";
                            dr[17] = "";
                            
                            break;

                        case colDvo1:

                            dr[0] = value;
                            dr[1] = "5331";
                            dr[2] = "";
                            dr[3] = colDvo1;
                            dr[4] = "-255";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = "5331";
                            dr[8] = "";
                            dr[9] = colDvo1;
                            dr[10] = "-255";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = "5331";
                            dr[14] = "";
                            dr[15] = colDvo1;
                            dr[16] = "-255";
                            dr[17] = "";
                            
                            break;

                        case colParCoupon:

                            dr[0] = value;
                            dr[1] = "1.53";
                            dr[2] = "";
                            dr[3] = colPremium;
                            dr[4] = "60";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = "1.53";
                            dr[8] = "";
                            dr[9] = colPremium;
                            dr[10] = "60";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = "1.53";
                            dr[14] = "";
                            dr[15] = colPremium;
                            dr[16] = "60";
                            dr[17] = "";
                            
                            break;

                        case colPrincipal:

                            dr[0] = value;
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = colBPValue;
                            dr[4] = "60";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = "0";
                            dr[8] = "";
                            dr[9] = colBPValue;
                            dr[10] = "60";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = "0";
                            dr[14] = "";
                            dr[15] = colBPValue;
                            dr[16] = "60";
                            dr[17] = "";
                            
                            break;

                        case colNPV:

                            dr[0] = value;
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";

                            dr[6] = value;
                            dr[7] = "0";
                            dr[8] = "";
                            dr[9] = "";
                            dr[10] = "";
                            dr[11] = "";

                            dr[12] = value;
                            dr[13] = "0";
                            dr[14] = "";
                            dr[15] = "";
                            dr[16] = "";
                            dr[17] = "";
                            
                            break;
                    #endregion

                    }
                    // The section number lands in the GroupName column as text, so the market rows
                    // carry "2" and group under the market caption.
                    dr[columnCount] = n2;
                    dt.Rows.Add(dr);
                }
                n2++;
            }
            
            // Binding after all rows exist lets the grid group once, and ExpandAllGroups opens
            // every section so all rows are visible.
            this.gridControl1.DataSource = this.dt;
            this.gridControl1.RefreshDataSource();
            bandedGridView1.ExpandAllGroups();
        }

        private void InitControl() {
            // Creates the three combo editors, fills the side choices, registers the editors with
            // gridControl1 so CustomRowCellEdit can assign them, then closes the BeginInit calls
            // made by CreateReposComboBox. The curve combos stay empty until getCurves or
            // getCurvesfw fills them.
            this.ricobCurve = CreateReposComboBox("ricobCurve");
            this.ricobFWCurve = CreateReposComboBox("ricobFWCurve");
            this.ricobBidAsk = CreateReposComboBox("ricobBidAsk");

            ricobBidAsk.Items.AddRange(bidAsk);
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricobBidAsk, this.ricobCurve, this.ricobFWCurve});
            this.ricobCurve.EndInit();
            this.ricobFWCurve.EndInit();
            this.ricobBidAsk.EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// 计算起息日
        /// </summary>
        /// <param name="tenor"></param>
        /// <param name="ccy"></param>
        /// <returns></returns>
        public virtual string calValueDate(string tenor, string ccy) {
            // Advances DBTime by the tenor on ccy's calendar through the service. The date travels
            // as an eight-digit yyyyMMdd integer, which fits in int, and dots in ccy become
            // slashes, so "USD.CNY" is sent as "USD/CNY". The service's date comes back formatted
            // as yyyy/MM/dd.
            string result = "";
            DateTime tdate = DBTime;
            int vDate = 0;
            int.TryParse(tdate.ToString("yyyyMMdd"), out vDate);
            tdate = this.IrsCrsBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), vDate, tenor);
            result = tdate.ToString("yyyy/MM/dd");
            return result;
        }

        private void bandedGridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e) {
            // Assigns editors per cell: for each band it reads the row's left label (the band's
            // column 0) and right label (column 3), and for DF or forward curve rows gives the
            // first value column of that half the Bid/Ask/Mid combo and the second the matching
            // curve combo. Other cells keep the column default. Group rows have negative handles
            // and are skipped.
            if (e.RowHandle < 0) return;
            if (dt == null || e.RowHandle > dt.Rows.Count) return;
            // Grouping reorders rows, so the handle is turned into a DataTable index before the
            // labels are read.
            int k = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);

            int gridBandsCount = bandedGridView1.Bands.Count;
            for (int i = 0; i < gridBandsCount; i++) {
                DataRow dr = dt.Rows[k];

                DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand = bandedGridView1.Bands[i];

                string name0 = gridBand.Columns[0].FieldName;
                name0 = dr[name0] == null ? "" : dr[name0].ToString();
                string name1 = gridBand.Columns[1].FieldName;
                string name2 = gridBand.Columns[2].FieldName;

                string name3 = gridBand.Columns[3].FieldName;
                name3 = dr[name3] == null ? "" : dr[name3].ToString();
                string name4 = gridBand.Columns[4].FieldName;
                string name5 = gridBand.Columns[5].FieldName;

                if (e.Column.FieldName == name1) {
                    switch (name0) {
                        case colDFCurve:
                        case colFwdCurve:
                            e.RepositoryItem = this.ricobBidAsk;
                            break;
                    }
                }

                if (e.Column.FieldName == name2) {
                    switch (name0) {
                        case colDFCurve:
                            e.RepositoryItem = this.ricobCurve;
                            break;
                        case colFwdCurve:
                            e.RepositoryItem = this.ricobFWCurve;
                            break;
                    }
                }
                if (e.Column.FieldName == name4) {
                    switch (name3) {
                        case colDFCurve:
                        case colFwdCurve:
                            e.RepositoryItem = this.ricobBidAsk;
                            break;
                    }
                }
                if (e.Column.FieldName == name5) {
                    switch (name3) {
                        case colFwdCurve:
                            e.RepositoryItem = this.ricobFWCurve;
                            break;
                        case colDFCurve:
                            e.RepositoryItem = this.ricobCurve;
                            break;
                    }
                }
            }
        }

        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {
            // Checks coupon and spread input against an optional sign, up to ten digits and at
            // most four decimals: "2.5" and "-15" pass, "1.23456" fails, and an empty value
            // passes. It never sets e.Valid, so the editor keeps a failing value; the outcome
            // reaches CellValueChanged only through formatStatus. Other rows always pass.
            formatStatus = false;
            // 获取选中行  

            int number = bandedGridView1.GetSelectedRows()[0];
            number = bandedGridView1.GetDataSourceRowIndex(number);
            string name0 = dt.Rows[number]["Name0"] == null ? "" : dt.Rows[number]["Name0"].ToString();
            string value = e.Value == null ? "" : e.Value.ToString();
            GridColumn gc;
            gc = this.bandedGridView1.FocusedColumn;
            switch (name0) {

                case colCoupon:
                            Regex regex = new Regex(@"^[-/+]{0,1}(\d){0,10}(\.\d{0,4}){0,1}$");
                if (!regex.IsMatch(value)) {
                    formatStatus = false;
                    break;
                }
                    formatStatus = true;
                    break;
                case colSpreed:
                            Regex regex1 = new Regex(@"^[-/+]{0,1}(\d){0,10}(\.\d{0,4}){0,1}$");
                if (!regex1.IsMatch(value)) {
                    formatStatus = false;
                    break;
                }
                    formatStatus = true;
                    break;
                default:
                    formatStatus = true;
                    break;
                
            }
        }


        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            // Paints user-changed cells teal with white text, then paints the solved cell yellow
            // with black text when the row label equals targetKey and dicTarget names a cell for
            // it; yellow wins when both apply because it is set last. The lowercase "name0" finds
            // Name0 because DataTable column lookup falls back to a case-insensitive match.
            if (e.RowHandle < 0) return;

            int RowHandle = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name0 = dt.Rows[RowHandle]["name0"] == null ? "" : dt.Rows[RowHandle]["name0"].ToString();

            if (this.dicCellChanged != null && this.dicCellChanged.Count > 0) {
                if (this.dicCellChanged.ContainsKey(name0)) {
                    foreach (string changedName in this.dicCellChanged[name0]) {
                        if (e.Column.FieldName == changedName) {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }

            if (targetKey!=null&&targetKey == name0 &&dicTarget.ContainsKey(name0)) {
                if (e.Column.FieldName == this.dicTarget[name0]) {
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 128);
                    e.Appearance.ForeColor = Color.Black;
                }
            }
        }

        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
            // Runs after ValidatingEditor and stops when formatStatus is false. It records the
            // edited field for highlighting, then maps the field's suffix to what it changes: 7,
            // 8, 10 and 11 update oldOrder and reprice into band two (bandIndex 1); 13, 14, 16 and
            // 17 update order and reprice into band three (bandIndex 2). Each branch refreshes the
            // grid so rewritten cells show.
            if (e.RowHandle < 0) return;

            if (formatStatus == false) return;


            int RowHandle = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name0 = dt.Rows[RowHandle]["name0"].ToString();
            if (this.dicCellChanged.ContainsKey(name0)) {
                List<string> lis = this.dicCellChanged[name0];
                if (!lis.Contains(e.Column.FieldName)) {
                    lis.Add(e.Column.FieldName);
                }
            } else {
                List<string> ls = new List<string>();
                ls.Add(e.Column.FieldName);
                this.dicCellChanged.Add(name0, ls);
            }
            if (order == null) return;
            NoSideIrsCrs n = this.order.NoSides[0];
            NoSideIrsCrs oldn = this.oldOrder.NoSides[0];
            switch (name0) {
                
                

                case colCoupon:
                   
                    // Coupon and spread edits call cal with target 0, so the entered rate is kept
                    // and only NPV is recomputed. EndsWith("7") would also match Name17, but the
                    // coupon row only unlocks Name7 and Name13, or Name10 and Name16.
                    if (e.Column.FieldName.EndsWith("7")) {
                        oldn.FixedRate = toDec(e.Value);
                        cal(0, oldOrder, 1);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("10")) {
                        oldn.FixedRate = toDec(e.Value);
                        cal(0, oldOrder, 1);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("13")) {
                        // A band-three edit also stores the raw text as the order price, so the
                        // order returned through InquiryOrder carries the rate the user typed.
                        order.Price = e.Value == null ? "" : e.Value.ToString();
                        n.FixedRate = toDec(e.Value);
                        cal(0, order, 2);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("16")) {
                        order.Price = e.Value == null ? "" : e.Value.ToString();
                        n.FixedRate = toDec(e.Value);
                        cal(0, order, 2);
                        gridControl1.RefreshDataSource();
                    }
                    break;


                case colSpreed:

                    if (e.Column.FieldName.EndsWith("7")) {
                        oldn.bps = toDec(e.Value);
                        cal(0, oldOrder , 1);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("10")) {
                        oldn.bps = toDec(e.Value);
                        cal(0, oldOrder, 1);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("13")) {
                        order.Price = e.Value == null ? "" : e.Value.ToString();
                        n.bps = toDec(e.Value);
                        cal(0, order, 2);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("16")) {
                        order.Price = e.Value == null ? "" : e.Value.ToString();
                        n.bps = toDec(e.Value);
                        cal(0, order, 2);
                        gridControl1.RefreshDataSource();
                    }
                    break;

                

                

                

                case colDFCurve:

                    #region 标的物
                    // Name7 is compared exactly because EndsWith("7") would also catch Name17, the
                    // leg 2 curve cell of band three. Curve edits call cal with target -1, which
                    // keeps the quote target, so the pricing leg's coupon or spread is solved
                    // again and written back together with the NPV.
                    if (e.Column.FieldName == "Name7") {
                        //leg1的DF的Bid Ask--7
                        oldn.Leg1DfCurveDir = getDealDirection((e.Value == null ? "" : e.Value.ToString()));
                        cal(-1, oldOrder , 1);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("8")) {
                        //leg1的DF的外汇对--8
                        oldn.Leg1DfCurve = e.Value == null ? "" : e.Value.ToString();
                        cal(-1, oldOrder , 1);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("10")) {
                        oldn.Leg2DfCurveDir = getDealDirection((e.Value == null ? "" : e.Value.ToString()));
                        cal(-1, oldOrder, 1);

                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("11")) {
                        oldn.Leg2DfCurve = e.Value == null ? "" : e.Value.ToString();
                        cal(-1, oldOrder, 1);
                        gridControl1.RefreshDataSource();
                    }
                    #endregion

                    #region 对冲--12
                    else if (e.Column.FieldName.EndsWith("13")) {
                        n.Leg1DfCurveDir = getDealDirection((e.Value == null ? "" : e.Value.ToString()));
                        cal(-1, order , 2);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("14")) {
                        n.Leg1DfCurve = e.Value == null ? "" : e.Value.ToString();
                        cal(-1, order , 2);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("16")) {
                        n.Leg2DfCurveDir = getDealDirection((e.Value == null ? "" : e.Value.ToString()));
                        cal(-1, order, 2);

                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("17")) {
                        n.Leg2DfCurve = e.Value == null ? "" : e.Value.ToString();
                        cal(-1, order, 2);
                        gridControl1.RefreshDataSource();
                    } else {
                        break;
                    }
                    break;
                    #endregion

                case colFwdCurve:
                    #region 标的物
                    if (e.Column.FieldName == "Name7") {
                        oldn.Leg1FwdCurveDir = getDealDirection((e.Value == null ? "" : e.Value.ToString()));
                        cal(-1, oldOrder , 1);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("8")) {
                        oldn.Leg1FwdCurve = e.Value == null ? "" : e.Value.ToString();
                        cal(-1, oldOrder , 1);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("10")) {
                        oldn.Leg2FwdCurveDir = getDealDirection((e.Value == null ? "" : e.Value.ToString()));
                        cal(-1, oldOrder, 1);

                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("11")) {
                        oldn.Leg2FwdCurve = e.Value == null ? "" : e.Value.ToString();
                        cal(-1, oldOrder, 1);
                        gridControl1.RefreshDataSource();
                    }
                    #endregion

                    #region 对冲--12
                    else if (e.Column.FieldName.EndsWith("13")) {
                        n.Leg1FwdCurveDir = getDealDirection((e.Value == null ? "" : e.Value.ToString()));
                        cal(-1, order , 2);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("14")) {
                        n.Leg1FwdCurve = e.Value == null ? "" : e.Value.ToString();
                        cal(-1, order , 2);
                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("16")) {
                        n.Leg2FwdCurveDir = getDealDirection((e.Value == null ? "" : e.Value.ToString()));
                        cal(-1, order, 2);

                        gridControl1.RefreshDataSource();
                    } else if (e.Column.FieldName.EndsWith("17")) {
                        n.Leg2FwdCurve = e.Value == null ? "" : e.Value.ToString();
                        cal(-1, order, 2);
                        gridControl1.RefreshDataSource();
                    } else {
                        break;
                    }
                    break;
                    #endregion
            }
        }

        //对行划分颜色
        private void bandedGridView1_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e) {
            // Replaces the group row text, which would otherwise show the raw section number, with
            // the section caption. The number-to-caption table must follow the key order
            // setDataTable used when it filled dicNames.
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info != null) {
                string s = info.EditValue.ToString();

                switch (s) {
                    case "0":
                        info.GroupText = colCommonBasis;
                        break;

                    case "1":
                        info.GroupText = colUnderlying;
                        break;


                    case "2":
                        info.GroupText = colMarket;
                        break;

                    case "3":
                        info.GroupText = colNPV;
                        break;

                    case "4":
                        info.GroupText = colResult;
                        break;
                }



            }
        }


        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            // Leaving a row or column locks the cell again, so a cell is editable only between a
            // click that passes isEditBool and the next focus move.
            this.EndEditing();
        }

        private void bandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e) {
            this.EndEditing();
        }

        private void bandedGridView1_Click(object sender, EventArgs e) {
            this.BeginEditing();
        }

        private void BeginEditing() {

            // Unlocks the focused column for the selected row only when isEditBool finds it in
            // dicEditInt, and turns on the focused-cell appearance so the unlocked cell stands
            // out. AllowEdit applies to the whole column, which is why EndEditing locks it again
            // on the next focus change.
            if (this.bandedGridView1.GetSelectedRows().Count() > 0) {
                DevExpress.XtraGrid.Columns.GridColumn gc;
                gc = this.bandedGridView1.FocusedColumn;
                if (gc != null) {
                    int i = bandedGridView1.GetSelectedRows()[0];
                    i = this.bandedGridView1.GetDataSourceRowIndex(i);
                    this.rowHandle = i;
                    if (isEditBool(rowHandle, gc)) {
                        gc.OptionsColumn.AllowEdit = true;
                        this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                    }
                }

            }
        }

        private void EndEditing() {
            // Finds the focused column among the view's columns, locks it, turns the focused-cell
            // look off and redraws that cell; rowHandle is cleared afterwards.
            GridColumn gc = this.bandedGridView1.FocusedColumn;
            if (gc == null) return;
            if (this.bandedGridView1.GetSelectedRows().Length != 0) {
                int i = this.bandedGridView1.Columns.Count;
                foreach (BandedGridColumn item in this.bandedGridView1.Columns) {
                    if (item == gc) {
                        gc.OptionsColumn.AllowEdit = false;
                        this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int n = this.bandedGridView1.GetSelectedRows()[0];
                        n = this.bandedGridView1.GetDataSourceRowIndex(n);
                        this.rowHandle = n;
                        this.bandedGridView1.RefreshRowCell(rowHandle, gc);
                        this.rowHandle = -1;
                    }
                }
            }
        }

        private bool isEditBool(int RowHandle, GridColumn gc) {
            // Looks up the row's left label in dicEditInt and, only when that label has no entry,
            // the right label. Returns true when the column is one of the listed fields, for
            // example the DF Curve row with Name14. Rows whose labels are not listed, such as
            // Notional, are never unlocked.
            bool changeBool = false;
            DataRow dr = dt.Rows[RowHandle];
            string name0 = dr["Name0"] == null ? "" : dr["Name0"].ToString();
            if (dicEditInt.ContainsKey(name0)) {
                var ls = dicEditInt[name0];
                foreach (var name in ls) {
                    if (gc == bandedGridView1.Columns[name]) {
                        changeBool = true;
                        return changeBool;
                    }
                }
            } else {
                name0 = dr["Name3"] == null ? "" : dr["Name3"].ToString();
                if (dicEditInt.ContainsKey(name0)) {
                    var ls = dicEditInt[name0];
                    foreach (var name in ls) {
                        if (gc == bandedGridView1.Columns[name]) {
                            changeBool = true;
                            return changeBool;
                        }
                    }
                }
            }
            return changeBool;
        }

        private void gridControl1_Paint(object sender, PaintEventArgs e) {
            // Draws merged cells over each band's two value cells so single values span both. Rows
            // holding two different values in a pair, such as Effective, Maturity, the curve rows
            // and the pricing date's left half, stay unmerged. Rows are walked in table order and
            // turned into grid handles with GetRowHandle, and nothing is drawn until myGridPainter
            // exists, which the setup path creates after the first table.
            if (this.myGridPainter != null) {
                if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count == 0) return;//检测空值
                int row = 0;

                foreach (DataRow dr in dt.Rows) {

                    string name0 = dr["Name0"].ToString();
                    string name3 = dr["Name3"].ToString();
                    int rowHandle = bandedGridView1.GetRowHandle(row);
                    int gridBandsCount = bandedGridView1.Bands.Count;
                    for (int i = 0; i < gridBandsCount; i++) {
                        if (!colEffective.Equals(name0) && !colMaturity.Equals(name0) && !colDFCurve.Equals(name0)
                            && !colPricingDate.Equals(name0) && !colFwdCurve.Equals(name0) && !colVolCube.Equals(name0)) {
                            MyMergedCell orderMergedCell = new MyMergedCell(rowHandle, bandedGridView1.Bands[i].Columns[1], bandedGridView1.Bands[i].Columns[2]);
                            myGridPainter.DrawMergedCell(orderMergedCell, e);
                        }
                        if (!colDFCurve.Equals(name0) && !colEffective.Equals(name0) && !colFwdCurve.Equals(name3) && !colVolCube.Equals(name0) && !colMaturity.Equals(name0)) {

                            MyMergedCell orderMergedCell = new MyMergedCell(rowHandle, bandedGridView1.Bands[i].Columns[4], bandedGridView1.Bands[i].Columns[5]);
                            myGridPainter.DrawMergedCell(orderMergedCell, e);
                        }
                    }
                    row++;
                }
            }
        }

        /// <summary>
        /// 新的即期询价
        /// </summary>
        /// <param name="CurrencyPair"></param>
        /// <returns></returns>
        public virtual PricPo getMidPric(string CurrencyPair) {
            // Requests a quote for the pair and sums every entry price; entries coded B set Bid
            // and S set Ask, each rounded to four places away from zero. Mid is the sum halved, so
            // bid 7.1000 and ask 7.1020 give 7.1010. With no reply or a non-positive sum the
            // returned PricPo keeps its defaults.
            double mid = 0;
            PricPo po = new PricPo();
            
            // "yyy" writes the year with at least three digits, so four-digit years give the
            // yyyy/MM/dd form before toPric strips the slashes.
            string PricingDate = DateTime.Now.ToString("yyy/MM/dd");
            PriceParas priceParas = toPric(PricingDate, CurrencyPair);

            OfrRate pricRate = IrsCrsBLLService.GetNewPrice(priceParas);
            if (pricRate != null) {
                var MDEntriessList = pricRate.NOMDEntries;
                foreach (MDEntrie md in MDEntriessList) {
                    mid += (double)md.Ofr_Prc.Value;
                    if (md.BySlDrc_Cd == "B") {
                        po.Bid = Math.Round((double)md.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    } else if (md.BySlDrc_Cd == "S") {
                        po.Ask = Math.Round((double)md.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                }
                if (mid > 0) {
                    mid = Math.Round(mid / 2, 4, MidpointRounding.AwayFromZero);
                    po.Mid = mid;
                }
            }
            return po;
        }

        private PriceParas toPric(string date, string CurrencyPair) {
            // Strips slashes and dashes so the service receives a plain digit date, asks for
            // cached data, and copies the user's group, role and location from the local
            // environment.
            PriceParas Para = new PriceParas();

            Para.Date =  date.Replace("/", "").Replace("-", "");
            Para.Instrument = "1";
            Para.Symbol = CurrencyPair;
            Para.IsCache = true;
            Para.Type = "01";
            Para.UserGroup = Brivalin.Common.LocalEnv.UserInfo.GroupName;
            Para.UserLocation = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
            Para.UserRole = Brivalin.Common.LocalEnv.UserInfo.RoleName;
            return Para;
        }

        private double toDouble(object o, int len) {
            // Null or unparseable input yields 0, as does NaN; otherwise the value is rounded half
            // away from zero, so 0.125 with len 2 gives 0.13.
            double a = 0;
            double.TryParse(o == null ? "" : o.ToString(), out a);
            if (double.IsNaN(a)) return 0;
            return Math.Round(a, len, MidpointRounding.AwayFromZero);
        }

        private string toStr(object o, int len) {
            double a = 0;
            double.TryParse(o == null ? "" : o.ToString(), out a);
            if (double.IsNaN(a)) return "0";
            a = Math.Round(a, len, MidpointRounding.AwayFromZero);
            return a.ToString("f" + len.ToString());
        }

        private string toFormat(object o, int len) {
            double a = 0;
            double.TryParse(o == null ? "" : o.ToString(), out a);
            a = Math.Round(a, len, MidpointRounding.AwayFromZero);
            return String.Format("{0:N" + len.ToString() + "}", a);
        }

        private string toFormatDate(string date) {
            // Turns an eight-digit yyyyMMdd string into yyyy/MM/dd; any other text, an already
            // slashed date or null is returned as given, because TryParseExact simply fails.
            // transferOrder uses it to show dates with slashes, and ChangedOrder strips them
            // again.
            try {
                DateTime date2 = DateTime.Now;
                if (DateTime.TryParseExact(date, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date2)) {
                    date = date2.ToString("yyyy/MM/dd");
                }
            } catch (Exception) {
            }
            return date;
        }

        private int timeToInt(string time) {
            if (!string.IsNullOrEmpty(time)) {
                if (time.Contains("/")) time = time.Replace("/", "");
                if (time.Contains("-")) time = time.Replace("-", "");
                if (time.Length > 8) time = time.Substring(0, 8);
            }
            int i = 0;
            int.TryParse(time, out i);
            return i;
        }

        
        private double toDou(object o) {
            double t = 0;
            double.TryParse(o == null ? "" : o.ToString(), out t);
            return t;
        }

        private decimal toDec(object o) {
            // Null or unparseable input gives 0, so clearing a coupon or spread cell sets the rate
            // to 0.
            decimal t = 0;
            decimal.TryParse(o == null ? "" : o.ToString(), out t);
            return t;
        }

        private decimal toDec(object o,int len) {
            // Used by cal to store solved rates: the value goes through its string form and is
            // rounded half away from zero, so 2.50005 with len 4 becomes 2.5001.
            decimal t = 0;
            decimal.TryParse(o == null ? "" : o.ToString(), out t);
            t = Math.Round(t,len,MidpointRounding.AwayFromZero);
            return t;
        }

        private delegate void ComboxCurves(DevExpress.XtraEditors.Repository.RepositoryItemComboBox combox, List<Curves> list);
        private void setComboxCurves(DevExpress.XtraEditors.Repository.RepositoryItemComboBox combox, List<Curves> list) {
            // Re-enters on the UI thread when needed, then replaces the combo items with each
            // curve's short name in list order; entry 0 is the name getCurves returns as the
            // default.
            if (this.InvokeRequired) {
                this.Invoke(new ComboxCurves(setComboxCurves), new object[] { combox, list });
            } else {
                combox.Items.Clear();
                foreach (Curves _curve in list)
                    combox.Items.Add(_curve.CurvesShortname);
            }
        }
        private delegate void DelComboxs(DevExpress.XtraEditors.Repository.RepositoryItemComboBox combox, List<string> ls);
        /// <summary>
        /// 获取CheckComboBox的Items
        /// </summary>
        /// <param name="combox"></param>
        /// <param name="ls"></param>
        private void setComboxItem(DevExpress.XtraEditors.Repository.RepositoryItemComboBox combox, List<string> ls) {
            if (this.InvokeRequired) {
                DelComboxs d = setComboxItem;
                this.Invoke(d, new object[] { combox, ls });
            } else {
                combox.Items.Clear();
                combox.Items.AddRange(ls);
            }
        }

        /// <summary>
        /// 返回pair的Volcube
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        private string getCurves(string pair) {
            // Returns the first curve short name for the currency and, as a side effect, refills
            // ricobCurve with all of that currency's curves. An unknown currency returns an empty
            // string and leaves the combo as it was. dicVolsurface must have been built by init.
            if (dicVolsurface.ContainsKey(pair)) {
                setComboxCurves(this.ricobCurve, dicVolsurface[pair]);
                return dicVolsurface[pair][0].CurvesShortname;
            } else return "";
        }

        /// <summary>
        /// 返回pair的Volcube
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        private string getCurvesfw(string pair) {
            // Same lookup as getCurves but refills ricobFWCurve, so the forward-curve dropdown
            // follows the last currency looked up through this method.
            if (dicVolsurface.ContainsKey(pair)) {
                setComboxCurves(this.ricobFWCurve, dicVolsurface[pair]);
                return dicVolsurface[pair][0].CurvesShortname;
            } else return "";
        }

        private DealDirection GetDealDiretion(string str) {
            DealDirection dd = DealDirection.MidPrice;
            if (bidAsk.IndexOf(str) == 0) {//买入价
                dd = DealDirection.Sell;
            } else if (bidAsk.IndexOf(str) == 1) {//卖出价
                dd = DealDirection.Buy;
            } else if (bidAsk.IndexOf(str) == 2) {//中间价
                dd = DealDirection.MidPrice;
            }
            return dd;
        }
        private void changeTitle() {
            // Builds the banner text above the grid on the UI thread. For a leg 1 target it reads
            // amount, " @ ", then the fixed rate or index+spread; for a leg 2 target the amount is
            // left out. Pay/receive words are flipped by getPayReceive before the currency, leg
            // types and that price part are inserted into the format string.
            if (this.InvokeRequired) {
                this.Invoke(new Simple(changeTitle), new object[] { });
            } else {
                NoSideIrsCrs n = order.NoSides[0];
                string p = "";
                //leg
                if (n.Leg == colLeg1) {
                    p = n.Amount1.ToString();
                    p += " @ ";
                    if (n.FixedFloating1 == FixedFloating.Fixed) {

                        p += n.FixedRate.ToString();
                    } else {
                        p += n.Index + "+" + n.bps.ToString();
                    }

                } else {
                    p += " @ ";
                    if (n.FixedFloating2 == FixedFloating.Fixed) {

                        p += n.FixedRate.ToString();
                    } else {
                        p += n.Index + "+" + n.bps.ToString();
                    }
                }

                string leg1payr = n.PayReceive1;
                string leg2payr = n.PayReceive2;
                string leg1FixFLt = n.FixedFloating1;
                string leg2FixFLt = n.FixedFloating2;
                leg1payr = getPayReceive(leg1payr);
                leg2payr = getPayReceive(leg2payr);
                string _strOver = string.Format("调整到期日期:We {0} {1} {2} vs {3} {4} {5}", leg1payr, n.Pair1, leg1FixFLt, leg2payr, leg2FixFLt, p);
                llResultText.Text = _strOver;
            }
        }
        /// <summary>
        /// Original trade, fetched during setup and shown in bands one and two; edits to those
        /// bands change it and reprice it with bandIndex 1.
        /// </summary>
        IrsCrsOrder oldOrder = null;
        /// <summary>
        /// Row label mapped to the band-three cell, Name13 or Name16, that cal fills with the
        /// solved coupon or spread; rebuilt by setDataTable.
        /// </summary>
        Dictionary<string, string> dicTarget = null;
        string targetKey = null;
        #region 修改的订单信息
        private IrsCrsOrder ChangedOrder(IrsCrsOrder oi) {
            // Converts the side back to internal form in place: dates lose slashes and dashes, and
            // each field holding a display name gets its internal value. When FixedFloating1 is a
            // display name the rate and spread are also scaled down, so a 2.5 percent coupon
            // becomes 0.025 and a 15 bp spread becomes 0.0015; that single check governs scaling
            // for both legs.
            NoSideIrsCrs n = oi.NoSides[0];
            n.EffectiveDate = n.EffectiveDate.Replace("/", "").Replace("-", "");
            n.EndDate = n.EndDate.Replace("/", "").Replace("-", "");

            string FixedFloating1 = n.FixedFloating1;
            string FixedFloating2 = n.FixedFloating2;
            string NotioalExchange = n.NotioalExchange;
            string leg1DayCov = n.DayCov1;
            string leg2DayCov = n.DayCov2;
            string leg1PayFreq = n.PayFreq1;
            string leg2PayFreq = n.PayFreq2;
            string ResetFreq = n.ResetFreq;
            string ResetFreqV = n.ResetFreqV;
            string PayReceive1 = n.PayReceive1;
            string PayReceive2 = n.PayReceive2;


            if (!string.IsNullOrEmpty(FixedFloating1) && dicFixdFloat.ContainsT1(FixedFloating1)) {
                n.FixedRate = n.FixedRate / 100;
                n.bps = n.bps / 10000;
                n.FixedFloating1 = dicFixdFloat.GetT2(FixedFloating1);
            }
            if (!string.IsNullOrEmpty(FixedFloating2) && dicFixdFloat.ContainsT1(FixedFloating2)) {
               n.FixedFloating2 = dicFixdFloat.GetT2(FixedFloating2);
            }

            if (!string.IsNullOrEmpty(NotioalExchange) && dicNominalExchange.ContainsT1(NotioalExchange)) {
                n.NotioalExchange = dicNominalExchange.GetT2(NotioalExchange);
            }

            if (!string.IsNullOrEmpty(leg1DayCov) && dicDayCov.ContainsT1(leg1DayCov)) {
                n.DayCov1 = dicDayCov.GetT2(leg1DayCov);
            }
            if (!string.IsNullOrEmpty(leg2DayCov) && dicDayCov.ContainsT1(leg2DayCov)) {
                n.DayCov2 = dicDayCov.GetT2(leg2DayCov);
            }

            if (!string.IsNullOrEmpty(leg1PayFreq) && dicFrequency.ContainsT1(leg1PayFreq)) {
                n.PayFreq1 = dicFrequency.GetT2(leg1PayFreq);
            }
            if (!string.IsNullOrEmpty(leg2PayFreq) && dicFrequency.ContainsT1(leg2PayFreq)) {
                n.PayFreq2 = dicFrequency.GetT2(leg2PayFreq);
            }

            if (!string.IsNullOrEmpty(ResetFreq) && dicFrequency.ContainsT1(ResetFreq)) {
                n.ResetFreq = dicFrequency.GetT2(ResetFreq);
            }
            if (!string.IsNullOrEmpty(ResetFreqV) && dicFixingRule.ContainsT1(ResetFreqV)) {
                n.ResetFreqV = dicFixingRule.GetT2(ResetFreqV);
            }

            if (!string.IsNullOrEmpty(PayReceive1) && dicPayReceive.ContainsT1(PayReceive1)) {
                n.PayReceive1 = dicPayReceive.GetT2(PayReceive1);
            }
            if (!string.IsNullOrEmpty(PayReceive2) && dicPayReceive.ContainsT1(PayReceive2)) {
                n.PayReceive2 = dicPayReceive.GetT2(PayReceive2);
            }
            return oi;
        }

        private IrsCrsOrder transferOrder(IrsCrsOrder oi) {
            // Reverses ChangedOrder: dates become yyyy/MM/dd and internal values become display
            // names. Scaling by 100 and 10000 happens only while FixedFloating1 is still an
            // internal value, so 0.025 becomes 2.5 and 0.0015 becomes 15, and a repeat call on a
            // converted side changes nothing as long as no display name equals an internal value.
            NoSideIrsCrs n = oi.NoSides[0];
            oi.NoSides[0].EffectiveDate = toFormatDate(n.EffectiveDate);
            oi.NoSides[0].EndDate = toFormatDate(n.EndDate);

            string NotioalExchange = n.NotioalExchange;
            string FixedFloating1 = n.FixedFloating1;
            string FixedFloating2 = n.FixedFloating2;
            string leg1DayCov = n.DayCov1;
            string leg2DayCov = n.DayCov2;
            string leg1PayFreq = n.PayFreq1;
            string leg2PayFreq = n.PayFreq2;
            string ResetFreq = n.ResetFreq;
            string ResetFreqV = n.ResetFreqV;
            string PayReceive1 = n.PayReceive1;
            string PayReceive2 = n.PayReceive2;

            if (!string.IsNullOrEmpty(FixedFloating1) && dicFixdFloat.ContainsT2(FixedFloating1)) {
                n.FixedRate = n.FixedRate * 100;
                n.bps = n.bps * 10000;
                n.FixedFloating1 = dicFixdFloat.GetT1(FixedFloating1);
            }
            if (!string.IsNullOrEmpty(FixedFloating2) && dicFixdFloat.ContainsT2(FixedFloating2)) {
                n.FixedFloating2 = dicFixdFloat.GetT1(FixedFloating2);
            }


            if (!string.IsNullOrEmpty(NotioalExchange) && dicNominalExchange.ContainsT2(NotioalExchange)) {
                n.NotioalExchange = dicNominalExchange.GetT1(NotioalExchange);
            }

            if (!string.IsNullOrEmpty(leg1DayCov) && dicDayCov.ContainsT2(leg1DayCov)) {
                n.DayCov1 = dicDayCov.GetT1(leg1DayCov);
            }
            if (!string.IsNullOrEmpty(leg2DayCov) && dicDayCov.ContainsT2(leg2DayCov)) {
                n.DayCov2 = dicDayCov.GetT1(leg2DayCov);
            }

            if (!string.IsNullOrEmpty(leg1PayFreq) && dicFrequency.ContainsT2(leg1PayFreq)) {
                n.PayFreq1 = dicFrequency.GetT1(leg1PayFreq);
            }
            if (!string.IsNullOrEmpty(leg2PayFreq) && dicFrequency.ContainsT2(leg2PayFreq)) {
                n.PayFreq2 = dicFrequency.GetT1(leg2PayFreq);
            }
            if (!string.IsNullOrEmpty(ResetFreq) && dicFrequency.ContainsT2(ResetFreq)) {
                n.ResetFreq = dicFrequency.GetT1(ResetFreq);
            }
            if (!string.IsNullOrEmpty(ResetFreqV) && dicFixingRule.ContainsT2(ResetFreqV)) {
                n.ResetFreqV = dicFixingRule.GetT1(ResetFreqV);
            }
            if (!string.IsNullOrEmpty(PayReceive1) && dicPayReceive.ContainsT2(PayReceive1)) {
                n.PayReceive1 = dicPayReceive.GetT1(PayReceive1);
            }
            if (!string.IsNullOrEmpty(PayReceive2) && dicPayReceive.ContainsT2(PayReceive2)) {
                n.PayReceive2 = dicPayReceive.GetT1(PayReceive2);
            }
            return oi;
        }

        #endregion

       
        


        /// <summary>
        /// leg为pay和receive相反。
        /// </summary>
        /// <param name="pay"></param>
        /// <returns></returns>
        private string getPayReceive(string pay) {
            // Anything that is not PayReceive.Pay, including null or an unconverted code, comes
            // back as Pay.
            string p = pay;
            return p == PayReceive.Pay ? PayReceive.Receive : PayReceive.Pay;
        }

        private string isTargetColor(NoSideIrsCrs side) {
            // Picks the label of the row holding the pricing target's rate: Coupon(%) when that
            // leg is fixed and Spreed(bp) when floating. Any Leg value other than Leg1 is treated
            // as leg 2.
            string str = "";
            if (side.Leg == colLeg1) {
                string fixflo1 = side.FixedFloating1;
                if (fixflo1 == FixedFloating.Fixed) {
                    str = colCoupon;
                } else {
                    str = colSpreed;
                }
            } else {
                string fixflo1 = side.FixedFloating2;
                if (fixflo1 == FixedFloating.Fixed) {
                    str = colCoupon;
                } else {
                    str = colSpreed;
                }
            }
            return str;
        }

        
		private CashFlowUI cashFlowUI = null;

        #region calculate
        private void cal(int target, IrsCrsOrder ic,int bandIndex) {
            // Leg, leg types and the solved rate are read from and written to the priced order ic.
            NoSideIrsCrs n = ic.NoSides[0];

           
            IrArgument ia = toIrArgument(ic);

            // Overrides the 1 or 2 that toIrArgument derives from the order's Leg.
            if (target == 0) ia.QuoteTarget = 0;
            
            IrResult r = this.IrsCrsBLLService.Cal(ia);

            //现金流赋值
            if (cashFlowUI != null) {
				// Each pricing call refreshes the cash flow tab with the full result, whichever
				// band is written, using the effective date without slashes as the pricing date.
				IrsCrs.Model.CashFlowUIPo cashFlowUIPo = new IrsCrs.Model.CashFlowUIPo();
                cashFlowUIPo.Type = "IRS";
                cashFlowUIPo.PricingDate = n.EffectiveDate.Replace("/", "");
                cashFlowUIPo.Ccy1 = n.Pair1;
                cashFlowUIPo.Ccy2 = n.Pair2;
                cashFlowUIPo.Result = r;
                cashFlowUI.setUIData(cashFlowUIPo);
            }

            if (bandIndex == 1) {
                if (target != 0) {
                    // The filter strings must equal colCoupon, colSpreed and colNPV for the rows
                    // to be found.
                    var drss = dt.Select("name0 ='Coupon(%)' or name0='Spreed(bp)' or name0='NPV'");
                    foreach (var drs in drss) {
                        string name0 = drs["name0"] == null ? "" : drs["name0"].ToString();
                        bool bl;
                        bool bds;
                        switch (name0) {
                            case colCoupon:
                                if (n.Leg == colLeg1) {
                                    bl = n.FixedFloating1 == FixedFloating.Fixed;
                                } else {
                                    bl = false;
                                }
                                if (bl) {
                                    // Solved values are read from the argument after Cal and
                                    // turned from fractions back into display units: Leg1Coupon
                                    // 0.025 gives 2.5 and Leg1Spread 0.0015 gives 15, rounded to
                                    // four places.
                                    drs["Name7"] = toDec(ia.Leg1Coupon * 100, 4);
                                    n.FixedRate = toDec(ia.Leg1Coupon * 100, 4);
                                    
                                } else if (n.Leg == colLeg2 && n.FixedFloating2 == FixedFloating.Fixed) {
                                    drs["Name10"] = toDec(ia.Leg2Coupon * 100, 4);
                                    n.FixedRate = toDec(ia.Leg2Coupon * 100, 4);
                                }
                                break;
                            case colSpreed:
                                if (n.Leg == colLeg1) {
                                    bds = n.FixedFloating1 == FixedFloating.Floating;
                                } else {
                                    bds = false;
                                }
                                if (bds) {
                                    drs["Name7"] = toDec(ia.Leg1Spread * 10000, 4);
                                    n.bps = toDec(ia.Leg1Spread * 10000, 4);
                                } else if (n.Leg == colLeg2 && n.FixedFloating2 == FixedFloating.Floating) {
                                    drs["Name10"] = toDec(ia.Leg2Spread * 10000, 4);
                                    n.bps = toDec(ia.Leg2Spread * 10000, 4);
                                }
                                break;
                            case colNPV:
                                // An exact zero is written as "0" rather than in the four-place
                                // form.
                                drs["Name7"] = r.NPV == 0 ? "0" : toDec(r.NPV, 4).ToString();
                                break;
                        }
                    }
                } else {
                    var drss = dt.Select("name0='NPV'");
                    // drss[0] relies on the table containing an NPV row, which setDataTable adds
                    // in the results section of every table.
                    var drs = drss[0];
                    drs["Name7"] = r.NPV == 0 ? "0" : toDec(r.NPV, 4).ToString();
                }
            } else {
                if (target != 0) {
                    var drss = dt.Select("name0 ='Coupon(%)' or name0='Spreed(bp)' or name0='NPV'");
                    foreach (var drs in drss) {
                        string name0 = drs["name0"] == null ? "" : drs["name0"].ToString();
                        bool bl;
                        bool bds;
                        switch (name0) {
                            case colCoupon:

                                if (n.Leg == colLeg1) {
                                    bl = n.FixedFloating1 == FixedFloating.Fixed;
                                } else {
                                    bl = false;
                                }
                                if (bl) {
                                    // dicTarget names Name13 or Name16 depending on the target
                                    // leg; when setDataTable registered no target for this label
                                    // the table cell is skipped, but the order still receives the
                                    // solved rate.
                                    if (dicTarget.ContainsKey(colCoupon))drs[dicTarget[name0]] = toDec(ia.Leg1Coupon * 100, 4);
                                    n.FixedRate = toDec(ia.Leg1Coupon * 100, 4);
                                } else if (n.Leg == colLeg2 && n.FixedFloating2 == FixedFloating.Fixed) {
                                    if (dicTarget.ContainsKey(colCoupon)) drs[dicTarget[name0]] = toDec(ia.Leg2Coupon * 100, 4);
                                    n.FixedRate = toDec(ia.Leg2Coupon * 100, 4);
                                }
                                break;

                            case colSpreed:
                                if (n.Leg == colLeg1) {
                                    bds = n.FixedFloating1 == FixedFloating.Floating;
                                } else {
                                    bds = false;
                                }
                                if (bds) {
                                    if (dicTarget.ContainsKey(colSpreed)) drs[dicTarget[name0]] = toDec(ia.Leg1Spread * 10000, 4);
                                    n.bps = toDec(ia.Leg1Spread * 10000, 4);
                                } else if (n.Leg == colLeg2 && n.FixedFloating2 == FixedFloating.Floating) {
                                    if (dicTarget.ContainsKey(colSpreed)) drs[dicTarget[name0]] = toDec(ia.Leg2Spread * 10000, 4);
                                    n.bps = toDec(ia.Leg2Spread * 10000, 4);
                                }
                                break;
                            case colNPV:
                                drs["Name13"] = r.NPV == 0 ? "0" : toDec(r.NPV, 4).ToString();
                                break;
                        }
                    }
                } else {
                    var drss = dt.Select("name0='NPV'");
                    var drs = drss[0];
                    drs["Name13"] = r.NPV == 0 ? "0" : toDec(r.NPV, 4).ToString();
                }
            }
            return;
        }

        /// <summary>
        ///  IrsOrder -> IrArgument
        /// </summary>
        /// <param name="ic"></param>
        /// <returns></returns>
        private IrArgument toIrArgument(IrsCrsOrder ic) {

            // Maps the order side to the pricing input. Rates go from display units to fractions,
            // so FixedRate 2.5 becomes 0.025 and bps 15 becomes 0.0015. Both legs share the side's
            // FixedRate, bps, ResetFreq, tenors and dates. Blank curve choices default to the
            // first curve for the leg's currency through getCurves, which refills ricobCurve and
            // leaves it holding leg 2's curves.
            IrArgument i = new IrArgument();
            NoSideIrsCrs n = ic.NoSides[0];
            i.Type = "IRS";
            // Leg1 targets quote 1 and any other Leg quotes 2; cal may reset this to 0.
            if (n.Leg == colLeg1) {
                i.QuoteTarget = 1;
            } else i.QuoteTarget = 2;

            if (n.FixedFloating1 == FixedFloating.Fixed) {
                i.Leg1Type = 1;
                i.Leg1Coupon = (double) n.FixedRate/100;

            } else {
                i.Leg1Type = 0;
                i.Leg1Spread = (double) n.bps/10000;
                i.Leg1ResetFreq = getResetFreqIndex(n.ResetFreq);
            }

            i.Leg1PayFreq = getResetFreqIndex(n.PayFreq1);
            i.Leg1Ccy = n.Pair1;
            string cp1 = getCurves(n.Pair1);
            
            if (string.IsNullOrEmpty(n.Leg1DfCurve)) i.Leg1DfCurve = cp1;
            else i.Leg1DfCurve = n.Leg1DfCurve;

            if (string.IsNullOrEmpty(n.Leg1FwdCurve)) i.Leg1FwdCurve = cp1;
            else i.Leg1FwdCurve = n.Leg1FwdCurve;

            i.Leg1DfCurveDir = n.Leg1DfCurveDir;
            i.Leg1FwdCurveDir = n.Leg1FwdCurveDir;



            i.SwapEnd = n.EndDate.Replace("/","");
            i.SwapStart = n.EffectiveDate.Replace("/", "");
            i.Leg1DayCount = getDayCount(n.DayCov1);
            i.Leg1Tenor1 = n.EffectiveTenor;
            i.Leg1Tenor2 = n.EndTenor;
            i.Leg1Effective = n.EffectiveDate.Replace("/","");

            i.Leg1Maturity = n.EndDate.Replace("/", "");
            i.Leg1RP = getIRPayReceive(n.PayReceive1);
            i.Leg1Notional = (double)n.Amount1;

            if (n.FixedFloating2 == FixedFloating.Fixed) {
                i.Leg2Coupon = (double)n.FixedRate / 100;
                i.Leg2Type = 1;
            } else {
                i.Leg2Spread = (double)n.bps / 10000;
                i.Leg2ResetFreq = getResetFreqIndex(n.ResetFreq);
                i.Leg2Type = 0;
            }
            i.Leg2PayFreq = getResetFreqIndex(n.PayFreq2);

            i.Leg2Ccy = n.Pair2;
            string cp2 = getCurves(n.Pair2);
            if (string.IsNullOrEmpty(n.Leg2DfCurve)) i.Leg2DfCurve = cp2;
            else i.Leg2DfCurve = n.Leg2DfCurve;
            if (string.IsNullOrEmpty(n.Leg2FwdCurve)) i.Leg2FwdCurve = cp2;
            else i.Leg2FwdCurve = n.Leg2FwdCurve;

            i.Leg2DfCurveDir = n.Leg2DfCurveDir;
            i.Leg2FwdCurveDir = n.Leg2FwdCurveDir;
            i.Leg2DayCount = getDayCount(n.DayCov2);
            i.Leg2Tenor1 = n.EffectiveTenor;
            i.Leg2Tenor2 = n.EndTenor;
            i.Leg2Effective = n.EffectiveDate.Replace("/", "");
            i.Leg2Maturity = n.EndDate.Replace("/", "");
            i.Leg2RP = getIRPayReceive(n.PayReceive2);
            i.Leg2Notional = (double)n.Amount2;
            return i;

        }

        #endregion

        private string getIRPayReceive(string payReceive) {
            // Turns the PayReceive constants into the lowercase words the pricing argument takes;
            // any other value passes through unchanged.
            if (payReceive == PayReceive.Pay) {
                payReceive = "pay";
            } else if (payReceive == PayReceive.Receive) {
                payReceive = "receive";
            }
            return payReceive;
        }

        private string getDayCount(string DayCov) {
            // Rewrites only ACT/360 and ACT/365 into the spelling handed to the pricing service;
            // other conventions pass through as given.
            if (DayCov == "ACT/360") {
                DayCov = "acturl/360";
            } else if (DayCov == "ACT/365") {
                DayCov = "acturl/365";
            }
            return DayCov;
        }

        private int getResetFreqIndex(string ResetFreq) {

            // Payments per year for the frequency text: Yearly 1, Half-Yearly 2, Quarterly 4,
            // Monthly 12. Any other text, including Annual or SemiAnnual, gives -1.
            int DayCov = -1;
            if (ResetFreq == "Yearly") {
                DayCov = 1;
            } else if (ResetFreq == "Half-Yearly") {
                DayCov = 2;
            } else if (ResetFreq == "Quarterly") {
                DayCov = 4;
            } else if (ResetFreq == "Monthly") {
                DayCov = 12;
            }
            return DayCov;
        }

        private DealDirection getDealDirection(string s) {
            // Maps the side combo text to a direction: "Bid" gives Buy, "Ask" gives Sell, and
            // "Mid", empty or unknown text gives MidPrice.
            DealDirection d = DealDirection.MidPrice;
            if (s == bidAsk[0])
                d = DealDirection.Buy;
            else if (s == bidAsk[1])
                d = DealDirection.Sell;
            else
                d = DealDirection.MidPrice;
            return d;
        }
    }
}
