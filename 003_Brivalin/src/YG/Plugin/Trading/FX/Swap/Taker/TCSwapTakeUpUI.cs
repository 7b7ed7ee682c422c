/*
 * Drives the taker side of an early-delivery request against an existing FX swap deal. Assigning
 * InquiryOrder loads everything: for orders not from the deal log it fetches tenor dates, decimal
 * settings and symbol data, copies the original deal's remaining amounts and dates, and shows
 * spot, forward points and all-in. The user then picks a date (combo tenor and date box are kept
 * in step through ValueDateDic) and an amount in either currency, the other currency being derived
 * from the all-in price. The two submit buttons raise Submit, Withdraw, Accept, Close or Reject to
 * subscribers according to their current action, and the On* callbacks switch those actions and
 * the enabled state. The isEditAmount, isSelected and isInputDate flags stop change handlers from
 * re-triggering each other when code writes to the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using Ats.Model;
using Ats.Model.YG;

using Brivalin.Plugin.Imp;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.Order;

using Brivalin.Common;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Quariro.Utils.UI.UserControls;
using Ats.Model.Pricing;


namespace Brivalin.YG.Plugin.Trading.FX.Swap.Taker
{
    public partial class TCSwapTakeUpUI : IPluginDevImpl, ITakerPanel
    {        

        #region  服务资源
        /// <summary>
        /// 行情价格服务
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }
        /// <summary>
        /// 日期计算服务
        /// </summary>
        public Brivalin.Common.Calender.ICalender ICalender { get; set; }
        /// <summary>
        /// 期限
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }
        /// <summary>
        /// 货币对
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }
        /// <summary>
        ///  货币对缓存
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        /// <summary>
        /// Backing field for the IFXCDealBLLService property; it is only stored and returned here.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;
        /// <summary>
        /// 获取汇率&期限查询
        /// </summary>
        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }
        #endregion

        #region 私有变量
        /// <summary>
        /// Decimal counts per symbol, filled by getDPS. FwdToAllinDps and PointToSpotDps are used
        /// as powers of ten: with PointToSpotDps 4 the divisor is 10000, so a volume margin of 5
        /// adds 0.0005 to a spot rate.
        /// </summary>
        private int SpotDps = 0;
        private int FwdPointDps = 0;
        private int FwdToAllinDps = 0;
        private int PointToSpotDps = 0;
        /// <summary>
        /// Divisor in every amount conversion, amount2 = amount1 * price / Quotation and amount1 =
        /// amount2 / price * Quotation. For example, with Quotation 1 and price 6.1128, an amount
        /// of 1000 becomes 6112.8.
        /// </summary>
        private int Quotation = 0;

        /// <summary>
        /// Format patterns built by getDPS from the counts above. For example, SpotDps 4 gives
        /// "{0:N4}".
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;

        //ValueDateDic：日期和时间段对照表
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        //当前货币对行情数据
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();

        /// <summary>
        /// Missing-quote flags. getNewSpot sets the spot pair, getNewPoint the forward pair and
        /// getOffsetPrice the offset pair. Every price and amount routine tests one combination:
        /// for Side 2 the bid spot, bid forward or offset ask forward; for Side 1 the ask spot, ask
        /// forward or offset bid forward. When any of that side's flags is set, prices are treated
        /// as unavailable.
        /// </summary>
        private bool isBidNAN = false;
        private bool isAskNAN = false;
        private bool isBidFwdNAN = false;
        private bool isAskFwdNAN = false;
        private bool isOffsetBidFwdNAN = false;
        private bool isOffsetAskFwdNAN = false;

        //交易币种标志
        private int dealtCcy = 0;
        /// <summary>
        /// Identity of the original deal, copied by LoadData. tradeDate is kept as "yyyyMMdd"
        /// because getOffsetPrice parses it exactly in that form.
        /// </summary>
        private string dealID = "";
        private string tradeDate = "";
        //交易到期日期
        private string lastDate = "";
        //交易货币名称
        private string dealCCY = "";
        //交易期限
        private string lastTenor = "";
        //货币对名称
        private string pair="";
        //交易期限
        private List<YgTerm> yt= new List<YgTerm>();

        //数量输入标志
        private bool isEditAmount = false;

        //提前交割日下拉选择标志
        private bool isSelected = false;

        //提前交割日下拉编辑标志
        private bool isInputDate = false;

        //交易信息控件
        private DealSummaryUI summaryUI = new DealSummaryUI();

        //上次All In
        decimal lastAllIn = 0;

        /// <summary>
        /// Far amounts of the original deal. They are passed once to the summary panel and not
        /// recomputed.
        /// </summary>
        decimal amount1 = 0;
        decimal amount2 = 0;
       
        //原单剩余金额
        decimal lastRemain1 = 0;
        /// <summary>
        /// Together with lastRemain1, this holds the remaining quantities of the original deal. The
        /// ALL buttons copy them into the inputs, and the amount handlers subtract the typed amount
        /// from them to show what would be left.
        /// </summary>
        decimal lastRemain2 = 0;

        /// <summary>
        /// Backing value for CanSelected; it is only stored and returned.
        /// </summary>
        bool canSelected = false;

        /// <summary>
        /// The single order the panel works on. It is replaced by the InquiryOrder setter and by
        /// OnNewPrice, and created on demand by the InquiryOrder getter. Nearly every method reads
        /// order.NoSides[0], so the order must carry at least one leg.
        /// </summary>
        FXCSwapOrder order = null;

        /// <summary>
        /// The date handlers run RefreshPrice and their date checks only while this is false.
        /// </summary>
        bool first = false;
        #endregion

        /// <summary>
        /// Fixed identifier the panel reports for its kind of order.
        /// </summary>
        public string SecurityType
        {
            get { return "FXSWAPTakeUp"; }
        }

        #region 事件
        /// <summary>
        /// 接受事件
        /// </summary>
        public event InquiryTakerPannelEventHandler Accept;

        /// <summary>
        /// 拒绝事件
        /// </summary>
        public event  InquiryTakerPannelEventHandler Reject;

        /// <summary>
        /// 接收方提交报价触发事件
        /// </summary>
        public event InquiryTakerPannelEventHandler Submit;

        /// <summary>
        /// 接收方撤销报价触发事件
        /// </summary>
        public event InquiryTakerPannelEventHandler Withdraw;

        /// <summary>
        /// Close and the other InquiryTakerPannelEventHandler events return a CheckResult. The
        /// button handlers act on the result only when its Code is "0000".
        /// </summary>
        public event InquiryTakerPannelEventHandler Close;

        public event InquiryTakerPannelEventHandler Exercised;

        public event InquiryTakerPannelEventHandler Expiry;

        /// <summary>
        /// 发生通知事件
        /// </summary>
        /// <param name="inquiryOrder">询价单</param>
        public void OnExercised(IInquiryOrder inquiryOrder)
        {
            
        }

        /// <summary>
        /// 发生通知事件
        /// </summary>
        /// <param name="inquiryOrder">询价单</param>
        /// <param name="changeType">上下文参数 询价状态</param>
        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
            // Only the "TimeOut" change type is handled. In that case the panel itself raises
            // Reject for the held order, and on code "0000" it re-enables both buttons as Withdraw
            // and Close. Every other change type is ignored.
            if (changeType == "TimeOut")
            {
                CheckResult result = null;
                result = Reject(order);
                if (result.Code == "0000")
                {
                    
                    setbtn1Enable(true);
                    setbtn2Enable(true);

                    btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                    btn2.InquiryOrderAction = InquiryOrderAction.Close;
                }
            }
        }

        /// <summary>
        /// 发生挂起通知事件
        /// </summary>
        /// <param name="inquiryOrder">询价单</param>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            
            // A held order locks the input controls and both buttons, without changing the button
            // actions.
            SetEnable(false);
            setbtn1Enable(false);
            setbtn2Enable(false);            
        }

        /// <summary>
        /// 发生撤销报价通知事件
        /// </summary>
        /// <param name="inquiryOrder">询价单</param>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            // After a withdrawal the inputs stay locked, but both buttons remain usable: btn1 as
            // Withdraw and btn2 as Close.
            SetEnable(false);
            setbtn1Enable(true);
            setbtn2Enable(true);

            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;

        }

        /// <summary>
        /// 接受新的报价通知事件
        /// </summary>
        /// <param name="inquiryOrder">询价单</param>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {

            // Only a FXCSwapOrder is handled, and the incoming order replaces the one held by
            // the panel.
            order = inquiryOrder as FXCSwapOrder;
            // For a swap order, the title is pushed out through ChangeTitle and the buttons switch
            // to Accept and Reject. The other-currency amount and the price boxes are then
            // recomputed from the new quote on the leg.
            if (order != null)
            {
                changeTitle();
                setbtn1Enable(true);
                setbtn2Enable(true);

                btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                btn2.InquiryOrderAction = InquiryOrderAction.Reject;

                // RefreshAmount1 derives the price from the leg's spot, margin and OffsetPoint
                // rather than from order.Price. That way the amounts follow the quote just
                // received.
                RefreshAmount1();
                InitNewPrice();
            }
        }

        /// <summary>
        /// 关闭通知事件
        /// </summary>
        /// <param name="inquiryOrder">询价单</param>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            // Any close code other than "9503" leaves only btn2 usable, as Close. The code "9503"
            // instead returns the panel to the editable Submit/Close state that initBtn also sets.
            if (inquiryOrder.Code != "9503")
            {
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(false);
                setbtn1Enable(false);
                setbtn2Enable(true);
            }
            else
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
                setbtn1Enable(true);
                setbtn2Enable(true);
            }
        }

        /// <summary>
        /// 超时通知事件
        /// </summary>
        /// <param name="inquiryOrder">询价单</param>
        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            // Re-opens the inputs and resets the actions to Submit and Close. The buttons' enabled
            // state is left as it was.
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            SetEnable(true);
        }

        /// <summary>
        /// 成交通知事件
        /// </summary>
        /// <param name="inquiryOrder">询价单</param>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            // Once the deal completes, btn1 turns into Print, which btn1_Click answers by opening
            // the SwapCM confirmation dialog.
            SetEnable(false);
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);
        }


        #endregion

        #region 构造方法
        /// <summary>
        /// 掉期提前交割接受方
        /// </summary>
        public TCSwapTakeUpUI()
        {
            // InitializeComponent must run first because the style handler writes to the controls
            // it creates. The handler is then called once directly, so colours match the skin that
            // is active at construction.
            InitializeComponent();

            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            LookAndFeel_StyleChanged(null, null);

            // Data loading does not happen on Load. It is started by the InquiryOrder setter
            // through cal.
            this.Load += new EventHandler(TCSwapTakeUpUI_Load);
        }

        /// <summary>
        /// Copies the original deal into the panel's fields, for orders not from the deal log. The
        /// original FarDate becomes lastDate, which serves as the upper limit in date validation
        /// and as the near date in setOrder. cal calls this after loadData, so the summary panel is
        /// already docked when SetDeal fills it.
        /// </summary>
        private void LoadData()
        {
            if (order != null)
            {
                if (order.IsFromDealLog == "Y")
                {
                }
                else
                {
                    NoSideSwap nos = order.NoSides[0];
                    dealID = order.Gid;
                    tradeDate = order.TradeDate;
                    lastDate = nos.FarDate;
                    lastTenor = nos.FarDateTenor;
                    amount1 = nos.FarAmount1;
                    amount2 = nos.FarAmount2;

                    // order.Price must hold a parsable decimal here; it becomes the all-in used
                    // for the remaining-amount arithmetic.
                    lastAllIn = decimal.Parse(order.Price);
                    lastRemain1 = nos.RemainLastQty;
                    lastRemain2 = nos.RemainCalLastQty;
                    // The symbol is split on "/". DealCCY "1" takes the left part and anything
                    // else takes the right part, so for "USD/CNY" with "1" the dealt currency is
                    // "USD".
                    dealCCY = nos.DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1];
                    dealtCcy = nos.DealCCY == "1" ? 1 : 2;                   

                    // The side handed to the summary is flipped: leg Side 1 is shown as "2", and
                    // any other side as "1".
                    summaryUI.SetDeal(dealID, tradeDate, lastDate, amount1, amount2, lastAllIn, order.Symbol, order.NoSides[0].Side == 1 ? "2" : "1", dealCCY);
                    // The summary's current amounts start at zero until an amount is typed.
                    summaryUI.SetDeal(decimal.Zero, decimal.Zero);

                    // The original Gid is kept in FatherExecId and then cleared. What is submitted
                    // later therefore carries the original id only as its father reference.
                    order.FatherExecId = order.Gid;
                    order.Gid = null;
                }
            }
        }

        #endregion

        #region 界面事件
        private void TCSwapTakeUpUI_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region 界面样式 及 交互控件
        /// <summary>
        /// 皮肤设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Skins whose name ends in "Dark" get white label and group text. Other skins get
            // black labels and blue group titles. The amount text and the title background are the
            // same in both cases.
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                inputAmount2.Properties.Appearance.ForeColor = Color.Black;

                lbType.Appearance.BackColor = Color.FromArgb(69, 189, 108);

                labelControl1.Appearance.ForeColor = Color.White;
                labelControl2.Appearance.ForeColor = Color.White;
                labelControl3.Appearance.ForeColor = Color.White;

                lbPair1.Appearance.ForeColor = Color.White;
                lbPair2.Appearance.ForeColor = Color.White;

                #region FWD group


                groupBox1.ForeColor = Color.White;
                groupBox2.ForeColor = Color.White;
                #endregion
            }
            else
            {
                inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                inputAmount2.Properties.Appearance.ForeColor = Color.Black;

                lbType.Appearance.BackColor = Color.FromArgb(69, 189, 108);

                labelControl1.Appearance.ForeColor = Color.Black;
                labelControl2.Appearance.ForeColor = Color.Black;
                labelControl3.Appearance.ForeColor = Color.Black;

                lbPair1.Appearance.ForeColor = Color.Black;
                lbPair2.Appearance.ForeColor = Color.Black;

                #region FWD group

                groupBox1.ForeColor = Color.Blue;
                groupBox2.ForeColor = Color.Blue;
                #endregion
            }
        }

        /// <summary>
        /// Puts the panel into its editable state with Submit and Close. It is used at the end of
        /// loadData and after a Close succeeds.
        /// </summary>
        private void initBtn()
        {
            SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// 设置控件可用性
        /// </summary>
        /// <param name="flag">标志</param>
        public void SetEnable(bool flag)
        {
            // When called from a thread other than the one that owns the control, the method
            // re-runs itself synchronously on the owning thread through the SimpleBool delegate.
            // It changes the input controls only; btn1 and btn2 have their own setters.
            if (this.InvokeRequired)
            {
                SimpleBool sb = new SimpleBool(SetEnable);
                this.Invoke(sb, flag);
            }
            else
            {
                txspotRate.Enabled = flag;
                txFwds.Enabled = flag;
                txAllin.Enabled = flag;
                btnRefresh.Enabled = flag;
                cobBoxType.Enabled = flag;

                InputDate.Enabled = flag;

                inputAmount1.Enabled = flag;
                inputAmount2.Enabled = flag;

                simpleButton1.Enabled = flag;
                simpleButton2.Enabled = flag;

            }
        }

        /// <summary>
        /// 设置按钮1可用性
        /// </summary>
        /// <param name="flag">标志</param>
        private void setbtn1Enable(bool flag)
        {
            // Same thread marshalling as SetEnable, applied to btn1 alone.
            if (this.InvokeRequired)
            {
                SimpleBool sb = new SimpleBool(setbtn1Enable);
                this.Invoke(sb, flag);
            }
            else
            {
                btn1.Enabled = flag;
            }
        }

        /// <summary>
        /// 设置按钮2可用性
        /// </summary>
        /// <param name="flag">标志</param>
        private void setbtn2Enable(bool flag)
        {
            // Same thread marshalling as SetEnable, applied to btn2 alone.
            if (this.InvokeRequired)
            {
                SimpleBool sb = new SimpleBool(setbtn2Enable);
                this.Invoke(sb, flag);
            }
            else
            {
                btn2.Enabled = flag;
            }
        }


        #endregion

        #region 界面样式及交互控件

        /// <summary>
        /// OrderHeight and OrderWidth are plain stored values; nothing in this class reads them.
        /// </summary>
        public int OrderHeight { get; set; }

        public int OrderWidth { get; set; }

        /// <summary>
        /// 获取货币对
        /// </summary>
        public string Pair
        {
            // The InquiryOrder getter creates an order when none is held, so this returns that
            // order's Symbol. Reading Pair can therefore create an empty order as a side effect.
            get
            {
                string contorlText = pair;
                if (InquiryOrder != null)
                {
                    contorlText = InquiryOrder.Symbol;
                }

                return contorlText;
            }
            set { pair = value; }
        }

        /// <summary>
        /// 订单是否可以被缩减只显示标题
        /// </summary>
        public bool CanSelected
        {
            get { return canSelected; }
            set { canSelected = value; }
        }

        /// <summary>
        /// 接受新的询价通知事件
        /// </summary>
        /// <param name="inquiryOrder">询价单</param>
        public void OnNew(IInquiryOrder inquiryOrder)
        {
        }
        /// <summary>
        /// 订单上的相关提示
        /// </summary>
        /// <param name="inquiryOrder"></param>
        /// <param name="tipsCode"></param>
        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
            // Only the tip code "9523" is acted on: it re-enables the inputs with Submit and
            // Close.
            if ("9523".Equals(tipsCode))
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
            }
        }
        /// <summary>
        /// 订单的参考属性
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            // The order is created on first read with one empty NoSideSwap leg, so code indexing
            // NoSides[0] finds a leg.
            get
            {
                if (order == null)
                {
                    order = new FXCSwapOrder();
                    order.NoSides = new List<NoSideSwap>();
                    NoSideSwap nos = new NoSideSwap();
                    order.NoSides.Add(nos);
                }

                return order;
            }
            set
            {
                // Anything that is not an FXCSwapOrder sets order to null. cal runs only when a
                // symbol is present, and cal performs the whole load, including service calls and
                // control updates.
                order = value as FXCSwapOrder;
                if (order != null && order.Symbol != null)
                {
                    cal();
                }
            }
        }

        /// <summary>
        /// The order of steps matters. symbolList must be filled before any Single lookup by
        /// symbol. setValueDateDic needs IYGTerm, ICalender and order.Symbol, and fills the SPOT
        /// date used by cal and setOrder. getDPS needs the symbol and supplies the divisors cal
        /// uses right after.
        /// </summary>
        private void loadData()
        {
            tableLayoutPanel2.Controls.Add(summaryUI);
            summaryUI.Dock = DockStyle.Fill;

            //加载当前货币对行情配置数据
            symbolList = IYGSymbolRtCache.selectAllSymbolOfPerssion();
            setValueDateDic();

            getDPS();
            initBtn();
        }

        private void getDPS()
        {
            // All four counts and Quotation are looked up by order.Symbol, so the symbol must be
            // set before this runs.
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);

            spotDps = "{0:N" + SpotDps + "}";
            fwdPointDps = "{0:N" + FwdPointDps + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps + "}";

            Quotation = IYGPair.GetQuotation(order.Symbol);
        }

        /// <summary>
        /// Builds the map from tenor short name to value date ("yyyy/MM/dd") and refills the combo
        /// from its keys. Dictionary.Add throws on a repeated short name, so the term list must not
        /// repeat one.
        /// </summary>
        private void setValueDateDic()
        {
            if (this.InvokeRequired)
            {
                Simple s = new Simple(setValueDateDic);
                this.Invoke(s);
            }
            else
            {
                ValueDateDic.Clear();
                yt = IYGTerm.GetTerms();

                #region 日期下拉选项
                // SPOT is guaranteed a key. If the terms lack it, it is added right after TOM,
                // else right after TOD, else before all other terms. For terms TOD, TOM, ON, 1W
                // without SPOT, the entries are TOD, TOM, SPOT, 1W.
                bool hasSpot = true;
                string tmp_dateField = "";
                if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    hasSpot = false;
                }
                if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    tmp_dateField = "TOM";
                }
                else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                {
                    tmp_dateField = "TOD";
                }
                else
                {
                    if (!hasSpot)
                    {
                        // This covers the case with no SPOT, TOM or TOD term: the SPOT date is
                        // added before the loop.
                        string SP = ValueDate(order.Symbol, "SPOT");
                        ValueDateDic.Add("SPOT", SP);
                    }
                }

                foreach (YgTerm dateField in yt)
                {
                    // TN, ON and SN never get an entry, so they cannot be picked in the combo or
                    // matched by the date box.
                    if (dateField.Shortname == "TN" || dateField.Shortname == "ON" || dateField.Shortname == "SN")
                    {
                        continue;
                    }
                    string sDate = ValueDate(order.Symbol, dateField.Shortname);
                    ValueDateDic.Add(dateField.Shortname, sDate);

                    if (dateField.Shortname == tmp_dateField)
                    {
                        if (!hasSpot)
                        {
                            string SP = ValueDate(order.Symbol, "SPOT");
                            ValueDateDic.Add("SPOT", SP);
                        }
                    }
                }
                // Items are cleared before refilling, so repeated loads do not duplicate entries.
                cobBoxType.Properties.Items.Clear();
                cobBoxType.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());
                #endregion
            }
        }
        /// <summary>
        /// 初始化价格与金额
        /// </summary>
        private void cal()
        {
            // Two paths. A deal-log order only displays its stored values. Any other order
            // triggers the full load, copies the deal, seeds the offset quotes from the far-leg
            // quotes and computes the displayed prices.
            NoSideSwap nos = order.NoSides[0];

            if (order.IsFromDealLog == "Y")
            {
                getDPS();
                setTitle();

                // Side 1 shows the ask spot; any other side shows the bid spot.
                txspotRate.Text = nos.Side == 1 ? change4(nos.AskSpot) : change4(nos.BidSpot);
                txFwds.Text = change4(nos.OffsetPoint);
                txAllin.Text = change4(decimal.Parse(order.Price));

                // Both flags are set so that neither the combo handler nor the date handler reacts
                // while the stored tenor and date are written.
                isInputDate = true;
                isSelected = true;
                cobBoxType.Text = nos.NearDateTenor;
                // The deal log stores NearDate as "yyyyMMdd". For example, "20140305" is shown as
                // "2014/03/05"; any other format makes ParseExact throw.
                InputDate.EditValue = DateTime.ParseExact(nos.NearDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                isInputDate = false;
                isSelected = false;


                // isEditAmount keeps the amount handlers from overwriting the stored near amounts
                // with converted values.
                isEditAmount = true;
                inputAmount1.EditValue = nos.NearAmount1.ToString();
                inputAmount2.EditValue = nos.NearAmount2.ToString();
                isEditAmount = false;
            }
            else
            {
                // loadData sets up the dates, decimals and buttons; LoadData copies the deal;
                // InitLable needs both to build the title and currency labels.
                loadData();
                LoadData();
                InitLable();

                // Only the dealt currency is pre-filled with its remaining amount. Because
                // isEditAmount is not set here, the amount change handler may derive the other
                // side.
                if (nos.DealCCY == "1")
                {
                    inputAmount1.Text = nos.RemainLastQty.ToString();
                }
                else
                {
                    inputAmount2.Text = nos.RemainCalLastQty.ToString();
                }
                // On this path FarDate must be "yyyy/MM/dd". The early date starts at the original
                // far date, which equals lastDate, so ValidateValues reports an error until an
                // earlier date is chosen.
                InputDate.EditValue = DateTime.ParseExact(nos.FarDate, "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);

                // Clears any error the programmatic writes above may have set, so the panel opens
                // without error icons.
                dxErrorProvider1.ClearErrors();
                ChangeBackColor();

                // The offset quotes are seeded crosswise. The offset ask forward point and spread
                // come from the bid far-leg values, and the offset bid ones from the ask far-leg
                // values.
                nos.offsetMKAskFwdPoint = nos.offsetAskFwdPoint = nos.BidForwardPoint2;
                nos.offsetMKBidFwdPoint = nos.offsetBidFwdPoint = nos.AskForwardPoint2;

                nos.offsetMKAskFwdSpread = nos.offsetAskFwdSpread = nos.BidFwdSpread2;
                nos.offsetBidFwdSpread = nos.offsetMKBidFwdSpread = nos.AskFwdSpread2;

                // The MK copies keep the quoted market values next to the working ones; getNewSpot
                // and getNewPoint later refresh both.
                nos.MKBidSpot = nos.BidSpot;
                nos.MKAskSpot = nos.AskSpot;

                nos.MKAskVolumeMargin = nos.AskVolumeMargin;
                nos.MKBidVolumeMargin = nos.BidVolumeMargin;

                nos.MKBidForwardPoint2 = nos.BidForwardPoint2;
                nos.MKAskForwardPoint2 = nos.AskForwardPoint2;

                nos.MKAskFwdSpread2 = nos.AskFwdSpread2;
                nos.MKBidFwdSpread2 = nos.BidFwdSpread2;

                // Powers of ten are built through Math.Pow and a string round-trip into decimal.
                // For example, FwdToAllinDps 4 gives pow 10000.
                decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal pow1 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

                // Side 2 takes bid spot plus bid margin and ask far points; the other side mirrors
                // this. For example, bid spot 6.1000, margin 5, pow1 10000, points 120 and spread
                // 3 with pow 10000 give a spot of 6.1005, Fwds of 123.0000 and an all-in of
                // 6.1128.
                if (nos.Side == 2)
                {
                    txspotRate.Text = change4(nos.MKBidSpot + (nos.MKBidVolumeMargin / pow1));
                    txFwds.Text = change4(nos.MKAskForwardPoint2 + nos.MKAskFwdSpread2);
                    txAllin.Text = change4(nos.MKBidSpot + (nos.MKBidVolumeMargin / pow1) + (nos.MKAskForwardPoint2 + nos.MKAskFwdSpread2) / pow);
                    // The forward figure shown is stored as OffsetPoint, which InitNewPrice,
                    // setPrice and RefreshAmount1 later read.
                    nos.OffsetPoint = nos.MKAskForwardPoint2 + nos.MKAskFwdSpread2;
                }
                else
                {
                    txspotRate.Text = change4(nos.MKAskSpot + (nos.MKAskVolumeMargin / pow1));
                    txFwds.Text = change4(nos.MKBidForwardPoint2 + nos.MKBidFwdSpread2);
                    txAllin.Text = change4(nos.MKAskSpot + (nos.MKAskVolumeMargin / pow1) + (nos.MKBidForwardPoint2 + nos.MKBidFwdSpread2) / pow);
                    nos.OffsetPoint = nos.MKBidForwardPoint2 + nos.MKBidFwdSpread2;
                }
                // The SPOT key always exists after setValueDateDic. TradeDate is reset to the
                // local date as "yyyyMMdd".
                order.TypeOfEvent = "0";
                nos.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
                order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// 格式化期限单元格
        /// </summary>
        /// <param name="dc">Decimal值</param>
        /// <returns>格式化后期限值</returns>
        private string change4(decimal? dc)
        {
            // Formats with four decimals and group separators in the current culture, for example
            // 6.1128 becomes "6.1128". A null value yields null.
            if (dc.HasValue)
                return dc.Value.ToString("N4");
            else return null;
        }

        /// <summary>
        /// Today's server date is turned into an integer such as 20140116 and passed with the pair,
        /// period and 2 to AdvanceDateSimple. The result is formatted "yyyy/MM/dd" with invariant
        /// culture, the form every ValueDateDic value takes.
        /// </summary>
        private string ValueDate(string pair, string period) //起息日
        {
            string valueDate = "";
            
            string today_Execute = "";
            today_Execute = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");

            valueDate = ICalender.AdvanceDateSimple(pair, int.Parse(today_Execute), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);

            return valueDate;
        }

        /// <summary>
        /// 接受新价格
        /// </summary>
        private void InitNewPrice()
        {
            // Shows the quoted spot plus margin, the leg's OffsetPoint, and all-in = spot +
            // OffsetPoint / 10^FwdToAllinDps. This is the same formula cal uses.
            if (this.InvokeRequired)
            {
                SimplePrice sp = new SimplePrice(InitNewPrice);
                this.Invoke(sp);
            }
            else
            {
                NoSideSwap nos = order.NoSides[0];

                decimal pow1 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

                txspotRate.Text = change4(nos.Side == 1 ? (nos.AskSpot + (nos.AskVolumeMargin / pow1)) : (nos.BidSpot + (nos.BidVolumeMargin / pow1)));
                txFwds.Text = change4(nos.OffsetPoint);
                txAllin.Text = change4((nos.Side == 1 ? (nos.AskSpot + (nos.AskVolumeMargin / pow1)) : (nos.BidSpot + (nos.BidVolumeMargin / pow1))) + nos.OffsetPoint / pow);
            }
        }

        /// <summary>
        /// 初始化界面标签
        /// </summary>
        private void InitLable()
        {
            // The currency labels take the two halves of the "/"-separated symbol; an empty symbol
            // leaves the designer defaults.
            if (this.InvokeRequired)
            {
                SimpleLable sl = new SimpleLable(InitLable);
                this.Invoke(sl);
            }
            else
            {
                lbType.Text = setTitle();
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    lbPair1.Text = order.Symbol.Split('/')[0];
                    lbPair2.Text = order.Symbol.Split('/')[1];
                }
            }
        }

        /// <summary>
        /// For example, "USD/CNY", Side 1 and near tenor "1M" give "提前交割:  USD/CNY  Buy/Sell  1M";
        /// any other side prints "Sell/Buy".
        /// </summary>
        private string setTitle()
        {
            NoSideSwap nos = order.NoSides[0];
            string text = string.Format("提前交割:  {0}  {1}  {2}", order.Symbol, nos.Side == 1 ? "Buy/Sell" : "Sell/Buy", nos.NearDateTenor);
            return text;
        }


        /// <summary>
        /// Raised by changeTitle with the one-line trade summary; no handler means no title change.
        /// </summary>
        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// 修改标题
        /// </summary>
        private void changeTitle()
        {
            // NearDate must be "yyyyMMdd" with at least eight characters. For example, NearDate
            // "20140305", Side 1, "USD/CNY", NearAmount1 1000 and tenor "1M" give "I Buy USD 1000
            // vs CNY @ 1M (2014/03/05)".
            string dt = order.NoSides[0].NearDate.Substring(0, 4) + "/" + order.NoSides[0].NearDate.Substring(4, 2) + "/" + order.NoSides[0].NearDate.Substring(6, 2);
            string val = string.Format("I {0} {1} {2} vs {3} @ {4} ({5})", order.NoSides[0].Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0], order.NoSides[0].NearAmount1.ToString(), order.Symbol.Split('/')[1], order.NoSides[0].NearDateTenor, dt);

            if (ChangeTitle != null)
            {
                ChangeTitle(val);
            }
        }

        /// <summary>
        /// 初始化期限数量
        /// </summary>
        private void InitAmount()
        {
            // Clears the dealt-currency choice and both amounts, and fixes both inputs at two
            // decimals while an order is held. If the first input is still empty, both end at "0".
            if (this.InvokeRequired)
            {
                SimpleAmount sa = new SimpleAmount(InitAmount);
                this.Invoke(sa, null);
            }
            else
            {
                //价格初始化，交易货币值初始化
                dealtCcy = 0;

                inputAmount1.EditValue = "";
                inputAmount2.EditValue = "";
                Invalidate();
                if (order != null)
                {
                    int signum = 2;
                    inputAmount1.Precision = (uint)signum;
                    inputAmount2.Precision = (uint)signum;
                }



                if (string.IsNullOrEmpty(inputAmount1.Text))
                {
                    inputAmount1.Text = "0";
                    inputAmount2.Text = "0";
                }
            }
        }
        /// <summary>
        /// 询价回应方报价及验证
        /// </summary>
        /// <returns>返回true/false</returns>
        public bool ValidateValues(bool flag)
        {
            // Returns true when something is wrong, and btn1_Click proceeds only on false. At
            // least one amount must be non-zero. The date must be earlier than the original
            // maturity and later than the current moment. Because that comparison includes the
            // time of day, today's date itself is rejected.
            bool isbigger = false;
            if (ValidateAmount(inputAmount1) || ValidateAmount(inputAmount2))
            {
                if (!string.IsNullOrEmpty(lastDate))
                {
                    // lastDate is normalised by stripping slashes and reinserting them, so both
                    // "20140416" and "2014/04/16" become "2014/04/16". It must have eight digits.
                    lastDate = lastDate.Replace("/", "");
                    if (lastDate != null)
                    {
                        lastDate = lastDate.Substring(0, 4) + "/" + lastDate.Substring(4, 2) + "/" + lastDate.Substring(6, 2);
                    }
                    if (DateTime.Parse(InputDate.EditValue.ToString()) >= DateTime.Parse(lastDate))
                    {
                        dxErrorProvider1.SetError(InputDate, "日期要小于原始交易到期日期");
                        isbigger = true;
                    }
                    else if (DateTime.Parse(InputDate.EditValue.ToString()) <= DateTime.Now)
                    {
                        dxErrorProvider1.SetError(InputDate, "日期要大于今天");
                        isbigger = true;
                    }
                }
            }
            else
            {
                // The message is looked up by the key "9518". Focus then goes to whichever
                // currency was last typed, if any.
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "9518");
                if (dealtCcy != 0)
                {
                    if (dealtCcy == 1)
                    {
                        inputAmount1.Focus();
                    }
                    else if (dealtCcy == 2)
                    {
                        inputAmount2.Focus();
                    }
                }

                isbigger = true;
            }


            return isbigger;
        }
        
        /// <summary>
        /// An empty text or a zero value fails. decimal.Parse throws on a value that is not
        /// numeric.
        /// </summary>
        private bool ValidateAmount(Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox)
        {
            return  !string.IsNullOrEmpty(inputBox.Text) && !decimal.Zero.Equals(decimal.Parse(inputBox.EditValue.ToString()));
        }

        /// <summary>
        /// 选择日期类型事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped when the date handler caused the change; "Broken", which that handler
            // writes, is therefore never looked up here. isSelected is set so the date box write
            // below does not run the date handler. The chosen tenor's date becomes the leg's
            // NearDate without slashes.
            if (!isInputDate)
            {
                isSelected = true;
                dxErrorProvider1.SetError(InputDate, "");

                string strKey = cobBoxType.Text.Trim();

                InputDate.EditValue = ValueDateDic[strKey];
                order.NoSides[0].NearDateTenor = strKey;
                order.NoSides[0].NearDate = ValueDateDic[strKey].Replace("/", "");
                lbType.Text = setTitle();
                if (!string.IsNullOrEmpty(lastDate))
                {
                    if (!first)
                    {
                        RefreshPrice();

                        lastDate = lastDate.Replace("/", "");
                        if (lastDate != null)
                        {
                            lastDate = lastDate.Substring(0, 4) + "/" + lastDate.Substring(4, 2) + "/" + lastDate.Substring(6, 2);
                        }
                        // Both checks run; if both hold, the second message is the one left on the
                        // date box.
                        if (DateTime.Parse(InputDate.EditValue.ToString()) >= DateTime.Parse(lastDate))
                        {
                            dxErrorProvider1.SetError(InputDate, "日期要小于原始交易到期日期");

                        }
                        if (DateTime.Parse(InputDate.EditValue.ToString()) <= DateTime.Now)
                        {
                            dxErrorProvider1.SetError(InputDate, "日期要大于今天");

                        }
                    }

                }
                isSelected = false;
            }
        }
        /// <summary>
        /// 日期输入框值改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {
            // Skipped when the combo handler set the date. The typed date is normalised to
            // "yyyy/MM/dd" and matched against the dictionary values; a match selects that tenor,
            // otherwise the tenor becomes "Broken". Parse errors are swallowed and leave the leg
            // unchanged from that point on.
            if (!isSelected)
            {
                isInputDate = true;
                dxErrorProvider1.SetError(InputDate, "");
                if (!string.IsNullOrEmpty(InputDate.Text))
                {
                    try
                    {
                        string str = DateTime.Parse(InputDate.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        order.NoSides[0].NearDate = str.Replace("/", "");
                        bool contains = false;
                        foreach (string key in ValueDateDic.Keys)
                        {
                            if (ValueDateDic[key].Equals(str))
                            {
                                cobBoxType.Text = key;
                                contains = true;
                                break;
                            }
                        }
                        if (!contains)
                        {
                            cobBoxType.Text = "Broken";
                        }
                        order.NoSides[0].NearDateTenor = cobBoxType.Text;
                        lbType.Text = setTitle();
                        if (!string.IsNullOrEmpty(lastDate))
                        {
                            if (!first)
                            {
                                RefreshPrice();
                                lastDate = lastDate.Replace("/", "");
                                if (lastDate != null)
                                {
                                    lastDate = lastDate.Substring(0, 4) + "/" + lastDate.Substring(4, 2) + "/" + lastDate.Substring(6, 2);
                                }
                                if (DateTime.Parse(InputDate.EditValue.ToString()) >= DateTime.Parse(lastDate))
                                {
                                    dxErrorProvider1.SetError(InputDate, "日期要小于原始交易到期日期");

                                }
                                if (DateTime.Parse(InputDate.EditValue.ToString()) <= DateTime.Now)
                                {
                                    dxErrorProvider1.SetError(InputDate, "日期要大于今天");

                                }
                            }

                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                isInputDate = false;
            }
        }

        

        /// <summary>
        /// 设置交易额和交易价格
        /// </summary>
        /// <param name="str1">交易额</param>
        /// <param name="str2">交易价格</param>
        void setDealDel(decimal str1, decimal str2)
        {
            // Marshals to the owning thread and passes the remaining amounts to the summary panel,
            // if one exists.
            if (this.InvokeRequired)
            {
                Simplestr stter = new Simplestr(setDealDel);
                this.Invoke(stter, str1, str2);
            }
            else
            {
                if (summaryUI != null)
                {
                    summaryUI.SetDeal(str1, str2);
                }

            }
        }

        /// <summary>
        /// 交易货币1值改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            // Typing the first currency makes it the dealt one and recomputes what would remain of
            // the original deal. When prices are unavailable the second amount is forced to "0".
            // Otherwise it becomes amount1 * order.Price / Quotation: 1000 at 6.1128 with
            // Quotation 1 gives 6112.8.
            if (!isEditAmount)
            {
                NoSideSwap qsos = order.NoSides[0];                
                dxErrorProvider1.ClearErrors();
                
                if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && qsos.Side == 2 ||
                    (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && qsos.Side == 1)
                {
                    // isEditAmount is set before writing the other input so its handler does not
                    // convert back.
                    isEditAmount = true;
                    qsos.DealCCY = "1";
                    dealtCcy = 1;

                    inputAmount2.Text = "0";
                    ChangeBackColor();
                    decimal rest1;
                    rest1 = 0;
                    decimal rest2;
                    rest2 = 0;
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {                        
                        // The remainder of the first currency is derived directly, and the second
                        // from it at the original all-in. For example, lastRemain1 5000 and an
                        // input of 1000 give rest1 4000 and rest2 = 4000 * lastAllIn / Quotation.
                        rest1 = lastRemain1 - decimal.Parse(inputAmount1.EditValue.ToString());
                        
                        rest2 = rest1 * lastAllIn / Quotation;
                        setDealDel(rest1, rest2);
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    // A negative remainder means more than the original deal has left; an error is
                    // then marked on that input.
                    if (rest1 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                    }
                    if (rest2 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");

                    }
                    isEditAmount = false;

                }
                else
                {
                    isEditAmount = true;
                    qsos.DealCCY = "1";

                    dealtCcy = 1;
                    ChangeBackColor();
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            decimal vl = decimal.Parse(order.Price);
                            inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * vl / Quotation).ToString();
                        }
                        else
                        {
                            inputAmount2.Text = "0";
                        }

                        decimal rest1;
                        rest1 = 0;
                        decimal rest2;
                        rest2 = 0;
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {                            
                            rest1= lastRemain1 - decimal.Parse(inputAmount1.EditValue.ToString());                            
                            rest2= rest1 * lastAllIn / Quotation;
                            setDealDel(rest1, rest2);
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (rest1 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                        }
                        if (rest2 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        inputAmount2.Text = "";
                    }
                    isEditAmount = false;
                }
            }
        }

        /// <summary>
        /// 交易货币2值改变事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {

            // Mirrors the first-currency handler with the second currency dealt. Remainders are
            // derived only when lastAllIn is non-zero. Otherwise both stay 0 and the summary is
            // not updated.
            if (!isEditAmount)
            {
                NoSideSwap qsos = order.NoSides[0];                
                dxErrorProvider1.ClearErrors();

                
                if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && qsos.Side == 2 ||
                    (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && qsos.Side == 1)
                {
                    isEditAmount = true;
                    qsos.DealCCY = "2";
                    dealtCcy = 2;

                    inputAmount1.Text = "0";
                    ChangeBackColor();
                    decimal rest1;
                    rest1 = 0;
                    decimal rest2;
                    rest2 = 0;
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if(lastAllIn != 0)
                        {
                            rest2 = lastRemain2 - decimal.Parse(inputAmount2.EditValue.ToString());
                            
                            // rest1 is rest2 divided by the original all-in. For example, rest2
                            // 24451.2 at lastAllIn 6.1128 gives 4000.
                            rest1 = rest2 / lastAllIn;
                            setDealDel(rest1, rest2);
                        }
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    if (rest1 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                    }
                    if (rest2 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");

                    }
                    isEditAmount = false;

                }
                else
                {
                    isEditAmount = true;
                    qsos.DealCCY = "2";
                    dealtCcy = 2;
                    ChangeBackColor();
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            decimal vl = decimal.Parse(order.Price);
                            // The first amount is amount2 / order.Price * Quotation: 6112.8 /
                            // 6.1128 * 1 gives 1000.
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / vl * Quotation).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                        decimal rest1;
                        rest1 = 0;
                        decimal rest2;
                        rest2 = 0;
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            if (lastAllIn != 0)
                            {
                                rest2 = lastRemain2 - decimal.Parse(inputAmount2.EditValue.ToString());
                                rest1 = rest2 / lastAllIn;
                                setDealDel(rest1, rest2);
                            }
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (rest1 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                        }
                        if (rest2 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        inputAmount1.Text = "";
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    isEditAmount = false;
                }
            }
        }
       









        /// <summary>
        /// 点击刷新按钮事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// btn2 acts on its current action. Close raises Close and restores the editable Submit
        /// state on code "0000". Reject raises Reject and, on "0000", leaves Withdraw and Close
        /// enabled. With no subscriber nothing happens.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
          
            CheckResult result = null;

            switch (this.btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (Close != null)
                    {
                        result = Close(order);
                        if (result.Code == "0000")
                        {
                            initBtn();                            
                        }
                    }
                    break;
                case InquiryOrderAction.Reject:
                    if (Reject != null)
                    {
                        result = Reject(order);

                        if (result.Code == "0000")
                        {

                            setbtn1Enable(true);
                            setbtn2Enable(true);

                            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;
            }

        }

       

        /// <summary>
        /// Nothing happens while ValidateValues reports a problem, even for Print. Print then opens
        /// the confirmation before the error-provider check; every other action stops if any error
        /// is marked. The typed amounts and derived rates are written to the leg before the action
        /// runs.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            CheckResult result = null;

            if (!ValidateValues(false))
            {
                if (InquiryOrderAction.Print == btn1.InquiryOrderAction)
                {
                    Brivalin.YG.Plugin.Trading.FX.Confirm.SwapCM kh = new Confirm.SwapCM();
                    kh.InquiryOrder = InquiryOrder;
                    kh.ShowDialog();
                    return;
                }
                else
                {
                    if (dxErrorProvider1.HasErrors)
                    {
                        return;
                    }
                }
                NoSideSwap nos = order.NoSides[0];

                // The amounts become both the far amounts and the new remaining quantities of the
                // leg.
                nos.FarAmount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                nos.FarAmount2 = decimal.Parse(inputAmount2.EditValue.ToString());
                nos.RemainLastQty = nos.FarAmount1;
                nos.RemainCalLastQty = nos.FarAmount2;

                decimal pow2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Side 1 uses ask spot plus ask margin, any other side bid. For example, 6.1000 +
                // 5 / 10000 = 6.1005.
                nos.spotRate = (nos.Side == 1 ?  (nos.AskSpot + (nos.AskVolumeMargin / pow2)) : 
                    (nos.BidSpot + (nos.BidVolumeMargin / pow2)));
                // fwdPoint uses the same side's forward points plus spread. fwdPoint2 uses the
                // opposite side's far-leg points plus spread.
                nos.fwdPoint = (nos.Side == 1 ? (nos.AskForwardPoint + nos.AskFwdSpread) : (nos.BidForwardPoint + nos.BidFwdSpread));
                nos.fwdPoint2 = (nos.Side == 1 ? (nos.BidForwardPoint2 + nos.BidFwdSpread2) : (nos.AskForwardPoint2 + nos.AskFwdSpread2));

                switch (this.btn1.InquiryOrderAction)
                {
                    case InquiryOrderAction.Submit:

                        if (Submit != null)
                        {
                            // setOrder fills symbol ids and dates before subscribers see the
                            // order. Only on code "0000" does the panel lock and offer Withdraw.
                            setOrder();
                            result = Submit(order);
                            if (result.Code == "0000")
                            {
                                SetEnable(false);
                                btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            }
                        }
                        break;
                    case InquiryOrderAction.Withdraw:
                        if (Withdraw != null)
                        {
                            result = Withdraw(order);
                            if (result.Code == "0000")
                            {
                                SetEnable(true);
                                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                            }
                        }
                        break;
                    case InquiryOrderAction.Accept:
                        if (Accept != null)
                        {
                            result = Accept(order);
                            if (result.Code == "0000")
                            {

                                setbtn1Enable(false);
                                setbtn2Enable(false);
                            }

                        }
                        break;
                    case InquiryOrderAction.Print:
                        Brivalin.YG.Plugin.Trading.FX.Confirm.SwapCM swapCM = new Confirm.SwapCM();
                        swapCM.InquiryOrder = InquiryOrder;
                        swapCM.ShowDialog();

                        break;
                }

            }
           
        }
        #endregion

        #region 价格刷新，后台计算
        /// <summary>
        /// 交易货币1按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // ALL fills the remaining quantity, and the change handler then derives the other
            // side.
            inputAmount1.Text = lastRemain1.ToString();
        }

        /// <summary>
        /// 交易货币2按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            inputAmount2.Text = lastRemain2.ToString();
        }

        /// <summary>
        /// 修改查询币种背景色及字体颜
        /// </summary>
        private void ChangeBackColor()
        {
            // The dealt currency's label and input get a pale-yellow highlight. The other input is
            // coloured by skin: dark grey with white text on "Dark" skins, white with black text
            // otherwise. The highlight applies only when the dealt input has text.
            if (dealtCcy != 0)
            {
                if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                {
                    lbPair1.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                    lbPair2.Appearance.BackColor = Color.FromName("#333333");
                    ////根据皮肤改变字体颜色
                    if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
                        lbPair1.ForeColor = Color.Black;
                        inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        inputAmount2.Properties.Appearance.ForeColor = Color.White;
                    }
                    else
                    {
                        inputAmount2.Properties.Appearance.BackColor = Color.White;
                        inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                    }

                }
                else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                {
                    lbPair2.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                    lbPair1.Appearance.BackColor = Color.FromName("#333333");
                    ////根据皮肤改变字体颜色
                    if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
                        lbPair2.ForeColor = Color.Black;
                        inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        inputAmount1.Properties.Appearance.ForeColor = Color.White;
                    }
                    else
                    {
                        inputAmount1.Properties.Appearance.BackColor = Color.White;
                        inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                    }
                }
            }
        }

        public void RefreshPrice()
        {
        }

        /// <summary>
        /// 协商价格，更新offsetPoint，offsetPx
        /// </summary>
        private void setOffsetPoint()
        {
            // With prices unavailable, OffsetPx becomes 0 and OffsetPoint null. Otherwise OffsetPx
            // is the quoted spot plus the opposite offset forward / pow. The gap to the original
            // all-in is turned into points and rounded to FwdPointDps, away from zero. The branch
            // is chosen by order.Side, not by the leg's side.
            NoSideSwap qsos = order.NoSides[0];

            if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && qsos.Side == 2 ||
                (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && qsos.Side == 1)
            {
                order.NoSides[0].OffsetPx = 0;
                order.NoSides[0].OffsetPoint = null;
            }
            else
            {


                decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());


                order.NoSides[0].OffsetPx = (qsos.Side != 1 ? (qsos.BidSpot.Value + qsos.offsetAskFwdPoint.Value / pow) : (qsos.AskSpot.Value + qsos.offsetBidFwdPoint.Value / pow));

                        if (order.Side == 2)
                        {
                            decimal tmp = lastAllIn - order.NoSides[0].OffsetPx.Value;
                            if (tmp > 0)
                            {
                                // For example, lastAllIn 6.1200 and OffsetPx 6.1150 give tmp
                                // 0.0050, or 50 points at pow 10000, so a BidForwardPoint of 120
                                // becomes 70. When tmp is not positive, the bid point is kept.
                                order.NoSides[0].OffsetPoint = decimal.Round(order.NoSides[0].BidForwardPoint.Value - (tmp * pow), FwdPointDps, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                order.NoSides[0].OffsetPoint = order.NoSides[0].BidForwardPoint;
                            }
                        }
                        else
                        {
                            decimal tmp = lastAllIn - order.NoSides[0].OffsetPx.Value;
                            if (tmp < 0)
                            {                                
                                // A negative gap raises the points. For example, lastAllIn 6.1100
                                // against 6.1150 gives tmp -0.0050, so AskForwardPoint 130 becomes
                                // 180.
                                order.NoSides[0].OffsetPoint = decimal.Round(order.NoSides[0].AskForwardPoint.Value - (tmp * pow), FwdPointDps, MidpointRounding.AwayFromZero);                    
                            }
                            else
                            {
                                order.NoSides[0].OffsetPoint = order.NoSides[0].AskForwardPoint;
                            }
                        }
            }            
        }

        /// <summary>
        /// 取点差报价
        /// </summary>
        private void getOffsetPrice()
        {
            // The quote date is the original tenor's date. For a "Broken" tenor it is today plus
            // the original term: tradeDate 20140116 and lastDate 20140416 give 90 days. That
            // branch needs both in "yyyyMMdd". Single throws unless exactly one term and one
            // symbol entry match.
            string Date;
            if (lastTenor != "Broken")
            {
                Date = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                int pd = (DateTime.ParseExact(lastDate, "yyyyMMdd", null) - DateTime.ParseExact(tradeDate, "yyyyMMdd", null)).Days;
                DateTime dt = DateTime.Now;
                dt = dt.AddDays(pd);
                Date = dt.ToString("yyyyMMdd");
            }

            PriceParas price = new PriceParas()
            {
                Date = Date,
                Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = true
            };

            ExtOfrPrice ofr = IExtPrice.GetNewPrice(price);

            NoSideSwap nos = order.NoSides[0];

            // The flags are cleared first. A null or invalid quote sets both, nulls the points and
            // zeroes the spreads.
            isOffsetAskFwdNAN = false;
            isOffsetBidFwdNAN = false;

            if (ofr != null)
            {
                if (ofr.IsValid)
                {                    
                    nos.offsetMKBidFwdPoint = ofr.Buy_Swppt_Num;
                    nos.offsetMKAskFwdPoint = ofr.Sell_Swppt_Num;
                    nos.offsetMKBidFwdSpread = nos.offsetBidFwdSpread = ofr.Buy_Spreed == null ? 0 : ofr.Buy_Spreed.Value;
                    nos.offsetMKAskFwdSpread = nos.offsetAskFwdSpread = ofr.Sell_Spreed == null ? 0 : ofr.Sell_Spreed.Value;                    
                    // Working point = market point + spread; a missing market point leaves it null
                    // and raises that side's flag.
                    nos.offsetBidFwdPoint = nos.offsetMKBidFwdPoint == null ? null : nos.offsetMKBidFwdPoint + nos.offsetMKBidFwdSpread;
                    nos.offsetAskFwdPoint = nos.offsetMKAskFwdPoint == null ? null : nos.offsetMKAskFwdPoint + nos.offsetMKAskFwdSpread;
                    if (nos.offsetBidFwdPoint == null)       isOffsetBidFwdNAN = true;
                    if (nos.offsetAskFwdPoint == null)       isOffsetAskFwdNAN = true;                                                          
                }
                else
                {
                    isOffsetAskFwdNAN = true;
                    isOffsetBidFwdNAN = true;
                    nos.offsetBidFwdPoint = null;
                    nos.offsetAskFwdPoint = null;
                    nos.offsetBidFwdSpread = nos.offsetMKBidFwdSpread = 0;
                    nos.offsetAskFwdSpread = nos.offsetMKAskFwdSpread = 0;
                    nos.offsetMKBidFwdPoint = null;
                    nos.offsetMKAskFwdPoint = null;                    
                }
            }
            else
            {
                isOffsetAskFwdNAN = true;
                isOffsetBidFwdNAN = true;
                nos.offsetBidFwdPoint = null;
                nos.offsetAskFwdPoint = null;
                nos.offsetBidFwdSpread = nos.offsetMKBidFwdSpread = 0;
                nos.offsetAskFwdSpread = nos.offsetMKAskFwdSpread = 0;
                nos.offsetMKBidFwdPoint = null;
                nos.offsetMKAskFwdPoint = null;                
            }        
        }

        /// <summary>
        /// Fetches the spot quote for the SPOT date and sets the working spot to market spot +
        /// spread / 10^PointToSpotDps. For example, 6.1000 with spread 5 at 4 decimals gives
        /// 6.1005. A null or invalid quote sets both spot flags and nulls the spots.
        /// </summary>
        private void getNewSpot()
        {
            NoSideSwap nos = order.NoSides[0];
            decimal pow1 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

            PriceParas price = new PriceParas()
            {
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = true
            };

            ExtOfrPrice ofr = IExtPrice.GetNewPrice(price);
            isBidNAN = false;
            isAskNAN = false;
            if (ofr != null)
            {
                if (ofr.IsValid)
                {
                    nos.MKBidSpot = ofr.Spot_Buy_Prc;
                    nos.MKAskSpot = ofr.Spot_Sell_Prc;

                    nos.BidVolumeMargin = nos.MKBidVolumeMargin = ofr.Buy_Spreed == null ? 0 : ofr.Buy_Spreed.Value;
                    nos.AskVolumeMargin = nos.MKAskVolumeMargin = ofr.Sell_Spreed == null ? 0 : ofr.Sell_Spreed.Value;

                    nos.BidSpot = nos.MKBidSpot == null ? null : nos.MKBidSpot + nos.MKBidVolumeMargin / pow1;
                    nos.AskSpot = nos.MKAskSpot == null ? null : nos.MKAskSpot + nos.MKAskVolumeMargin / pow1;

                    if (nos.BidSpot == null)                isBidNAN = true;
                    if (nos.AskSpot == null)                isAskNAN = true;
                }
                else
                {
                    isBidNAN = true;
                    isAskNAN = true;
                    nos.BidSpot = null;
                    nos.AskSpot = null;

                    nos.BidVolumeMargin = nos.MKBidVolumeMargin = 0;
                    nos.AskVolumeMargin = nos.MKAskVolumeMargin = 0;

                    nos.MKBidSpot = null;
                    nos.MKAskSpot = null;
                }
            }
            else
            {
                isBidNAN = true;
                isAskNAN = true;
                nos.BidSpot = null;
                nos.AskSpot = null;

                nos.BidVolumeMargin = nos.MKBidVolumeMargin = 0;
                nos.AskVolumeMargin = nos.MKAskVolumeMargin = 0;

                nos.MKBidSpot = null;
                nos.MKAskSpot = null;
            }
        }

        /// <summary>
        /// Fetches forward points for the leg's near date and tenor, with a null tenor for
        /// "Broken". The all-in prices use isBidNAN and isAskNAN, so getNewSpot must run first in
        /// the same refresh. For example, bid spot 6.1005 and bid points 123 at pow 10000 give a
        /// BidPrice of 6.1128.
        /// </summary>
        private void getNewPoint()
        {
            PriceParas price = new PriceParas()
            {
                Date = order.NoSides[0].NearDate,
                Tenor = order.NoSides[0].NearDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].NearDateTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = true
            };

            ExtOfrPrice ofr = IExtPrice.GetNewPrice(price);

            NoSideSwap nos = order.NoSides[0];
            
            isAskFwdNAN = false;
            isBidFwdNAN = false;

            if (ofr != null)
            {
                if (ofr.IsValid)
                {
                    nos.MKBidForwardPoint = ofr.Buy_Swppt_Num;
                    nos.MKAskForwardPoint = ofr.Sell_Swppt_Num;                                        
                    nos.BidFwdSpread = nos.MKBidFwdSpread = ofr.Buy_Spreed == null ? 0 : ofr.Buy_Spreed.Value;
                    nos.AskFwdSpread = nos.MKAskFwdSpread = ofr.Sell_Spreed == null ? 0 : ofr.Sell_Spreed.Value;
                    nos.BidForwardPoint = nos.MKBidForwardPoint == null ? null : nos.MKBidForwardPoint + nos.MKBidFwdSpread;
                    nos.AskForwardPoint = nos.MKAskForwardPoint == null ? null : nos.MKAskForwardPoint + nos.MKAskFwdSpread;

                    if (nos.BidForwardPoint == null) isBidFwdNAN = true;
                    if (nos.AskForwardPoint == null) isAskFwdNAN = true;

                    decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    if (!isBidNAN && !isBidFwdNAN)
                    {
                        nos.BidPrice = nos.BidSpot + nos.BidForwardPoint / pow;
                        nos.MKBidPrice = nos.MKBidSpot + nos.MKBidForwardPoint / pow;
                    }
                    else
                    {
                        nos.BidPrice = null;
                        nos.MKBidPrice = null;
                    }

                    if (!isAskNAN && !isAskFwdNAN)
                    {
                        nos.AskPrice = nos.AskSpot + nos.AskForwardPoint / pow;
                        nos.MKAskPrice = nos.MKAskSpot + nos.MKAskForwardPoint / pow;
                    }
                    else
                    {
                        nos.AskPrice = null;
                        nos.MKAskPrice = null;
                    }
                }
                else
                {
                    isBidFwdNAN = true;
                    isAskFwdNAN = true;
                    nos.BidForwardPoint= null;
                    nos.AskForwardPoint = null;
                    nos.BidFwdSpread= nos.MKBidFwdSpread = 0;
                    nos.AskFwdSpread = nos.MKAskFwdSpread = 0;
                    nos.MKBidForwardPoint = null;
                    nos.MKAskForwardPoint = null;
                    nos.BidPrice = null;
                    nos.AskPrice = null;
                    nos.MKBidPrice = null;
                    nos.MKAskPrice = null;
                }
            }
            else
            {
                isBidFwdNAN = true;
                isAskFwdNAN = true;
                nos.BidForwardPoint = null;
                nos.AskForwardPoint = null;
                nos.BidFwdSpread = nos.MKBidFwdSpread = 0;
                nos.AskFwdSpread = nos.MKAskFwdSpread = 0;
                nos.MKBidForwardPoint = null;
                nos.MKAskForwardPoint = null;
                nos.BidPrice = null;
                nos.AskPrice = null;
                nos.MKBidPrice = null;
                nos.MKAskPrice = null;
            }

        }

        /// <summary>
        /// With prices unavailable, all three boxes show "NA" and order.Price is emptied. Otherwise
        /// all-in is recomputed from the displayed four-decimal texts, for example "6.1005" +
        /// "123.0000" / 10000 gives 6.1128. That text becomes order.Price, which the amount
        /// handlers parse.
        /// </summary>
        private void setPrice()
        {
            if (this.InvokeRequired)
            {
                Simple spetter = new Simple(setPrice);
                this.Invoke(spetter);
            }
            else
            {
                NoSideSwap nos = order.NoSides[0];

                if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && nos.Side == 2 ||
                (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && nos.Side == 1)
                {
                    txspotRate.Text = "NA";
                    txFwds.Text = "NA";
                    txAllin.Text = "NA";
                    order.Price ="";
                }
                else
                {
                    txspotRate.Text = change4(nos.Side == 1 ? nos.AskSpot : nos.BidSpot);
                    txFwds.Text = change4(nos.OffsetPoint);
                    
                    decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    txAllin.Text = change4(decimal.Parse(txspotRate.Text) + decimal.Parse(txFwds.Text) / pow);
                    order.Price = txAllin.Text;

                    if (nos.Side == 1)
                    {
                        nos.AskAllIn = nos.AskSpot.Value + nos.OffsetPoint.Value / pow;
                    }
                    else
                    {
                        nos.BidAllIn = nos.BidSpot.Value + nos.OffsetPoint.Value / pow;
                    }
                }
            }
        }

        /// <summary>
        /// 计算交易货币金额
        /// </summary>
        private void RefreshAmount()
        {
            // Re-derives the non-dealt amount after a price change. With prices unavailable the
            // other side is set to "0". Otherwise it converts through order.Price and Quotation,
            // writing "0" for amount1 when the price is 0. isEditAmount is held so the writes do
            // not re-enter the handlers.
            if (this.InvokeRequired)
            {
                DelRefreshAmount s = new DelRefreshAmount(RefreshAmount);

                this.Invoke(s, null);
            }
            else
            {
                isEditAmount = true;
                
                if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && order.NoSides[0].Side == 2 ||
                    (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && order.NoSides[0].Side == 1)
                {
                    if (dealtCcy != 0)
                    {
                        if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            inputAmount2.Text = "0";
                        }
                        else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                        {
                            inputAmount1.Text = "0";
                        }
                    }
                    isEditAmount = false;
                }
                else
                {
                    if (dealtCcy != 0)
                    {
                        decimal vl = decimal.Parse(order.Price);
                        if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) *vl/Quotation).ToString();
                        }
                        else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                        {
                            if (vl != 0)
                            {
                                inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / vl * Quotation).ToString();
                            }
                            else
                            {
                                inputAmount1.Text = "0";
                            }
                        }
                    }
                    isEditAmount = false;
                }
            }
        }
        /// <summary>
        /// 计算交易货币金额
        /// </summary>
        private void RefreshAmount1()
        {
            // Like RefreshAmount, but the price is rebuilt from the leg: spot + margin / pow1 +
            // OffsetPoint / pow, for example 6.1005 + 123 / 10000 = 6.1128. Nothing is converted
            // while no currency has been typed.
            if (this.InvokeRequired)
            {
                DelRefreshAmount s = new DelRefreshAmount(RefreshAmount1);
                this.Invoke(s, null);               
            }
            else
            {


                NoSideSwap nos = order.NoSides[0];

                decimal pow1 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

                isEditAmount = true;
                if (dealtCcy != 0)
                {
                    decimal vl = decimal.Parse((nos.Side == 1 ? (nos.AskSpot + (nos.AskVolumeMargin / pow1) + nos.OffsetPoint / pow) :
                        (nos.BidSpot + (nos.BidVolumeMargin / pow1) + nos.OffsetPoint / pow)).ToString());
                    if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * vl / Quotation).ToString();
                    }
                    else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (vl != 0)
                        {
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / vl * Quotation).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                    }

                }
                isEditAmount = false;
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 组织提交或修改参数
        /// </summary>
        private void setOrder()
        {
            // Fills the leg for Submit. The original far date and tenor (lastDate, lastTenor)
            // become the near side. The chosen early date and the combo text become the far side.
            // The typed amounts become far amounts and remaining quantities.
            NoSideSwap nos = order.NoSides[0];

            nos.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();

            nos.SpotDate = ValueDateDic["SPOT"].Replace("/", "");

            nos.NearDate = lastDate.Replace("/", "");
            nos.NearDateTenor = lastTenor;
            nos.FarDate = DateTime.Parse(InputDate.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            nos.FarDateTenor = cobBoxType.Text;
            nos.FarAmount1 = decimal.Parse(inputAmount1.EditValue.ToString());
            nos.FarAmount2 = decimal.Parse(inputAmount2.EditValue.ToString());
            nos.RemainLastQty = nos.FarAmount1;
            nos.RemainCalLastQty = nos.FarAmount2;
        }
        #endregion

        #region 委托
        /// <summary>
        /// Delegate signatures used only to re-invoke the matching methods on the control's owning
        /// thread.
        /// </summary>
        private delegate void SimpleBool(bool flag);
        private delegate void Simple();
        private delegate void SimpleAmount();
        private delegate void SimpleLable();
        private delegate void SimplePrice();
        private delegate void DelRefreshAmount();
        private delegate void Simplestr(decimal str1, decimal str2);
        #endregion
    }
}
