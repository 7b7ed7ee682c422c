/*
 * Hosts a taker panel for extending an FX option: it loads an existing option order, or for a
 * deal-log order its parent deal, shows the original terms in a summary control, and lets the user
 * choose a new maturity, strike and partial amounts. Each of these changes reprices through the
 * option service. The InquiryOrder setter drives cal(), which fills the editors once per order
 * while the first flag is true. Editor handlers then write straight into the shared order's first
 * NoSides entry and keep the paired amount, premium and remaining quantities in step. Host
 * callbacks and the two action buttons switch btn1/btn2 between Submit, Withdraw, Accept, Reject,
 * Print and Close and raise the matching events, with result code "0000" treated as success.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Terms;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.Constants;
using Ats.Pingo.Utilites.UserManagement;
using System.Collections;
using Ats.Message;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.DealLog;
using DevExpress.XtraPrinting;
using Ats.Pingo.Common;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.Quariro.Utils.UI.UserControls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
#endregion

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Taker
{
    public partial class TOptExtensionUI : DevExpress.XtraEditors.XtraUserControl, ITakerPanel
    {


        #region 静态服务接口和参数

        /// <summary>
        /// 数据库的当前时间
        /// </summary>
        private static DateTime DBTime = new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks);

        private delegate void SimpleLable(object obj);

        /// <summary>
        /// Used only on the deal-log path of cal(), to look up the parent deal and convert it into
        /// an order, so it must be set before such an order is assigned.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.DealLog.FX.IDealLogBLLService IDealLogBLLService { get; set; }

        public Brivalin.DalreTor.Plugin.Trading.FXOptionTool.IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }

        /// <summary>
        /// Backing field for the option service that getTrade uses to advance the premium date and
        /// getQQFL uses to price both legs; it must be set before a normal order is loaded or
        /// edited.
        /// </summary>
        private IOptionBLLService ioptionBLLService;
        public IOptionBLLService IOptionBLLService
        {
            get
            {
                return ioptionBLLService;
            }
            set
            {
                ioptionBLLService = value;
            }
        }

        /// <summary>
        /// 界面高度
        /// </summary>
        private int orderHeight = 0;
        /// <summary>
        /// When option terms are attached, their height wins over the value stored through the
        /// setter.
        /// </summary>
        public int OrderHeight
        {
            get
            {
                int height = orderHeight;
                if (_currentOptionTerms != null)
                {
                    height = _currentOptionTerms.OrderHeight;
                }
                return height;
            }
            set
            {
                orderHeight = value;
            }
        }

        /// <summary>
        /// 界面宽度
        /// </summary>
        private int orderWidth = 0;
        /// <summary>
        /// Same rule as OrderHeight: the attached terms' width wins over the stored value.
        /// </summary>
        public int OrderWidth
        {
            get
            {
                int width = orderWidth;
                if (_currentOptionTerms != null)
                {
                    width = _currentOptionTerms.OrderWidth;
                }
                return width;
            }
            set
            {
                orderWidth = value;
            }
        }

        public List<IOptionTerms> OptionTermsList { get; set; }

        #endregion

        /// <summary>
        /// When non-null, supplies the panel size, the title for changeCurrentTitle and the
        /// delta-hedge step in OnComplete; nothing in this class assigns it, so those paths only
        /// act if it is set elsewhere.
        /// </summary>
        IOptionTerms _currentOptionTerms = null;
        /// <summary>
        /// lastQty, lastQty2, lastRemain1, lastRemain2, lastDate and lastPrice are a snapshot of
        /// the original deal, taken in cal(). The two remaining amounts cap the new amounts and
        /// feed the max buttons, and lastDate is the expiry of the unwind leg in getQQFL.
        /// </summary>
        decimal lastQty = 0;
        decimal lastQty2 = 0;
        decimal lastRemain1 = 0;
        decimal lastRemain2 = 0;
        string lastDate = "";
        string lastPrice = "";
        /// <summary>
        /// The single order that every handler reads and writes; almost all code indexes
        /// NoSides[0], so the order must carry at least one side.
        /// </summary>
        FXOptionOrder order = null;

        /// <summary>
        /// Summary of the original deal, filled by cal() and refreshed with new remaining amounts
        /// as the user types.
        /// </summary>
        Quariro.Utils.UI.UserControls.DealOPTSummaryUI summaryUI;

        public TOptExtensionUI()
        {
            // Controls must exist before the style hook, the button setup and the summary
            // insertion below touch them.
            InitializeComponent();
            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            LookAndFeel_StyleChanged(null, null);

            initBtn();
            // The summary is created in code and docked into tableLayoutPanel8, the row that the
            // designer leaves empty.
            summaryUI = new DealOPTSummaryUI();
            tableLayoutPanel8.Controls.Add(summaryUI);
            summaryUI.Dock = DockStyle.Fill;

            // Does nothing at construction unless option terms with an order are already attached.
            changeCurrentTitle();
        }

        /// <summary>
        /// Always passes; the real checks on amounts and errors run in btn1_Click before Submit is
        /// raised.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        #region chang the style
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Puts the panel into its starting state: inputs editable, both buttons enabled, btn1 set
        /// to Submit and btn2 to Close. A successful Close also restores this state.
        /// </summary>
        private void initBtn()
        {
            SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        #endregion


        /// <summary>
        /// 得到交易产品类型
        /// </summary>
        public string SecurityType
        {
            get
            {
                // Stamped on the default order that the InquiryOrder getter creates.
                return "OPTExtension";
            }
        }
        #region Membe Event
        /// <summary>
        /// 客户示例交易结构中的事件发生类型
        /// </summary>
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Accept;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Reject;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Submit;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Withdraw;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Close;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Exercised;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Expiry;


        #endregion

        /// <summary>
        /// OnExercised, OnChange, OnTimeOut, OnNew and OnTips take no action in this panel.
        /// </summary>
        public void OnExercised(IInquiryOrder inquiryOrder)
        {

        }

        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
        }


        /// <summary>
        /// Locks the inputs and both buttons; only a later callback such as OnWithDraw, OnNewPrice
        /// or OnClose turns them back on.
        /// </summary>
        public void OnHold(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(false);
            setbtn2Enable(false);
        }

        /// <summary>
        /// The inputs stay locked, but both buttons work again: btn1 can withdraw and btn2 can
        /// close.
        /// </summary>
        public void OnWithDraw(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
        }

        /// <summary>
        /// Any order that is not an FXOptionOrder is ignored. Otherwise it replaces the current
        /// order, and the buttons become Accept and Reject for the quoted price.
        /// </summary>
        public void OnNewPrice(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
            order = inquiryOrder as FXOptionOrder;
            if (order != null)
            {
                changeCurrentTitle();

                setbtn1Enable(true);
                setbtn2Enable(true);
                btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                btn2.InquiryOrderAction = InquiryOrderAction.Reject;

                // Shows the quote; tx2_EditValueChanged then normalises it to four decimals and
                // updates the premium amount.
                tx2.Text = order.Price;
            }
        }

        /// <summary>
        /// True until cal() finishes the first load of an order, and set back to true by OnClose.
        /// While it is true, cal() reloads everything and textEdit1_EditValueChanged ignores
        /// changes.
        /// </summary>
        bool first = true;
        /// <summary>
        /// Strike of the original deal, used to turn the remaining base amount into the remaining
        /// counter amount; typing a new strike does not change it.
        /// </summary>
        decimal lastStrikePrice = 0;

        /// <summary>
        /// Clears both amounts and re-arms the first flag, so the next order assigned is loaded
        /// fresh.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            first = true;
            inputAmount1.Text = "";
            inputAmount2.Text = "";
            // For every code except "9503" only btn2 (Close) stays active. Code "9503" returns the
            // panel to the editable Submit/Close state.
            if (inquiryOrder.Code != "9503")
            {
                btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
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
        /// Reads order.NoSides[0], so an order must already be set. A delta-hedged order also needs
        /// _currentOptionTerms, whose OnComplete runs first.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            //alter delta hedging
            if (order.NoSides[0].IsDeltaHedge)
            {
                _currentOptionTerms.OnComplete();
            }

            SetEnable(false);
            // After completion btn1 prints and btn2 closes, and the inputs stay locked.
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);
        }

        /// <summary>
        /// The InquiryOrder getter creates an order when none exists and never returns null, so
        /// this always returns that order's Symbol and the stored pair is not read. Reading Pair
        /// can also create the default order.
        /// </summary>
        public string Pair
        {
            get
            {
                string symbol = pair;
                if (InquiryOrder != null)
                {
                    symbol = InquiryOrder.Symbol;
                }
                return symbol;
            }
            set
            {
                pair = value;
            }
        }
        string pair;

        /// <summary>
        /// Stored and returned by CanSelected; nothing else in this class reads it.
        /// </summary>
        bool canSelected = true;

        /// <summary>
        /// Re-entrancy guard shared by the two amount handlers: each one writes the other box, and
        /// the flag stops the other handler from writing back while the first is still running.
        /// </summary>
        bool input = true;

        #region Member ITakerPannel

        /// <summary>
        /// Lazily builds a blank order with one empty side, so callers never see null. The getter
        /// and the setter both stamp TypeOfEvent "H".
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                if (order == null)
                {
                    order = new FXOptionOrder();

                    order.TypeOfEvent = "H";

                    order.SecurityType = SecurityType;

                    order.NoSides = new List<NoSideOption>();
                    NoSideOption noside = new NoSideOption();
                    order.NoSides.Add(noside);
                }
                return order;
            }
            // A null value is ignored. A non-null order replaces the current one and is loaded
            // into the editors through cal().
            set
            {
                if (value != null)
                {
                    order = value as FXOptionOrder;

                    order.TypeOfEvent = "H";

                    if (order != null)
                    {
                        cal();
                    }
                }
            }
        }

        /// <summary>
        /// Loads the current order into the panel and then refreshes the title. Deal-log orders are
        /// loaded on every call. Other orders are loaded only while first is true, so a second
        /// assignment only updates the title.
        /// </summary>
        private void cal()
        {
            if (order != null)
            {
                if (summaryUI != null)
                {
                    // Deal-log order: the original terms come from the parent deal found by
                    // FatherExecId, and the panel becomes read-only.
                    if (order.IsFromDealLog == "Y")
                    {
                        // When no deal matches, getOrdersByExecId returns an empty deal, and that
                        // empty deal is still converted and read below.
                        DalreTorFXDeal fatherDeal = getOrdersByExecId(order.FatherExecId);

                        FXOptionOrder fatherOrder = (FXOptionOrder)IDealLogBLLService.changeToIInquiryOrder(fatherDeal);
                        string strikeCcy = null;

                        strikeCcy = order.NoSides[0].StrikeCurrency;
                        labelControl4.Text = "期权费率(" + strikeCcy + "):";



                        // In this path the caps and remaining amounts come from the parent deal,
                        // not from the order itself.
                        lastQty = fatherOrder.NoSides[0].OrderQty;
                        lastQty2 = fatherOrder.NoSides[0].OrderQty2;
                        lastRemain1 = fatherOrder.NoSides[0].RemainLastQty;
                        lastRemain2 = fatherOrder.NoSides[0].RemainCalLastQty;
                        lastDate = fatherOrder.NoSides[0].MaturityMonthYear;
                        // The summary mixes parent values with the order's own FatherExecId,
                        // LastModifyDate and PutOrCall.
                        summaryUI.SetDeal(order.FatherExecId,
                            order.LastModifyDate,
                            lastDate,
                            lastQty,
                            lastQty2,
                            fatherOrder.NoSides[0].StrikePrice,
                            fatherOrder.Symbol,
                            fatherOrder.Side.ToString(),
                            decimal.Parse(fatherOrder.Price),
                            fatherOrder.NoSides[0].StrikeValue,
                            fatherOrder.NoSides[0].StrikeCurrency,
                            order.NoSides[0].PutOrCall,
                            fatherOrder.NoSides[0].UnderlyingCurrency
                            );
                        summaryUI.SetDeal(lastRemain1, lastRemain2);

                        if (order.Symbol != null)
                        {
                            // Row 1 holds the strike currency's amount, as in the normal path.
                            if (order.NoSides[0].StrikeCurrency == order.Symbol.Split('/')[0])
                            {
                                lbPair1.Text = order.Symbol.Split('/')[0].ToString();
                                lbPair2.Text = order.Symbol.Split('/')[1].ToString();
                            }
                            else
                            {
                                lbPair1.Text = order.Symbol.Split('/')[1].ToString();
                                lbPair2.Text = order.Symbol.Split('/')[0].ToString();
                            }
                        }

                        // Shows the stored maturity as it is; the normal path adds one day
                        // instead. MaturityMonthYear must be yyyyMMdd or ParseExact throws.
                        InputDate.Text = DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
                        tx1.Text = order.NoSides[0].StrikeValue.ToString("N2");
                        tx2.Text = order.Price;
                        inputAmount1.Text = order.NoSides[0].OrderQty.ToString("N2");
                        inputAmount2.Text = order.NoSides[0].OrderQty2.ToString("N2");

                        // Every editor is disabled, and all the change handlers return early for
                        // deal-log orders, so nothing shown here can alter the order.
                        InputDate.Enabled = false;
                        tx1.Enabled = false;
                        tx2.Enabled = false;
                        inputAmount1.Enabled = false;
                        inputAmount2.Enabled = false;
                        simpleButton1.Enabled = false;
                        simpleButton2.Enabled = false;
                        // decimal.ToString never yields null, so this always shows the strike.
                        textEdit1.Text = order.NoSides[0].StrikePrice.ToString() == null ? "" : order.NoSides[0].StrikePrice.ToString();
                        mdtInputDateEx1.Text = DateTime.ParseExact(order.NoSides[0].PremiumDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
                    }
                    else
                    {
                        if (first)
                        {
                            string strikeCcy = null;

                            strikeCcy = order.NoSides[0].StrikeCurrency;
                            labelControl4.Text = "期权费率(" + strikeCcy + "):";

                            // Snapshot of the order's own terms. These become the caps, the unwind
                            // expiry and the conversion strike for later edits.
                            lastQty = order.NoSides[0].OrderQty;
                            lastQty2 = order.NoSides[0].OrderQty2;
                            lastRemain1 = order.NoSides[0].RemainLastQty;
                            lastRemain2 = order.NoSides[0].RemainCalLastQty;
                            lastDate = order.NoSides[0].MaturityMonthYear;
                            lastPrice = order.Price;
                            lastStrikePrice = order.NoSides[0].StrikePrice;
                            summaryUI.SetDeal(
                                order.FatherExecId,
                                order.LastModifyDate,
                                order.NoSides[0].MaturityMonthYear,
                                order.NoSides[0].OrderQty,
                                order.NoSides[0].OrderQty2,
                                order.NoSides[0].StrikePrice,
                                order.Symbol,
                                order.Side.ToString(),
                                decimal.Parse(order.Price),
                                order.NoSides[0].StrikeValue,
                                order.NoSides[0].StrikeCurrency,
                                order.NoSides[0].PutOrCall,
                                order.NoSides[0].UnderlyingCurrency
                                );

                            summaryUI.SetDeal(lastRemain1, lastRemain2);

                            // Row 1 always holds the strike-currency amount. With "USD/CNY" and
                            // strike currency USD, lbPair1 shows USD and lbPair2 shows CNY; with
                            // strike currency CNY the two are swapped.
                            if (order.Symbol != null)
                            {
                                if (order.NoSides[0].StrikeCurrency == order.Symbol.Split('/')[0])
                                {
                                    lbPair1.Text = order.Symbol.Split('/')[0].ToString();
                                    lbPair2.Text = order.Symbol.Split('/')[1].ToString();
                                }
                                else
                                {
                                    lbPair1.Text = order.Symbol.Split('/')[1].ToString();
                                    lbPair2.Text = order.Symbol.Split('/')[0].ToString();
                                }
                            }

                            // Suggests a new maturity one day after the original, so 20140120 is
                            // shown as 2014/01/21. lastDate already holds the original date at
                            // this point, so repricing from this date uses the old expiry for the
                            // unwind leg.
                            InputDate.Text = DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).AddDays(1).ToString("yyyy/MM/dd");
                            tx1.Text = order.NoSides[0].StrikeValue.ToString("N2");
                            tx2.Text = order.Price;
                            // Fills PremiumDate before mdtInputDateEx1 shows it below; swapping
                            // the two steps would show the old date.
                            getTrade();

                            mdtInputDateEx1.Text = DateTime.ParseExact(order.NoSides[0].PremiumDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
                            // Set while first is still true, so textEdit1_EditValueChanged returns
                            // without repricing; first is cleared only after this line.
                            textEdit1.Text = order.NoSides[0].StrikePrice.ToString() == null ? "" : order.NoSides[0].StrikePrice.ToString();
                            first = false;
                        }
                    }
                }

                // Title placeholders are symbol, Buy/Sell, quantity, currency, Put/Call, an empty
                // price and the maturity, giving for example "... USD/CNY Buy 1000000 USD Call @
                // (2014/01/21) ".
                this.changeTitle(string.Format("调整到期日: {0} {1} {4} {5} {2} @ {6} ({3}) "
                    , new object[]
                            { order.Symbol
                            , order.Side == 1 ? "Buy" : "Sell"
                            , order.NoSides[0].PutOrCall == "P" ? "Put" : "Call"
                            , DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy/MM/dd")
                            , order.NoSides[0].OrderQty
                            , order.NoSides[0].Currency
                            ,""
                            }));
            }
        }

        /// <summary>
        /// 获取交易日期
        /// </summary>
        private void getTrade()
        {
            // The server trade date has its dashes removed ("2014-01-16" becomes 20140116). The
            // option service advances it by "2D" for the symbol, and the result is stored as
            // PremiumDate in yyyyMMdd form.
            string tradeDate = CommonServer.GetTradeDate();
            tradeDate = tradeDate.Replace("-", "");
            if (order != null)
            {
                order.NoSides[0].PremiumDate = this.IOptionBLLService.AdvanceDate(order.Symbol, int.Parse(tradeDate), "2D").ToString("yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// Marshals to the UI thread through Invoke when called from another thread, then enables
        /// or disables btn1; setbtn2Enable does the same for btn2.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleBool sb = new Ats.Foundation.Utils.SimpleBool(setbtn1Enable);
                this.Invoke(sb, new object[] { flag });
            }
            else
            {
                btn1.Enabled = flag;
            }
        }

        private void setbtn2Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleBool sb = new Ats.Foundation.Utils.SimpleBool(setbtn2Enable);
                this.Invoke(sb, new object[] { flag });
            }
            else
            {
                btn2.Enabled = flag;
            }
        }

        public void OnTimeOut(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
        }

        public void OnNew(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
        }

        public void OnTips(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder, string tipsCode)
        {
        }


        /// <summary>
        /// Toggles every user-editable input at once and marshals to the UI thread like the button
        /// setters. tx1 (read-only) and mdtInputDateEx1 are left untouched.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleBool sb = new Ats.Foundation.Utils.SimpleBool(SetEnable);
                this.Invoke(sb, new object[] { flag });
            }
            else
            {
                InputDate.Enabled = flag;
                inputAmount1.Enabled = flag;
                inputAmount2.Enabled = flag;
                tx2.Enabled = flag;
                textEdit1.Enabled = flag;
                simpleButton1.Enabled = flag;
                simpleButton2.Enabled = flag;
            }
        }
        #endregion

        #region change xtratitle
        /// <summary>
        /// 改变标题栏代理
        /// </summary>
        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// 改变标题
        /// </summary>
        /// <param name="str"></param>
        private void changeTitle(string str)
        {
            // The header label is updated only when something subscribes to ChangeTitle; without a
            // subscriber the title text is dropped.
            if (this.ChangeTitle != null)
            {
                this.ChangeTitle(str);
                setTitle(str);
            }
        }

        /// <summary>
        /// 设置标题栏
        /// </summary>
        /// <param name="str"></param>
        private void setTitle(string str)
        {
            // Re-invokes itself on the UI thread when needed before writing labelControl3.
            if (this.InvokeRequired)
            {
                Action<string> sb = new Action<string>(setTitle);
                this.Invoke(sb, new object[] { str });
            }
            else
            {
                labelControl3.Text = str;
            }
        }

        /// <summary>
        /// Uses the attached terms' own title; it does nothing until terms holding an order are
        /// set.
        /// </summary>
        private void changeCurrentTitle()
        {
            if (this._currentOptionTerms != null && this._currentOptionTerms.FXOptionOrder != null)
                this.changeTitle(this._currentOptionTerms.Title);
        }
        #endregion

        #region Button Click Event
        /// <summary>
        /// btn2 either closes or rejects, depending on the action it currently carries. If the
        /// matching event has no handler, nothing happens and the buttons keep their state.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            switch (this.btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (this.Close != null)
                    {
                        result = this.Close(this.order);
                        if (result.Code == "0000")
                        {
                            // A successful close returns the panel to its fresh Submit/Close
                            // state.
                            initBtn();
                        }
                    }
                    break;
                case InquiryOrderAction.Reject:
                    if (this.Reject != null)
                    {
                        result = this.Reject(this.order);
                        if (result.Code == "0000")
                        {
                            // After a successful reject the order can still be withdrawn with btn1
                            // or closed with btn2.
                            setbtn1Enable(true);
                            setbtn2Enable(true);
                            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw;
                            this.btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// btn1 submits, withdraws or accepts, depending on its current action; Print is not
        /// handled here.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            switch (this.btn1.InquiryOrderAction)
            {
                case InquiryOrderAction.Submit:
                    if (this.Submit != null)
                    {
                        try
                        {
                            // Both amounts must be non-empty and non-zero; otherwise message
                            // "9518" is shown and break leaves the switch without submitting.
                            if (ValidateAmount(inputAmount1) && ValidateAmount(inputAmount2))
                            {
                            }
                            else
                            {
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "9518");
                                break;
                            }
                            // Any error set by the amount or date handlers, such as an amount over
                            // the remaining cap, silently blocks the submit.
                            if (this.dxErrorProvider1.HasErrors || this.dxErrorProvider2.HasErrors)
                            {
                                break;
                            }


                            // The remaining fields are overwritten with the order's own quantities
                            // just before the order is raised through Submit.
                            order.NoSides[0].RemainLastQty = order.NoSides[0].OrderQty;
                            order.NoSides[0].RemainCalLastQty = order.NoSides[0].OrderQty2;
                            result = this.Submit(this.order);
                            if (result.Code == "0000")
                            {
                                // On success the inputs lock and btn1 turns into Withdraw for the
                                // pending order.
                                SetEnable(false);
                                this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw;
                            }
                        }
                        catch (Exception ex)
                        {
                            Brivalin.Common.LogHelper.Info(ex.Message);
                        }

                    }
                    break;
                case InquiryOrderAction.Withdraw:
                    if (this.Withdraw != null)
                    {
                        result = this.Withdraw(this.order);
                        if (result.Code == "0000")
                        {
                            // A successful withdraw unlocks the inputs and btn1 can submit again.
                            SetEnable(true);
                            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
                        }
                    }
                    break;
                case InquiryOrderAction.Accept:
                    if (this.Accept != null)
                    {
                        result = this.Accept(this.order);
                        if (result.Code == "0000")
                        {
                            // Once accepted, both buttons stay off until a host callback such as
                            // OnComplete or OnClose changes them.
                            setbtn1Enable(false);
                            setbtn2Enable(false);
                        }
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 刷新显示的报价
        /// </summary>
        public void RefreshPrice()
        {

        }

        public Boolean CanSelected
        {
            get { return canSelected; }
            set { this.canSelected = value; }
        }

        /// <summary>
        /// New maturity: derives the delivery date, reprices the extension and updates the premium
        /// and the title. Deal-log orders are skipped, and an empty or unparsable date changes
        /// nothing.
        /// </summary>
        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {
            if (order != null && order.IsFromDealLog == "Y")
                return;

            dxErrorProvider2.ClearErrors();

            DateTime maturityMonthYear = DateTime.Now;
            if (InputDate.EditValue == null || string.IsNullOrEmpty(InputDate.EditValue.ToString()))
            {

            }
            else if (DateTime.TryParse(InputDate.EditValue.ToString(), out maturityMonthYear))
            {
                order.NoSides[0].MaturityMonthYear = DateTime.Parse(InputDate.EditValue.ToString()).ToString("yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo);

                //DATE+2工作日
                if (CommonServer.IsHoliday(order.Symbol, Convert.ToInt32(DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).AddDays(2).ToString("yyyyMMdd"))))
                {
                    //DATE+3工作日
                    if (CommonServer.IsHoliday(order.Symbol, Convert.ToInt32(DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).AddDays(3).ToString("yyyyMMdd"))))
                    {
                        order.NoSides[0].DeliveryDate = DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).AddDays(4).ToString("yyyyMMdd");
                    }
                    else
                    {
                        order.NoSides[0].DeliveryDate = DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).AddDays(3).ToString("yyyyMMdd");
                    }
                }
                else
                {
                    order.NoSides[0].DeliveryDate = DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).AddDays(2).ToString("yyyyMMdd");
                }
                // getQQFL sets order.Price and the Greeks, and the price is shown before the
                // premium is derived from it.
                getQQFL();
                tx2.Text = order.Price;
                // Premium is price times base amount, rounded half away from zero to two places:
                // 0.0125 × 1,000,000 gives 12500.00.
                order.NoSides[0].StrikeValue = Math.Round((decimal.Parse(order.Price) * order.NoSides[0].OrderQty), 2, MidpointRounding.AwayFromZero);
                tx1.Text = order.NoSides[0].StrikeValue.ToString("N2");


                this.changeTitle(string.Format("调整到期日: {0} {1} {4} {5} {2} @ {6} ({3}) "
                    , new object[]
                            { order.Symbol
                            , order.Side == 1 ? "Buy" : "Sell"
                            , order.NoSides[0].PutOrCall == "P" ? "Put" : "Call"
                            , DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy/MM/dd")
                            , order.NoSides[0].OrderQty
                            , order.NoSides[0].Currency
                            ,""
                            }));

            }
        }

        /// <summary>
        /// Prices the extension as two legs. The first leg unwinds the original option at its old
        /// expiry (lastDate) with the direction flipped. The second leg is the same option at the
        /// new maturity. The signed sum of the two legs becomes order.Price, and the Greeks come
        /// from the new leg.
        /// </summary>
        private void getQQFL()
        {
            FxArguments arg = getPo();
            arg.ExpiryDate = this.lastDate;

            // Flipping the direction makes the first leg the opposite trade to the original.
            if (arg.DealDirection == DealDirection.Sell)
            {
                arg.DealDirection = DealDirection.Buy;
            }
            else if (arg.DealDirection == DealDirection.Buy)
            {
                arg.DealDirection = DealDirection.Sell;
            }
            List<CCYMkrt> mackertDTO = this.IOptionBLLService.getCCYMark(arg, new FxGreeks());
            decimal Bid = 0;
            // Sign rule for the unwind leg: for a sell order (Side 2) its bid counts negative,
            // otherwise its ask counts positive.
            if (order.Side == 2)
            {
                Bid = -mackertDTO[0].Bid;
            }
            else
            {
                Bid = mackertDTO[0].Ask;
            }

            decimal Ask = 0;
            List<CCYMkrt> mackertDTO1 = this.IOptionBLLService.getCCYMark(getPo(), new FxGreeks());
            // For the new leg, a buy order (Side 1) takes its bid negative, otherwise its ask
            // positive. For a buy with an unwind ask of 0.0200 and a new bid of 0.0300, the price
            // is 0.0200 − 0.0300 = -0.0100.
            if (order.Side == 1)
            {
                Ask = -mackertDTO1[0].Bid;
            }
            else
            {
                Ask = mackertDTO1[0].Ask;
            }
            // lastPrice starts as "" and is set from order.Price, so the else branch runs only
            // when the original price was null; in that case only the new leg is charged.
            if (lastPrice != null)
            {
                order.Price = (Bid + Ask).ToString("N4");
            }
            else
            {
                order.Price = Ask.ToString("N4");
            }

            order.NoSides[0].delta = mackertDTO1[0].Delta.ToString("N4");
            // Gamma and vega are negated when the order is not a buy; delta, theta and both rhos
            // keep the pricer's sign.
            order.NoSides[0].gamma = order.Side == 1 ? mackertDTO1[0].Gamma.ToString("N4") : (-mackertDTO1[0].Gamma).ToString("N4");
            order.NoSides[0].theta = mackertDTO1[0].Theta.ToString("N4");
            order.NoSides[0].vega = order.Side == 1 ? mackertDTO1[0].Vega.ToString("N4") : (-mackertDTO1[0].Vega).ToString("N4");
            order.NoSides[0].rhod = mackertDTO1[0].Rho_d.ToString("N4");
            order.NoSides[0].rhof = mackertDTO1[0].Rho_f.ToString("N4");
            // Rates are rounded half away from zero to six places and volatility to four places
            // before they are stored on the side.
            order.NoSides[0].InterestRd = Math.Round(Convert.ToDecimal(mackertDTO1[0].InterestRd), 6, MidpointRounding.AwayFromZero);
            order.NoSides[0].InterestRf = Math.Round(Convert.ToDecimal(mackertDTO1[0].InterestRf), 6, MidpointRounding.AwayFromZero);
            order.NoSides[0].Volatility = Math.Round(mackertDTO1[0].Volatility, 4, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Base amount typed: sets OrderQty, derives the counter amount and the remaining amounts,
        /// reprices the premium and flags any amount over the remaining cap.
        /// </summary>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            if (order != null && order.IsFromDealLog == "Y")
                return;

            if (input)
            {
                input = false;
                dxErrorProvider1.ClearErrors();
                decimal amount = 0;

                if (decimal.TryParse(inputAmount1.EditValue.ToString(), out amount))
                {
                    order.NoSides[0].OrderQty = amount;

                    // Remaining base amount after this extension, from the snapshot: a cap of
                    // 3,000,000 and an input of 1,000,000 leave 2,000,000.
                    order.NoSides[0].RemainLastQty = lastRemain1 - order.NoSides[0].OrderQty;

                    // With the strike currency as base, the counter amount is base times strike;
                    // otherwise it is base divided by strike. At a strike of 6.10, 1,000,000 gives
                    // 6,100,000.00, and the remaining 2,000,000 at the original strike gives
                    // 12,200,000.
                    if (order.NoSides[0].StrikeCurrency == order.Symbol.Split('/')[0])
                    {
                        this.inputAmount2.Text = (order.NoSides[0].OrderQty * order.NoSides[0].StrikePrice).ToString("N2");
                        order.NoSides[0].RemainCalLastQty = order.NoSides[0].RemainLastQty * lastStrikePrice;
                    }
                    else
                    {
                        this.inputAmount2.Text = (order.NoSides[0].OrderQty / order.NoSides[0].StrikePrice).ToString("N2");
                        order.NoSides[0].RemainCalLastQty = order.NoSides[0].RemainLastQty / lastStrikePrice;

                    }

                    // Read back from the formatted box, so OrderQty2 holds the two-decimal value
                    // the user sees.
                    order.NoSides[0].OrderQty2 = decimal.Parse(inputAmount2.EditValue.ToString());

                    order.NoSides[0].StrikeValue = Math.Round((decimal.Parse(order.Price) * order.NoSides[0].OrderQty), 2, MidpointRounding.AwayFromZero);
                    tx1.Text = order.NoSides[0].StrikeValue.ToString("N2"); ;
                    summaryUI.SetDeal(order.NoSides[0].RemainLastQty, order.NoSides[0].RemainCalLastQty);

                }
                else
                {
                    // Clearing the box clears the other amount too and shows the snapshot
                    // remaining amounts again. The order's quantities keep their last values.
                    if (string.IsNullOrEmpty(inputAmount1.EditValue.ToString()))
                    {
                        inputAmount2.EditValue = "";
                        summaryUI.SetDeal(lastRemain1, lastRemain2);
                    }
                }

                // The remaining checks use whatever values are on the order, including values left
                // over when this input did not parse.
                if (order.NoSides[0].RemainLastQty < 0)
                {
                    this.dxErrorProvider1.SetError(inputAmount1, "超过最大购买量!");
                }
                if (order.NoSides[0].RemainCalLastQty < 0)
                {
                    this.dxErrorProvider1.SetError(inputAmount2, "超过最大购买量!");
                }

                this.changeTitle(string.Format("调整到期日: {0} {1} {4} {5} {2} @ {6} ({3}) "
                    , new object[]
                            { order.Symbol
                            , order.Side == 1 ? "Buy" : "Sell"
                            , order.NoSides[0].PutOrCall == "P" ? "Put" : "Call"
                            , DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy/MM/dd")
                            , order.NoSides[0].OrderQty
                            , order.NoSides[0].Currency
                            ,""
                            }));
                // Released only at the end, so the nested change on inputAmount2 above did not run
                // its own logic.
                input = true;
            }
        }

        /// <summary>
        /// Counter amount typed: the mirror of inputAmount1_EditValueChanged. It derives the base
        /// amount from the counter amount and then recomputes the remaining amounts from the base
        /// amount.
        /// </summary>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (order != null && order.IsFromDealLog == "Y")
                return;

            if (input)
            {
                input = false;
                dxErrorProvider1.ClearErrors();
                decimal amount = 0;
                if (decimal.TryParse(inputAmount2.EditValue.ToString(), out amount))
                {
                    order.NoSides[0].OrderQty2 = amount;

                    // With the strike currency as base, the base amount is counter divided by
                    // strike: 6,100,000 at 6.10 gives 1,000,000.00.
                    if (order.NoSides[0].StrikeCurrency == order.Symbol.Split('/')[0])
                    {
                        this.inputAmount1.Text = (order.NoSides[0].OrderQty2 / order.NoSides[0].StrikePrice).ToString("N2");
                    }
                    else
                    {
                        this.inputAmount1.Text = (order.NoSides[0].OrderQty2 * order.NoSides[0].StrikePrice).ToString("N2");
                    }

                    // The rounded base amount shown in the box becomes OrderQty, so the remaining
                    // amounts and the premium follow the displayed figure.
                    order.NoSides[0].OrderQty = decimal.Parse(inputAmount1.EditValue.ToString());

                    order.NoSides[0].RemainLastQty = lastRemain1 - order.NoSides[0].OrderQty;


                    // Same conversion as the base handler: multiply by the original strike when
                    // the strike currency is base, otherwise divide.
                    order.NoSides[0].RemainCalLastQty = order.NoSides[0].StrikeCurrency == order.Symbol.Split('/')[0] ? order.NoSides[0].RemainLastQty * lastStrikePrice : order.NoSides[0].RemainLastQty / lastStrikePrice;
                    ;

                    order.NoSides[0].StrikeValue = Math.Round((decimal.Parse(order.Price) * order.NoSides[0].OrderQty), 2, MidpointRounding.AwayFromZero);
                    tx1.Text = order.NoSides[0].StrikeValue.ToString("N2"); ;
                    summaryUI.SetDeal(order.NoSides[0].RemainLastQty, order.NoSides[0].RemainCalLastQty);
                }
                else
                {
                    if (string.IsNullOrEmpty(inputAmount2.EditValue.ToString()))
                    {
                        inputAmount1.EditValue = "";
                        summaryUI.SetDeal(lastRemain1, lastRemain2);
                    }
                }

                if (order.NoSides[0].RemainLastQty < 0)
                {
                    this.dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                }
                if (order.NoSides[0].RemainCalLastQty < 0)
                {
                    this.dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                }

                this.changeTitle(string.Format("调整到期日: {0} {1} {4} {5} {2} @ {6} ({3}) "
                    , new object[]
                            { order.Symbol
                            , order.Side == 1 ? "Buy" : "Sell"
                            , order.NoSides[0].PutOrCall == "P" ? "Put" : "Call"
                            , DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy/MM/dd")
                            , order.NoSides[0].OrderQty
                            , order.NoSides[0].Currency
                            ,""
                            }));
                input = true;
            }
        }

        /// <summary>
        /// validate amount
        /// </summary>
        /// <param name="inputBox"></param>
        private bool ValidateAmount(Quariro.Utils.UI.Inputbox.InputBox inputBox)
        {
            // An empty box fails, and a value that parses to zero fails; text that does not parse
            // throws, and btn1_Click catches and logs it.
            if (!string.IsNullOrEmpty(inputBox.Text))
            {
                decimal value = 0;
                return !value.Equals(decimal.Parse(inputBox.EditValue.ToString()));
            }
            return false;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Fills the whole remaining base amount. The change handler then derives the counter
            // amount and a remaining amount of zero.
            inputAmount1.Text = lastRemain1.ToString("N2");
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Fills the whole remaining counter amount, going through
            // inputAmount2_EditValueChanged.
            inputAmount2.Text = lastRemain2.ToString("N2");
        }

        /// <summary>
        /// 得到循环需要的参数
        /// </summary>
        private Ats.Foundation.Common.FxOptionPricing.Model.FxArguments getPo()
        {
            // Builds pricer arguments from the current order at its current maturity and
            // direction. getQQFL calls this for both legs and overrides the expiry and direction
            // of the first.
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments arg = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();

            arg.ExpiryDate = order.NoSides[0].MaturityMonthYear;
            arg.Pair = order.Symbol;
            // The trade date comes from the local clock, not from the server trade date used in
            // getTrade.
            arg.TradeDate = System.DateTime.Now.ToString("yyyyMMdd");
            arg.Type = (order.NoSides[0].PutOrCall == "P" ? "Put" : "Call");
            arg.DealDirection = order.Side == 1 ? DealDirection.Buy : DealDirection.Sell;
            ;
            // OrdType names map to pricer option types, and barrier types also pass H (upper
            // barrier) and, for double barriers, L (lower barrier). A name that matches none of
            // these leaves OptionType at its default.
            if (order.OrdType == "Plain Vanilla")
            {
                arg.OptionType = OptionType.PlainVanilla;
            }
            else if (order.OrdType == "Knock In")
            {
                arg.OptionType = OptionType.KnockIn;
                arg.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Reverse Knock In")
            {
                arg.OptionType = OptionType.ReverseKnockIn;
                arg.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Knock Out")
            {
                arg.OptionType = OptionType.KnockOut;
                arg.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Reverse Knock Out")
            {
                arg.OptionType = OptionType.ReverseKnockOut;
                arg.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Double Knock In")
            {
                arg.OptionType = OptionType.DoubleKnockIn;
                arg.H = (double)order.NoSides[0].Barrier;
                arg.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "Double Knock Out")
            {
                arg.OptionType = OptionType.DoubleKnockOut;
                arg.H = (double)order.NoSides[0].Barrier;
                arg.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "Knock In – Knock Out")
            {
                arg.OptionType = OptionType.KnockinKnockout;
                arg.H = (double)order.NoSides[0].Barrier;
                arg.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "European Digital")
            {
                arg.OptionType = OptionType.EuropeanDigital;
                arg.H = (double)order.NoSides[0].Barrier;

            }
            else if (order.OrdType == "Double No Touch")
            {
                arg.OptionType = OptionType.DoubleNotouch;
                arg.H = (double)order.NoSides[0].Barrier;
                arg.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "No Touch")
            {
                arg.OptionType = OptionType.NoTouch;
                arg.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "One Touch")
            {
                arg.OptionType = OptionType.OneTouch;
                arg.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Risk Reversal")
            {
                // Multi-leg strategy names are priced as a single plain vanilla on this side's
                // strike.
                arg.OptionType = OptionType.PlainVanilla;
            }
            else if (order.OrdType == "Call/Put Spread")
            {
                arg.OptionType = OptionType.PlainVanilla;
            }
            else if (order.OrdType == "Straddle")
            {
                arg.OptionType = OptionType.PlainVanilla;
            }
            else if (order.OrdType == "Strangle")
            {
                arg.OptionType = OptionType.PlainVanilla;
            }
            else if (order.OrdType == "Butterfly")
            {
                arg.OptionType = OptionType.PlainVanilla;
            }
            // Strike, volatility override and rebate are passed only when non-zero, so zero leaves
            // the argument's defaults in place.
            if (!order.NoSides[0].StrikePrice.Equals(0))
            {
                arg.K = double.Parse(order.NoSides[0].StrikePrice.ToString());
            }
            if (!order.NoSides[0].Volatility.Equals(0))
            {
                // A non-zero stored volatility sets V to NaN rather than passing the stored value.
                arg.V = double.NaN;
            }
            if (!order.NoSides[0].BarrierRebate.Equals(0))
            {
                arg.Rebate = double.Parse(order.NoSides[0].BarrierRebate.ToString());
            }
            return arg;
        }

        /// <summary>
        /// Price typed or set: normalises it to four decimals and recomputes the premium from
        /// OrderQty. Text that does not parse is ignored.
        /// </summary>
        private void tx2_EditValueChanged(object sender, EventArgs e)
        {

            decimal price = 0;
            if (decimal.TryParse(tx2.EditValue.ToString(), out price))
            {
                // Writes the same N4 text to the order and back to the editor: 0.0125 × 1,000,000
                // then shows "12,500.00" in tx1 and stores 12500.00 as StrikeValue.
                tx2.EditValue = (order.Price = price.ToString("N4"));
                tx1.Text = string.Format("{0:N2}", (decimal.Parse(order.Price) * order.NoSides[0].OrderQty));
                order.NoSides[0].StrikeValue = decimal.Parse(tx1.Text);
            }
        }



        //根据id查询DalreTorFXDeal
        private DalreTorFXDeal getOrdersByExecId(string id)
        {
            // Looks up the deal by its id and the user's role type, taking the first row of a
            // 200-row page.
            Dictionary<string, string> whereCondiction = new Dictionary<string, string>();
            whereCondiction.Add("DEALID", id);//执行ID
            whereCondiction.Add("ROLETYPE", getRoleType());//角色类型
            IList<DalreTorFXDeal> Deals = IDealLogBLLService.SelectByPage(whereCondiction, 1, 200);
            if (Deals.Count > 0)
            {
                return Deals[0];

            }
            // No match yields an empty deal, not null, so callers get default field values.
            return new DalreTorFXDeal();
        }


        /// <summary>
        /// Resolves the current user's role and location through RoleServer and returns its TYPE
        /// field, or "" when that field is absent.
        /// </summary>
        private string getRoleType()
        {
            string roleType = "";
            ATSFeedMessage message = RoleServer.SelectByShortName(new string[] { Brivalin.Common.LocalEnv.UserInfo.RoleName, 
                                                                                            LocalParams.LOCATION_PARAM});
            IField field = message.GetField("TYPE");
            if (field != null)
            {
                roleType = field.GetFieldValue();
            }
            return roleType;
        }

        /// <summary>
        /// Prefixes '+' to positive prices, so "0.0125" shows as "+0.0125"; zero and negative
        /// values keep their own text. The edit value must be a numeric string for the parse to
        /// succeed.
        /// </summary>
        private void tx2_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (order != null)
            {
                if (double.Parse(e.Value as string) > 0)
                {
                    e.DisplayText = '+' + e.DisplayText;
                }
            }
        }

        /// <summary>
        /// Same '+' prefix for the premium amount in tx1.
        /// </summary>
        private void tx1_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {

            if (order != null)
            {
                if (double.Parse(e.Value as string) > 0)
                {
                    e.DisplayText = '+' + e.DisplayText;
                }
            }
        }

        /// <summary>
        /// New strike typed: rounds it, stores it, reprices both legs and recomputes the counter
        /// amount at the new strike.
        /// </summary>
        private void textEdit1_EditValueChanged(object sender, EventArgs e)
        {

            // Ignored until cal() finishes the initial load, and again after OnClose until the
            // next order is loaded.
            if (first) return;
            decimal value = 0;
            if (decimal.TryParse(textEdit1.EditValue.ToString(), out value))
            {
                // Rounded half away from zero to four places: 6.123456 becomes 6.1235, and that
                // text is written back to the editor.
                value = decimal.Round(value, 4, MidpointRounding.AwayFromZero);
                order.NoSides[0].StrikePrice = value;
                textEdit1.EditValue = value.ToString();

                getQQFL();

                // Text on a DevExpress editor is never null here, so the counter amount is always
                // recomputed from the current OrderQty and the new strike.
                if (inputAmount1.Text != null)
                {
                    if (order.NoSides[0].StrikeCurrency == order.Symbol.Split('/')[0])
                    {
                        this.inputAmount2.Text = (order.NoSides[0].OrderQty * order.NoSides[0].StrikePrice).ToString("N2");
                    }
                    else
                    {
                        this.inputAmount2.Text = (order.NoSides[0].OrderQty / order.NoSides[0].StrikePrice).ToString("N2");
                    }
                }
                // Shows the price that getQQFL produced for the new strike.
                tx2.Text = order.Price;
            }
        }

        private void mdtInputDateEx1_EditValueChanged(object sender, EventArgs e)
        {
        }

    }
}
