/*
 * An option early-termination (hedge) taker panel on DevExpress controls, reporting security type
 * "OPTHedge". An order passed to the InquiryOrder setter goes through cal(), which fills the
 * summary control, the currency labels, the maturity and the price fields. The data comes from the
 * parent deal in the deal log, shown read-only, or, on the first fill only, from the order itself.
 * Editing either amount derives the other through the strike price and recomputes the remaining
 * amounts, strike value and Pl; a maturity change reprices through IOptionBLLService. btn1 and
 * btn2 each carry an InquiryOrderAction; the On* callbacks and the click handlers switch it, and
 * clicks raise the matching event, changing buttons only when the returned code is "0000".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Message;
using Ats.Pingo.Common;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Terms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using Brivalin.Quariro.Utils.UI.UserControls;
using Ats.Pingo.Utilites.UserManagement;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.Constants;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Globalization;
using Ats.Foundation.Common;


namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Taker
{
    public partial class TOptHedgeUI : XtraUserControl, ITakerPanel
    {
        /// <summary>
        /// Used by cal() and getOrdersByExecId to load and convert the parent deal; it must be set
        /// before a deal-log order is assigned to InquiryOrder.
        /// </summary>
        public IDealLogBLLService IDealLogBLLService { get; set; }

        public IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }

        /// <summary>
        /// Used by InputDate_EditValueChanged to price the option with the arguments built by
        /// getPo.
        /// </summary>
        public IOptionBLLService IOptionBLLService
        {
            get { return ioptionBLLService; }
            set { ioptionBLLService = value; }
        }

        /// <summary>
        /// While option terms are attached, their height wins over the stored value, so the setter
        /// only changes the fallback.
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
            set { orderHeight = value; }
        }

        /// <summary>
        /// Same rule as OrderHeight: the attached terms' width takes precedence over the stored
        /// fallback.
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
            set { orderWidth = value; }
        }

        public List<IOptionTerms> OptionTermsList { get; set; }

        //当前期权条款

        IOptionTerms _currentOptionTerms = null;

        /// <summary>
        /// Computed once, when the type is initialised, as local time plus the server offset in
        /// LocalParams; it does not advance afterwards.
        /// </summary>
        static private DateTime DBTime = new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks);
        //SimpleLable简单回调用标签
        private delegate void SimpleLable(object obj);
        private IOptionBLLService ioptionBLLService;
        private int orderHeight;
        private int orderWidth;

        /// <summary>
        /// Snapshot taken by cal() from the parent deal or from the order's first fill. lastRemain1
        /// and lastRemain2 are the maximums the amount inputs are checked against and the values
        /// the max buttons fill in. lastPrice is only set on the non-deal-log path and feeds the Pl
        /// formula.
        /// </summary>
        private decimal lastQty = 0;
        private decimal lastQty2 = 0;
        private decimal lastRemain1 = 0;
        private decimal lastRemain2 = 0;
        private decimal lastPrice = 0;

        /// <summary>
        /// Current order shared by every handler. The InquiryOrder getter may replace it with the
        /// terms' order or a fresh default one, and OnNewPrice replaces it with the incoming order.
        /// </summary>
        FXOptionOrder order = null;


        #region 期权所有面板控件和业务数据
        private TableLayoutPanel tableLayoutPanel1;
        private global::Brivalin.Quariro.Utils.UI.UserControls.DealOPTSummaryUI summaryUI;
        private string pair;
        private LabelControl labelControl3;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel4;
        private TextEdit tx1;
        private TextEdit tx2;
        private LabelControl labelControl1;
        private LabelControl labelControl4;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel5;
        private global::Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        private LabelControl lbPair1;
        private LabelControl lbPair2;
        private global::Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        private global::Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private TableLayoutPanel tableLayoutPanel6;
        private global::Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn2;
        private TableLayoutPanel tableLayoutPanel7;
        private global::Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn1;
        private TableLayoutPanel tableLayoutPanel8;
        private LabelControl labelControl2;
        private TextEdit textEdit1;
        private LabelControl labelControl8;
        /// <summary>
        /// True until cal() has filled the panel once from a non-deal-log order; OnClose sets it
        /// back. InputDate_EditValueChanged only overwrites Pl once it is false.
        /// </summary>
        bool first = true;
        #endregion
        /// <summary>
        /// Order matters: the designer controls must exist before initBtn and the summary wiring.
        /// The summary control is created here and docked into tableLayoutPanel8, which the
        /// designer leaves empty. _currentOptionTerms is still null at this point, so SetEnable and
        /// changeCurrentTitle have no effect yet.
        /// </summary>
        public TOptHedgeUI()
        {
            this.InitializeComponent();
            ((UserLookAndFeel)this.LookAndFeel).StyleChanged += new EventHandler(this.LookAndFeel_StyleChanged);
            this.LookAndFeel_StyleChanged(null, null);
            this.initBtn();

            summaryUI = new global::Brivalin.Quariro.Utils.UI.UserControls.DealOPTSummaryUI();
            tableLayoutPanel8.Controls.Add(this.summaryUI);
            summaryUI.Dock = DockStyle.Fill;

            this.changeCurrentTitle();

        }

        public bool ValidateValues(bool flag)
        {
            return true;
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        { }

        /// <summary>
        /// Puts the panel into its starting state: both buttons enabled, btn1 submitting and btn2
        /// closing. Called from the constructor and after a Close that returns "0000".
        /// </summary>
        void initBtn()
        {

            this.SetEnable(true);
            this.setbtn1Enable(true);
            this.setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;

        }
        public string SecurityType
        {
            get
            {
                // Same value the InquiryOrder getter stamps on the default order it creates.
                return "OPTHedge";//不需要换
            }
        }

        bool canSelected = true;

        public event InquiryTakerPannelEventHandler Accept;

        public event InquiryTakerPannelEventHandler Reject;

        public event InquiryTakerPannelEventHandler Submit;

        public event InquiryTakerPannelEventHandler Withdraw;

        public event InquiryTakerPannelEventHandler Close;

        public event InquiryTakerPannelEventHandler Exercised;

        public event InquiryTakerPannelEventHandler Expiry;
        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
        }

        public void OnNew(IInquiryOrder inquiryOrder)
        {
        }

        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
        }

        public void OnExercised(IInquiryOrder inquiryOrder)
        {
        }

        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
        }

        /// <summary>
        /// Locks the terms and both buttons; a later callback such as OnWithDraw, OnNewPrice or
        /// OnClose re-enables them.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            this.setbtn1Enable(false);
            this.setbtn2Enable(false);
        }
        /// <summary>
        /// Terms stay locked, but both buttons are enabled again, with btn1 switched to Withdraw.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            this.setbtn1Enable(true);
            this.setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Ignores anything that is not an FXOptionOrder. Otherwise it adopts the order, offers
        /// Accept and Reject, and shows the first side's Pl with two decimals.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            order = inquiryOrder as FXOptionOrder;
            if (order != null)
            {
                changeCurrentTitle();
                setbtn1Enable(true);
                setbtn2Enable(true);
                btn1.InquiryOrderAction = InquiryOrderAction.Accept;

                btn2.InquiryOrderAction = InquiryOrderAction.Reject;

                textEdit1.Text = Convert.ToDecimal(order.NoSides[0].Pl).ToString("N2");
            }
        }

        /// <summary>
        /// Clearing both amount boxes can raise their EditValueChanged handlers. Those handlers
        /// then take their blank-input branch, which clears the other box and resets the summary to
        /// the full remaining amounts.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            first = true;
            first = true;
            inputAmount1.Text = "";
            inputAmount2.Text = "";
            // Any code other than "9503" leaves only btn2 (Close) usable. With "9503" the panel
            // returns to the editable Submit/Close state, matching initBtn.
            if (inquiryOrder.Code != "9503")
            {
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                this.SetEnable(false);
                this.setbtn1Enable(false);
                this.setbtn2Enable(true);
            }
            else
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                this.SetEnable(true);
                this.setbtn1Enable(true);
                this.setbtn2Enable(true);
            }
        }

        /// <summary>
        /// Reads order.NoSides[0], so an order must already be held. Delta-hedge orders also notify
        /// the attached terms. btn1 then switches to Print and btn2 to Close.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            if (order.NoSides[0].IsDeltaHedge)
            {
                _currentOptionTerms.OnComplete();//Ticket
            }
            this.SetEnable(false);
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            this.setbtn1Enable(true);
            this.setbtn2Enable(true);
        }
        //期权用户持有 的 Symbol 币对
        public string Pair
        {
            // The InquiryOrder getter always returns an order, so the symbol comes from that
            // order; it is null for a freshly created default order.
            get
            {
                string symbol = pair;
                if (InquiryOrder != null)
                {
                    symbol = InquiryOrder.Symbol;//不要改
                }
                return symbol;
            }
            set
            {
                pair = value;
            }
        }

        public IInquiryOrder InquiryOrder
        {
            // Attached terms supply the order first. If there is still none, a default hedge order
            // is created with one empty NoSideOption, so NoSides[0] is always valid. The getter
            // therefore also reassigns the order field.
            get
            {
                if (_currentOptionTerms != null)
                {

                    order = _currentOptionTerms.FXOptionOrder;
                }
                if (order == null)
                {
                    order = new FXOptionOrder();
                    order.SecurityType = "OPTHedge";
                    order.TypeOfEvent = "h";
                    order.NoSides = new List<NoSideOption>();
                    NoSideOption noSideOption = new NoSideOption();
                    order.NoSides.Add(noSideOption);
                }
                return order;
            }
            set
            {
                // A null value is ignored. A non-null value of another type sets order to null and
                // stops there. An FXOptionOrder is tagged with event type "h", shown through
                // cal(), and then pushed to the attached terms.
                if (value != null)
                {
                    order = value as FXOptionOrder;
                    if (order != null)//不要改
                    {
                        order.TypeOfEvent = "h";
                        cal();
                        if (_currentOptionTerms != null)
                        {
                            _currentOptionTerms.FXOptionOrder = order;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the panel from the current order. The deal-log path runs on every call and locks
        /// every editor and max button. The other path runs only while first is true, so later
        /// assignments refresh only the title. The title line is rebuilt in both cases.
        /// </summary>
        void cal()
        {

            if (order != null)
            {
                if (summaryUI != null)
                {
                    if (order.IsFromDealLog == "Y")
                    {
                        // getOrdersByExecId returns an empty DalreTorFXDeal when no row matches
                        // FatherExecId, so the quantities below come from the converted result of
                        // that lookup.
                        var dalreTorFXDeal = getOrdersByExecId(order.FatherExecId);
                        var fXOptionOrder = (FXOptionOrder)IDealLogBLLService.changeToIInquiryOrder(dalreTorFXDeal);
                        var strikeCurrency = order.NoSides[0].StrikeCurrency;//货币二
                        this.labelControl4.Text = "期权费率(" + strikeCurrency + "):";
                        lastQty = fXOptionOrder.NoSides[0].OrderQty;
                        lastQty2 = fXOptionOrder.NoSides[0].OrderQty2;
                        lastRemain1 = fXOptionOrder.NoSides[0].RemainLastQty;
                        lastRemain2 = fXOptionOrder.NoSides[0].RemainCalLastQty;
                        summaryUI.SetDeal(order.FatherExecId, order.LastModifyDate,
                            fXOptionOrder.NoSides[0].MaturityMonthYear,
                            lastQty, lastQty2, fXOptionOrder.NoSides[0].StrikePrice, fXOptionOrder.Symbol,
                            fXOptionOrder.Side.ToString(), decimal.Parse(fXOptionOrder.Price), fXOptionOrder.NoSides[0].StrikeValue,
                            fXOptionOrder.NoSides[0].StrikeCurrency,
                            order.NoSides[0].PutOrCall, fXOptionOrder.NoSides[0].UnderlyingCurrency);

                        // The second SetDeal overload receives only the two remaining amounts,
                        // which the summary shows next to the deal.
                        summaryUI.SetDeal(lastRemain1, lastRemain2);

                        if (order.Symbol != null)
                        {
                            // Puts the strike currency in lbPair1 when it is either side of the
                            // "AAA/BBB" symbol. For example, symbol "USD/CNY" with strike currency
                            // "CNY" gives lbPair1 "CNY" and lbPair2 "USD".
                            if (order.NoSides[0].StrikeCurrency == order.Symbol.Split('/')[0])
                            {
                                this.lbPair1.Text = order.Symbol.Split('/')[0].ToString();
                                this.lbPair2.Text = order.Symbol.Split('/')[1].ToString();
                            }
                            else
                            {
                                this.lbPair1.Text = order.Symbol.Split('/')[1].ToString();
                                this.lbPair2.Text = order.Symbol.Split('/')[0].ToString();
                            }
                        }

                        // MaturityMonthYear must be exactly yyyyMMdd, otherwise ParseExact throws;
                        // it is shown as yyyy/MM/dd.
                        this.InputDate.Text = DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");//到期日
                        this.tx1.Text = order.NoSides[0].StrikeValue.ToString("N2");
                        this.tx2.Text = order.Price;
                        this.textEdit1.Text = order.NoSides[0].Pl.ToString("N2");
                        this.inputAmount1.Text = order.NoSides[0].OrderQty.ToString("N2");


                        this.inputAmount2.Text = order.NoSides[0].OrderQty2.ToString("N2");

                        this.InputDate.Enabled = false;
                        this.tx1.Enabled = false;
                        this.tx2.Enabled = false;
                        this.inputAmount1.Enabled = false;
                        this.inputAmount2.Enabled = false;
                        this.simpleButton1.Enabled = false;
                        this.simpleButton2.Enabled = false;
                        this.textEdit1.Enabled = false;
                    }
                    else
                    {
                        if (first)
                        {
                            var strikeCurrency = order.NoSides[0].StrikeCurrency;//货币二
                            this.labelControl4.Text = "期权费率(" + strikeCurrency + "):";
                            this.labelControl2.Text = "违约成本(" + strikeCurrency + "):";

                            lastQty = order.NoSides[0].OrderQty;
                            lastQty2 = order.NoSides[0].OrderQty2;
                            lastRemain1 = order.NoSides[0].RemainLastQty;
                            lastRemain2 = order.NoSides[0].RemainCalLastQty;
                            // Price must parse as a decimal here; it becomes the per-unit figure
                            // that the Pl formula in the amount handlers multiplies by OrderQty.
                            lastPrice = decimal.Parse(order.Price);

                            //先把买改成卖.再把卖改成买就可以得到对方的
                            string side = Convert.ToString(order.Side == 1 ? 2 : 1) ?? "";

                            summaryUI.SetDeal(order.FatherExecId, order.LastModifyDate, order.NoSides[0].MaturityMonthYear, order.NoSides[0].OrderQty, order.NoSides[0].OrderQty2, order.NoSides[0].StrikePrice, order.Symbol,
                 side, decimal.Parse(order.Price), order.NoSides[0].StrikeValue,
                 order.NoSides[0].StrikeCurrency, order.NoSides[0].PutOrCall, order.NoSides[0].UnderlyingCurrency);

                            summaryUI.SetDeal(lastRemain1, lastRemain2);//交易明细

                            if (order.Symbol != null)
                            {
                                this.lbPair1.Text = order.Symbol.Split('/')[0].ToString();
                                this.lbPair2.Text = order.Symbol.Split('/')[1].ToString();
                            }

                            // This assignment runs while first is still true, so if it raises
                            // InputDate_EditValueChanged, that handler reprices but leaves Pl
                            // alone.
                            this.InputDate.Text = DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");//到期日
                            this.tx1.Text = order.NoSides[0].StrikeValue.ToString("N2");
                            this.tx2.Text = order.Price; this.InputDate.Enabled = false;
                            first = false;

                        }

                    }
                }

                // For example, Side 1, PutOrCall "P" and symbol "USD/CNY" produce a title
                // containing "USD/CNY Buy Put @ today" followed by today's date as yyyy/MM/dd.
                changeTitle(string.Format("提前终止: {0} {1} {2} @ today ({3}) ", order.Symbol,
                                    order.Side == 1 ? "Buy" : "Sell",
                                    order.NoSides[0].PutOrCall == "P" ? "Put" : "Call",
                                    DateTime.Now.ToString("yyyy/MM/dd")));
            }

        }
        /// <summary>
        /// When called off the control's owning thread, it re-invokes itself synchronously through
        /// Invoke, so the Enabled change always runs on the UI thread.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(setbtn1Enable);
                this.Invoke(d, new object[] { flag });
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
                SimpleBool d = new SimpleBool(setbtn2Enable);
                this.Invoke(d, new object[] { flag });
            }
            else
            {
                btn2.Enabled = flag;
            }
        }

        /// <summary>
        /// Only the attached option terms are enabled or disabled. With no terms attached, nothing
        /// changes; the panel's own editors are untouched.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(SetEnable);//设置为可用
                this.Invoke(d, new object[] { flag });
            }
            else
            {

                if (_currentOptionTerms != null)
                {
                    _currentOptionTerms.setEnable(flag);
                }
            }
        }

        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// The local title label is updated only when something subscribes to ChangeTitle; without
        /// a subscriber, neither the event nor the label changes.
        /// </summary>
        void changeTitle(string str)
        {
            if (this.ChangeTitle != null)
            {
                this.ChangeTitle(str);


                this.setTitle(str);
            }
        }

        void setTitle(string str)
        {
            if (this.InvokeRequired)
            {
                Action<string> d = new Action<string>(setTitle);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                this.labelControl3.Text = str;
            }
        }

        /// <summary>
        /// Uses the terms' own title only when terms are attached and already hold an order.
        /// </summary>
        void changeCurrentTitle()
        {
            if (_currentOptionTerms != null && _currentOptionTerms.FXOptionOrder != null)
            {
                changeTitle(_currentOptionTerms.Title);
            }
        }

        /// <summary>
        /// Actions other than Close and Reject are ignored. The returned CheckResult is
        /// dereferenced, so subscribers must return one. A Close returning "0000" resets the
        /// buttons through initBtn; a Reject returning "0000" turns btn1 into Withdraw and btn2
        /// into Close.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            CheckResult checkResult = null;
            switch (btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (this.Close != null)
                    {
                        checkResult = this.Close(this.order);
                        if (checkResult.Code == "0000")
                        {
                            this.initBtn();
                        }

                    }
                    break;
                case InquiryOrderAction.Reject:
                    if (Reject != null)
                    {
                        checkResult = Reject(order);
                        if (checkResult.Code == "0000")
                        {
                            this.setbtn1Enable(true);
                            this.setbtn2Enable(true);
                            this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;

                            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Submit first checks that both amounts are non-blank and non-zero; if not, it shows
        /// message "9518" and stops. It then stops silently if the error provider holds an
        /// over-limit error. Withdraw returning "0000" unlocks the terms and restores Submit.
        /// Accept returning "0000" disables both buttons.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            CheckResult checkResult = null;
            switch (btn1.InquiryOrderAction)
            {
                case InquiryOrderAction.Submit:
                    if (Submit != null)
                    {
                        try
                        {
                            if (this.ValidateAmount(this.inputAmount1) && this.ValidateAmount(this.inputAmount2))
                            {

                            }
                            else
                            {
                                MsgBox.InfoMsgBox(this, "9518");
                                break;
                            }
                            if (this.dxErrorProvider1.HasErrors)
                            {
                                break;
                            }

                            // The remaining fields sent with the order are set to the quantities
                            // being submitted, replacing the lastRemain-minus-quantity values the
                            // amount handlers stored.
                            order.NoSides[0].RemainLastQty = order.NoSides[0].OrderQty;
                            order.NoSides[0].RemainCalLastQty = order.NoSides[0].OrderQty2;
                            checkResult = Submit(order);

                            if (checkResult.Code == "0000")
                            {
                                this.SetEnable(false);
                                btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;

                            }

                        }
                        catch (Exception exception)
                        {
                            // Any exception here, including a parse failure inside ValidateAmount,
                            // is only logged by its message, and the buttons keep their state.
                            LogHelper.Info(exception.Message);
                        }

                    }
                    break;
                case InquiryOrderAction.Withdraw:
                    if (Withdraw != null)
                    {
                        checkResult = Withdraw(order);
                        if (checkResult.Code == "0000")
                        {
                            this.SetEnable(true);
                            this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                        }
                    }
                    break;

                case InquiryOrderAction.Accept:
                    if (Accept != null)
                    {
                        checkResult = Accept(order);
                        if (checkResult.Code == "0000")
                        {
                            this.setbtn1Enable(false);
                            this.setbtn2Enable(false);
                        }
                    }
                    break;
            }

        }

        #region ITakerPanel  成员
        public void RefreshPrice()
        {
        }

        public bool CanSelected
        {
            get
            {
                return this.canSelected;
            }
            set
            {
                this.canSelected = value;
            }

        }
        #endregion
        //InputDate事件
        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {
            // Maturity edits are ignored for deal-log orders and for blank or unparsable values;
            // otherwise the new date is stored as invariant yyyyMMdd.
            if (order != null && order.IsFromDealLog == "Y") return;
            DateTime dateTime = DateTime.Now;
            if (string.IsNullOrEmpty(InputDate.EditValue.ToString()))
            {
                return;
            }
            else
            {
                if (!DateTime.TryParse(InputDate.EditValue.ToString(), out dateTime))
                {
                    return;
                }

                order.NoSides[0].MaturityMonthYear = DateTime.Parse(InputDate.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);

                // Delivery is maturity plus two days. If that day is a holiday for the symbol, it
                // moves to plus three, and if plus three is also a holiday, to plus four without a
                // further check. IsHoliday receives each candidate day as a yyyyMMdd integer.
                if (CommonServer.IsHoliday(order.Symbol, Convert.ToInt32(DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", CultureInfo.CurrentCulture).AddDays(2).ToString("yyyyMMdd"))))
                {
                    if (CommonServer.IsHoliday(order.Symbol, Convert.ToInt32(DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", CultureInfo.CurrentCulture).AddDays(3).ToString("yyyyMMdd"))))
                    {
                        order.NoSides[0].DeliveryDate = DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", CultureInfo.CurrentCulture).AddDays(4).ToString("yyyyMMdd");//交割
                    }
                    else
                    {
                        order.NoSides[0].DeliveryDate = DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", CultureInfo.CurrentCulture).AddDays(3).ToString("yyyyMMdd");//交割
                    }
                }
                else
                {
                    order.NoSides[0].DeliveryDate = DateTime.ParseExact(order.NoSides[0].MaturityMonthYear, "yyyyMMdd", CultureInfo.CurrentCulture).AddDays(2).ToString("yyyyMMdd");//交割
                }



                // Only the first element of the returned list is read, so pricing must return at
                // least one entry.
                List<CCYMkrt> cCYMkrts = IOptionBLLService.getCCYMark(getPo(), new FxGreeks());

                // Side 1 takes the negated bid and other sides take the ask, both formatted with
                // four decimals. Gamma and vega are negated for sides other than 1; delta, theta
                // and both rhos are stored as returned.
                if (order.Side == 1)
                {
                    order.Price = (-cCYMkrts[0].Bid).ToString("N4");//订单显示为正数
                }
                else
                {
                    order.Price = (cCYMkrts[0].Ask).ToString("N4");//订单显示为正数
                }
                order.NoSides[0].delta = cCYMkrts[0].Delta.ToString("N4");
                order.NoSides[0].gamma = order.Side == 1 ? cCYMkrts[0].Gamma.ToString("N4") : (-cCYMkrts[0].Gamma).ToString("N4");
                order.NoSides[0].theta = cCYMkrts[0].Theta.ToString("N4");
                order.NoSides[0].vega = order.Side == 1 ? cCYMkrts[0].Vega.ToString("N4") : (-cCYMkrts[0].Vega).ToString("N4");//显示为负数
                order.NoSides[0].rhod = cCYMkrts[0].Rho_d.ToString("N4");
                order.NoSides[0].rhof = cCYMkrts[0].Rho_f.ToString("N4");
                // Rates are rounded to six places and volatility to four, with midpoints away from
                // zero.
                order.NoSides[0].InterestRd = Math.Round(Convert.ToDecimal(cCYMkrts[0].InterestRd), 6, MidpointRounding.AwayFromZero);
                order.NoSides[0].InterestRf = Math.Round(Convert.ToDecimal(cCYMkrts[0].InterestRf), 6, MidpointRounding.AwayFromZero);
                order.NoSides[0].Volatility = Math.Round(cCYMkrts[0].Volatility, 4, MidpointRounding.AwayFromZero);

                this.tx2.Text = order.Price;
                // StrikeValue is the price times OrderQty, rounded to two places. For example,
                // price 0.0123 and OrderQty 1,000,000 give 12,300.00.
                order.NoSides[0].StrikeValue = Math.Round(decimal.Parse(order.Price) * order.NoSides[0].OrderQty, 2, MidpointRounding.AwayFromZero);
                this.tx1.Text = order.NoSides[0].StrikeValue.ToString("N2");

                // After the first fill, Pl simply follows the new StrikeValue; during the first
                // fill it keeps the value cal() displayed.
                if (!first)
                {
                    order.NoSides[0].Pl = order.NoSides[0].StrikeValue;
                    this.textEdit1.Text = Convert.ToDecimal(order.NoSides[0].StrikeValue).ToString("N2");
                }
            }
        }

        /// <summary>
        /// Re-entrancy guard shared by both amount handlers. Each handler writes into the other
        /// box, and the guard stops that write from running the other handler's recalculation.
        /// </summary>
        bool input = true;
        //交易金额一修改事件
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            if (order != null && order.IsFromDealLog == "Y") return;
            if (input)
            {
                input = false;
                dxErrorProvider1.ClearErrors();
                decimal d = 0;
                if (decimal.TryParse(inputAmount1.EditValue.ToString(), out d))
                {
                    // When the strike currency is the base of the symbol, the second amount is
                    // OrderQty times StrikePrice; otherwise it is OrderQty divided by it. For
                    // example, 100,000 at strike 6.5 gives 650,000.00 or 15,384.62.
                    order.NoSides[0].OrderQty = d;
                    if (order.NoSides[0].StrikeCurrency == order.Symbol.Split('/')[0])
                    {
                        inputAmount2.Text = (order.NoSides[0].OrderQty * order.NoSides[0].StrikePrice).ToString("N2");
                    }
                    else
                    {
                        inputAmount2.Text = (order.NoSides[0].OrderQty / order.NoSides[0].StrikePrice).ToString("N2");
                    }
                    // OrderQty2 is read back from the formatted box, so it carries the two-decimal
                    // rounding, for example 15,384.62 rather than the unrounded quotient.
                    order.NoSides[0].OrderQty2 = decimal.Parse(inputAmount2.EditValue.ToString());



                    // Remaining amounts are measured from the snapshot taken by cal(), not from
                    // the last edit, so retyping a quantity never accumulates.
                    order.NoSides[0].RemainLastQty = lastRemain1 - order.NoSides[0].OrderQty;
                    order.NoSides[0].RemainCalLastQty = lastRemain2 - order.NoSides[0].OrderQty2;
                    order.NoSides[0].StrikeValue = Math.Round(decimal.Parse(order.Price) * order.NoSides[0].OrderQty, 2, MidpointRounding.AwayFromZero);
                    tx1.Text = order.NoSides[0].StrikeValue.ToString("N2");
                    // Pl adds the repricing value to OrderQty times lastPrice. For example,
                    // StrikeValue 1,230.00, OrderQty 100,000 and lastPrice 0.0150 give 2,730.00.
                    order.NoSides[0].Pl = order.NoSides[0].StrikeValue + order.NoSides[0].OrderQty * lastPrice;
                    textEdit1.Text = (order.NoSides[0].StrikeValue + order.NoSides[0].OrderQty * lastPrice).ToString("N2");
                    summaryUI.SetDeal(order.NoSides[0].RemainLastQty, order.NoSides[0].RemainCalLastQty);
                }
                else if (string.IsNullOrEmpty(inputAmount1.EditValue.ToString()))
                {
                    inputAmount2.EditValue = "";
                    summaryUI.SetDeal(lastRemain1, lastRemain2);
                }

                // A negative remaining amount marks the box that exceeded its maximum. btn1_Click
                // then refuses to submit while these errors exist.
                if (order.NoSides[0].RemainLastQty < 0)
                {
                    dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                }
                if (order.NoSides[0].RemainCalLastQty < 0)
                {
                    dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                }

                changeTitle(string.Format("提前终止: {0} {1} {2} @ today ({3}) ", order.Symbol,
                   order.Side == 1 ? "Buy" : "Sell",
                   order.NoSides[0].PutOrCall == "P" ? "Put" : "Call",
                   DateTime.Now.ToString("yyyy/MM/dd")));
                // Released only at the end, so every write made above stays shielded from the
                // other handler.
                input = true;
            }
        }

        //交易量二修改事件
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (order != null && order.IsFromDealLog == "Y") return;
            if (input)
            {
                input = false;
                dxErrorProvider1.ClearErrors();
                decimal d = 0;
                if (decimal.TryParse(inputAmount2.EditValue.ToString(), out d))
                {
                    // Mirror of the first handler: when the strike currency is the base, OrderQty
                    // is OrderQty2 divided by StrikePrice, otherwise multiplied by it. The result
                    // is again read back from the two-decimal box.
                    order.NoSides[0].OrderQty2 = d;
                    if (order.NoSides[0].StrikeCurrency == order.Symbol.Split('/')[0])
                    {
                        inputAmount1.Text = (order.NoSides[0].OrderQty2 / order.NoSides[0].StrikePrice).ToString("N2");
                    }
                    else
                    {
                        inputAmount1.Text = (order.NoSides[0].OrderQty2 * order.NoSides[0].StrikePrice).ToString("N2");
                    }
                    order.NoSides[0].OrderQty = decimal.Parse(inputAmount1.EditValue.ToString());
                    order.NoSides[0].RemainLastQty = lastRemain1 - order.NoSides[0].OrderQty;
                    order.NoSides[0].RemainCalLastQty = lastRemain2 - order.NoSides[0].OrderQty2;
                    order.NoSides[0].StrikeValue = Math.Round(decimal.Parse(order.Price) * order.NoSides[0].OrderQty, 2, MidpointRounding.AwayFromZero);
                    tx1.Text = order.NoSides[0].StrikeValue.ToString("N2");
                    order.NoSides[0].Pl = order.NoSides[0].StrikeValue + order.NoSides[0].OrderQty * lastPrice;
                    textEdit1.Text = (order.NoSides[0].StrikeValue + order.NoSides[0].OrderQty * lastPrice).ToString("N2");
                    summaryUI.SetDeal(order.NoSides[0].RemainLastQty, order.NoSides[0].RemainCalLastQty);
                }
                else if (string.IsNullOrEmpty(inputAmount2.EditValue.ToString()))
                {
                    inputAmount1.EditValue = "";
                    summaryUI.SetDeal(lastRemain1, lastRemain2);
                }

                if (order.NoSides[0].RemainLastQty < 0)
                {
                    dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                }
                if (order.NoSides[0].RemainCalLastQty < 0)
                {
                    dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                }


                changeTitle(string.Format("提前终止: {0} {1} {2} @ today ({3}) ", order.Symbol,
                                   order.Side == 1 ? "Buy" : "Sell",
                                   order.NoSides[0].PutOrCall == "P" ? "Put" : "Call",
                                   DateTime.Now.ToString("yyyy/MM/dd")));
                input = true;
            }
        }

        /// <summary>
        /// True only when the text is non-empty and the edit value parses to a non-zero decimal; a
        /// value that fails to parse throws to the caller.
        /// </summary>
        private bool ValidateAmount(Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox)
        {
            return (!string.IsNullOrEmpty(inputBox.Text)) &&
                ((new decimal(0)).Equals(decimal.Parse(inputBox.EditValue.ToString())) == false);
        }

        /// <summary>
        /// Fills in the full remaining first amount, which runs inputAmount1_EditValueChanged to
        /// derive the second amount and the values.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            inputAmount1.Text = this.lastRemain1.ToString("N2");
        }

        /// <summary>
        /// Fills in the full remaining second amount, which runs inputAmount2_EditValueChanged and
        /// derives the first from it.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            inputAmount2.Text = this.lastRemain2.ToString("N2");
        }

        /// <summary>
        /// Builds pricing arguments from the current order: expiry, pair, today's trade date, Put
        /// or Call, and buy or sell from Side 1. Single-barrier types set H, double-barrier types
        /// also set L, and strategy names such as Straddle are priced as PlainVanilla. An OrdType
        /// that matches none of the names leaves OptionType at its default.
        /// </summary>
        FxArguments getPo()
        {
            FxArguments fxArguments = new FxArguments();
            fxArguments.ExpiryDate = order.NoSides[0].MaturityMonthYear;
            fxArguments.Pair = order.Symbol;
            fxArguments.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            fxArguments.Type = (order.NoSides[0].PutOrCall == "P" ? "Put" : "Call");
            fxArguments.DealDirection = (order.Side == 1 ? Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.BUY : Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.SELL);

            if (order.OrdType == "Plain Vanilla")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.PlainVanilla;
            }
            else if (order.OrdType == "Knock In")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.KnockIn;
                fxArguments.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Reverse Knock In")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.ReverseKnockIn;
                fxArguments.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Knock Out")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.KnockOut;
                fxArguments.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Reverse Knock Out")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.ReverseKnockOut;
                fxArguments.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Double Knock In")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.DoubleKnockIn;
                fxArguments.H = (double)order.NoSides[0].Barrier;
                fxArguments.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "Double Knock Out")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.DoubleKnockOut;
                fxArguments.H = (double)order.NoSides[0].Barrier;
                fxArguments.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "Knock In – Knock Out")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.KiKo;
                fxArguments.H = (double)order.NoSides[0].Barrier;
                fxArguments.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "European Digital")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.EuropeanDigital;
                fxArguments.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Double No Touch")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.DoubleKnockOutDigital;
                fxArguments.H = (double)order.NoSides[0].Barrier;
                fxArguments.L = (double)order.NoSides[0].BarrierDown;
            }
            else if (order.OrdType == "No Touch")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.NoTouch;
                fxArguments.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "One Touch")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.OneTouch;
                fxArguments.H = (double)order.NoSides[0].Barrier;
            }
            else if (order.OrdType == "Risk Reversal")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.PlainVanilla;
            }
            else if (order.OrdType == "Call/Put Spread")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.PlainVanilla;
            }
            else if (order.OrdType == "Straddle")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.PlainVanilla;
            }
            else if (order.OrdType == "Strangle")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.PlainVanilla;
            }
            else if (order.OrdType == "Butterfly")
            {
                fxArguments.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.PlainVanilla;
            }

            // Strike, spot and rebate are only passed when non-zero; each decimal is converted to
            // double through its string form.
            if (!order.NoSides[0].StrikePrice.Equals(0m))
            {
                fxArguments.K = double.Parse(order.NoSides[0].StrikePrice.ToString());
            }
            if (!order.NoSides[0].LastSpotRate.Equals(0m))
            {
                fxArguments.S = Double.Parse(order.NoSides[0].LastSpotRate.ToString());
            }
            if (!order.NoSides[0].Volatility.Equals(0m))
            {
                fxArguments.V = double.NaN;
            }
            if (!order.NoSides[0].BarrierRebate.Equals(0m))
            {
                fxArguments.Rebate = Double.Parse(order.NoSides[0].BarrierRebate.ToString());
            }
            return fxArguments;
        }

        /// <summary>
        /// Looks up the deal by id under the user's role type, asking for page 1 with up to 200
        /// rows. It returns the first row, or a new empty DalreTorFXDeal when nothing matches.
        /// </summary>
        DalreTorFXDeal getOrdersByExecId(string id)
        {
            var dict = new Dictionary<string, string>();
            dict.Add("DEALID", id);

            dict.Add("ROLETYPE", this.getRoleType());

            System.Collections.Generic.IList<DalreTorFXDeal> dalreTorFXDeals = IDealLogBLLService.SelectByPage(dict, 1, 200);
            if (dalreTorFXDeals.Count != 0)
            {
                return dalreTorFXDeals[0];
            }
            return new DalreTorFXDeal();
        }


        /// <summary>
        /// Looks up the role by the user's role name and the location parameter, and returns its
        /// TYPE field, or an empty string when the field is absent.
        /// </summary>
        private string getRoleType()
        {
            string roleType = "";
            ATSFeedMessage atsFeedMessage = Ats.Pingo.Utilites.UserManagement.RoleServer.SelectByShortName(new string[]
            {
                LocalEnv.UserInfo.RoleName,
                LocalParams.LOCATION_PARAM
            });
            IField filed = atsFeedMessage.GetField("TYPE");
            if (filed != null)
            {
                roleType = filed.GetFieldValue();
            }
            return roleType;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TOptHedgeUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.btn1 = new global::Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btn2 = new global::Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.inputAmount1 = new global::Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.lbPair1 = new DevExpress.XtraEditors.LabelControl();
            this.lbPair2 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount2 = new global::Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.InputDate = new global::Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tx2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tx1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tx2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.BackColor")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.btn1, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // btn1
            // 
            this.btn1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btn1.Appearance.BackColor")));
            this.btn1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn1.Appearance.Font")));
            this.btn1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btn1.Appearance.ForeColor")));
            this.btn1.Appearance.Options.UseBackColor = true;
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Appearance.Options.UseForeColor = true;
            this.btn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            resources.ApplyResources(this.btn1, "btn1");
            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn1.Name = "btn1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.btn2, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // btn2
            // 
            this.btn2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btn2.Appearance.BackColor")));
            this.btn2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn2.Appearance.Font")));
            this.btn2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btn2.Appearance.ForeColor")));
            this.btn2.Appearance.Options.UseBackColor = true;
            this.btn2.Appearance.Options.UseFont = true;
            this.btn2.Appearance.Options.UseForeColor = true;
            this.btn2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            resources.ApplyResources(this.btn2, "btn2");
            this.btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn2.Name = "btn2";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.inputAmount1, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbPair1, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbPair2, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.inputAmount2, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.simpleButton1, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.simpleButton2, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelControl5, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelControl6, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.InputDate, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // inputAmount1
            // 
            resources.ApplyResources(this.inputAmount1, "inputAmount1");
            this.inputAmount1.EnterMoveNextControl = true;
            this.dxErrorProvider1.SetIconAlignment(this.inputAmount1, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.inputAmount1.Name = "inputAmount1";
            this.inputAmount1.Precision = ((uint)(2u));
            this.inputAmount1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("inputAmount1.Properties.Appearance.BackColor")));
            this.inputAmount1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.Appearance.Font")));
            this.inputAmount1.Properties.Appearance.Options.UseBackColor = true;
            this.inputAmount1.Properties.Appearance.Options.UseFont = true;
            this.inputAmount1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount1.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.AppearanceFocused.Font")));
            this.inputAmount1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount1.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount1.Properties.AutoHeight")));
            this.inputAmount1.Properties.Mask.EditMask = resources.GetString("inputAmount1.Properties.Mask.EditMask");
            this.inputAmount1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount1.Properties.Mask.MaskType")));
            this.inputAmount1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Currency;
            this.inputAmount1.EditValueChanged += new System.EventHandler(this.inputAmount1_EditValueChanged);
            // 
            // lbPair1
            // 
            this.lbPair1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPair1.Appearance.Font")));
            this.lbPair1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbPair1.Appearance.ForeColor")));
            this.lbPair1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPair1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbPair1, "lbPair1");
            this.lbPair1.Name = "lbPair1";
            // 
            // lbPair2
            // 
            this.lbPair2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbPair2.Appearance.Font")));
            this.lbPair2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbPair2.Appearance.ForeColor")));
            this.lbPair2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPair2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lbPair2, "lbPair2");
            this.lbPair2.Name = "lbPair2";
            // 
            // inputAmount2
            // 
            resources.ApplyResources(this.inputAmount2, "inputAmount2");
            this.inputAmount2.EnterMoveNextControl = true;
            this.dxErrorProvider1.SetIconAlignment(this.inputAmount2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.inputAmount2.Name = "inputAmount2";
            this.inputAmount2.Precision = ((uint)(2u));
            this.inputAmount2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2.Properties.Appearance.Font")));
            this.inputAmount2.Properties.Appearance.Options.UseFont = true;
            this.inputAmount2.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount2.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2.Properties.AppearanceFocused.Font")));
            this.inputAmount2.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount2.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount2.Properties.AutoHeight")));
            this.inputAmount2.Properties.Mask.EditMask = resources.GetString("inputAmount2.Properties.Mask.EditMask");
            this.inputAmount2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount2.Properties.Mask.MaskType")));
            this.inputAmount2.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Currency;
            this.inputAmount2.EditValueChanged += new System.EventHandler(this.inputAmount2_EditValueChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButton1.Appearance.BackColor")));
            this.simpleButton1.Appearance.Options.UseBackColor = true;
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButton2.Appearance.BackColor")));
            this.simpleButton2.Appearance.Options.UseBackColor = true;
            this.simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl6.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // InputDate
            // 
            this.InputDate.Currency = "CNY";
            this.InputDate.CurrentDate = new System.DateTime(2014, 1, 16, 14, 36, 0, 0);
            resources.ApplyResources(this.InputDate, "InputDate");
            this.InputDate.Name = "InputDate";
            this.InputDate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("InputDate.Properties.Appearance.Font")));
            this.InputDate.Properties.Appearance.Options.UseFont = true;
            this.InputDate.Properties.Appearance.Options.UseTextOptions = true;
            this.InputDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.InputDate.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("InputDate.Properties.AppearanceFocused.Font")));
            this.InputDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.InputDate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.InputDate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.InputDate.Properties.AutoHeight = ((bool)(resources.GetObject("InputDate.Properties.AutoHeight")));
            this.InputDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("InputDate.Properties.Buttons"))))});
            this.InputDate.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.InputDate.EditValueChanged += new System.EventHandler(this.InputDate_EditValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tx2, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl4, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tx1, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelControl1, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textEdit1, 1, 0);
            this.tableLayoutPanel4.ForeColor = System.Drawing.Color.Black;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tx2
            // 
            resources.ApplyResources(this.tx2, "tx2");
            this.tx2.Name = "tx2";
            this.tx2.Properties.Appearance.Options.UseTextOptions = true;
            this.tx2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tx2.Properties.AutoHeight = ((bool)(resources.GetObject("tx2.Properties.AutoHeight")));
            this.tx2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tx2.Properties.Mask.MaskType")));
            this.tx2.Properties.ReadOnly = true;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // tx1
            // 
            resources.ApplyResources(this.tx1, "tx1");
            this.tx1.Name = "tx1";
            this.tx1.Properties.Appearance.Options.UseTextOptions = true;
            this.tx1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tx1.Properties.AutoHeight = ((bool)(resources.GetObject("tx1.Properties.AutoHeight")));
            this.tx1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tx1.Properties.Mask.MaskType")));
            this.tx1.Properties.ReadOnly = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit1.Properties.Mask.MaskType")));
            this.textEdit1.Properties.ReadOnly = true;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl8.Appearance.ForeColor")));
            this.labelControl8.Name = "labelControl8";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TOptHedgeUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tx2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
