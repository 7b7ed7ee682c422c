/*
 * Shows one interest rate swap order as an editable grid of label and value rows, and prices it
 * through IrsCrsBLLService. When the host sets InquiryOrder, the panel loads choice lists and
 * curves, converts the order's stored codes and scaled rates into display form, and builds a
 * six-column DataTable split into five groups. Edits to coupon, spread or curve cells are written
 * into the order's first side. They then go to cal, which builds an IrArgument, calls the service,
 * feeds the cashflow tab and rewrites the coupon, spread and NPV cells. Reading InquiryOrder
 * converts the same object back to stored form. The order, dt, dicEditInt, dicTarget and
 * dicCellChanged fields are shared by all these paths, and setDataTable rebuilds the last four.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.YG.Plugin.Trading.Properties;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DalreTor;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.UI;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data;
using System.Text.RegularExpressions;
using Ats.Foundation.Common.FxOptionPricing;
using RepositoryItemDateEdit = DevExpress.XtraEditors.Repository.RepositoryItemDateEdit;
using RepositoryItemTextEdit = DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;

namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Maker
{
    /// <summary>
    /// Acts as a maker panel whose SecurityType is fixed to "IRS". Every handler reads and writes
    /// only NoSides[0] of the order it holds.
    /// </summary>
    public class MIrsCrsUI : DevExpress.XtraEditors.XtraUserControl, Brivalin.DalreTor.Plugin.Trading.Order.Maker.IMakerPanel
    {
        /// <summary>
        /// BLLService
        /// </summary>
        public IIrsCrsBLLService IrsCrsBLLService { get; set; }
        /****************初始化gridBand的值;begin*********************/
        private const string _name = "Name";
        /// <summary>
        /// The grid has six value columns, Name0 to Name5. Name0 and Name3 hold the row labels.
        /// Name1 and Name2 belong to the left leg, and Name4 and Name5 to the right leg.
        /// setDataTable adds a seventh column, GroupName, which holds the section index.
        /// </summary>
        private const int columnCount = 6;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCurve;
        private RepositoryItemComboBox ricobFWCurve;
        private RepositoryItemComboBox ricobBidAsk;
        private const string groupName = "GroupName";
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
        /// The names ending in Empty are used only as keys in dicNames to choose a switch case.
        /// setDataTable replaces dr[0] with the visible label, so these names never appear in the
        /// table.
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
        private const string colFixedAccrued="Fixed Accrued";
        private const string colFloatAccrued = "Float Accrued";
        private const string colFixedPremium = "Fixed Premium";
        private const string colFloatPremium = "Float Premium";
        private const string colBPValue = "BP Value";
        private const string colPair = "Pair";
        private const string colExchangeRate = "Exchange Rate";
        #region Order
        /// <summary>
        /// The single order being edited. The InquiryOrder setter replaces it, and the getter
        /// converts it in place before returning this same instance.
        /// </summary>
        IrsCrsOrder order;
        int orderHeight;
        int orderWidth;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtpCashflow;

        /// <summary>
        /// Created only on the first InquiryOrder set. gridControl1_Paint draws no merged cells
        /// while it is null.
        /// </summary>
        private MyGridPainter myGridPainter = null;
        /// <summary>
        /// Rebuilt by each setDataTable call. Handlers index it with GetDataSourceRowIndex, so its
        /// row order must match the grid's data source.
        /// </summary>
        private DataTable dt = null;
        /// <summary>
        /// Decimal places returned by getDps for the selected pair. setDataTable falls back to 4
        /// when the service returns 0.
        /// </summary>
        private int dps = 4;

        /// <summary>
        /// Maps a row label (the Name0 text) to the field names the user has changed in that row.
        /// CustomDrawCell uses it to colour those cells, and setDataTable clears it.
        /// </summary>
        private Dictionary<string, List<string>> dicCellChanged = null;
        /// <summary>
        /// Maps a row label to the field names that may be edited. BeginEditing enables a column
        /// only when isEditBool finds that column listed for the clicked row's label.
        /// </summary>
        private Dictionary<string, List<string>> dicEditInt = null;
        string SelectPair = "";
        /// <summary>
        /// 0 新增 1修改 2新增条线
        /// </summary>
        int OpType = 0;
        private SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
        private SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
        private SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();

        /// <summary>
        /// Curves grouped by their Currencies string. init fills it.
        /// </summary>
        private Dictionary<string, List<Curves>> dicVolsurface = null;
        /// <summary>
        /// Each mapping pairs a display name (T1) with an internal value (T2), filled from a choice
        /// list in init. transferOrder converts T2 to T1 for display, and ChangedOrder converts T1
        /// back to T2.
        /// </summary>
        BidirectionalMapping<string, string> dicNominalExchange = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicFrequency = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicDayCov = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicrequestforquote = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicPayReceive = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicFixdFloat = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicFixingRule = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Maps each group label to its ordered row keys. setDataTable gives the rows of the n-th
        /// enumerated key the group value n. CustomDrawGroupRow expects 0 to 4 to mean Common
        /// Basis, Underlying, Market, NPV and Valuation Results, in that order.
        /// </summary>
        Dictionary<string, List<string>> dicNames = null;
        string SpotDate_Pair = "";
        private bool show = false;
        private delegate void setLeg();

        #region UI
        private delegate void DelComboxs(RepositoryItemComboBox combox, List<string> ls);
        private delegate void setListFloat(RepositoryItemComboBox combox, List<Floatingrates> list);
        private delegate void ComboxCurves(RepositoryItemComboBox combox, List<Curves> list);
        #endregion
        /// <summary>
        /// Local time plus the server tick offset, read afresh on each use, so it advances while
        /// the panel stays open.
        /// </summary>
        private static DateTime DBTime { get { return new DateTime(DateTime.Now.Ticks + Brivalin.Quariro.Utils.Constants.LocalParams.ADD_ServerTimeTicks); } }
        /// <summary>
        /// All curves from selectCurves. getCurves and getCurvesfw filter this list by currency to
        /// pick default curves and fill the curve combos.
        /// </summary>
        List<Curves> curvesList = new List<Curves>();
        /// <summary>
        /// Either colCoupon or colSpreed, whichever row isTargetColor picks for the target leg.
        /// CustomDrawCell uses it for the target highlight.
        /// </summary>
        String targetKey = null;
        /// <summary>
        /// Maps a row label to the one field name that holds the target value. cal writes
        /// recalculated coupon or spread values into that field.
        /// </summary>
        Dictionary<string, string> dicTarget = null;
        CashFlowUI cashFlowUI = null;
        #region Varlue区域
        private List<string> payReceive = new List<string>(){"pay","receive"};
        /// <summary>
        /// Position matters here. getDealDirection compares against entries 0 and 1, and entry 2
        /// ("Mid") is the default shown in the curve direction cells.
        /// </summary>
        private List<string> bidAsk = new List<string> { "Bid", "Ask", "Mid" };
        private List<string> position = new List<string>() { "Long Payer", "Long Receive", "Short Payer", "Short Receive" };
        private List<string> delivery = new List<string>() { "Price(Cash)", "Par Yield(Cash)", "Bilateral(Physical)", "Cleared(Physical)" };
        private List<string> notifyDay = new List<string> { "Business Days", "Calendar Days" };
        private List<string> payFreq = new List<string>() { "Annual", "SemiAnnual", "Quarterly", "Monthly" };
        /// <summary>
        /// Matches payFreq by position: Annual gives 1, SemiAnnual 2, Quarterly 4 and Monthly 12.
        /// </summary>
        private List<int> payFreqIndex = new List<int>() { 1, 2, 4, 12 };
        private List<string> dayCount = new List<string>() { "ACT/ACT", "ACT/360", "ACT/365", "30/ACT", "30/360", "30/365", "NL/ACT", "NL/360" };
        private List<string> calcBasis = new List<string>() { "Bond Eqv", "Money Mkt" };
        private List<string> calcBasisIndex = new List<string>() { "B", "M" };
        private string currency = "USD";
        /// <summary>
        /// Maps each Frequency display name to its Choiceorder as an int. init keeps the first
        /// entry when a display name repeats.
        /// </summary>
        Dictionary<string, int> dicFreq = new Dictionary<string, int>();
        /// <summary>
        /// Stays true until the Load handler runs. While true, the InquiryOrder setter takes the
        /// full first-time path that loads dictionaries and builds columns.
        /// </summary>
        bool Orderload = true;
        private IList<SummaryRow> _dealSummary = null;
        private bool formatStatus = true;
        /// <summary>
        /// Data source index of the row last handled by BeginEditing or EndEditing. EndEditing sets
        /// it back to -1 when it finishes.
        /// </summary>
        int rowHandle = -1;
        #endregion
        public MIrsCrsUI()
        {
            // Must run before InitControl, which adds repository items to gridControl1, and before
            // the cashflow control is placed into xtpCashflow.
            InitializeComponent();
            InitControl();
            cashFlowUI = new CashFlowUI();
            cashFlowUI.Dock = DockStyle.Fill;
            cashFlowUI.OptionType = "IRS";
            cashFlowUI.InitInterface();
            xtpCashflow.Controls.Add(cashFlowUI);
            this.Load += MIrsCrsUI_Load;
        }

        /// <summary>
        /// Dereferences order at the end, so the host must set InquiryOrder before the control
        /// loads. Setting Orderload to false here means later sets only convert the order and
        /// rebuild the table, without reloading dictionaries or columns.
        /// </summary>
        private void MIrsCrsUI_Load(object sender, EventArgs e)
        {
            bandedGridView1.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
            gridControl1.Paint += gridControl1_Paint;
            bandedGridView1.Click += bandedGridView1_Click;
            bandedGridView1.FocusedColumnChanged += bandedGridView1_FocusedColumnChanged;
            bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
            bandedGridView1.CustomDrawGroupRow += bandedGridView1_CustomDrawGroupRow;
            bandedGridView1.CellValueChanged += bandedGridView1_CellValueChanged;
            bandedGridView1.CustomDrawCell += bandedGridView1_CustomDrawCell;
            bandedGridView1.ValidatingEditor += bandedGridView1_ValidatingEditor;
            // setDataTable uses this pair for the mid price lookup and for getDps.
            SelectPair = "USD/CNY";
            Orderload = false;
            order.SecurityType = "IRS";
        }
        /// <summary>
        /// 查询字典
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="adb"></param>
        private void addDic(BidirectionalMapping<string, string> dic, List<Ats.Model.Common.Adbchoicesvalues> adb)
        {
            // A null mapping or a null list makes this a no-op. Otherwise each choice adds its
            // display name as T1 and its internal value as T2.
            if (dic != null && adb != null)
            {
                foreach (Ats.Model.Common.Adbchoicesvalues a in adb)
                {
                    dic.Add(a.Itemdisplayname, a.Internalvalue);
                }
            }
        }
        private void init()
        {
            // Seven choice lists are read by name, and curves are fetched twice: into l for
            // grouping by currency, and into curvesList for the default curve lookups.
            List<Ats.Model.Common.Adbchoicesvalues> NominalExchange = IrsCrsBLLService.GetAdbchoicesvalues("NominalExchange");
            List<Ats.Model.Common.Adbchoicesvalues> Frequency = IrsCrsBLLService.GetAdbchoicesvalues("Frequency");
            List<Ats.Model.Common.Adbchoicesvalues> Basis = IrsCrsBLLService.GetAdbchoicesvalues("Basis");
            List<Ats.Model.Common.Adbchoicesvalues> FixedFloating = IrsCrsBLLService.GetAdbchoicesvalues("FixedFloating");
            List<Ats.Model.Common.Adbchoicesvalues> requestforquote = IrsCrsBLLService.GetAdbchoicesvalues("requestforquote");
            List<Ats.Model.Common.Adbchoicesvalues> PayReceive = IrsCrsBLLService.GetAdbchoicesvalues("PayReceive");
            List<Ats.Model.Common.Adbchoicesvalues> FixingRule = IrsCrsBLLService.GetAdbchoicesvalues("FixingRule");
            dicVolsurface = new Dictionary<string, List<Curves>>();
            List<Curves> l = IrsCrsBLLService.selectCurves();
            List<Ats.Model.Common.Adbchoicesvalues> list = IrsCrsBLLService.GetAdbchoicesvalues("Frequency");
            curvesList = IrsCrsBLLService.selectCurves();
            // Choiceorder goes through Convert.ToInt32, so a value that is not numeric throws
            // here.
            foreach (Ats.Model.Common.Adbchoicesvalues a in list)
            {
                if (!dicFreq.ContainsKey(a.Itemdisplayname))
                    dicFreq.Add(a.Itemdisplayname, Convert.ToInt32(a.Choiceorder));
            }

            String ccyKey = "";
            // Groups curves under their Currencies text. For example, two curves that both carry
            // "USD" end up as one key holding a list of two.
            foreach (Curves c in l)
            {
                ccyKey = c.Currencies;
                if (dicVolsurface.ContainsKey(ccyKey))
                {
                    dicVolsurface[ccyKey].Add(c);
                }
                else
                {
                    List<Curves> temp = new List<Curves>();
                    temp.Add(c);
                    dicVolsurface.Add(ccyKey, temp);
                }
            }
            // The mappings are filled only at this point, so transferOrder gives display names
            // only on paths that called init first.
            addDic(dicNominalExchange, NominalExchange);
            addDic(dicFrequency, Frequency);
            addDic(dicDayCov, Basis);
            addDic(dicrequestforquote, requestforquote);
            addDic(dicPayReceive, PayReceive);
            addDic(dicFixdFloat, FixedFloating);
            addDic(dicFixingRule, FixingRule);

            /****************查询字典;end*********************/
        }

        #region IMakerPanel 成员

        public string SecurityType { get { return "IRS"; } }

        public IInquiryOrder InquiryOrder
        {
            get
            {
                // ChangedOrder converts the panel's own order in place and returns the same
                // object. After a read, order holds stored codes, separator-free dates and rates
                // divided by 100 and 10000, while the grid still shows display values.
                order.SecurityType = "IRS";
                order = ChangedOrder(order);

                return order;
            }
            set
            {
                // A value that is not an IrsCrsOrder becomes null here, and the NoSides access
                // further down then throws.
                order = value as IrsCrsOrder;
                if (Orderload)
                {
                    // The order matters: init fills the mappings transferOrder needs,
                    // setBandedGridColumn creates the Name0 to Name5 columns the DataTable binds
                    // to, and the painter is created last.
                    init();
                    order = transferOrder(this.order);
                    setBandedGridColumn();
                    setDataTable();
                    bandedGridView1.BestFitColumns();
                    myGridPainter = new MyGridPainter(bandedGridView1);
                }
                else
                {
                    // setDataTable calls transferOrder again. That second pass changes nothing for
                    // fields already in display form, because it converts only values found among
                    // the internal codes.
                    order = transferOrder(this.order);
                    if (dt != null)
                    {
                        setDataTable();
                    }
                }
                // The summary is built from a clone, so later edits to order leave DealSummary as
                // it was when the order was set.
                IrsCrsOrder ic = (IrsCrsOrder)this.order.Clone();
                initSummary(ic);
                targetKey = isTargetColor(this.order.NoSides[0]);
                NoSideIrsCrs side = order.NoSides[0];
                // All four curve directions are set to the direction for "Mid", which
                // getDealDirection maps to All. All four curve names are set to the first curve
                // for Pair1, leg 2 included. getCurves also refills ricobCurve with Pair1's curves
                // as a side effect.
                side.Leg1DfCurveDir = side.Leg1FwdCurveDir = side.Leg2DfCurveDir = side.Leg2FwdCurveDir = this.getDealDirection(bidAsk[2]);
                side.Leg1DfCurve = side.Leg1FwdCurve = side.Leg2DfCurve = side.Leg2FwdCurve = getCurves(side.Pair1);
                changeTitle();

            }
        }

        public event ChangedStrDel ChangeTitle;


        /// <summary>
        /// Returns the caller's flag unchanged, with no checks of its own.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return flag;
        }

        public void SetEnable(bool flag)
        {
        }

        /// <summary>
        /// Stays null until InquiryOrder is first set, then holds the rows built by initSummary.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }
        /// <summary>
        /// 初始化信息
        /// </summary>
        /// <param name="ic"></param>
        private void initSummary(IrsCrsOrder ic)
        {
            // Client and trader rows come first, followed by one block per leg separated by empty
            // rows. Pay and receive text goes through getPayReceive, which swaps them. A floating
            // leg lists Index, Spread and Reset Freq, and a fixed leg lists Coupon. Both legs read
            // the same Index, bps, ResetFreq and FixedRate fields, because the side has only one
            // of each.
            NoSideIrsCrs side = ic.NoSides[0];
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", ic.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", ic.TakerGroup));
            _dealSummary.Add(new SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("", ""));
            _dealSummary.Add(new SummaryRow(colPricingTarget, side.Leg));
            var swap1 = getPayReceive(side.PayReceive1);
            _dealSummary.Add(new SummaryRow(colLeg1, swap1));
            _dealSummary.Add(new SummaryRow(colLegType, side.FixedFloating1));
            // toFormat with 2 places uses the "N" format, so 1000000 becomes "1,000,000.00" under
            // a culture that groups digits with commas.
            _dealSummary.Add(new SummaryRow(colNotional, toFormat(side.Amount1, 2)));
            _dealSummary.Add(new SummaryRow(colEffective, toFormatDate(side.EffectiveDate)));
            _dealSummary.Add(new SummaryRow(colMaturity, toFormatDate(side.EndDate)));
            _dealSummary.Add(new SummaryRow(colCurrency, side.Pair1));
            // Tests this.order rather than the clone ic. The two hold the same leg types, because
            // the clone was taken just before this call.
            if (order.NoSides[0].FixedFloating1 == FixedFloating.Floating)
            {
                _dealSummary.Add(new SummaryRow(colIndex, side.Index));
                _dealSummary.Add(new SummaryRow(colSpreed, (toDouble(side.bps, 4).ToString()) ?? ""));
                _dealSummary.Add(new SummaryRow(colResetFreq, side.ResetFreq));
            }
            else
            {
                _dealSummary.Add(new SummaryRow(colCoupon, (toDouble(side.FixedRate,4).ToString()) ?? ""));
            }
            _dealSummary.Add(new SummaryRow(colPayFreq, side.PayFreq1));
            _dealSummary.Add(new SummaryRow(colDayCount, side.DayCov1));
            _dealSummary.Add(new SummaryRow("", ""));
            var swap2 = getPayReceive(side.PayReceive2);
            _dealSummary.Add(new SummaryRow(colLeg2, swap2));
            _dealSummary.Add(new SummaryRow(colLegType, side.FixedFloating2));
            _dealSummary.Add(new SummaryRow(colNotional, toFormat(side.Amount2, 2)));
            _dealSummary.Add(new SummaryRow(colEffective, toFormatDate(side.EffectiveDate)));
            _dealSummary.Add(new SummaryRow(colMaturity, toFormatDate(side.EndDate)));
            _dealSummary.Add(new SummaryRow(colCurrency, side.Pair2));
            if (order.NoSides[0].FixedFloating2 == FixedFloating.Floating)
            {
                _dealSummary.Add(new SummaryRow(colIndex, side.Index));
                _dealSummary.Add(new SummaryRow(colSpreed, (toDouble(side.bps, 4).ToString()) ?? ""));
                _dealSummary.Add(new SummaryRow(colResetFreq, side.ResetFreq));
            }
            else
            {
                _dealSummary.Add(new SummaryRow(colCoupon, (toDouble(side.FixedRate,4).ToString()) ?? ""));
            }
            _dealSummary.Add(new SummaryRow(colPayFreq, side.PayFreq2));
            _dealSummary.Add(new SummaryRow(colDayCount, side.DayCov2));
        }
        public void Lastest()
        {
        }


        public void changeTitlePrice()
        {
        }
        #endregion
        #region IPlugin 成员

        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }

        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }
        #endregion
        #region 公共方法区

        /// <summary>
        /// Re-invokes itself on the UI thread when called from elsewhere. It clears all columns,
        /// bands and sorting, then builds one band holding Name0 to Name5 plus the GroupName
        /// column.
        /// </summary>
        private void setBandedGridColumn()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setLeg(setBandedGridColumn));
            }
            else
            {
                bandedGridView1.Columns.Clear();
                bandedGridView1.Bands.Clear();
                bandedGridView1.SortInfo.Clear();
                GridBand gb = CreateBand("gridBand1");
                string name = "";
                for (int i = 0; i < columnCount; i++)
                {
                    name = _name + i.ToString();
                    BandedGridColumn bgc = CreateBandColumn(name);
                    // Columns 0 and 3 hold labels, so they are left-aligned and never editable.
                    // The other four columns keep the default editability until BeginEditing or
                    // EndEditing changes it.
                    if (i == 0 || i == 3)
                    {
                        bgc.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                        bgc.OptionsColumn.AllowEdit = false;
                    }
                    gb.Columns.Add(bgc);
                    bandedGridView1.Columns.Add(bgc);
                }
                BandedGridColumn GroupColumn = new BandedGridColumn();

                GroupColumn.Name = groupName;
                GroupColumn.FieldName = groupName;
                // Grouping uses the GroupName text sorted ascending. The group values are the
                // single digits "0" to "4", so sorting them as text gives the same order as
                // sorting them as numbers.
                GroupColumn.GroupIndex = 0;
                GroupColumn.Visible = true;
                bandedGridView1.GroupCount = 1;
                bandedGridView1.Columns.Add(GroupColumn);
                bandedGridView1.GroupFormat = "[#image]{1} {2}";//分组列头的显示格式
                bandedGridView1.SortInfo.Add(new GridColumnSortInfo(GroupColumn, DevExpress.Data.ColumnSortOrder.Ascending));

            }
        }
        /// <summary>
        /// FieldName matches the DataTable column of the same name, which is how the column binds.
        /// Moving, hiding, sorting, filtering and merging are all off, so the column layout stays
        /// in the fixed positions that the paint and edit handlers index by number.
        /// </summary>
        private BandedGridColumn CreateBandColumn(string name)
        {
            BandedGridColumn bgc = new BandedGridColumn();
            bgc.Name = name;
            bgc.FieldName = name;
            bgc.Visible = true;
            bgc.OptionsColumn.ShowCaption = false;
            bgc.AppearanceCell.Options.UseTextOptions = true;
            bgc.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            bgc.OptionsColumn.AllowMerge = DefaultBoolean.False;

            bgc.OptionsColumn.AllowMove = false;
            bgc.OptionsColumn.AllowShowHide = false;
            bgc.OptionsColumn.AllowSort = DefaultBoolean.False;
            bgc.OptionsFilter.AllowFilter = false;
            return bgc;
        }
        /// <summary>
        /// repositoryItemCheckEdit1
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RepositoryItemCheckEdit CreateReposCheckEdit(string name)
        {
            // Builds a check edit item. The shown code does not attach it to any column.
            RepositoryItemCheckEdit ri = new RepositoryItemCheckEdit();
            ri.Name = name;
            ri.AutoHeight = false;
            ri.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            return ri;
        }
        /// <summary>
        /// repositoryItemComboBox1
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RepositoryItemComboBox CreateReposComboBox(string name)
        {
            RepositoryItemComboBox ri = new RepositoryItemComboBox();
            // BeginInit is called with no matching EndInit here. InitControl calls EndInit for the
            // three combos it creates.
            ri.BeginInit();
            ri.AutoHeight = false;
            ri.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ri.Name = name;
            // DisableTextEditor stops the user from typing free text, so a value can only be
            // picked from Items.
            ri.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return ri;
        }
        /// <summary>
        /// repositoryItemDateEdit1
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RepositoryItemDateEdit CreateReposDateEdit(string name)
        {
            RepositoryItemDateEdit ri = new RepositoryItemDateEdit();
            ri.BeginInit();
            ri.AutoHeight = false;
            // Sets an option on the appearance object shared by every date edit this method
            // builds, not on a per-instance copy.
            serializableAppearanceObject1.Options.UseTextOptions = true;
            ri.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            // Display, edit and mask formats all use the same year/month/day pattern, so typed and
            // shown dates agree.
            ri.DisplayFormat.FormatString = "yyyy/MM/dd";
            ri.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            ri.EditFormat.FormatString = "yyyy/MM/dd";
            ri.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            ri.Mask.EditMask = "yyyy/MM/dd";
            ri.Name = name;
            ri.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
            return ri;
        }
        /// <summary>
        /// repositoryItemButtonEdit1
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RepositoryItemButtonEdit CreateReposButtonEdit(string name)
        {
            RepositoryItemButtonEdit ri = new RepositoryItemButtonEdit();
            ri.BeginInit();
            ri.AutoHeight = false;
            // The button shows the refresh glyph from the trading resources. HideTextEditor leaves
            // only the button visible in the cell.
            ri.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, Brivalin.YG.Plugin.Trading.Properties.Resources.refresh, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            ri.Name = name;
            ri.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            return ri;
        }
        /// <summary>
        ///  repositoryItemTimeEdit1
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RepositoryItemTimeEdit CreateReposTimeEdit(string name)
        {
            RepositoryItemTimeEdit ri = new RepositoryItemTimeEdit();
            ri.BeginInit();
            ri.AutoHeight = false;
            ri.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
            ri.Name = name;
            // Display, edit and mask formats all use a 24-hour hours:minutes pattern.
            ri.DisplayFormat.FormatString = "HH:mm";
            ri.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            ri.EditFormat.FormatString = "HH:mm";
            ri.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            ri.Mask.EditMask = "HH:mm";
            return ri;
        }
        /// <summary>
        /// repositoryItemTextEdit1
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RepositoryItemTextEdit CreateReposTextEidt(string name)
        {
            RepositoryItemTextEdit ri = new RepositoryItemTextEdit();
            ri.BeginInit();
            // Like the other factory methods, this begins initialisation and leaves EndInit to the
            // caller.
            ri.AutoHeight = false;
            ri.Name = name;
            return ri;
        }
        private GridBand CreateBand(string name)
        {
            // AddBand both creates the band and adds it to bandedGridView1. The name must be
            // unique within the view.
            GridBand gb = bandedGridView1.Bands.AddBand(name);
            gb.Caption = name;
            gb.Name = name; //作为列表框的名字,要求唯一
            gb.OptionsBand.ShowCaption = false;//当列的数目大于1的时候，会显示列头和下面的列区域的交接处显示Band的Caption,将些属性置为true意味着不显示
            return gb;
        }
        private void setDataTable()
        {
            // A missing order or an empty NoSides leaves the previous table and dictionaries
            // untouched.
            if (order == null || order.NoSides == null || order.NoSides.Count <= 0)
                return;
            dt = new DataTable();
            this.order = transferOrder(order);
            // New dictionaries are created on every rebuild. This drops earlier change highlights,
            // editable cells and target cells, and the switch below fills them again.
            dicCellChanged = new Dictionary<string, List<string>>();
            dicTarget = new Dictionary<string, string>();
            dicEditInt = new Dictionary<string, List<string>>();
            for (int i = 0; i < columnCount; i++)
            {
                // All six value columns are strings, so numbers and dates are stored already
                // formatted.
                dt.Columns.Add(_name + i.ToString(), typeof(string));
            }
            dt.Columns.Add(groupName, typeof(string));
            NoSideIrsCrs side = order.NoSides[0];
            dicNames = new Dictionary<string, List<string>>();

            List<string> name1 = new List<string>();
            name1.Add(colType);
            name1.Add(colPricingDate);
            dicNames.Add(colCommonBasis, name1);

            List<string> name2 = new List<string>();
            name2.Add(colLeg1);
            name2.Add(colLegType);
            name2.Add(colNotional);
            name2.Add(colEffective);
            name2.Add(colMaturity);
            name2.Add(colCurrency);
            // The row keys depend on leg 1's type, and the layout assumes leg 2 is the other type.
            // If leg 1 is Fixed, the Coupon row shows FixedRate under Name1, while the Index,
            // Spread, Leverage and Reset Freq rows put their values under Name4 and Name5. If leg
            // 1 is Floating, the positions are mirrored.
            if (order.NoSides[0].FixedFloating1 == FixedFloating.Floating)
            {
                name2.Add(colCouponEmpty);
                name2.Add(colIndex);
                name2.Add(colSpreed);
                name2.Add(colLeverage);
                name2.Add(colResetFreq);
            }
            else
            {
                name2.Add(colCoupon);
                name2.Add(colIndexEmpty);
                name2.Add(colSpreedEmpty);
                name2.Add(colLeverageEmpty);
                name2.Add(colResetFreqEmpty);
            }
            name2.Add(colPayFreq);
            name2.Add(colDayCount);
            name2.Add(colCalcBasis);
            dicNames.Add(colUnderlying, name2);

            List<string> name3 = new List<string>();
            name3.Add(colDFCurve);
            name3.Add(colFwdCurve);
            dicNames.Add(colMarket, name3);

            List<string> name4 = new List<string>();
            name4.Add(colFixedNPV);
            name4.Add(colFixedAccrued);
            name4.Add(colFixedPremium);
            name4.Add(colDvo1);
            dicNames.Add(colNPV, name4);

            List<string> name5 = new List<string>();
            name5.Add(colParCoupon);
            name5.Add(colPrincipal);
            name5.Add(colAccrued);
            // This is the only row whose label is exactly "NPV". cal finds it with the filter
            // name0='NPV'. The group key of the same name is never written into Name0.
            name5.Add(colNPV);
            dicNames.Add(colResult, name5);
            String ccy1 = order.NoSides[0].Pair1;
            String ccy2 = order.NoSides[0].Pair2;
            // Looks up the mid price for SelectPair. It is read only by the Pair case.
            PricPo Pric = getMidPric(SelectPair);
            dps = IrsCrsBLLService.getDps(SelectPair);
            // A result of 0 becomes 4 and any other value is kept, so 5 stays 5.
            dps = dps == 0 ? 4 : dps;
            int lineCount = 0;
            Random random = new Random();
            // lineCount moves on once per group, not once per row, so every row in a group gets
            // the same group value.
            foreach (string name in dicNames.Keys)
            {
                foreach (string names in dicNames[name])
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = names;


                    switch (names)
                    {
                        case colType:
                            dr[1] = order.SecurityType;
                            dr[2] = "";
                            dr[3] = colPricingTarget;
                            dr[4] = order.NoSides[0].Leg;
                            dr[5] = "";
                            break;
                        case colPricingDate:
                            // Pricing date, time and value date come from the local clock, not
                            // from the server-adjusted DBTime.
                            dr[1] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[2] = DateTime.Now.ToString("HH:mm");
                            dr[3] = colValueDate;
                            dr[4] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[5] = "";
                            break;
                        case colPair:
                            if (OpType == 1)
                            {
                                dr[1] = "USD";
                            }
                            else if (OpType == 2)
                            {
                                dr[1] = "USD/CNY";
                            }
                            dr[2] = "";
                            dr[3] = colExchangeRate;
                            dr[4] = (Pric.Mid).ToString();
                            dr[5] = "";
                            break;
                        // Both legs show pay and receive after getPayReceive has swapped them.
                        // Name3 carries the "Leg2" label for the right-hand value.
                        case colLeg1:
                            string swap1 = order.NoSides[0].PayReceive1;
                            string swap2 = order.NoSides[0].PayReceive2;
                            swap1 = getPayReceive(swap1);
                            swap2 = getPayReceive(swap2);
                            dr[1] = swap1;
                            dr[2] = "";
                            dr[3] = colLeg2;
                            dr[4] = swap2;
                            dr[5] = "";
                            break;
                        case colCurrency:
                            dr[1] = order.NoSides[0].Pair1;
                            dr[2] = "";
                            dr[3] = colCurrency;
                            dr[4] = order.NoSides[0].Pair2;
                            dr[5] = "";
                            break;
                        case colLegType:
                            string type1 = order.NoSides[0].FixedFloating1;
                            string type2 = order.NoSides[0].FixedFloating2;
                            dr[1] = type1;
                            dr[2] = "";
                            dr[3] = colLegType;
                            dr[4] = type2;
                            dr[5] = "";
                            break;
                        case colNotional:
                            dr[1] = toFormat(order.NoSides[0].Amount1, 2);
                            dr[2] = "";
                            dr[3] = colNotional;
                            dr[4] = toFormat(order.NoSides[0].Amount2, 2);
                            dr[5] = "";
                            break;
                        // The rows of the NPV group and most Valuation Results rows are filled
                        // with fixed literal figures. cal rewrites only the Coupon, Spread and NPV
                        // rows, so these stay as written.
                        case colFixedNPV:
                            dr[1] = toFormat(1000000, 2);
                            dr[2] = "";
                            dr[3] = colFloatNPV;
                            dr[4] = toFormat(-1000000, 2);
                            dr[5] = "";
                            break;
                        case colFixedAccrued:
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = colFloatAccrued;
                            dr[4] = "0";
                            dr[5] = "";
                            break;
                        case colAccrued:
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";
                            break;
                        case colFixedPremium:
                            dr[1] = "100";
                            dr[2] = "";
                            dr[3] = colFloatPremium;
                            dr[4] = "-100";
                            dr[5] = "";
                            break;
                        case colParCoupon:
                            dr[1] = "1.53";
                            dr[2] = "";
                            dr[3] = colPremium;
                            dr[4] = "60";
                            dr[5] = "";
                            break;
                        case colPrincipal:
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = colBPValue;
                            dr[4] = "60";
                            dr[5] = "";
                            break;
                        case colDvo1:
                            dr[1] = "5331";
                            dr[2] = "";
                            dr[3] = colDvo1;
                            dr[4] = "-255";
                            dr[5] = "";
                            break;
                        // Tenor goes in Name1 and Name4, and the formatted date in Name2 and
                        // Name5. Both legs show the same effective values. gridControl1_Paint does
                        // not merge this row, so the tenor and date cells stay separate.
                        case colEffective:
                            dr[1] = order.NoSides[0].EffectiveTenor;
                            dr[2] = toFormatDate(order.NoSides[0].EffectiveDate);
                            dr[3] = colEffective;
                            dr[4] = order.NoSides[0].EffectiveTenor;
                            dr[5] = toFormatDate(order.NoSides[0].EffectiveDate);
                            break;
                        case colMaturity:
                            dr[1] = order.NoSides[0].EndTenor;
                            dr[2] = toFormatDate(order.NoSides[0].EndDate);
                            dr[3] = colMaturity;
                            dr[4] =  order.NoSides[0].EndTenor;
                            dr[5] = toFormatDate(order.NoSides[0].EndDate) ;
                            break;

                        case colPayFreq:
                            string p1 = order.NoSides[0].PayFreq1;
                            string p2 = order.NoSides[0].PayFreq2;

                            dr[1] = p1;
                            dr[2] = "";
                            dr[3] = colPayFreq;
                            dr[4] = p2;
                            dr[5] = "";
                            break;
                        case colDayCount:
                            dr[1] = order.NoSides[0].DayCov1;
                            dr[2] = "";
                            dr[3] = colDayCount;
                            dr[4] = order.NoSides[0].DayCov2;
                            dr[5] = "";
                            break;
                        case colCalcBasis:
                            dr[1] = calcBasis[0];
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";
                            break;
                        case colDigitalPayoff:
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colInclusive;
                            dr[4] = "";
                            dr[5] = "";
                            break;
                        // Direction cells default to "Mid". The left curve comes from getCurves,
                        // and the right one comes from getCurvesfw for the same ccy1. Both calls
                        // refill their combo's items with that currency's curves. All four value
                        // columns become editable.
                        case colDFCurve:
                            dr[1] = bidAsk[2];
                            dr[2] = getCurves(ccy1);
                            dr[3] = colDFCurve;
                            dr[4] = bidAsk[2];
                            dr[5] = getCurvesfw(ccy1);
                            var name5s = new List<string>();
                            name5s.Add("Name1");
                            name5s.Add("Name2");
                            name5s.Add("Name4");
                            name5s.Add("Name5");

                            dicEditInt.Add(colDFCurve, name5s);
                            break;
                        case colFwdCurve:
                            dr[0] = colFwdCurve;
                            dr[1] = bidAsk[2];
                            dr[2] = getCurvesfw(ccy1);
                            dr[3] = colFwdCurve;
                            dr[4] = bidAsk[2];
                            dr[5] = getCurvesfw(ccy1);
                            var name6s = new List<string>();
                            name6s.Add("Name1");
                            name6s.Add("Name2");
                            name6s.Add("Name4");
                            name6s.Add("Name5");
                            dicEditInt.Add(colFwdCurve, name6s);
                            break;
                        case colNPV:
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";
                            break;
                        // Only a leg 1 Fixed target makes Name1 editable and marks it as the
                        // target cell. Otherwise the coupon shown here cannot be edited.
                        case colCoupon:
                            dr[1] = (toDouble(order.NoSides[0].FixedRate,4).ToString()) ?? "";
                            dr[2] = "";
                            dr[3] = colCoupon;
                            dr[4] = "";
                            dr[5] = "";
                            if (side.Leg == colLeg1 && side.FixedFloating1 == FixedFloating.Fixed)
                            {
                                List<string> sj = new List<string>();
                                sj.Add("Name1");
                                dicEditInt.Add(colCoupon, sj);
                                dicTarget.Add(colCoupon, "Name1");
                            }
                            break;
                        // Like the other Empty rows, dr[0] is overwritten here with the visible
                        // label. Every lookup by Name0 depends on
                        // which text ends up in dr[0].
                        case colCouponEmpty:
                            dr[0] = colCoupon;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colCoupon;
                            dr[4] = (toDouble(order.NoSides[0].FixedRate,4).ToString()) ?? "";
                            dr[5] = "";
                            // This row shows the coupon under Name4. It becomes editable and the
                            // target only when leg 2 is the Fixed target leg.
                            if (side.Leg == colLeg2 && side.FixedFloating2 == FixedFloating.Fixed)
                            {
                                List<string> sj = new List<string>();
                                sj.Add("Name4");
                                dicEditInt.Add(colCoupon, sj);
                                dicTarget.Add(colCoupon, "Name4");
                            }
                            break;
                        // The index name is written to both Name1 and Name2. gridControl1_Paint
                        // merges that pair for this row, so it shows as one wide cell.
                        case colIndex:
                            dr[1] = order.NoSides[0].Index;
                            dr[2] = order.NoSides[0].Index;
                            dr[3] = colIndex;
                            dr[4] = "";
                            dr[5] = "";
                            var colIndexs = new List<string>();
                            break;
                        case colIndexEmpty:
                            dr[0] = colIndex;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colIndex;
                            dr[4] = order.NoSides[0].Index;
                            dr[5] = order.NoSides[0].Index;
                            break;
                        case colSpreed:
                            // bps is rounded to four places for display. Only a leg 1 Floating
                            // target makes Name1 editable and the target cell.
                            dr[1] = toDouble(order.NoSides[0].bps,4).ToString() ?? "";
                            dr[2] = "";
                            dr[3] = colSpreed;
                            dr[4] = "";
                            dr[5] = "";
                            if (side.Leg == colLeg1 && side.FixedFloating1 == FixedFloating.Floating)
                            {
                                List<string> j = new List<string>();
                                j.Add("Name1");
                                dicEditInt.Add(colSpreed, j);
                                dicTarget.Add(colSpreed, "Name1");
                            }
                            break;
                        case colSpreedEmpty:
                            dr[0] = colSpreed;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colSpreed;
                            dr[4] = (toDouble(order.NoSides[0].bps,4).ToString()) ?? "";
                            dr[5] = "";
                            // Mirrors the Spread row for leg 2: Name4 becomes editable and the
                            // target when leg 2 is the Floating target.
                            if (side.Leg == colLeg2 && side.FixedFloating2 == FixedFloating.Floating)
                            {
                                List<string> j = new List<string>();
                                j.Add("Name4");
                                dicEditInt.Add(colSpreed, j);
                                dicTarget.Add(colSpreed, "Name4");
                            }
                            break;
                        // Leverage is always shown as the literal "1" and is not read back into
                        // the order.
                        case colLeverage:
                            dr[1] = "1";
                            dr[2] = "";
                            dr[3] = colLeverage;
                            dr[4] = "";
                            dr[5] = "";
                            break;
                        case colLeverageEmpty:
                            dr[0] = colLeverage;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colLeverage;
                            dr[4] = "1";
                            dr[5] = "";
                            break;
                        case colResetFreq:
                            string up1 = order.NoSides[0].ResetFreq;
                            dr[1] = up1;
                            dr[2] = "";
                            dr[3] = colResetFreq;
                            dr[4] = "";
                            dr[5] = "";
                            break;
                        case colResetFreqEmpty:
                            string up2 = order.NoSides[0].ResetFreq;
                            dr[0] = colResetFreq;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colResetFreq;
                            dr[4] = up2;
                            dr[5] = "";
                            break;
                        default:
                            dr[1] = toFormat(random.NextDouble(), 4);
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";
                            break;
                    }

                    // The group value goes into GroupName. The int is stored as text, because
                    // every column of the table is a string column.
                    dr[6] = lineCount;
                    dt.Rows.Add(dr);
                }
                lineCount++;
            }
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            // Groups are expanded so every row is visible once the table is bound.
            bandedGridView1.ExpandAllGroups();
        }




        private void InitControl()
        {
            // Only the bid/ask combo gets fixed items. The two curve combos start empty and are
            // filled later by getCurves and getCurvesfw.
            ricobCurve = CreateReposComboBox("ricobCurve");
            ricobFWCurve = CreateReposComboBox("ricobFWCurve");
            ricobBidAsk = CreateReposComboBox("ricobBidAsk");
            ricobBidAsk.Items.AddRange(bidAsk);
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { ricobCurve, ricobFWCurve, ricobBidAsk });

            ((System.ComponentModel.ISupportInitialize)(ricobCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobFWCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobBidAsk)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 根据tenor计算日期
        /// </summary>
        /// <param name="tenor"></param>
        /// <param name="ccy"></param>
        /// <returns></returns>
        public virtual string calValueDate(string tenor, string ccy)
        {
            string dataStr = "";
            // DBTime is formatted as yyyyMMdd and parsed to an int. A failed parse leaves today at
            // 0 before it goes to AdvanceDateSimple.
            DateTime dt = DBTime;
            int today = 0;
            int.TryParse(dt.ToString("yyyyMMdd"), out today);
            // Dots in the currency text become slashes, so "USD.CNY" goes to the service as
            // "USD/CNY".
            dt = IrsCrsBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), today, tenor);
            dataStr = dt.ToString("yyyy/MM/dd");
            return dataStr;
        }
        /// <summary>
        /// repositoryItem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Group rows have negative handles and are skipped, as are all calls made before any
            // table exists.
            if (e.RowHandle < 0) return;
            if (dt == null || e.RowHandle > dt.Rows.Count) return;
            int dataSourceRowIndex = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            int count = bandedGridView1.Bands.Count;
            // For each band, the editor is chosen from the row's labels. Curve rows get the
            // bid/ask combo in Name1 and Name4, and the matching curve combo in Name2 and Name5.
            // Name0 decides the left side and Name3 the right side.
            for (int i = 0; i < count; i++)
            {
                DataRow dr = dt.Rows[dataSourceRowIndex];
                GridBand gridBand = this.bandedGridView1.Bands[i];
                string fieldName1 = gridBand.Columns[0].FieldName;
                string name1 = dr[fieldName1]?.ToString() ?? "";
                string fieldName2 = gridBand.Columns[1].FieldName;
                string fieldName3 = gridBand.Columns[2].FieldName;
                string fieldName4 = gridBand.Columns[3].FieldName;
                string name2 = dr[fieldName4]?.ToString() ?? "";
                string fieldName5 = gridBand.Columns[4].FieldName;
                string fieldName6 = gridBand.Columns[5].FieldName;
                //名称
                if (e.Column.FieldName == fieldName2)
                {
                    switch (name1)
                    {
                        case colDFCurve:
                        case colFwdCurve:
                            e.RepositoryItem = ricobBidAsk;
                            break;
                    }
                }
                //名称的下一列
                if (e.Column.FieldName == fieldName3)
                {
                    switch (name1)
                    {
                        case colDFCurve:
                            e.RepositoryItem = ricobCurve;
                            break;
                        case colFwdCurve:
                            e.RepositoryItem = ricobFWCurve;
                            break;
                    }
                }
                if (e.Column.FieldName == fieldName5)
                {
                    switch (name2)
                    {
                        case colDFCurve:
                        case colFwdCurve:
                            e.RepositoryItem = ricobBidAsk;
                            break;
                    }
                }
                if (e.Column.FieldName == fieldName6)
                {
                    switch (name2)
                    {
                        case colFwdCurve:
                            e.RepositoryItem = ricobFWCurve;
                            break;
                        case colDFCurve:
                            e.RepositoryItem = ricobCurve;
                            break;
                    }
                }
            }
        }
        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // The editor value is never rejected here. The handler only records in formatStatus
            // whether CellValueChanged should act on the value.
            formatStatus = false;
            int focusedRow = bandedGridView1.GetSelectedRows()[0];
            focusedRow = bandedGridView1.GetDataSourceRowIndex(focusedRow);
            string rowName = dt.Rows[focusedRow][_name + 0]?.ToString() ?? "";
            string valueStr = e.Value?.ToString() ?? "";
            GridColumn gridColumn = bandedGridView1.FocusedColumn;
            switch (rowName)
            {
                case colCoupon:
                case colSpreed:
                    // Accepts an optional leading '-', '/' or '+', up to 10 integer digits and up
                    // to 4 decimals. So "-12.5" passes, "1.23456" fails, and an empty string
                    // passes and later parses to 0.
                    Regex regex = new Regex(@"^[-/+]{0,1}(\d){0,10}(\.\d{0,4}){0,1}$");
                    if (regex.IsMatch(valueStr))
                    {
                        formatStatus = true;
                    }
                    else
                    {
                        formatStatus = false;
                    }
                    break;
                default:
                    formatStatus = true;
                    break;
            }
        }
        /// <summary>
        /// customDrawCell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Cells the user has edited get the edit colour first. The target cell of the target
            // row is painted afterwards, so its colour wins when both apply.
            if (e.RowHandle < 0) return;
            int dataSourceRowIndex = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string rowStr = dt.Rows[dataSourceRowIndex][_name + 0]?.ToString() ?? "";
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(rowStr))
                {
                    List<string> columnChanged = dicCellChanged[rowStr];
                    foreach (string column in columnChanged)
                    {
                        if (e.Column.FieldName == column)
                        {
                            e.Appearance.BackColor = ColorTranslator.FromHtml("#0B7688");
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
            if (targetKey != null && targetKey == rowStr && dicTarget.ContainsKey(rowStr))
            {
                if (e.Column.FieldName == dicTarget[rowStr])
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#FFFF80");
                    e.Appearance.ForeColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// cell值改变后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {

            if (e.RowHandle < 0) return;
            // Skips rows and values that the last validation marked as badly formatted, so neither
            // the highlight nor the order is updated.
            if (!formatStatus) return;
            int dataSourceRowIndex = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string rowStr = dt.Rows[dataSourceRowIndex][_name + 0].ToString();
            // Records which field of this row changed. A repeated edit of the same field is added
            // only once.
            if (dicCellChanged.ContainsKey(rowStr))
            {
                List<string> lsfields = dicCellChanged[rowStr];
                if (!lsfields.Contains(e.Column.FieldName))
                {
                    lsfields.Add(e.Column.FieldName);
                }
            }
            else
            {
                List<string> lsfields = new List<string>();
                lsfields.Add(e.Column.FieldName);
                dicCellChanged.Add(rowStr, lsfields);
            }
            if (order == null) return;
            NoSideIrsCrs side = order.NoSides[0];
            #region BindingChanged
            switch (rowStr)
            {
                // A typed coupon or spread sets order.Price and the side field, then runs cal(0).
                // An unparsable value goes into the side as 0. cal(0) prices the rate as typed and
                // updates only the NPV cell.
                case colCoupon:
                    order.Price = e.Value?.ToString() ?? "";
                    side.FixedRate = toDec(e.Value);
                    cal(0);
                    gridControl1.RefreshDataSource();
                    break;
                case colSpreed:
                    order.Price = e.Value?.ToString() ?? "";
                    side.bps = toDec(e.Value);
                    cal(0);
                    gridControl1.RefreshDataSource();
                    break;
                case colDFCurve:
                    // Columns are told apart by the last digit of the field name. Name1 and Name4
                    // are direction combos, and Name2 and Name5 are curve names. Each change
                    // reprices with cal(-1), which also rewrites the coupon and spread cells.
                    if (e.Column.FieldName.EndsWith("1"))
                    {
                        side.Leg1DfCurveDir = getDealDirection(e.Value?.ToString() ?? "");
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    else if (e.Column.FieldName.EndsWith("2"))
                    {
                        side.Leg1DfCurve = e.Value?.ToString() ?? "";
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    else if (e.Column.FieldName.EndsWith("4"))
                    {
                        side.Leg2DfCurveDir = getDealDirection(e.Value?.ToString() ?? "");
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    else if (e.Column.FieldName.EndsWith("5"))
                    {
                        side.Leg2DfCurve = e.Value?.ToString() ?? "";
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                case colFwdCurve:
                    if (e.Column.FieldName.EndsWith("1"))
                    {
                        side.Leg1FwdCurveDir = getDealDirection(e.Value?.ToString() ?? "");
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    else if (e.Column.FieldName.EndsWith("2"))
                    {
                        side.Leg1FwdCurve = e.Value?.ToString() ?? "";
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    else if (e.Column.FieldName.EndsWith("4"))
                    {
                        side.Leg2FwdCurveDir = getDealDirection(e.Value?.ToString() ?? "");
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    else if (e.Column.FieldName.EndsWith("5"))
                    {
                        side.Leg2FwdCurve = e.Value?.ToString() ?? "";
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    break;
            }
            #endregion

        }
        /// <summary>
        /// customDrawGroupRow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo gr = e.Info as GridGroupRowInfo;
            if (gr != null)
            {
                // The group value is the text form of the group index that setDataTable stored.
                // Values outside "0" to "4" keep their default group text.
                string grStr = gr.EditValue.ToString();
                switch (grStr)
                {
                    case "0":
                        gr.GroupText = colCommonBasis;
                        break;
                    case "1":
                        gr.GroupText = colUnderlying;
                        break;
                    case "2":
                        gr.GroupText = colMarket;
                        break;
                    case "3":
                        gr.GroupText = colNPV;
                        break;
                    case "4":
                        gr.GroupText = colResult;
                        break;
                }
            }
        }
        /// <summary>
        /// focusedRowChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Any move of focus turns editing off for the column just left, so edit rights never
            // carry over from one row to another.
            EndEditing();
        }
        /// <summary>
        /// focusedColumnChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            // A click turns editing on only for cells that isEditBool allows. Edit rights are set
            // per column, so the focus handlers must switch them off again.
            BeginEditing();
        }
        private void BeginEditing()
        {
            // With no selection or no focused column nothing happens. A false result from
            // isEditBool leaves the column as it was, not switched off.
            if (bandedGridView1.GetSelectedRows().Count() > 0)
            {
                GridColumn gridColumn = bandedGridView1.FocusedColumn;
                if (gridColumn != null)
                {
                    int focusedRow = bandedGridView1.GetSelectedRows()[0];
                    focusedRow = bandedGridView1.GetDataSourceRowIndex(focusedRow);
                    this.rowHandle = focusedRow;
                    bool result = this.isEditBool(this.rowHandle, gridColumn);
                    if (result)
                    {
                        gridColumn.OptionsColumn.AllowEdit = result;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = result;
                    }
                }
            }
        }
        private void EndEditing()
        {
            GridColumn gridColumn = bandedGridView1.FocusedColumn;
            if (gridColumn == null) return;
            if (bandedGridView1.GetSelectedRows().Length > 0)
            {
                // The loop matches the focused column by reference, turns off its editing and
                // focus appearance, and repaints that cell.
                int c = bandedGridView1.Columns.Count;
                foreach (BandedGridColumn bgc in bandedGridView1.Columns)
                {
                    if (bgc == gridColumn)
                    {
                        gridColumn.OptionsColumn.AllowEdit = false;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int focusedRow = bandedGridView1.GetSelectedRows()[0];
                        focusedRow = bandedGridView1.GetDataSourceRowIndex(focusedRow);
                        this.rowHandle = focusedRow;
                        bandedGridView1.RefreshRowCell(this.rowHandle, gridColumn);
                        this.rowHandle = -1;
                    }
                }
            }
        }
        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            bool result = false;
            // RowHandle here is a data source index, not a grid handle. The Name0 label is checked
            // first, and the Name3 label only when Name0 has no entry. Example: a Coupon row with
            // dicEditInt["Coupon(%)"] = ["Name4"] allows only the Name4 column.
            DataRow dr = dt.Rows[RowHandle];
            string type = dr[_name + 0]?.ToString() ?? "";
            if (dicEditInt.ContainsKey(type))
            {
                List<string> lsedit = dicEditInt[type];
                foreach (string s in lsedit)
                {
                    if (gc == bandedGridView1.Columns[s])
                    {
                        result = true;
                        return result;
                    }
                }
            }
            else
            {
                type = dr[_name + 3]?.ToString() ?? "";
                if (dicEditInt.ContainsKey(type))
                {
                    List<string> lsedit = dicEditInt[type];
                    foreach (string s in lsedit)
                    {
                        if (gc == bandedGridView1.Columns[s])
                        {
                            result = true;
                            return result;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 绘制线段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (myGridPainter == null) return;
            // draw merge cell in paint event
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0) return;
            int count = bandedGridView1.Bands.Count;
            int i = 0;
            // Rows are walked in DataTable order, and GetRowHandle turns each data source index
            // into the grid handle that the painter needs.
            foreach (DataRow dr in dt.Rows)
            {
                string drStr = dr[_name + 0].ToString();
                string drStr2 = dr[_name + 3].ToString();
                int line = bandedGridView1.GetRowHandle(i);
                for (int j = count, k = 0; k < j; k++)
                {
                    // Name1 and Name2 are painted as one cell except for rows whose own two values
                    // must stay apart: Effective, Maturity, DF Curve, Pricing Date, Fwd Curve and
                    // Vol Cube.
                    if (!colEffective.Equals(drStr) && !colMaturity.Equals(drStr) && !colDFCurve.Equals(drStr) && !colPricingDate.Equals(drStr))
                    {
                        if (!colFwdCurve.Equals(drStr))
                        {
                            if (!colVolCube.Equals(drStr))
                            {
                                MyMergedCell cellLeft = new MyMergedCell(line, bandedGridView1.Bands[k].Columns[1], bandedGridView1.Bands[k].Columns[2]);
                                myGridPainter.DrawMergedCell(cellLeft, e);
                            }
                        }
                    }
                    // Name4 and Name5 are merged except for DF Curve, Effective, Vol Cube and
                    // Maturity rows, or when Name3 reads Fwd Curve.
                    if (!colDFCurve.Equals(drStr) && !colEffective.Equals(drStr))
                    {
                        if (!colFwdCurve.Equals(drStr2))
                        {
                            if (!colVolCube.Equals(drStr))
                            {
                                if (!colMaturity.Equals(drStr))
                                {
                                    MyMergedCell cellRight = new MyMergedCell(line, bandedGridView1.Bands[k].Columns[4], bandedGridView1.Bands[k].Columns[5]);
                                    myGridPainter.DrawMergedCell(cellRight, e);
                                }
                            }
                        }
                    }
                }
                i++;
            }
        }
        #endregion

        #region 服务器相关
        public virtual PricPo getMidPric(string CurrencyPair)
        {
            double sum = 0;
            PricPo Pric = new PricPo();
            // For years of four digits, "yyy" gives the full year. toPric then strips the
            // separators to get a yyyyMMdd string.
            String date = DateTime.Now.ToString("yyy/MM/dd");
            Brivalin.Common.Price.PriceParas Pricpara = toPric(date, CurrencyPair);
            var entity = IrsCrsBLLService.GetNewPrice(Pricpara);
            if (entity != null)
            {
                var td = entity.NOMDEntries;
                // Every entry's Ofr_Prc is added to sum, whatever its side. B entries set Bid and
                // S entries set Ask, each rounded to four places.
                foreach (var tp in td)
                {
                    sum += (double)tp.Ofr_Prc.Value;
                    if (tp.BySlDrc_Cd == "B")
                    {
                        Pric.Bid = Math.Round((double)tp.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                    else if (tp.BySlDrc_Cd == "S")
                    {
                        Pric.Ask = Math.Round((double)tp.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                }
                if (sum > 0)
                {
                    // Mid is half the total. With one B entry at 7.1000 and one S entry at 7.1020,
                    // sum is 14.2020 and Mid is 7.1010. With no entries, or a total of 0, Mid
                    // keeps its default.
                    sum = Math.Round(sum / 2, 4, MidpointRounding.AwayFromZero);
                    Pric.Mid = sum;
                }
            }

            return Pric;
        }
        private Brivalin.Common.Price.PriceParas toPric(string date, string CurrencyPair)
        {
            Brivalin.Common.Price.PriceParas Pricpara = new Brivalin.Common.Price.PriceParas();
            // Removes '/' and '-', so both slash and dash dates reach the service as yyyyMMdd.
            // IsCache is set to true, and user group, location and role come from the logged-in
            // environment.
            Pricpara.Date = date.Replace("/", "").Replace("-", "");
            Pricpara.Instrument = "1";
            Pricpara.Symbol = CurrencyPair;
            Pricpara.IsCache = true;
            Pricpara.Type = "01";
            Pricpara.UserGroup = Brivalin.Common.LocalEnv.UserInfo.GroupName;
            Pricpara.UserLocation = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
            Pricpara.UserRole = Brivalin.Common.LocalEnv.UserInfo.RoleName;
            return Pricpara;
        }

        #endregion
        private decimal toDec(object o)
        {
            // Null or unparsable input gives 0.
            decimal b = new Decimal();
            string s = o?.ToString() ?? "";
            decimal.TryParse(s, out b);
            return b;
        }
        private decimal toDec(object o, int len)
        {
            decimal b = new Decimal();
            string s = o?.ToString() ?? "";
            decimal.TryParse(s, out b);
            // Rounds half away from zero on the exact decimal, so 1.23455 at 4 places becomes
            // 1.2346.
            b = Math.Round(b, len, MidpointRounding.AwayFromZero);
            return b;
        }
        private double toDouble(object o, int len)
        {
            Double dou = 0;
            string s = o?.ToString() ?? "";
            // Unparsable text gives 0, and text that parses to NaN is also turned into 0 before
            // rounding.
            Double.TryParse(s, out dou);
            if (Double.IsNaN(dou)) return 0;
            return Math.Round(dou, len, MidpointRounding.AwayFromZero);
        }
        private string toStr(object o, int len)
        {
            Double dou = 0;
            string s = o?.ToString() ?? "";
            Double.TryParse(s, out dou);
            // Returns text with exactly len decimals, so "3" with len 2 becomes "3.00". NaN gives
            // "0".
            if (Double.IsNaN(dou)) return "0";
            dou = Math.Round(dou, len, MidpointRounding.AwayFromZero);
            return dou.ToString("f" + len.ToString());
        }
        private string toFormat(object o, int len)
        {
            Double dou = 0;
            string s = o?.ToString() ?? "";
            Double.TryParse(s, out dou);
            dou = Math.Round(dou, len, MidpointRounding.AwayFromZero);
            // The "N" format adds group separators from the current culture. For example,
            // 1234567.891 with 2 places becomes "1,234,567.89" in a culture that groups with
            // commas.
            return string.Format("{0:N" + len.ToString() + "}", dou);
        }
        private int timeToInt(string time)
        {
            if (!string.IsNullOrEmpty(time))
            {
                // Removes '/' and '-' and keeps the first 8 characters. A "yyyy/MM/dd HH:mm"
                // string therefore reduces to its yyyyMMdd part. Null, empty or unparsable text
                // gives 0.
                if (time.Contains("/")) time = time.Replace("/", "");
                if (time.Contains("-")) time = time.Replace("-", "");
                if (time.Length > 8) time = time.Substring(0, 8);
            }
            int intdate = 0;
            int.TryParse(time, out intdate);
            return intdate;
        }
        private string toFormatDate(string date)
        {
            try
            {
                DateTime d = DateTime.Now;
                // Only an exact yyyyMMdd string is reformatted with slashes. Any other input,
                // including null and dates that already have slashes, comes back unchanged, so
                // calling this twice has no further effect.
                if (DateTime.TryParseExact(date, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d))
                {
                    date = d.ToString("yyyy/MM/dd");
                }
            }
            catch (Exception)
            {

            }
            return date;
        }
        private double toDou(object o)
        {
            Double b = new Double();
            // Null or unparsable input gives 0.
            string s = o?.ToString() ?? "";
            Double.TryParse(s, out b);
            return b;
        }

        private void setComboxCurves(RepositoryItemComboBox combox, List<Curves> list)
        {
            // Re-invokes itself on the UI thread when needed, then replaces the combo's items with
            // each curve's short name in list order.
            if (this.InvokeRequired)
            {
                ComboxCurves InsertCallBack = new ComboxCurves(setComboxCurves);
                this.Invoke(InsertCallBack, combox, list);
            }
            else
            {
                combox.Items.Clear();
                foreach (Curves c in list)
                    combox.Items.Add(c.CurvesShortname);
            }

        }

        private void setComboxItem(RepositoryItemComboBox combox, List<string> ls)
        {
            // Re-invokes itself on the UI thread when needed, then replaces the combo's items with
            // the given strings.
            if (this.InvokeRequired)
            {
                DelComboxs delCombox = new DelComboxs(setComboxItem);
                this.Invoke(delCombox, combox, ls);
            }
            else
            {
                combox.Items.Clear();
                combox.Items.AddRange(ls);
            }
        }
        private void setIndex(RepositoryItemComboBox combox, List<Floatingrates> list)
        {
            // Re-invokes itself on the UI thread when needed, then fills the combo with each
            // floating rate's short name.
            if (this.InvokeRequired)
            {
                setListFloat setListDel = new setListFloat(setIndex);
                this.Invoke(setListDel, combox, list);
            }
            else
            {
                combox.Items.Clear();
                foreach (Floatingrates c in list)
                {
                    combox.Items.Add(c.FloatingratesShortname);
                }
            }
        }
        private string getCurves(string ccy)
        {
            string CurvesShortname = null;
            if (curvesList != null)
            {
                // Returns the short name of the first curve whose Currencies equals ccy, or null
                // when none match. As a side effect it reloads ricobCurve with every match, so the
                // DF curve combo shows whichever currency was looked up last.
                List<Curves>  item = curvesList.Where(o =>
                  {
                      if (o.Currencies == ccy) { return true; }
                      return false;
                  }
                ).ToList();
                if (item != null && item.Count > 0)
                {
                    CurvesShortname = item[0].CurvesShortname;
                    setComboxCurves(ricobCurve, item);
                }
            }
            return CurvesShortname;
        }
        private string getCurvesfw(string ccy)
        {
            string CurvesShortname = null;
            if (curvesList != null)
            {
                // Same as getCurves, except that the matches refill ricobFWCurve, the forward
                // curve combo.
                List<Curves> item = curvesList.Where(o =>
                {
                    if (o.Currencies == ccy) { return true; }
                    return false;
                }
                ).ToList();
                if (item != null && item.Count > 0)
                {
                    CurvesShortname = item[0].CurvesShortname;
                    setComboxCurves(ricobFWCurve, item);
                }
            }
            return CurvesShortname;
        }

        private DealDirection GetDealDiretion(string str)
        {
            // Maps by position in bidAsk: index 0 gives Ask, index 1 gives Bide, and anything else
            // gives All.
            DealDirection dealDirection = DealDirection.All;
            if (bidAsk.IndexOf(str) == 0)
            {
                dealDirection = DealDirection.Ask;
            }
            else if (bidAsk.IndexOf(str) == 1)
            {
                dealDirection = DealDirection.Bide;
            }
            else if (bidAsk.IndexOf(str) == 2)
            {
                dealDirection = DealDirection.All;
            }
            return dealDirection;
        }

        private void changeTitle()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.Simple(changeTitle));
            }
            else
            {
                if (order != null && order.NoSides.Count > 0)
                {
                    NoSideIrsCrs side = order.NoSides[0];

                    string num = "";
                    // For a leg 1 target the price part is built from Amount1 plus the rate. A
                    // notional of 1000000 with a fixed rate of 2.5 gives "1000000 @ 2.5", and a
                    // floating leg gives "1000000 @ " followed by the index, "+" and the bps.
                    if (side.Leg == colLeg1)
                    {
                        num = (side.Amount1.ToString()) ?? "";
                        num += " @ ";
                        if (side.FixedFloating1 == FixedFloating.Fixed)
                        {
                            num += side.FixedRate.ToString();
                        }
                        else
                        {
                            num = num + side.Index + "+" + side.bps.ToString();
                        }
                    }
                    else
                    {
                        num += " @ ";
                        if (side.FixedFloating2 == FixedFloating.Fixed)
                        {
                            num += side.FixedRate.ToString();
                        }
                        else
                        {
                            num = num + side.Index + "+" + side.bps.ToString();
                        }
                    }
                    var swap1 = side.PayReceive1;
                    var swap2 = side.PayReceive2;
                    var Fixed1 = side.FixedFloating1;
                    var Fixed2 = side.FixedFloating2;
                    swap1 = getPayReceive(swap1);
                    swap2 = getPayReceive(swap2);
                    // Pay and receive are swapped by getPayReceive before being placed in the "We
                    // ... vs ..." sentence. The same text goes to the label and to any ChangeTitle
                    // subscriber.
                    string title = string.Format("We {0} {1} {2} vs {3} {4} {5}", swap1, side.Pair1, Fixed1, swap2, Fixed2, num);
                    labelControl1.Text = title;
                    if (ChangeTitle != null)
                    {
                        ChangeTitle(title);
                    }
                }
            }
        }

        /// <summary>
        /// 转换成下单数据
        /// </summary>
        /// <param name="oi"></param>
        /// <returns></returns>
        private IrsCrsOrder ChangedOrder(IrsCrsOrder oi)
        {
            NoSideIrsCrs side = oi.NoSides[0];
            // Dates lose their separators, so a slashed display date becomes yyyyMMdd for storage.
            side.EffectiveDate = side.EffectiveDate.Replace("/", "").Replace("-", "");
            side.EndDate = side.EndDate.Replace("/", "").Replace("-", "");

            string NotioalExchange = side.NotioalExchange;
            string FixedFloating1 = side.FixedFloating1;
            string FixedFloating2 = side.FixedFloating2;
            string DayCov1 = side.DayCov1;
            string DayCov2 = side.DayCov2;
            string PayFreq1 = side.PayFreq1;
            string PayFreq2 = side.PayFreq2;
            string ResetFreq = side.ResetFreq;
            string ResetFreqV = side.ResetFreqV;
            string PayReceive1 = side.PayReceive1;
            string PayReceive2 = side.PayReceive2;
            // Each field is converted only when its value is a known display name, and unknown
            // values stay as they are. When leg 1's type is recognised, rates are also scaled
            // down: a FixedRate of 2.5 becomes 0.025, and bps of 15 becomes 0.0015.
            if (!string.IsNullOrEmpty(FixedFloating1) && dicFixdFloat.ContainsT1(FixedFloating1))
            {
                side.FixedRate = side.FixedRate / 100;
                side.bps = side.bps / 10000;
                side.FixedFloating1 = dicFixdFloat.GetT2(FixedFloating1);
            }
            if (!string.IsNullOrEmpty(FixedFloating2) && dicFixdFloat.ContainsT1(FixedFloating2))
            {
                side.FixedFloating2 = dicFixdFloat.GetT2(FixedFloating2);
            }
            if (!string.IsNullOrEmpty(NotioalExchange) && dicNominalExchange.ContainsT1(NotioalExchange))
            {
                side.NotioalExchange = dicNominalExchange.GetT2(NotioalExchange);
            }
            if (!string.IsNullOrEmpty(DayCov1) && dicDayCov.ContainsT1(DayCov1))
            {
                side.DayCov1 = dicDayCov.GetT2(DayCov1);
            }
            if (!string.IsNullOrEmpty(DayCov2) && dicDayCov.ContainsT1(DayCov2))
            {
                side.DayCov2 = dicDayCov.GetT2(DayCov2);
            }
            if (!string.IsNullOrEmpty(PayFreq1) && dicFrequency.ContainsT1(PayFreq1))
            {
                side.PayFreq1 = dicFrequency.GetT2(PayFreq1);
            }
            if (!string.IsNullOrEmpty(PayFreq2) && dicFrequency.ContainsT1(PayFreq2))
            {
                side.PayFreq2 = dicFrequency.GetT2(PayFreq2);
            }
            if (!string.IsNullOrEmpty(ResetFreq) && dicFrequency.ContainsT1(ResetFreq))
            {
                side.ResetFreq = dicFrequency.GetT2(ResetFreq);
            }
            if (!string.IsNullOrEmpty(ResetFreqV) && dicFixingRule.ContainsT1(ResetFreqV))
            {
                side.ResetFreqV = dicFixingRule.GetT2(ResetFreqV);
            }
            if (!string.IsNullOrEmpty(PayReceive1) && dicPayReceive.ContainsT1(PayReceive1))
            {
                side.PayReceive1 = dicPayReceive.GetT2(PayReceive1);
            }
            if (!string.IsNullOrEmpty(PayReceive2) && dicPayReceive.ContainsT1(PayReceive2))
            {
                side.PayReceive2 = dicPayReceive.GetT2(PayReceive2);
            }
            return oi;
        }

        /// <summary>
        /// 转换成界面数据
        /// </summary>
        /// <param name="oi"></param>
        /// <returns></returns>
        private IrsCrsOrder transferOrder(IrsCrsOrder oi)
        {
            NoSideIrsCrs side = oi.NoSides[0];
            // Dates become slashed display dates through toFormatDate. This is the reverse of
            // ChangedOrder.
            oi.NoSides[0].EffectiveDate = toFormatDate(side.EffectiveDate);
            oi.NoSides[0].EndDate = toFormatDate(side.EndDate);
            string NotioalExchange = side.NotioalExchange;
            string FixedFloating1 = side.FixedFloating1;
            string FixedFloating2 = side.FixedFloating2;
            string DayCov1 = side.DayCov1;
            string DayCov2 = side.DayCov2;
            string PayFreq1 = side.PayFreq1;
            string PayFreq2 = side.PayFreq2;
            string ResetFreq = side.ResetFreq;
            string ResetFreqV = side.ResetFreqV;
            string PayReceive1 = side.PayReceive1;
            string PayReceive2 = side.PayReceive2;
            // This is the reverse scaling: FixedRate 0.025 becomes 2.5 and bps 0.0015 becomes 15.
            // It happens only when leg 1's value is a known internal code, so a field already in
            // display form is not scaled twice.
            if (!string.IsNullOrEmpty(FixedFloating1) && dicFixdFloat.ContainsT2(FixedFloating1))
            {
                side.FixedRate = side.FixedRate * 100;
                side.bps = side.bps * 10000;
                side.FixedFloating1 = dicFixdFloat.GetT1(FixedFloating1);
            }
            if (!string.IsNullOrEmpty(FixedFloating2) && dicFixdFloat.ContainsT2(FixedFloating2))
            {
                side.FixedFloating2 = dicFixdFloat.GetT1(FixedFloating2);
            }
            if (!string.IsNullOrEmpty(NotioalExchange) && dicNominalExchange.ContainsT2(NotioalExchange))
            {
                side.NotioalExchange = dicNominalExchange.GetT1(NotioalExchange);
            }
            if (!string.IsNullOrEmpty(DayCov1) && dicDayCov.ContainsT2(DayCov1))
            {
                side.DayCov1 = dicDayCov.GetT1(DayCov1);
            }
            if (!string.IsNullOrEmpty(DayCov2) && dicDayCov.ContainsT2(DayCov2))
            {
                side.DayCov2 = dicDayCov.GetT1(DayCov2);
            }
            if (!string.IsNullOrEmpty(PayFreq1) && dicFrequency.ContainsT2(PayFreq1))
            {
                side.PayFreq1 = dicFrequency.GetT1(PayFreq1);
            }
            if (!string.IsNullOrEmpty(PayFreq2) && dicFrequency.ContainsT2(PayFreq2))
            {
                side.PayFreq2 = dicFrequency.GetT1(PayFreq2);
            }
            if (!string.IsNullOrEmpty(ResetFreq) && dicFrequency.ContainsT2(ResetFreq))
            {
                side.ResetFreq = dicFrequency.GetT1(ResetFreq);
            }
            if (!string.IsNullOrEmpty(ResetFreqV) && dicFixingRule.ContainsT2(ResetFreqV))
            {
                side.ResetFreqV = dicFixingRule.GetT1(ResetFreqV);
            }
            if (!string.IsNullOrEmpty(PayReceive1) && dicPayReceive.ContainsT2(PayReceive1))
            {
                side.PayReceive1 = dicPayReceive.GetT1(PayReceive1);
            }
            if (!string.IsNullOrEmpty(PayReceive2) && dicPayReceive.ContainsT2(PayReceive2))
            {
                side.PayReceive2 = dicPayReceive.GetT1(PayReceive2);
            }
            return oi;
        }

        /// <summary>
        /// change Paythe layout
        /// </summary>
        private string getPayReceive(string pay)
        {
            // Returns Receive for Pay and Pay for any other input, including Receive, null and
            // unknown text. Every displayed pay/receive value therefore shows the opposite side.
            string GetPay = pay;
            return GetPay == PayReceive.Pay ? PayReceive.Receive : PayReceive.Pay;
        }

        /// <summary>
        /// 目前显示颜色的参考那条曲线
        /// </summary>
        /// <param name="side"></param>
        /// <returns></returns>
        private string isTargetColor(NoSideIrsCrs side)
        {
            string key = "";
            // Any Leg value other than "Leg1" is treated as leg 2. A Fixed target leg gives the
            // Coupon row, and any other type gives the Spread row.
            if (side.Leg == colLeg1)
            {
                string fixd = side.FixedFloating1;
                if (fixd == FixedFloating.Fixed)
                {
                    key = colCoupon;
                }
                else
                {
                    key = colSpreed;
                }
            }
            else
            {
                string fixd = side.FixedFloating2;
                if (fixd == FixedFloating.Fixed)
                {
                    key = colCoupon;
                }
                else
                {
                    key = colSpreed;
                }
            }
            return key;
        }
        /// <summary>
        /// 算法的优化
        /// </summary>
        /// <param name="target"></param>
        private void cal(int target)
        {
            NoSideIrsCrs side = order.NoSides[0];
            // toIrArgument sets QuoteTarget to 1 or 2 from the target leg. A target of 0 overrides
            // it to 0, so a user-typed coupon or spread is priced as entered.
            IrArgument ir = toIrArgument();

            if (target == 0) ir.QuoteTarget = 0;
            IrResult result = IrsCrsBLLService.Cal(ir);
            if (cashFlowUI != null)
            {
                // The cashflow tab gets every result, with the effective date stripped of slashes
                // as the pricing date.
                CashFlowUIPo cp = new CashFlowUIPo();
                cp.Type = "IRS";
                cp.PricingDate = side.EffectiveDate.Replace("/", "");
                cp.Ccy1 = side.Pair1;
                cp.Ccy2 = side.Pair2;
                cp.Result = result;
                cashFlowUI.setUIData(cp);
            }
            if (target != 0)//用户修改值导致的刷新
            {
                // The filter is written with "name0". DataTable resolves column names in
                // expressions without regard to case, so this matches Name0.
                DataRow[] drs = dt.Select("name0 ='Coupon(%)' or name0='Spreed(bp)' or name0='NPV'");
                foreach (DataRow dr in drs)
                {
                    string s = dr[_name + 0]?.ToString() ?? "";
                    switch (s)
                    {
                        case colCoupon:
                            if ((side.Leg == colLeg1 && side.FixedFloating1 == FixedFloating.Fixed))
                            {
                                // The coupon is read from ir after the service call, scaled back
                                // to percent and rounded to four places. It is written to the
                                // target cell when there is one and always stored in FixedRate.
                                if (dicTarget.ContainsKey(colCoupon)) dr[dicTarget[s]] = toDec(ir.Leg1Coupon * 100, 4);
                                side.FixedRate = toDec(ir.Leg1Coupon * 100, 4);
                            }
                            else if (side.Leg == colLeg2 && side.FixedFloating2 == FixedFloating.Fixed)
                            {
                                if (dicTarget.ContainsKey(colCoupon)) dr[dicTarget[s]] = toDec(ir.Leg2Coupon * 100, 4);
                                side.FixedRate = toDec(ir.Leg2Coupon * 100, 4);
                            }
                            break;
                        case colSpreed:
                            if ((side.Leg == colLeg1 && side.FixedFloating1 == FixedFloating.Floating))
                            {
                                // The spread is read from ir, scaled back to basis points (0.0015
                                // becomes 15) and rounded. It is written to the target cell when
                                // there is one and always stored in bps.
                                if (dicTarget.ContainsKey(colSpreed)) dr[dicTarget[s]] = toDec(ir.Leg1Spread * 10000, 4);
                                side.bps = toDec(ir.Leg1Spread * 10000, 4);
                            }
                            else if (side.Leg == colLeg2 && side.FixedFloating2 == FixedFloating.Floating)
                            {
                                if (dicTarget.ContainsKey(colSpreed)) dr[dicTarget[s]] = toDec(ir.Leg2Spread * 10000, 4);
                                side.bps = toDec(ir.Leg2Spread * 10000, 4);
                            }
                            break;
                        case colNPV:
                            // An NPV of exactly 0 is shown as "0". Any other value is rounded to
                            // four decimals.
                            dr["Name1"] = result.NPV == 0 ? "0" : toDec(result.NPV, 4).ToString() ?? "";
                            break;
                    }
                }
            }
            else
            {
                // Exactly one row labelled NPV exists after setDataTable, so drs[0] is that row.
                DataRow[] drs = dt.Select("name0='NPV'");
                drs[0]["Name1"] = result.NPV == 0 ? "0" : toDec(result.NPV, 4).ToString() ?? "";
            }
        }
        /// <summary>
        /// 获取计算Model数据
        /// </summary>
        private IrArgument toIrArgument()
        {
            IrArgument ir = new IrArgument();
            NoSideIrsCrs side = order.NoSides[0];

            ir.Type = "IRS";
            if (side.Leg == colLeg1)
            {
                // Leg values other than "Leg1" give QuoteTarget 2.
                ir.QuoteTarget = 1;
            }
            else ir.QuoteTarget = 2;
            // The one FixedRate and bps pair feeds whichever leg is fixed or floating. Percent and
            // basis points become fractions: 2.5 becomes 0.025 and 15 becomes 0.0015. Type 1 means
            // fixed and 0 means floating.
            if (side.FixedFloating1 == FixedFloating.Fixed)
            {
                ir.Leg1Type = 1;
                ir.Leg1Coupon = (Double)side.FixedRate / 100;
            }
            else
            {
                ir.Leg1Type = 0;
                ir.Leg1Spread = (Double)side.bps / 10000.0;
                ir.Leg1ResetFreq = getResetFreqIndex(side.ResetFreq);
            }
            ir.Leg1PayFreq = getResetFreqIndex(side.PayFreq1);
            ir.Leg1Ccy = side.Pair1;
            // An empty curve name on the side falls back to the first curve for the leg's
            // currency. This lookup also refills ricobCurve with that currency's curves.
            string curves = getCurves(side.Pair1);
            if (string.IsNullOrEmpty(side.Leg1DfCurve)) ir.Leg1DfCurve = curves;
            else ir.Leg1DfCurve = side.Leg1DfCurve;//曲线
            if (string.IsNullOrEmpty(side.Leg1FwdCurve)) ir.Leg1FwdCurve = curves;
            else ir.Leg1FwdCurve = side.Leg1FwdCurve;
            ir.Leg1DfCurveDir = side.Leg1DfCurveDir;
            ir.Leg1FwdCurveDir = side.Leg1FwdCurveDir;
            // Start, end, effective and maturity dates are sent without slashes. Both legs share
            // the same effective and end dates and tenors.
            ir.SwapEnd = side.EndDate.Replace("/", "");
            ir.SwapStart = side.EffectiveDate.Replace("/", "");
            ir.Leg1DayCount = getDayCount(side.DayCov1);
            ir.Leg1Tenor1 = side.EffectiveTenor;
            ir.Leg1Tenor2 = side.EndTenor;
            ir.Leg1Effective = side.EffectiveDate.Replace("/", "");
            ir.Leg1Maturity = side.EndDate.Replace("/", "");
            ir.Leg1RP = getIRPayReceive(side.PayReceive1);
            ir.Leg1Notional = (double)side.Amount1;

            if (side.FixedFloating2 == FixedFloating.Fixed)
            {
                ir.Leg2Coupon = (Double)side.FixedRate / 100;
                ir.Leg2Type = 1;
            }
            else
            {
                ir.Leg2Spread = (Double)side.bps / 10000.0;
                ir.Leg2ResetFreq = getResetFreqIndex(side.ResetFreq);
                ir.Leg2Type = 0;
            }
            ir.Leg2PayFreq = getResetFreqIndex(side.PayFreq2);
            ir.Leg2Ccy = side.Pair2;
            // Looking up Pair2 here leaves ricobCurve holding Pair2's curves after every
            // calculation.
            string curve2ves = getCurves(side.Pair2);
            if (string.IsNullOrEmpty(side.Leg2DfCurve)) ir.Leg2DfCurve = curve2ves;
            else ir.Leg2DfCurve = side.Leg2DfCurve;//曲线
            if (string.IsNullOrEmpty(side.Leg2FwdCurve)) ir.Leg2FwdCurve = curve2ves;
            else ir.Leg2FwdCurve = side.Leg2FwdCurve;
            ir.Leg2DfCurveDir = side.Leg2DfCurveDir;
            ir.Leg2FwdCurveDir = side.Leg2FwdCurveDir;
            ir.Leg2DayCount = getDayCount(side.DayCov2);
            ir.Leg2Tenor1 = side.EffectiveTenor;
            ir.Leg2Tenor2 = side.EndTenor;
            ir.Leg2Effective = side.EffectiveDate.Replace("/", "");
            ir.Leg2Maturity = side.EndDate.Replace("/", "");
            ir.Leg2RP = getIRPayReceive(side.PayReceive2);
            ir.Leg2Notional = (double)side.Amount2;
            return ir;
        }
        private string getDayCount(string DayCov)
        {
            // ACT/360 and ACT/365 are renamed to the engine's "acturl/" spelling. Every other day
            // count is passed through unchanged.
            if (DayCov == "ACT/360")
            {
                DayCov = "acturl/360";
            }
            else if (DayCov == "ACT/365")
            {
                DayCov = "acturl/365";
            }
            return DayCov;
        }
        private int getResetFreqIndex(string ResetFreq)
        {
            // Yearly gives 1, Half-Yearly 2, Quarterly 4 and Monthly 12. Any other text, including
            // null, gives -1.
            int a = -1;
            if (ResetFreq == "Yearly")
            {
                a = 1;
            }
            else if (ResetFreq == "Half-Yearly")
            {
                a = 2;
            }
            else if (ResetFreq == "Quarterly")
            {
                a = 4;
            }
            else if (ResetFreq == "Monthly")
            {
                a = 12;
            }
            return a;
        }
        private string getIRPayReceive(string payReceive)
        {
            // Maps the PayReceive constants to lowercase "pay" and "receive" and returns any other
            // value unchanged.
            if (payReceive == PayReceive.Pay)
            {
                payReceive = "pay";
            }
            else if (payReceive == PayReceive.Receive)
            {
                payReceive = "receive";
            }
            return payReceive;
        }


        private DealDirection getDealDirection(string s)
        {
            // Matches by text: "Bid" gives Bide and "Ask" gives Ask. "Mid", empty text and
            // anything else give All.
            DealDirection result = DealDirection.All;
            if (s == bidAsk[0])
                result = DealDirection.Bide;
            else if (s == bidAsk[1])
                result = DealDirection.Ask;
            else
                result = DealDirection.All;
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes components only when called from Dispose() and a container exists, then
            // lets the base class release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-row table: a 35-pixel title label, then a tab control with a Main page
        /// holding the grid and a Cashflow page. The banded view hides column headers, the row
        /// indicator and the group panel, and turns off automatic column width.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtpCashflow = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.xtraTabControl1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(557, 383);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(551, 29);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "labelControl1";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(545, 313);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1,
            this.gridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(3, 38);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(551, 342);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtpCashflow});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(545, 313);
            this.xtraTabPage1.Text = "Main";
            // 
            // xtpCashflow
            // 
            this.xtpCashflow.Name = "xtpCashflow";
            this.xtpCashflow.Size = new System.Drawing.Size(545, 313);
            this.xtpCashflow.Text = "Cashflow";
            // 
            // MIrsCrsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MIrsCrsUI";
            this.Size = new System.Drawing.Size(557, 383);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
