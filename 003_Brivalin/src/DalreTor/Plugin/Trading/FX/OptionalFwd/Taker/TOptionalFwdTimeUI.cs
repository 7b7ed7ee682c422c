/*
 * Drives a taker panel for an optional-forward inquiry against the unused amount of an existing
 * deal. The panel fills its controls from an order, prices it, lets the user pick a delivery tenor
 * or date and enter one of two currency amounts, and raises ITakerPanel events from its two action
 * buttons. Assigning InquiryOrder runs cal, which sets labels and builds the tenor-to-date table
 * ValueDateDic, and then LoadData, which reads the original deal through IFwdBLLService; both
 * queue price work on the thread pool. RefreshPrice fetches spot and forward points, InitPrice
 * writes the all-in rate into order.Price, and RefreshAmount converts the dealt amount into the
 * other currency. Flag fields stop the amount and date handlers from reacting to values the code
 * writes itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Brivalin.DalreTor.Plugin.Trading.FX.Fwd;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.YG.Plugin.Trading.Utils;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI.UserControls;
using Ats.Model.Blender;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Pricing;

using Ats.Pingo;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;

using System.Globalization;
using System.Linq;
using Brivalin.Plugin.Imp;
using DevExpress.XtraEditors;

namespace Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Taker
{
    public partial class TOptionalFwdTimeUI : IPluginDevImpl, ITakerPanel
    {
        /// <summary>
        /// Backing field for IFwdBLLService. It is used for deal lookups in LoadData and cal and
        /// for tenor value dates in ValueDate, so it must be assigned before InquiryOrder is set or
        /// before any tenor list is built.
        /// </summary>
        private IFwdBLLService ifwdBLLService;

        public IFwdBLLService IFwdBLLService
        {
            get { return ifwdBLLService; }
            set { ifwdBLLService = value; }
        }

        /// <summary>
        /// Pricing source resolved in initIPrice. RefreshPrice returns at once while it is null, so
        /// spot and forward values then stay as the order carries them.
        /// </summary>
        IPrice IPrice = null;

        /// <summary>
        /// Deal summary panel, created in the constructor and placed in tableLayoutPanel2. It shows
        /// the original deal and the remaining amounts that the amount handlers recompute.
        /// </summary>
        DealSummaryUI summaryUI;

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

        /// <summary>
        /// All-in price of the original order, parsed from order.Price in LoadData. It is the rate
        /// used to turn a used amount into the remaining amount of the other currency, and the
        /// reference price in the offsetpoint step of RefreshPrice.
        /// </summary>
        decimal lastAllIn = 0;
        /// <summary>
        /// Earliest allowed delivery date as a yyyyMMdd string, taken from the order's
        /// beginRangeDate. btn1_Click only checks the date range when both this and lastDate are
        /// non-empty.
        /// </summary>
        String StartDate = "";
        /// <summary>
        /// Latest allowed delivery date as yyyyMMdd. cal sets it from the order's SettlDate on
        /// first show, and LoadData replaces it with the original deal's Settldate when that deal
        /// is found.
        /// </summary>
        String lastDate = "";

        /// <summary>
        /// Original base and term quantities shown in the summary. LoadData swaps them when the
        /// deal's currency is the term currency of the pair.
        /// </summary>
        decimal lastQty = 0;
        decimal lastQty2 = 0;

        /// <summary>
        /// Remaining base-currency and term-currency amounts of the original deal, copied from the
        /// order in cal. The amount handlers subtract the entered amount from these, and the ALL
        /// buttons copy them into the inputs.
        /// </summary>
        decimal lastRemain1 = 0;
        decimal lastRemain2 = 0;

        int orderHeight;
        int orderWidth;

        string pair;

        /// <summary>
        /// Which amount box the user last typed into: 0 for none, 1 for the base-currency box
        /// inputAmount1, 2 for the term-currency box inputAmount2. InitAmount resets it to 0;
        /// ChangeBackColor and RefreshAmount use it.
        /// </summary>
        int dealtCcy;
        /// <summary>
        /// isSelected is true while code changes the tenor combo or the date, so
        /// InputDate_EditValueChanged ignores that change. isEditAmount1 and isEditAmount2 are set
        /// while one amount handler writes the other box, so the other handler does not run back
        /// into it.
        /// </summary>
        bool isSelected;
        bool isEditAmount1;
        bool isEditAmount2;
        /// <summary>
        /// Set by the amount handlers when either remaining amount would go below zero. While it is
        /// true, btn1_Click does nothing.
        /// </summary>
        bool isError;

        /// <summary>
        /// The inquiry shown by the panel. The InquiryOrder getter creates a blank one when this is
        /// null, so most code here reads NoSides[0] without checking it.
        /// </summary>
        FXOptionalFwdOrder order = null;

        /// <summary>
        /// firstShow makes cal capture lastDate and MaturityMonth from the first order only.
        /// OnClose clears it so the next order captures them again. MaturityMonth being non-empty
        /// is what makes RefreshPrice also call RefreshFwdPoint1.
        /// </summary>
        bool firstShow = false;
        String MaturityMonth = "";

        /// <summary>
        /// Maps each tenor name in the combo, plus "Today", to its value date in yyyy/MM/dd form.
        /// It is rebuilt by setPeriodDel. The combo and date handlers read it in both directions:
        /// tenor to date, and date back to tenor.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        /// <summary>
        /// Client bid and ask forward points for the original tenor, set by RefreshFwdPoint1.
        /// RefreshPrice adds them to the spot rate to build OffsetPx.
        /// </summary>
        decimal bid = 0;
        decimal ask = 0;
        bool canSelected = true;
        /// <summary>
        /// tenorUtil keeps the same tenor/date pairs as ValueDateDic for the forward-point helpers.
        /// spUtils computes the forward points from those pairs.
        /// </summary>
        TenorUtil tenorUtil = new TenorUtil();
        SetFwdPointUtils spUtils = new SetFwdPointUtils();

        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// InitializeComponent must run first because the skin handler and initBtn touch designer
        /// controls. The skin handler is called once directly so the current skin's colours apply
        /// before any style change event is raised.
        /// </summary>
        public TOptionalFwdTimeUI()
        {
            InitializeComponent();
            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            this.LookAndFeel_StyleChanged(null, null);
            initBtn();
            initIPrice();
            summaryUI = new DealSummaryUI();
            tableLayoutPanel2.Controls.Add(summaryUI);
        }

        /// <summary>
        /// Fills the deal summary from the original deal, and for a deal-log order also fills the
        /// inputs from the follow-up deal. It runs after cal in the InquiryOrder setter, so
        /// lastDate set by cal can be replaced here.
        /// </summary>
        private void LoadData()
        {
            if (order != null)
            {
                // The original deal is looked up by the order's FatherExecId. A null result is
                // handled in both branches below.
                DalretorDealFxfwd model = ifwdBLLService.SelectDalretorDealFxfwdByFatherID(order.FatherExecId);
                // A deal-log order shows an existing follow-up deal, read by Gid, instead of
                // starting a new inquiry.
                if (order.IsFromDealLog == "Y")
                {
                    DalretorDealFxfwd newModel = ifwdBLLService.SelectDalretorDealFxfwdByFatherID(order.Gid);
                    // The summary direction is "2" when the deal side is "A" and "1" otherwise.
                    // The remaining amounts are mapped so that remain1 is always the base currency
                    // of order.Symbol, whichever currency the deal was booked in.
                    if (model != null)
                    {
                        //设置deal summary
                        string dir = model.Side == "A" ? "2" : "1";
                        decimal qty = model.Lastqty.HasValue ? model.Lastqty.Value : 0;
                        decimal qty2 = model.Calculatedccylastqty.HasValue ? model.Calculatedccylastqty.Value : 0;
                        decimal remain1 = 0;
                        decimal remain2 = 0;
                        // Example: with symbol USD/CNY and deal currency USD, Remaininglastqty
                        // goes to remain1 and Remainingcallastqty to remain2. With deal currency
                        // CNY the two are swapped.
                        if (model.Currency == order.Symbol.Split('/')[0])
                        {
                            remain1 = model.Remaininglastqty.HasValue ? model.Remaininglastqty.Value : 0;
                            remain2 = model.Remainingcallastqty.HasValue ? model.Remainingcallastqty.Value : 0;
                        }
                        else
                        {
                            remain2 = model.Remaininglastqty.HasValue ? model.Remaininglastqty.Value : 0;
                            remain1 = model.Remainingcallastqty.HasValue ? model.Remainingcallastqty.Value : 0;
                        }
                        decimal price = model.Lastpx.HasValue ? model.Lastpx.Value : 0;
                        summaryUI.SetDeal(model.Execid, order.LastModifyDate, model.Settldate, qty, qty2, price, order.Symbol, dir, model.Currency);
                        summaryUI.SetDeal(remain1, remain2);

                        //设置交易模式
                        if (newModel != null)
                        {
                            // The three flags are raised while the inputs and combo are filled, so
                            // the amount and date handlers do not recompute remaining amounts or
                            // re-pick tenors from these stored values. They are lowered again
                            // afterwards.
                            isEditAmount1 = true;
                            isEditAmount2 = true;
                            isSelected = true;
                            // Lastqty is in the deal's own currency, so it goes into the base box
                            // only when that currency is the pair's base currency; otherwise the
                            // two quantities are swapped.
                            if (newModel.Currency == order.Symbol.Split('/')[0])
                            {
                                inputAmount1.EditValue = newModel.Lastqty;
                                inputAmount2.EditValue = newModel.Calculatedccylastqty;
                            }
                            else
                            {
                                inputAmount1.EditValue = newModel.Calculatedccylastqty;
                                inputAmount2.EditValue = newModel.Lastqty;
                            }
                            txspotRate.Text = newModel.Lastspotrate.ToString();
                            txFwds.Text = newModel.Offsetpoint.ToString();
                            txAllin.Text = newModel.Lastpx.ToString();
                            endCobType.Text = newModel.Maturitymonthyear;

                            isEditAmount1 = false;
                            isEditAmount2 = false;
                            isSelected = false;
                        }
                    }
                }
                else
                {
                    // A new inquiry on an existing deal: the order's Price is the original all-in
                    // rate. order.Price must be a parseable decimal here, or decimal.Parse throws.
                    lastAllIn = decimal.Parse(order.Price);
                    StartDate = order.NoSides[0].beginRangeDate;
                    // Keeps the SettlDate captured by cal when no original deal is found.
                    lastDate = model != null ? model.Settldate : lastDate;
                    lastQty = order.NoSides[0].OrderQty;
                    lastQty2 = order.NoSides[0].OrderQty2;
                    inputAmount1.Text = "";
                    inputAmount2.Text = "";

                    // When the original deal was booked in the term currency, the order's two
                    // quantities are swapped so the summary lists the base-currency amount first.
                    if (model != null && model.Currency == order.Symbol.Split('/')[1])
                    {
                        lastQty = order.NoSides[0].OrderQty2;
                        lastQty2 = order.NoSides[0].OrderQty;
                    }
                    summaryUI.SetDeal(order.FatherExecId, order.TradeDate, lastDate, lastQty, lastQty2, lastAllIn, order.Symbol, order.Side.ToString(), model != null ? model.Currency : order.NoSides[0].Currency);
                    summaryUI.SetDeal(lastRemain1, lastRemain2);

                    // The price refresh calls the pricing service, so it runs on a pool thread.
                    // Its UI writes are marshalled back through the Invoke helpers.
                    System.Threading.ThreadPool.QueueUserWorkItem((o) =>
                    {
                        RefreshPriceDel();
                    });
                }
            }
        }

        private void TOptionalFwdTimeUI_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resolves the pricing handler from the container by the name "PricingHandler". Any
        /// resolution failure surfaces in the constructor.
        /// </summary>
        void initIPrice()
        {
            IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");

        }

        /// <summary>
        /// Only the two named skins change label, input and refresh-button colours. Any other skin
        /// keeps the current colours. ChangeBackColor then reapplies the dealt-amount highlight
        /// over the skin colours.
        /// </summary>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            switch (this.LookAndFeel.ActiveSkinName)
            {
                case "Custom Metropolis Dark":
                    labelControl1.Appearance.ForeColor = Color.White;
                    labelControl2.Appearance.ForeColor = Color.White;
                    labelControl3.Appearance.ForeColor = Color.White;

                    lbPair1.Appearance.ForeColor = Color.White;
                    lbPair2.Appearance.ForeColor = Color.White;

                    inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                    inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);

                    btnRefresh.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                    btnRefresh.Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;
                    break;
                case "Custom Metropolis":
                    labelControl1.Appearance.ForeColor = Color.Black;
                    labelControl2.Appearance.ForeColor = Color.Black;
                    labelControl3.Appearance.ForeColor = Color.Black;

                    lbPair1.Appearance.ForeColor = Color.Black;
                    lbPair2.Appearance.ForeColor = Color.Black;

                    inputAmount1.Properties.Appearance.BackColor = Color.White;
                    inputAmount2.Properties.Appearance.BackColor = Color.White;

                    btnRefresh.Appearance.BackColor = Color.White;
                    btnRefresh.Image = Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
                    break;
            }
            ChangeBackColor();
        }

        /// <summary>
        /// Highlights the amount the user typed, in pale yellow with black text, and resets the
        /// other box to the skin's plain colours. Nothing changes while dealtCcy is 0, or when the
        /// dealt box is empty.
        /// </summary>
        private void ChangeBackColor()
        {
            if (dealtCcy != 0)
            {
                if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                {
                    lbPair1.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    inputAmount1.Properties.Appearance.ForeColor = Color.Black;

                    lbPair2.Appearance.BackColor = Color.FromName("#333333");
                    // Any skin whose name ends in "Dark" gets the dark grey input; all other skins
                    // get white.
                    if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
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
                    if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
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

        /// <summary>
        /// Returns the panel to its starting state: all inputs and both buttons enabled, with btn1
        /// as Submit and btn2 as Close. btn2_Click calls it after a successful Close.
        /// </summary>
        private void initBtn()
        {
            this.SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);

            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        delegate void SimpleBool(bool flag);
        /// <summary>
        /// Enables or disables every editable control except the two action buttons. When called
        /// from a pool thread, it re-invokes itself on the UI thread through the SimpleBool
        /// delegate.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(this.SetEnable);
                this.Invoke(d, flag);
            }
            else
            {
                txspotRate.Enabled = flag;
                txFwds.Enabled = flag;
                txAllin.Enabled = flag;
                btnRefresh.Enabled = flag;

                endCobType.Enabled = flag;
                endPeriodDate.Enabled = flag;

                inputAmount1.Enabled = flag;
                inputAmount2.Enabled = flag;

                simpleButton1.Enabled = flag;
                simpleButton2.Enabled = flag;
            }
        }

        /// <summary>
        /// Same UI-thread marshalling as SetEnable, for btn1 alone.
        /// </summary>
        void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(this.setbtn1Enable);
                this.Invoke(d, flag);
            }
            else
            {
                btn1.Enabled = flag;
            }
        }

        /// <summary>
        /// Same UI-thread marshalling as SetEnable, for btn2 alone.
        /// </summary>
        void setbtn2Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(this.setbtn2Enable);
                this.Invoke(d, flag);
            }
            else
            {
                btn2.Enabled = flag;
            }
        }

        #region ITakerPanel 成员

        /// <summary>
        /// The same code the InquiryOrder getter writes into a new order's SecurityType.
        /// </summary>
        public string SecurityType
        {
            get { return "FXOPTFWDTime"; }
        }

        /// <summary>
        /// The events below are raised by btn1_Click and btn2_Click with the current order. A
        /// returned code of "0000" is the success code that changes the button roles.
        /// </summary>
        public event InquiryTakerPannelEventHandler Accept;

        public event InquiryTakerPannelEventHandler Reject;

        public event InquiryTakerPannelEventHandler Submit;

        public event InquiryTakerPannelEventHandler Withdraw;

        public event InquiryTakerPannelEventHandler Close;

        public event InquiryTakerPannelEventHandler Exercised;

        public event InquiryTakerPannelEventHandler Expiry;

        public void OnExercised(IInquiryOrder inquiryOrder)
        {

        }

        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {

        }

        /// <summary>
        /// While an inquiry is on hold, every input and both buttons are disabled.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            this.setbtn1Enable(false);
            this.setbtn2Enable(false);
        }

        /// <summary>
        /// Inputs are locked and btn1 becomes Withdraw, so the user can only withdraw or close.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            // A non-optional-forward order gives null here, and the method then does nothing.
            order = (FXOptionalFwdOrder)(inquiryOrder as FXOptionalFwdOrder);
            if (order != null)
            {
                var no = order.NoSides[0];
                // Example: Dps 4 gives the format "{0:N6}", so an all-in of 6.13545 shows as
                // 6.135450.
                string fmtStr = "{0:N" + (order.NoSides[0].Dps + 2) + "}";
                changeTitle(string.Format("{4}:I {0} {1} vs {2} {3} @{5}", new Object[] {
               no.Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0], order.Symbol.Split('/')[1],
               no.MaturityMonthYear,
               order.Gid, (no.Side == 1 ? string.Format(fmtStr, order.NoSides[0].AskAllIn) : string.Format(fmtStr, order.NoSides[0].BidAllIn))
                                            }));
                setbtn1Enable(true);
                setbtn2Enable(true);
                btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                btn2.InquiryOrderAction = InquiryOrderAction.Reject;
                RefreshAmount();
                // Recomputes the shown spot, points and all-in from the quote and writes the new
                // all-in back into order.Price.
                InitNewPrice(order);   //重新计算远掉和Allin              
            }
        }

        /// <summary>
        /// Code "9503" puts the panel back into editable Submit/Close mode. Any other close code
        /// leaves only btn2, as Close, enabled. firstShow is cleared so the next order's dates and
        /// tenor are captured again.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            firstShow = false;
            if (inquiryOrder.Code != "9503")
            {
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                this.SetEnable(false);
                setbtn1Enable(false);
                setbtn2Enable(true);
            }
            else
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;

                this.SetEnable(true);
                setbtn1Enable(true);
                setbtn2Enable(true);
            }

        }

        /// <summary>
        /// After completion, btn1 becomes Print and btn2 Close, with the inputs locked.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);
        }

        public void OnNew(IInquiryOrder inquiryOrder)
        {

        }

        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {

        }

        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {

        }

        /// <summary>
        /// The getter reads InquiryOrder, which creates an order when none exists, so it returns
        /// that order's Symbol, and reading it on a fresh panel creates the blank order.
        /// </summary>
        public string Pair
        {
            get
            {
                string _pair = pair;
                if (InquiryOrder != null)
                {
                    _pair = InquiryOrder.Symbol;
                }
                return _pair;
            }
            set
            {
                pair = value;
            }
        }

        /// <summary>
        /// The getter lazily creates a blank order with event type "6" and one side, so callers
        /// always get a non-null order. The setter stores the order, then runs cal before LoadData;
        /// that order is needed because LoadData relies on values cal captures.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                if (order == null)
                {
                    order = new FXOptionalFwdOrder();
                    order.TypeOfEvent = "6";
                    order.SecurityType = "FXOPTFWDTime";
                    order.NoSides = new List<NoSideOptionalFwd>();
                    var side = new NoSideOptionalFwd();
                    order.NoSides.Add(side);
                }
                return order;
            }
            set
            {
                // The value is cast with as, so an order of another type leaves order null and the
                // next line throws.
                order = value as FXOptionalFwdOrder;
                order.TypeOfEvent = "6";
                cal();
                LoadData();
            }
        }

        /// <summary>
        /// Prepares the panel for the current order. A deal-log order is shown as stored. Any other
        /// order gets its labels, tenor list, remaining amounts and tenor selection, then a
        /// background price refresh and amount reset. Button state follows the order's Action in
        /// both cases.
        /// </summary>
        private void cal()
        {
            if (order != null)
            {
                var no = order.NoSides[0];
                if (order.IsFromDealLog == "Y")
                {
                    // The follow-up deal, when found, supplies the forward points; otherwise the
                    // order side's offsetpoint is used.
                    DalretorDealFxfwd newModel = ifwdBLLService.SelectDalretorDealFxfwdByFatherID(order.Gid);
                    isEditAmount1 = true;
                    isEditAmount2 = true;
                    isSelected = true;

                    endCobType.Text = no.MaturityMonthYear;
                    // SettlDate must be a yyyyMMdd string; ParseExact throws otherwise. The combo
                    // and date picker take the stored tenor and date while the flags keep their
                    // handlers silent.
                    endPeriodDate.Text = DateTime.ParseExact(no.SettlDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");

                    inputAmount1.Text = no.OrderQty.ToString();
                    inputAmount2.Text = no.OrderQty2.ToString();
                    
                    // Side 1 shows the offer spot rate and side 2 the bid spot rate. The all-in is
                    // taken as stored in order.Price.
                    if (order.NoSides[0].Side == 1)
                    {
                        txspotRate.Text = no.OfferSpotRate.ToString();
                        txFwds.Text = newModel != null ? newModel.Offsetpoint.ToString() : no.offsetpoint.ToString();
                        txAllin.Text = order.Price;
                    }
                    else
                    {
                        txspotRate.Text = no.BidSpotRate.ToString();
                        txFwds.Text = newModel != null ? newModel.Offsetpoint.ToString() : no.offsetpoint.ToString();
                        txAllin.Text = order.Price;
                    }
                    isEditAmount1 = false;
                    isEditAmount2 = false;
                    isSelected = false;
                    InitLable(order);
                }
                else
                {
                    order.TypeOfEvent = "6";
                    // The first order after construction or after OnClose fixes lastDate and the
                    // original tenor MaturityMonth; later calls for the same inquiry keep them.
                    if (!firstShow)
                    {
                        lastDate = order.NoSides[0].SettlDate;
                        MaturityMonth = order.NoSides[0].MaturityMonthYear;
                        firstShow = true;
                    }
                    InitLable(order);
                    // Builds the combo items and ValueDateDic before the tenor is selected below,
                    // since the selection handler looks dates up in that table.
                    InitPeriod();//择期固定日期
                    // The remaining amounts from the order are what the amount handlers and the
                    // ALL buttons work from.
                    lastRemain1 = order.NoSides[0].RemainingLastQty;
                    lastRemain2 = order.NoSides[0].RemainingCalLastQty;
                    //如果客户询价时候选择的是boken，此时需要赋值。
                    if (no.MaturityMonthYear == "Broken")
                    {
                        // "Broken" is not in the combo list, so its text and date are set directly
                        // from the order.
                        endCobType.Text = no.MaturityMonthYear;
                        endPeriodDate.Text = DateTime.ParseExact(no.SettlDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
                    }

                    // Without a tenor on the order, the combo's current text is taken. Otherwise
                    // the matching combo item is selected; that fires
                    // comboBoxEdit_SelectedIndexChanged, which writes SettlDate and queues its own
                    // price refresh.
                    if (string.IsNullOrEmpty(no.MaturityMonthYear))
                    {
                        no.MaturityMonthYear = endCobType.Text;
                    }
                    else
                    {
                        if (endCobType.Properties.Items.Contains(no.MaturityMonthYear))
                        {
                            endCobType.SelectedIndex = endCobType.Properties.Items.IndexOf(no.MaturityMonthYear);
                        }

                    }

                    // The title has no id or price yet, for example "I Sell USD vs CNY 1M".
                    changeTitle(string.Format("I {0} {1} vs {2} {3}", new Object[] {
               no.Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0], order.Symbol.Split('/')[1],
                                                 no.MaturityMonthYear

                    }));

                    // RefreshPrice runs before InitAmount on the same pool thread, so the quoted
                    // price is set and then both amount boxes are cleared and dealtCcy reset.
                    System.Threading.ThreadPool.QueueUserWorkItem((o) =>
                    {
                        RefreshPrice();
                        InitAmount();
                    });
                }
                setInquiryOrder(order);
            }
        }

        /// <summary>
        /// Only an order already in Submit state changes the panel: inputs are locked and btn1
        /// becomes Withdraw. Other actions leave the buttons as they are.
        /// </summary>
        public void setInquiryOrder(IInquiryOrder inquiryOrder)
        {
            if (inquiryOrder != null)
            {
                switch (inquiryOrder.Action)
                {
                    case InquiryOrderAction.Submit:
                        this.SetEnable(false);
                        btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                        btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        break;
                }
            }
        }

        public delegate void BoundDateDel(string pair, string beginPeriod, string endPeriod);

        /// <summary>
        /// Sets the date picker to the value date of beginPeriod for the pair and records the spot
        /// date without slashes, taken from ValueDateDic when it has "Spot" and computed otherwise.
        /// Runs on the UI thread through BoundDateDel.
        /// </summary>
        void InitBoundDate(string pair, string beginPeriod, string endPeriod)
        {
            if (this.InvokeRequired)
            {
                BoundDateDel d = new BoundDateDel(this.InitBoundDate);
                this.Invoke(d, pair, beginPeriod, endPeriod);
            }
            else
            {
                if (order != null)
                {
                    endPeriodDate.CurrentDate = DateTime.Now;
                    endPeriodDate.EditValue = ValueDate(pair, beginPeriod);

                    if (ValueDateDic.ContainsKey("Spot"))
                    {
                        order.NoSides[0].SpotDate = ValueDateDic["Spot"].Replace("/", "");
                    }
                    else
                    {
                        order.NoSides[0].SpotDate = ValueDate(order.Symbol, "Spot").Replace("/", "");
                    }
                }
            }
        }

        public delegate void PeriodDel(string[] str);

        /// <summary>
        /// Builds the tenor list from the standard tenors in RatePanelStaticData (StdDdlnInd "1"),
        /// without ON, TN, SN and SPOT. TOD, TOM and 1D that are present are moved to the front in
        /// that order, and the rest keep their order without duplicates. Example: [1W, TOD, 1M, 1D]
        /// becomes [TOD, 1D, 1W, 1M].
        /// </summary>
        void InitPeriod()
        {
            var keys = RatePanelStaticData.trmNmDic.Where(entry => "1".Equals(entry.Value.StdDdlnInd)).Select(obj => obj.Key).ToList();
            var result = new List<string>() { "TOD", "TOM", "1D" };
            var other = keys.Where(key => !(new List<string> { "ON", "TN", "SN", "SPOT" }).Contains(key)).ToList();
            other = result.Intersect(other).Union(other).ToList();

            setPeriodDel(other.ToArray());
        }

        /// <summary>
        /// Replaces the combo items and rebuilds ValueDateDic and tenorUtil from the given tenors,
        /// on the UI thread. Every tenor except "Broken" gets a value date for the order's symbol
        /// from ValueDate, which calls the service. "Today" is added last with today's date so the
        /// date handler can compare against it.
        /// </summary>
        void setPeriodDel(string[] str)
        {
            if (this.InvokeRequired)
            {
                PeriodDel d = new PeriodDel(this.setPeriodDel);
                this.Invoke(d, str);
            }
            else
            {
                endCobType.Properties.Items.Clear();

                //父期限间的对应关系
                ValueDateDic.Clear();
                tenorUtil.Clear();

                foreach (string s in str)
                {
                    endCobType.Properties.Items.Add(s);

                    // A tenor repeated in the input is added to the combo again but keeps its
                    // first value date.
                    if (!ValueDateDic.ContainsKey(s))
                    {
                        if (!s.Equals("Broken"))
                        {
                            string valuedate = ValueDate(order.Symbol, s);
                            ValueDateDic.Add(s, valuedate);
                            tenorUtil.AddDate(valuedate, s);
                        }
                    }
                }

                if (!ValueDateDic.ContainsKey("Today"))
                {
                    string nowdate = DateTime.Now.ToString("yyyy/MM/dd");
                    ValueDateDic.Add("Today", nowdate);
                    tenorUtil.AddDate(nowdate, "Today");
                }
            }
        }

        private delegate void DateDel(string str1, string str2);

        /// <summary>
        /// Records the order's spot date without slashes, from ValueDateDic["Spot"] when present
        /// and computed through ValueDate otherwise. The period argument is not used.
        /// </summary>
        void InitValueDate(string pair, string period)
        {
            if (this.InvokeRequired)
            {
                DateDel d = new DateDel(this.InitValueDate);
                this.Invoke(d, pair, period);
            }
            else
            {
                if (order != null)
                {
                    if (ValueDateDic.ContainsKey("Spot"))
                    {
                        order.NoSides[0].SpotDate = ValueDateDic["Spot"].Replace("/", "");
                    }
                    else
                    {
                        order.NoSides[0].SpotDate = ValueDate(order.Symbol, "Spot").Replace("/", "");
                    }
                }
            }
        }

        public delegate void RefreshPriceDelegete();

        delegate void SimplePrice(object obj);

        /// <summary>
        /// Shows the priced quote on the UI thread and makes it the order's price. The all-in is
        /// spot plus points / 10^Dps. Example: Dps 4, offer spot 6.1234, offsetpoint 120.5 gives
        /// 6.1234 + 0.01205 = 6.13545, shown as 6.135450.
        /// </summary>
        void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice d = new SimplePrice(this.InitPrice);
                this.Invoke(d, obj);
            }
            else
            {
                FXOptionalFwdOrder orders = obj as FXOptionalFwdOrder;
                if (orders != null)
                {
                    var side = orders.NoSides[0];
                    string fmtstr = "{0:N" + side.Dps + "}";
                    string fmtstr2 = "{0:N" + (side.Dps + 2) + "}";

                    txspotRate.Text = string.Format(fmtstr, (side.Side == 1 ? side.OfferSpotRate : side.BidSpotRate));
                    txFwds.Text = side.offsetpoint.ToString();
                    // 10^Dps goes through double and its string form to become a decimal; for Dps
                    // 4 this yields 10000.
                    decimal mult = decimal.Parse(Math.Pow(10.0, side.Dps).ToString());
                    txAllin.Text = string.Format(fmtstr2, decimal.Parse(txspotRate.Text) + decimal.Parse(txFwds.Text) / mult);

                    // order.Price holds the formatted string, so RefreshAmount and the amount
                    // handlers parse it back to a decimal.
                    orders.Price = txAllin.Text;
                    // The quote's all-in rates use the Point2 values set by RefreshFwdPoint, not
                    // the offsetpoint shown in txFwds.
                    side.AskAllIn = side.OfferSpotRate + side.OfferForwardPoint2 / mult;
                    side.BidAllIn = side.BidSpotRate + side.BidForwardPoint2 / mult;
                }
            }
        }

        delegate void SimplePrice2(object obj);

        /// <summary>
        /// Same display and price update as InitPrice for an incoming quote from OnNewPrice, but
        /// AskAllIn and BidAllIn are left as the quote sent them.
        /// </summary>
        void InitNewPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice2 d = new SimplePrice2(this.InitNewPrice);
                this.Invoke(d, obj);
            }
            else
            {
                FXOptionalFwdOrder orders = obj as FXOptionalFwdOrder;
                if (orders != null)
                {
                    var side = orders.NoSides[0];
                    string fmtstr = "{0:N" + side.Dps + "}";
                    string fmtstr2 = "{0:N" + (side.Dps + 2) + "}";
                    txspotRate.Text = string.Format(fmtstr, (side.Side == 1 ? side.OfferSpotRate : side.BidSpotRate));
                    txFwds.Text = side.offsetpoint.ToString();
                    decimal mult = decimal.Parse(Math.Pow(10.0, side.Dps).ToString());
                    txAllin.Text = string.Format(fmtstr2, decimal.Parse(txspotRate.Text) + decimal.Parse(txFwds.Text) / mult);

                    orders.Price = txAllin.Text;
                }
            }
        }

        /// <summary>
        /// Refreshes only when an order is held, for the pool-thread callers in LoadData and the
        /// combo and date handlers.
        /// </summary>
        void RefreshPriceDel()
        {
            if (order != null)
            {
                RefreshPrice();
            }
        }

        /// <summary>
        /// 刷新价格
        /// </summary>
        public void RefreshPrice()
        {
            // With no pricing handler the shown prices are left unchanged.
            if (IPrice == null)
                return;

            FXOptionalFwdOrder orders = (FXOptionalFwdOrder)InquiryOrder as FXOptionalFwdOrder;
            // Single needs exactly one offer group whose name equals the order's MDGroup; none or
            // several throw, and since this usually runs on a pool thread nothing here catches it.
            OfrGrpgTbl tbl = RatePanelStaticData.instrGrpIdDic.Values.Single(obj =>
                  InquiryOrder.MDGroup.Equals(obj.OfrGrpgNm));
            PriceParas priceParas = new PriceParas
            {
                Instrument = tbl.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "01",
                IsCache = false
            };
            // Type "01" requests the spot quote. Entries marked "B" set the bid spot and "S" the
            // offer spot, each rounded to 4 decimals away from zero, for example 6.12345 to
            // 6.1235. Missing entries keep the previous rates.
            OfrRate ofr = IPrice.GetNewPrice(priceParas);
            if (ofr != null && ofr.NOMDEntries != null && ofr.NOMDEntries.Count > 0)
            {
                foreach (MDEntrie mde in ofr.NOMDEntries)
                {
                    if ("B".Equals(mde.BySlDrc_Cd))
                    {
                        if (mde.Ofr_Prc.HasValue)
                            orders.NoSides[0].BidSpotRate = decimal.Round(mde.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                    if ("S".Equals(mde.BySlDrc_Cd))
                    {
                        if (mde.Ofr_Prc.HasValue)
                            orders.NoSides[0].OfferSpotRate = decimal.Round(mde.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                }
            }
            // The tenor typed or selected in the combo becomes the order's tenor before forward
            // points are looked up for it.
            if (!string.IsNullOrEmpty(endCobType.Text))
            {
                order.NoSides[0].MaturityMonthYear = endCobType.Text.Trim();
            }
            int dps = order.NoSides[0].Dps;
            decimal mult = decimal.Parse(Math.Pow(10.0, dps).ToString());
            // Fixed margins of -5 and +5 pips. With Dps 4 the market bid becomes bid spot + 0.0005
            // and the market offer becomes offer spot - 0.0005.
            order.NoSides[0].BidVolumeMargin = -5;
            order.NoSides[0].OfferVolumeMargin = 5;
            order.NoSides[0].MktBidPx = order.NoSides[0].BidSpotRate - order.NoSides[0].BidVolumeMargin / mult;
            order.NoSides[0].MktOfferPx = order.NoSides[0].OfferSpotRate - order.NoSides[0].OfferVolumeMargin / mult;
            //重新计算远掉
            RefreshFwdPoint(orders, tbl);
            // The original-tenor points are only computed once cal has captured MaturityMonth, and
            // they set the bid and ask fields used in OffsetPx below.
            if (!string.IsNullOrEmpty(MaturityMonth))
            {
                RefreshFwdPoint1(orders, tbl);

            }
            // OffsetPx always scales points by 10^4, not by Dps, and is rounded to 6 decimals.
            // Example: order side 1, bid spot 6.1000 and bid 250 points give 6.1000 + 0.025 =
            // 6.125000.
            decimal multiplication = decimal.Parse(Math.Pow(10.0, 4).ToString());
            order.NoSides[0].OffsetPx = order.Side == 1 ?
                decimal.Round(orders.NoSides[0].BidSpotRate + bid / multiplication, 6, MidpointRounding.AwayFromZero) :
                decimal.Round(orders.NoSides[0].OfferSpotRate + ask / multiplication, 6, MidpointRounding.AwayFromZero);
            // offsetpoint starts from the current forward points and is shifted by the gap between
            // the original all-in and OffsetPx, in points. Example for side 2: lastAllIn 6.15 and
            // OffsetPx 6.14 give cur 0.01, so offsetpoint = BidForwardPoint2 - 100. A gap of zero
            // or less keeps BidForwardPoint2 unchanged.
            if (order.Side == 2)
            {
                var cur = lastAllIn - order.NoSides[0].OffsetPx; //the current forwardpoint2
                if (cur > 0)
                {
                    order.NoSides[0].offsetpoint = decimal.Round(order.NoSides[0].BidForwardPoint2 - cur * multiplication, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    order.NoSides[0].offsetpoint = order.NoSides[0].BidForwardPoint2;
                }
            }
            else
            {
                // For any other side only a negative gap shifts the points. Example: lastAllIn
                // 6.13 and OffsetPx 6.14 give cur -0.01, so offsetpoint = OfferForwardPoint2 +
                // 100.
                var cur = lastAllIn - order.NoSides[0].OffsetPx;
                if (cur < 0)
                {
                    order.NoSides[0].offsetpoint = decimal.Round(order.NoSides[0].OfferForwardPoint2 - cur * multiplication, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    order.NoSides[0].offsetpoint = order.NoSides[0].OfferForwardPoint2;
                }
            }

            // The display and order.Price are updated from the new offsetpoint, and then the
            // counter amount is recomputed at that price.
            InitPrice(orders);

            RefreshAmount();
        }

        /// <summary>
        /// Computes client forward points for the original tenor and settle date through
        /// spUtils.SetFwdPoints2. Element 0 is stored as the bid and element 1 as the ask. The
        /// market points are the client points widened by the fixed -5/+5 spreads, so market bid =
        /// client bid + 5 and market ask = client ask - 5.
        /// </summary>
        private void RefreshFwdPoint1(FXOptionalFwdOrder orders, OfrGrpgTbl tbl)
        {
            FXFwdOrder fwdOrder = new FXFwdOrder();
            fwdOrder.Symbol = orders.Symbol;
            // Uses the tenor and date table built by setPeriodDel, so it gives meaningful points
            // only after InitPeriod has run.
            List<decimal> forwards = spUtils.SetFwdPoints2(fwdOrder, tbl, tenorUtil, ValueDateDic,MaturityMonth, lastDate);
            bid = forwards[0];
            ask = forwards[1];
            orders.NoSides[0].offsetClientBidFwdPoints2 = bid;
            orders.NoSides[0].offsetClientAskFwdPoints2 = ask;
            order.NoSides[0].offsetMarketFwdSpread2 = -5;
            order.NoSides[0].offsetClientFwdSpread2 = 5;
            order.NoSides[0].offsetMarketBidFwdPoints2 = order.NoSides[0].offsetClientBidFwdPoints2 - order.NoSides[0].offsetMarketFwdSpread2;
            order.NoSides[0].offsetMarketAskFwdPoints2 = order.NoSides[0].offsetClientAskFwdPoints2 - order.NoSides[0].offsetClientFwdSpread2;
        }
        /// <summary>
        /// Plain flag with a public setter; nothing in this class reads it.
        /// </summary>
        public bool CanSelected
        {
            get
            {
                return canSelected;
            }
            set
            {
                canSelected = value;
            }
        }
        /// <summary>
        /// Interpolates forward points for a broken date between the nearest tenors before and
        /// after it from tenorUtil. The earlier tenor's "B" quote gives max and "S" gives min, and
        /// the later tenor's quotes give fmax and fmin. Each uses a type "02" request with that
        /// tenor's code.
        /// </summary>
        private void SetBrokenFwdPoint(String brokenDate, FXOptionalFwdOrder orders, OfrGrpgTbl tbl)
        {
            decimal weight = 1;
            decimal bidPoint = 0;
            decimal offerPoint = 0;
            //当前点位的最小值
            decimal min = 0;
            //当前点位的最大值
            decimal max = 0;
            //下个点位的最小值
            decimal fmin = 0;
            //下个点位的最大值
            decimal fmax = 0;
            //获得当前点位
            string preTenor = tenorUtil.GetPreTenor(brokenDate);
            // A tenor missing from tenorUtil or from the static tenor table leaves its bounds at
            // 0, and the fallbacks below then use the other tenor's points alone.
            if (preTenor != null)
            {
                if (RatePanelStaticData.trmNmDic.ContainsKey(preTenor))
                {
                    PriceParas priceParas = new PriceParas
                    {
                        Instrument = tbl.OfrGrpgId,
                        Symbol = order.Symbol,
                        Type = "02",
                        Tenor = RatePanelStaticData.trmNmDic[preTenor].TrmCd,
                        IsCache = false
                    };
                    OfrRate ofr = IPrice.GetNewPrice(priceParas);
                    if (ofr != null && ofr.NOMDEntries != null && ofr.NOMDEntries.Count > 0)
                    {
                        foreach (MDEntrie mde in ofr.NOMDEntries)
                        {
                            if ("B".Equals(mde.BySlDrc_Cd))
                            {
                                if (mde.Ofr_Prc.HasValue)
                                    max = mde.Ofr_Prc.Value;
                            }
                            if ("S".Equals(mde.BySlDrc_Cd))
                            {
                                if (mde.Ofr_Prc.HasValue)
                                    min = mde.Ofr_Prc.Value;
                            }
                        }
                    }
                }
            }

            string sufTenor = tenorUtil.GetSufTenor(brokenDate);
            if (sufTenor != null)
            {
                if (RatePanelStaticData.trmNmDic.ContainsKey(sufTenor))
                {
                    PriceParas priceParas = new PriceParas
                    {
                        Instrument = tbl.OfrGrpgId,
                        Symbol = order.Symbol,
                        Type = "02",
                        Tenor = RatePanelStaticData.trmNmDic[sufTenor].TrmCd,
                        IsCache = false
                    };
                    OfrRate ofr = IPrice.GetNewPrice(priceParas);

                    if (ofr != null && ofr.NOMDEntries != null && ofr.NOMDEntries.Count > 0)
                    {
                        foreach (MDEntrie mde in ofr.NOMDEntries)
                        {
                            if ("B".Equals(mde.BySlDrc_Cd))
                            {
                                if (mde.Ofr_Prc.HasValue)
                                    fmax = mde.Ofr_Prc.Value;
                            }
                            if ("S".Equals(mde.BySlDrc_Cd))
                            {
                                if (mde.Ofr_Prc.HasValue)
                                    fmin = mde.Ofr_Prc.Value;
                            }
                        }
                    }
                }
            }
            // The weight is the broken date's share of the day span between the two tenor dates.
            // Example: 14 days after the earlier date with 28 days between the tenors gives 0.5.
            // Without both tenors and both dates the weight stays 1.
            if (preTenor == null || sufTenor == null)
            {
                weight = 1;
            }
            else
            {
                string preTenorDate = null;
                string sufTenorDate = null;
                if (ValueDateDic.ContainsKey(preTenor))
                {
                    preTenorDate = ValueDateDic[preTenor];
                }
                if (ValueDateDic.ContainsKey(sufTenor))
                {
                    sufTenorDate = ValueDateDic[sufTenor];
                }
                if (preTenorDate == null || sufTenorDate == null)
                {
                    weight = 1;
                }
                else
                {

                    DateTime prevDate = DateTime.ParseExact(preTenorDate.Replace("/", ""), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                    DateTime rearDate = DateTime.ParseExact(sufTenorDate.Replace("/", ""), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                    DateTime nowDate = DateTime.ParseExact(brokenDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                    TimeSpan hour1 = nowDate - prevDate;
                    TimeSpan hour2 = rearDate - prevDate;

                    weight = (decimal)hour1.Days * 1 / (decimal)hour2.Days;
                }
            }
            // A zero on either side means no quote, so the other side's point is taken as is. With
            // both present the result is linear. Example: max 100, fmax 140, weight 0.5 gives 120.
            // Both zero leaves 0.
            if (max == 0) bidPoint = fmax;
            if (fmax == 0) bidPoint = max;
            if (max != 0 && fmax != 0)
            {
                bidPoint = max + (fmax - max) * weight;
            }
            if (min == 0) offerPoint = fmin;
            if (fmin == 0) offerPoint = min;
            if (min != 0 && fmin != 0)
            {
                offerPoint = min + (fmin - min) * weight;
            }
            // The results are rounded to 2 decimals away from zero and written to the order's
            // client forward points.
            orders.NoSides[0].BidForwardPoint = decimal.Round(bidPoint, 2, MidpointRounding.AwayFromZero);
            orders.NoSides[0].OfferForwardPoint = decimal.Round(offerPoint, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Gets the forward points for the order's current tenor and SettlDate through a temporary
        /// forward order. The result becomes BidForwardPoint2 and OfferForwardPoint2. The shown
        /// client points are those widened by the fixed -5/+5 spreads: bid + 5 and offer - 5.
        /// </summary>
        private void RefreshFwdPoint(FXOptionalFwdOrder orders, OfrGrpgTbl tbl)
        {

            FXFwdOrder fwdOrder = new FXFwdOrder();
            fwdOrder.Symbol = orders.Symbol;

            fwdOrder.NoSides = new List<NoSideFwd>();
            NoSideFwd no = new NoSideFwd();
            fwdOrder.NoSides.Add(no);
            no.SettlDate = orders.NoSides[0].SettlDate;
            no.MaturityMonthYear = orders.NoSides[0].MaturityMonthYear;
            // The temporary forward order carries the symbol, tenor and SettlDate. Element 0 of the
            // result is the bid point and element 1 is the offer point.
            List<decimal> forwards = spUtils.SetFwdPoints(fwdOrder, tbl, tenorUtil, ValueDateDic);
            orders.NoSides[0].BidForwardPoint2 = forwards[0];
            orders.NoSides[0].OfferForwardPoint2 = forwards[1];
            order.NoSides[0].MarketFwdSpread = -5;
            order.NoSides[0].ClientFwdSpread = 5;
            order.NoSides[0].BidForwardPoint = order.NoSides[0].BidForwardPoint2 - order.NoSides[0].MarketFwdSpread;
            order.NoSides[0].OfferForwardPoint = order.NoSides[0].OfferForwardPoint2 - order.NoSides[0].ClientFwdSpread;
        }

        delegate void DelRefreshAmount();

        /// <summary>
        /// Recomputes the amount the user did not type from the one they did, at the current
        /// order.Price, on the UI thread. Base box: term = base x all-in, for example 1,000,000 x
        /// 6.1 = 6,100,000. Term box: base = term / all-in, or "0" when the all-in is 0. The
        /// matching isEditAmount flag stops the other box's handler from treating the write as user
        /// input.
        /// </summary>
        void RefreshAmount()
        {
            if (this.InvokeRequired)
            {
                DelRefreshAmount d = new DelRefreshAmount(this.RefreshAmount);
                this.Invoke(d);
            }
            else
            {
                if (dealtCcy != 0)
                {
                    // order.Price must parse as a decimal whenever dealtCcy is non-zero, or this
                    // throws.
                    decimal allIn = decimal.Parse(order.Price);
                    if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        isEditAmount1 = true;
                        inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * allIn).ToString();
                        isEditAmount1 = false;
                    }
                    else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        isEditAmount2 = true;
                        if (allIn != 0)
                        {
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / allIn).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                        isEditAmount2 = false;
                    }
                }
            }
        }

        delegate void SimpleLable(object obj);

        /// <summary>
        /// Fills the header labels and currency labels from the order's symbol and tenor, and shows
        /// offer spot and points for side 1, bid for side 2, with the stored all-in. Runs on the UI
        /// thread. A symbol without "/" makes the Split index fail.
        /// </summary>
        void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleLable d = new SimpleLable(this.InitLable);
                this.Invoke(d, obj);
            }
            else
            {
                FXOptionalFwdOrder orders = obj as FXOptionalFwdOrder;
                var side = orders.NoSides[0];
                lbPair.Text = orders.Symbol;
                lbDirection.Text = side.Side == 1 ? "Buy" : "Sell";
                lbType.Text = side.MaturityMonthYear;

                lbPair1.Text = orders.Symbol.Split('/')[0];
                lbPair2.Text = orders.Symbol.Split('/')[1];
                if (side.Side == 1)
                {
                    txspotRate.Text = side.OfferSpotRate.ToString();
                    txFwds.Text = side.OfferForwardPoint.ToString();
                    txAllin.Text = orders.Price;
                }
                else
                {
                    txspotRate.Text = side.BidSpotRate.ToString();
                    txFwds.Text = side.BidForwardPoint.ToString();
                    txAllin.Text = orders.Price;
                }
            }
        }

        /// <summary>
        /// Raises ChangeTitle only when a listener is attached.
        /// </summary>
        void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                ChangeTitle(str);
            }
        }

        delegate void SimpleAmount();

        /// <summary>
        /// Starts amount entry over on the UI thread: no dealt currency, both boxes empty,
        /// skin-default colours. The box precision is set from the order's AmountDps.
        /// </summary>
        void InitAmount()
        {
            if (this.InvokeRequired)
            {
                SimpleAmount d = new SimpleAmount(this.InitAmount);
                this.Invoke(d);
            }
            else
            {
                dealtCcy = 0;
                inputAmount1.EditValue = "";
                inputAmount2.EditValue = "";
                lbPair1.Appearance.BackColor = Color.FromName("#333333");
                lbPair2.Appearance.BackColor = Color.FromName("#333333");

                switch (this.LookAndFeel.ActiveSkinName)
                {
                    case "Custom Metropolis Dark":
                        inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        break;
                    case "Custom Metropolis":
                        inputAmount1.Properties.Appearance.BackColor = Color.White;
                        inputAmount2.Properties.Appearance.BackColor = Color.White;
                        break;
                }

                Invalidate();

                if (order != null)
                {
                    int dps = order.NoSides[0].AmountDps;
                    inputAmount1.Precision = (uint)dps;
                    inputAmount2.Precision = (uint)dps;
                }
            }
        }

        /// <summary>
        /// 验证数值
        /// </summary>
        /// <returns></returns>
        public bool ValidateValues(bool flag)
        {
            bool result = false;
            if (!ValidateAmount(inputAmount1) || !ValidateAmount(inputAmount2))
            {
                MsgBox.InfoMsgBox(this, "9518");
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
                result = true;
            }
            return result;
        }

        /// <summary>
        /// True only for a non-empty box whose EditValue parses to a non-zero decimal. A parse
        /// failure is logged as a warning and counts as invalid.
        /// </summary>
        bool ValidateAmount(InputBox inputBox)
        {
            bool b = false;
            try
            {
                b = !string.IsNullOrEmpty(inputBox.Text) && !(decimal.Zero.Equals(decimal.Parse(inputBox.EditValue.ToString())));
            }
            catch (Exception e)
            {
                LogHelper.Warn("ValidateAmount error:" + inputBox.EditValue);
            }
            return b;
        }

        #endregion

        /// <summary>
        /// Applies a tenor picked in the combo. The date picker gets that tenor's value date while
        /// isSelected suppresses the date handler. The order gets the tenor, end range date and,
        /// except for Broken, SettlDate. The title updates and prices refresh on a pool thread.
        /// Deal-log orders are left unchanged.
        /// </summary>
        private void comboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (order != null && order.IsFromDealLog == "Y")
            {
                return;
            }
            MdtInputDateEx inputDate = null;
            ComboBoxEdit cb = sender as ComboBoxEdit;
            // Only the combo named endCobType sets a date picker, and the beginCobType branch
            // below applies only to a combo with that name, so with this combo the end range date
            // is written.
            if ("endCobType".Equals(cb.Name))
            {
                inputDate = endPeriodDate;
            }
            //在属性没有赋值之前不进行下面的操作
            isSelected = true;
            string period = cb.Text.Trim();
            if (ValueDateDic.ContainsKey(period))
            {
                inputDate.EditValue = ValueDateDic[period];
                if ("beginCobType".Equals(cb.Name))
                {
                    order.NoSides[0].beginRangeDate = ValueDateDic[period].Replace("/", "");
                }
                else
                {
                    order.NoSides[0].endRangeDate = ValueDateDic[period].Replace("/", "");
                }
            }

            if (order != null)
            {
                order.NoSides[0].MaturityMonthYear = period;
                // Broken has no table date; its SettlDate comes from the date handler instead. Any
                // other tenor must be in ValueDateDic or the lookup throws.
                if (!period.Equals("Broken"))
                {
                    order.NoSides[0].SettlDate = ValueDateDic[period].Replace("/", "");
                }
            }
            lbType.Text = period;
            changeTitle(string.Format("I {0} {1} vs {2} {3}", new Object[] {
                                             order.NoSides[0].Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0], order.Symbol.Split('/')[1],
                                             order.NoSides[0].MaturityMonthYear
                }));
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                RefreshPriceDel();
            });
            isSelected = false;
        }

        /// <summary>
        /// Handles a date typed or picked by the user. A date before today is reset to today. A
        /// date equal to a tenor's value date switches the combo and header to that tenor. Any
        /// other date becomes Broken. SettlDate is always written as yyyyMMdd first. It skips
        /// deal-log orders and changes made while isSelected is set.
        /// </summary>
        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {
            MdtInputDateEx inputDate = sender as MdtInputDateEx;
            ComboBoxEdit cb = null;
            cb = endCobType;
            if (order != null && order.IsFromDealLog == "Y")
            {
                return;
            }
            if (!isSelected)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(inputDate.EditValue)))
                {
                    try
                    {
                        string selectedDate = (DateTime.Parse(inputDate.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
                        order.NoSides[0].SettlDate = selectedDate.Replace("/", "");

                        // Depends on setPeriodDel having added "Today"; any failure in this block,
                        // including a missing key or a bad date, is swallowed by the empty catch.
                        DateTime nowdate = DateTime.ParseExact(ValueDateDic["Today"], "yyyy/MM/dd", null);
                        DateTime selecteddate = DateTime.ParseExact(selectedDate, "yyyy/MM/dd", null);

                        if (DateTime.Compare(nowdate, selecteddate) > 0)
                        {
                            // Setting the value again raises this handler with today's date, which
                            // then goes through the tenor lookup.
                            inputDate.EditValue = ValueDateDic["Today"];
                        }
                        else
                        {
                            bool iseselected = false;
                            // The first tenor in the table whose date equals the selected one
                            // wins; "Today" can match too.
                            foreach (var date in ValueDateDic.Keys)
                            {
                                if (ValueDateDic[date].Equals(selectedDate))
                                {
                                    cb.Text = date;

                                    lbType.Text = date;
                                    iseselected = true;
                                    break;
                                }
                            }
                            if (!iseselected)
                            {
                                string oldType = "";
                                oldType = endCobType.Text;
                                cb.Text = "Broken";
                                lbType.Text = "Broken";
                                // When the combo already read Broken its text does not change, so
                                // the price refresh for the new broken date is queued here.
                                if (oldType == "Broken")
                                {
                                    System.Threading.ThreadPool.QueueUserWorkItem((o) =>
                                    {
                                        RefreshPriceDel();
                                    });
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 根据期限计算交割日
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        private string ValueDate(string pair, string period)
        {
            // Broken and Today map to today's date. Any other tenor asks the service to advance
            // today's yyyyMMdd date by that tenor for the pair, formatted as yyyy/MM/dd with
            // invariant culture so the slashes can be stripped later.
            string valueDate = "";
            string tradeDate = DateTime.Now.ToString("yyyyMMdd");
            if ("Broken".Equals(period) || "Today".Equals(period))
            {
                valueDate = DateTime.Now.ToString("yyyy/MM/dd");
            }
            else
            {
                valueDate = ifwdBLLService.AdvanceDate(pair, int.Parse(tradeDate), period).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
            return valueDate;
        }

        /// <summary>
        /// Pushes the two remaining amounts into the summary panel on the UI thread, when the panel
        /// exists.
        /// </summary>
        void setDealDel(decimal str1, decimal str2)
        {
            if (this.InvokeRequired)
            {
                Simplestr d = new Simplestr(this.setDealDel);
                this.Invoke(d, str1, str2);
            }
            else
            {
                if (summaryUI != null)
                {
                    summaryUI.SetDeal(str1, str2);
                }
            }
        }
        delegate void Simplestr(decimal str1, decimal str2);


        /// <summary>
        /// Runs when the base-currency amount changes, unless the term handler is writing it. The
        /// base currency becomes the dealt currency. Remaining base = lastRemain1 - entered amount,
        /// and remaining term = that times lastAllIn. Example: 1,000,000 - 400,000 = 600,000 and
        /// 600,000 x 6.2 = 3,720,000. A negative result flags the matching box and sets isError.
        /// </summary>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            if (!isEditAmount2)
            {
                dxErrorProvider1.ClearErrors();
                isError = false;//先设置验证变量为false
                isEditAmount1 = true;

                // Currency records which side was dealt. btn1_Click uses it to decide which box
                // becomes OrderQty.
                order.NoSides[0].Currency = order.Symbol.Split('/')[0];
                order.NoSides[0].Currency2 = order.Symbol.Split('/')[1];

                dealtCcy = 1;
                ChangeBackColor();
                if (!string.IsNullOrEmpty(inputAmount1.Text))
                { 
                    decimal allUsedAmount = decimal.Round(decimal.Parse(inputAmount1.EditValue.ToString()), 2);

                    order.NoSides[0].RemainingLastQty = lastRemain1 - allUsedAmount;
                    order.NoSides[0].RemainingCalLastQty = lastRemain1 * lastAllIn - allUsedAmount * lastAllIn;


                    if (!string.IsNullOrEmpty(order.Price))
                    {
                        decimal allIn = decimal.Parse(order.Price);
                        // The term box is filled at the current quoted price, while the remaining
                        // amounts use the original price lastAllIn.
                        inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * allIn).ToString();
                    }
                    order.NoSides[0].RemainingLastQty = decimal.Round(order.NoSides[0].RemainingLastQty, 2);
                    order.NoSides[0].RemainingCalLastQty = decimal.Round(order.NoSides[0].RemainingCalLastQty, 2);
                    setDealDel(order.NoSides[0].RemainingLastQty, order.NoSides[0].RemainingCalLastQty);
                }
                else
                {
                    // An emptied box restores both remaining amounts to the original values and
                    // clears both boxes.
                    order.NoSides[0].RemainingLastQty = lastRemain1;
                    order.NoSides[0].RemainingCalLastQty = lastRemain2;
                    order.NoSides[0].RemainingLastQty = decimal.Round(order.NoSides[0].RemainingLastQty, 2);
                    order.NoSides[0].RemainingCalLastQty = decimal.Round(order.NoSides[0].RemainingCalLastQty, 2);
                    setDealDel(order.NoSides[0].RemainingLastQty, order.NoSides[0].RemainingCalLastQty);
                    inputAmount1.Text = "";
                    inputAmount2.Text = "";
                }

                if (order.NoSides[0].RemainingLastQty < 0)
                {
                    dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                    isError = true;
                }
                if (order.NoSides[0].RemainingCalLastQty < 0)
                {
                    dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    isError = true;
                }

                isEditAmount1 = false;
            }
        }

        /// <summary>
        /// Mirror of the base handler for the term-currency box. Remaining term = lastRemain2 -
        /// entered amount, and remaining base = that divided by lastAllIn. Example: 6,200,000 -
        /// 1,240,000 = 4,960,000 and 4,960,000 / 6.2 = 800,000. Remaining amounts change only when
        /// order.Price is set and lastAllIn is non-zero.
        /// </summary>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (!isEditAmount1)
            {
                dxErrorProvider1.ClearErrors();
                isError = false;//先设置验证变量为false
                isEditAmount2 = true;
                order.NoSides[0].Currency = order.Symbol.Split('/')[1];
                order.NoSides[0].Currency2 = order.Symbol.Split('/')[0];
                dealtCcy = 2;
                ChangeBackColor();
                if (!string.IsNullOrEmpty(inputAmount2.Text))
                {
                    // The summary's first remaining value is set from the order before it is
                    // recomputed; setDealDel below writes both new values.
                    summaryUI.Remain_1 = order.NoSides[0].RemainingLastQty.ToString();
                    if (!string.IsNullOrEmpty(order.Price))
                    {
                        decimal allIn = decimal.Parse(order.Price);
                        if (allIn != 0)
                        {
                            // A zero quoted price gives a base amount of "0", which ValidateAmount
                            // then rejects.
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / allIn).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                        decimal allUsedAmount = decimal.Round(decimal.Parse(inputAmount2.EditValue.ToString()), 2);
                        if (lastAllIn != 0)
                        {
                            order.NoSides[0].RemainingCalLastQty = lastRemain2 - allUsedAmount;
                            order.NoSides[0].RemainingLastQty = lastRemain2 / lastAllIn - allUsedAmount / lastAllIn;
                        }
                    }

                    order.NoSides[0].RemainingLastQty = decimal.Round(order.NoSides[0].RemainingLastQty, 2);
                    order.NoSides[0].RemainingCalLastQty = decimal.Round(order.NoSides[0].RemainingCalLastQty, 2);

                    setDealDel(order.NoSides[0].RemainingLastQty, order.NoSides[0].RemainingCalLastQty);
                }
                else
                {
                    order.NoSides[0].RemainingLastQty = lastRemain1;
                    order.NoSides[0].RemainingCalLastQty = lastRemain2;
                    order.NoSides[0].RemainingLastQty = decimal.Round(order.NoSides[0].RemainingLastQty, 2);
                    order.NoSides[0].RemainingCalLastQty = decimal.Round(order.NoSides[0].RemainingCalLastQty, 2);
                    setDealDel(order.NoSides[0].RemainingLastQty, order.NoSides[0].RemainingCalLastQty);
                    inputAmount1.Text = "";
                }

                if (order.NoSides[0].RemainingLastQty < 0)
                {
                    dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                    isError = true;
                }
                if (order.NoSides[0].RemainingCalLastQty < 0)
                {
                    dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    isError = true;
                }
                isEditAmount2 = false;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshPrice();
        }

        /// <summary>
        /// Raises the event that matches btn2's current role. A successful Close, code "0000",
        /// resets the panel to its starting state. A successful Reject leaves btn1 as Withdraw and
        /// btn2 as Close.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            switch (btn2.InquiryOrderAction)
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
                            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            btn2.InquiryOrderAction = InquiryOrderAction.Close;
                            setbtn1Enable(true);
                            setbtn2Enable(true);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Raises the event that matches btn1's current role, but does nothing while an amount
        /// error is flagged. Submit validates amounts and date range, writes quantities and raises
        /// Submit, then locks inputs and switches to Withdraw on "0000". Withdraw unlocks and
        /// returns to Submit. Accept disables both buttons.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            if (!isError)
            {
                dxErrorProvider1.ClearErrors();
                switch (btn1.InquiryOrderAction)
                {
                    case InquiryOrderAction.Submit:
                        if (Submit != null)
                        {
                            if (!ValidateValues(false))
                            {
                                // endRangeDate and the tenor are taken from the controls as
                                // displayed.
                                order.NoSides[0].endRangeDate = endPeriodDate.Text.Trim().Replace("/", "");
                                order.NoSides[0].MaturityMonthYear = endCobType.Text.Trim();

                                if (!string.IsNullOrEmpty(lastDate) && !string.IsNullOrEmpty(StartDate))
                                {
                                    // yyyyMMdd strings compared as numbers follow calendar order,
                                    // so SettlDate must lie between StartDate and lastDate
                                    // inclusive. A date outside that range sets an error that
                                    // stops the submit below.
                                    if (decimal.Parse(order.NoSides[0].SettlDate) > decimal.Parse(lastDate) || decimal.Parse(order.NoSides[0].SettlDate) < decimal.Parse(StartDate))
                                    {
                                        dxErrorProvider1.SetError(endPeriodDate, "日期要大于等于原始交易开始日期和小于等于结束日期");
                                    }
                                }

                                if (dxErrorProvider1.HasErrors)
                                {
                                    break;
                                }

                                // A time-option inquiry sends no start tenor or start date.
                                order.NoSides[0].StartTener = "";
                                order.NoSides[0].beginRangeDate = "";
                                //币种1为基准币别
                                if (order.NoSides[0].Currency == order.Symbol.Split('/')[0])
                                {
                                    order.NoSides[0].OrderQty = decimal.Parse(inputAmount1.EditValue.ToString());
                                    order.NoSides[0].OrderQty2 = decimal.Parse(inputAmount2.EditValue.ToString());
                                }
                                else
                                {
                                    order.NoSides[0].OrderQty2 = decimal.Parse(inputAmount1.EditValue.ToString());
                                    order.NoSides[0].OrderQty = decimal.Parse(inputAmount2.EditValue.ToString());
                                }
                                // The submitted quantities are also sent as the remaining amounts
                                // of the new order.
                                order.NoSides[0].RemainingLastQty = order.NoSides[0].OrderQty;
                                order.NoSides[0].RemainingCalLastQty = order.NoSides[0].OrderQty2;
                                result = Submit(order);
                                if (result.Code == "0000")
                                {
                                    this.SetEnable(false);
                                    btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                                }
                            }
                        }
                        break;
                    case InquiryOrderAction.Withdraw:
                        if (Withdraw != null)
                        {
                            result = Withdraw(order);
                            if (result.Code == "0000")
                            {
                                this.SetEnable(true);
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
                }
            }
        }

        #region 更改订单模式
        /// <summary>
        /// Fills the base box with the full remaining base amount, which fires the base handler and
        /// fills the term box.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            inputAmount1.Text = lastRemain1.ToString();
        }

        /// <summary>
        /// Fills the term box with the full remaining term amount, which fires the term handler and
        /// fills the base box.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            inputAmount2.Text = lastRemain2.ToString();
        }
        #endregion
    }
}
