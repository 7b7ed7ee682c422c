/*
 * Runs the taker ticket for an optional forward FX inquiry. It keeps one FXOptionalFwdOrder, uses
 * only its NoSides[0], fills it from user input and fetched prices, and raises Submit, Withdraw,
 * Accept, Reject or Close with it. Assigning InquiryOrder runs cal, which loads modifiers, tenor
 * lists and value dates, turns spot plus forward points into an all-in rate, and resets the
 * amounts; a later refresh may run on the thread pool, so every helper that writes controls
 * marshals through Invoke. The two amount boxes convert into each other at order.Price, and the
 * tenor combos and date boxes sync through ValueDateDic, with flag fields stopping the handlers
 * from re-entering each other.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraEditors;
using Ats.Model.Blender;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Modifier;
using Brivalin.Common.Price;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.DalreTor.Plugin.Trading;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.YG.Plugin.Trading.Properties;


namespace Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Taker
{
    public partial class TOptionalFwdUI : Brivalin.Plugin.Imp.IPluginDevImpl, ITakerPanel
    {
        #region Params

        /// <summary>
        /// Pricing service looked up from the Spring container by initIPrice; RefreshPrice returns
        /// at once while this is null.
        /// </summary>
        Brivalin.Common.Price.IPrice IPrice = null;

        /// <summary>
        /// Date service that ValueDate uses to advance today by a tenor. It must be set before a
        /// non-deal-log order is assigned, because cal reaches ValueDate through setPeriodDel and
        /// InitBoundDate.
        /// </summary>
        private IFwdBLLService ifwdBLLService;

        public IFwdBLLService IFwdBLLService
        {
            get { return ifwdBLLService; }
            set { ifwdBLLService = value; }
        }

        //Optional Fwd 期权远期订单
        FXOptionalFwdOrder order = null;

        int orderHeight = 0;
        int orderWidth = 0;
        //产品
        string pair;
        /// <summary>
        /// Pair metadata source, fetched on the first cal and then reused; it supplies the spot and
        /// forward decimal places for the order's symbol.
        /// </summary>
        Brivalin.Common.Price.ISymbol ISymbol;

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

        //字典 存储起息日
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        // 被选中币种 1.Left 2.Right
        int dealtCcy;

        //私有字段
        decimal spotBidModifier = 0;
        /// <summary>
        /// The four modifiers are filled by initSpotModifier and copied onto the order by
        /// RefreshPrice, where they are added to market spot prices and forward points; they stay 0
        /// until an order is assigned.
        /// </summary>
        decimal spotAskModifier = 0;
        decimal fwdBidModifier = 0;
        decimal fwdAskModifier = 0;

        /// <summary>
        /// Both defaults are overwritten from ISymbol in cal; fwdDps sets how many decimals the
        /// Fwds box shows in InitPrice.
        /// </summary>
        int spotDps = 4;
        int fwdDps = 2;

        /// <summary>
        /// isSelected is raised while a combo or cal writes a date box, so
        /// InputDate_EditValueChanged skips mapping that date back onto a tenor and overwriting the
        /// combo.
        /// </summary>
        bool isSelected = false;    //是否自动选中cbo的值
        bool canSelected = true; //两个cbo是否互相干扰

        /// <summary>
        /// Maps value dates to tenor names; rebuilt together with ValueDateDic in setPeriodDel and
        /// passed to the forward point calculation.
        /// </summary>
        TenorUtil tenorUtil = new TenorUtil();

        SetFwdPointUtils spUtils = new SetFwdPointUtils();

        /// <summary>
        /// Re-entry guards: while one amount handler writes the other box, its flag is set so the
        /// other box's EditValueChanged handler does nothing, which stops the two boxes recomputing
        /// each other in a loop.
        /// </summary>
        bool isEditAmount1;
        bool isEditAmount2;

        #endregion

        /// <summary>
        /// InitializeComponent must run first because the skin handler and initBtn touch the
        /// designer controls.
        /// </summary>
        public TOptionalFwdUI()
        {
            InitializeComponent();

            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;

            // Called by hand once so the skin active at construction is applied; later skin
            // changes arrive through the event hooked above.
            LookAndFeel_StyleChanged(null, null);

            initIPrice();

            if (order != null && order.IsFromDealLog == "Y") return;

            initBtn();
        }

        /// <summary>
        /// Only a Submit action changes anything: inputs lock, btn1 becomes Withdraw and btn2
        /// Close. A null inquiry or any other action leaves the ticket as it is. cal calls this
        /// last for every assigned order.
        /// </summary>
        public void setInquiryOrder(IInquiryOrder inquiryOrder)
        {
            if (inquiryOrder != null)
            {
                switch (inquiryOrder.Action)
                {
                    case InquiryOrderAction.Submit:
                        {
                            SetEnable(false);
                            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                        break;
                }
            }
        }

        void initIPrice()
        {
            IPrice = SpringHelper.GetObject<Brivalin.Common.Price.IPrice>("PricingHandler");
        }

        /// <summary>
        /// Two exact skin names recolour the labels, amount boxes and refresh button; any other
        /// skin name leaves those colours untouched. ChangeBackColor runs afterwards so the
        /// dealt-side highlight is laid back over the skin colours just set.
        /// </summary>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            switch (LookAndFeel.ActiveSkinName)
            {
                case "Custom Metropolis Dark":
                    labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
                    labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
                    labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
                    lbPair1.Appearance.ForeColor = System.Drawing.Color.White;
                    lbPair2.Appearance.ForeColor = System.Drawing.Color.White;

                    inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);

                    btnRefresh.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    btnRefresh.Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;
                    break;
                case "Custom Metropolis":
                    labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
                    labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
                    labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
                    lbPair1.Appearance.ForeColor = System.Drawing.Color.Black;
                    lbPair2.Appearance.ForeColor = System.Drawing.Color.Black;

                    inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.White;
                    inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.White;

                    btnRefresh.Appearance.BackColor = System.Drawing.Color.White;
                    btnRefresh.Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
                    break;
            }

            ChangeBackColor();
        }

        #region BtnStatus
        /// <summary>
        /// Highlights the dealt amount row in pale yellow and returns the other box to the skin
        /// colour. Nothing changes while dealtCcy is 0 (no amount typed since InitAmount) or while
        /// the dealt box is empty.
        /// </summary>
        private void ChangeBackColor()
        {
            if (dealtCcy != 0)
            {
                if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                {
                    lbPair1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                    inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                    inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                    lbPair2.Appearance.BackColor = System.Drawing.Color.FromName("#333333");
                    // This test matches any skin whose name ends in "Dark", unlike the switch in
                    // LookAndFeel_StyleChanged, which needs the exact name.
                    if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
                        inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                        inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.White;
                        inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                {
                    lbPair2.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                    inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                    inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                    lbPair1.Appearance.BackColor = System.Drawing.Color.FromName("#333333");
                    if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
                        inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                        inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.White;
                        inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }
        #endregion     

        /// <summary>
        /// Returns the ticket to its editable new-inquiry state: all inputs on, both buttons on,
        /// btn1 as Submit and btn2 as Close.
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
        /// When called from a non-UI thread, such as a refresh queued on the thread pool, the call
        /// is re-sent through Invoke and blocks until the UI thread has run it. The buttons are not
        /// touched here; setbtn1Enable and setbtn2Enable handle them.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool del = new SimpleBool(SetEnable);
                this.Invoke(del, new object[] { flag });
            }
            else
            {
                txspotRate.Enabled = flag;
                txFwds.Enabled = flag;
                txAllin.Enabled = flag;         
                btnRefresh.Enabled = flag;

                beginCobType.Enabled = flag;
                endCobType.Enabled = flag;
                beginPeriodDate.Enabled = flag;
                endPeriodDate.Enabled = flag;

                inputAmount1.Enabled = flag;
                inputAmount2.Enabled = flag;

            }
        }

        /// <summary>
        /// Same Invoke pattern as SetEnable, for btn1 alone.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool del = new SimpleBool(setbtn1Enable);
                this.Invoke(del, new object[] { flag });
            }
            else
            {
                btn1.Enabled = flag;
            }
        }

        /// <summary>
        /// Same Invoke pattern as SetEnable, for btn2 alone.
        /// </summary>
        private void setbtn2Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool del = new SimpleBool(setbtn2Enable);
                this.Invoke(del, new object[] { flag });
            }
            else
            {
                btn2.Enabled = flag;
            }
        }

        #region 接口属性和方法

        public string SecurityType
        {
            // Same value the InquiryOrder getter writes into a newly created order's SecurityType.
            get { return "FXOPTFWD"; }
        }

        /// <summary>
        /// The buttons raise these with the current order and read Code from the returned
        /// CheckResult; a handler that returns null makes that read throw.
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
        /// Freezes the whole ticket, both buttons included, until another callback enables them
        /// again.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(false);
            setbtn2Enable(false);
        }

        /// <summary>
        /// Inputs stay locked while both buttons are live, carrying Withdraw and Close.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(true);
            setbtn2Enable(true);

            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;

            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }
        /// <summary>
        /// An inquiry that is not an FXOptionalFwdOrder casts to null and is ignored. For a quote,
        /// the title shows the quoted all-in, the buttons become Accept and Reject, the amounts are
        /// recomputed at the quoted order.Price, and the price boxes are refilled from the quote.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            order = inquiryOrder as FXOptionalFwdOrder;


            if (order != null)
            {
                NoSideOptionalFwd noSide = order.NoSides[0];

                // All-in is shown with two more decimals than the rate; Dps 4 gives "{0:N6}".
                string format = "{0:N" + (order.NoSides[0].Dps + 2).ToString() + "}";

                // Placeholder {4} is the Gid, then come Buy or Sell, base, quote and tenor, then
                // the all-in for the taker's side: AskAllIn when Side is 1, BidAllIn otherwise.
                // The symbol must contain '/', or index [1] throws.
                changeTitle(string.Format("{4}:I {0} {1} vs {2} {3} @{5}", noSide.Side == 1 ? "Buy" : "Sell",
                    order.Symbol.Split('/')[0],
                    order.Symbol.Split('/')[1], noSide.MaturityMonthYear,
                    order.Gid, noSide.Side == 1 ? string.Format(format, order.NoSides[0].AskAllIn) : string.Format(format, order.NoSides[0].BidAllIn)));

                setbtn1Enable(true);

                setbtn2Enable(true);
                this.btn1.InquiryOrderAction = InquiryOrderAction.Accept;

                this.btn2.InquiryOrderAction = InquiryOrderAction.Reject;

                // Runs before InitNewPrice because it reads order.Price, which the incoming quote
                // already carries.
                RefreshAmount();

                InitNewPrice(order);

            }
        }

        /// <summary>
        /// Any code other than "9503" locks the inputs and leaves only btn2, as Close, enabled.
        /// "9503" puts the ticket back into the editable Submit/Close state, the same as initBtn.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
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
        /// After completion the inputs lock, btn1 turns into Print and btn2 into Close, both
        /// enabled.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);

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
        /// Reading InquiryOrder creates an order when none exists, so this getter always returns
        /// that order's Symbol.
        /// </summary>
        public string Pair
        {
            get
            {
                string pair = this.pair;

                if (InquiryOrder != null)
                {
                    pair = InquiryOrder.Symbol;
                }

                return pair;
            }
            set { pair = value; }
        }

        /// <summary>
        /// Creates a blank order on first read, with event type "K", security "FXOPTFWD" and one
        /// empty side, so callers never get null. Every read clears OrdType.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                if (order == null)
                {
                    order = new FXOptionalFwdOrder();
                    order.TypeOfEvent = "K";
                    order.SecurityType = "FXOPTFWD";

                    order.NoSides = new List<NoSideOptionalFwd>();

                    NoSideOptionalFwd noSides = new NoSideOptionalFwd();

                    order.NoSides.Add(noSides);
                }

                order.OrdType = "";

                return order;

            }
            // Expects an FXOptionalFwdOrder. After recalculating, a price refresh is queued on the
            // thread pool unless the order came from the deal log or the ticket has no handle yet.
            set
            {
                // A value of any other type casts to null, and the next line then throws
                // NullReferenceException.
                order = value as FXOptionalFwdOrder;

                order.TypeOfEvent = "K";

                // Runs synchronously on the caller's thread; the UI helpers it reaches marshal
                // themselves.
                cal();

                RefreshPriceDel();

            }

        }

        /// <summary>
        /// Has two paths. A deal-log order (IsFromDealLog "Y") is replayed into the controls with
        /// every guard raised, so the handlers do not rewrite it. A fresh order gets modifiers,
        /// tenor lists, dates, a price and reset amounts. Both paths end in setInquiryOrder.
        /// </summary>
        private void cal()
        {
            if (order != null)
            {

                NoSideOptionalFwd noSides = order.NoSides[0];

                // Fetched only once; the same instance serves every later order.
                if (ISymbol == null) ISymbol = SpringHelper.GetObject<Brivalin.Common.Price.ISymbol>("PairSymbol");

                fwdDps = ISymbol.GetFwdDps(order.Symbol);
                spotDps = ISymbol.GetDps(order.Symbol);

                if (order.IsFromDealLog == "Y")
                {
                    // Raising all three guards lets the amount and date writes below pass without
                    // triggering conversion or tenor matching; they are lowered again after
                    // InitLable.
                    isEditAmount1 = true;
                    isEditAmount2 = true;
                    isSelected = true;
                    inputAmount1.EditValue = noSides.OrderQty.ToString();
                    inputAmount2.EditValue = noSides.OrderQty2.ToString();


                    // Stored dates must be exact "yyyyMMdd" strings; an empty or differently
                    // shaped value makes ParseExact throw out of cal.
                    beginPeriodDate.CurrentDate = DateTime.ParseExact(noSides.beginRangeDate, "yyyyMMdd", null);
                    endPeriodDate.CurrentDate = DateTime.ParseExact(noSides.SettlDate, "yyyyMMdd", null);
                    beginCobType.Text = noSides.StartTener;
                    endCobType.Text = noSides.MaturityMonthYear;


                    InitLable(order);

                    isEditAmount1 = false;
                    isEditAmount2 = false;
                    isSelected = false;
                }
                else
                {

                    // Must come before RefreshPrice, which copies these modifiers onto the order.
                    initSpotModifier();

                    order.TypeOfEvent = "K";

                    InitLable(order);

                    // Fills both combos, ValueDateDic and tenorUtil before anything below looks up
                    // a tenor date.
                    InitPeriod();

                    // An empty tenor takes whatever the end combo shows. A known tenor selects its
                    // item, which raises comboBoxEdit_SelectedIndexChanged; that handler sets
                    // SettlDate and may queue a refresh. An unknown tenor is left unselected.
                    if (string.IsNullOrEmpty(noSides.MaturityMonthYear))
                    {
                        noSides.MaturityMonthYear = endCobType.Text;
                    }
                    else
                    {
                        if (endCobType.Properties.Items.Contains(noSides.MaturityMonthYear))
                        {
                            endCobType.SelectedIndex = endCobType.Properties.Items.IndexOf(noSides.MaturityMonthYear);
                        }
                    }

                    changeTitle(string.Format("I {0} {1} vs {2} {3}", noSides.Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], noSides.MaturityMonthYear));

                    // Writing both period date boxes here raises InputDate_EditValueChanged, which
                    // records the range dates on the order and matches them back to tenors.
                    InitBoundDate(order.Symbol, beginCobType.Text, noSides.MaturityMonthYear);
                    InitValueDate(order.Symbol, noSides.MaturityMonthYear);

                    // Called synchronously, so the price and order.Price exist before InitAmount;
                    // the InquiryOrder setter may then queue a second refresh.
                    RefreshPrice();

                    // Clears both amount boxes and the dealt side, and sets their precision from
                    // the order's AmountDps.
                    InitAmount();

                    SetValueDateEnable(order.Action);
                }

                setInquiryOrder(order);
            }
        }

        /// <summary>
        /// Both boxes are reset to now as their base date and then given the date of their tenor.
        /// SpotDate is then filled as yyyyMMdd.
        /// </summary>
        private void InitBoundDate(string pair, string beginPeriod, string endPeriod)
        {
            if (this.InvokeRequired)
            {
                BoundDateDel del = new BoundDateDel(InitBoundDate);
                this.Invoke(del, new object[] { pair, beginPeriod, endPeriod });
            }
            else
            {
                if (order != null)
                {
                    beginPeriodDate.CurrentDate = DateTime.Now;
                    beginPeriodDate.EditValue = ValueDate(pair, beginPeriod);

                    endPeriodDate.CurrentDate = DateTime.Now;
                    endPeriodDate.EditValue = ValueDate(pair, endPeriod);

                    // Uses the cached date when the tenor list held a "Spot" key, which is
                    // case-sensitive; otherwise asks the date service. Slashes are stripped in
                    // either case.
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

        private void SetValueDateEnable(InquiryOrderAction inquiryOrderAction)
        {
            //只有订单成交的时候才可以修改起息日
            if (InquiryOrderAction.Complete.Equals(inquiryOrderAction))
            {
                InputDate.Enabled = true;
                picBoxDate.Enabled = true;
            }
            else
            {
                InputDate.Enabled = false;
                picBoxDate.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the tenor keys whose StdDdlnInd is "1" and drops ON, TN, SN and SPOT. TOD, TOM and
        /// 1D then move to the front, when present, in that order; the rest keep dictionary order.
        /// Example: keys [SPOT, 1W, TOD, 1M, 1D] become [1W, TOD, 1M, 1D]; Intersect gives [TOD,
        /// 1D]; Union appends 1W and 1M, giving [TOD, 1D, 1W, 1M].
        /// </summary>
        private void InitPeriod()
        {
            List<string> periodAll = RatePanelStaticData.trmNmDic.Where(entry => "1".Equals(entry.Value.StdDdlnInd)).Select(obj => obj.Key).ToList();

            List<string> needPeriod = new List<string>() { "TOD", "TOM", "1D" };

            List<string> period1 = periodAll.Where(key => !new List<string>() { "ON", "TN", "SN", "SPOT" }.Contains(key)).ToList();

            period1 = needPeriod.Intersect(period1).Union(period1).ToList();

            setPeriodDel(period1.ToArray());
        }

        /// <summary>
        /// Both combos get the same list, and ValueDateDic and tenorUtil are rebuilt from scratch.
        /// Tenors already present are skipped and "Broken" gets no date. order must be set, because
        /// each date is computed for order.Symbol.
        /// </summary>
        private void setPeriodDel(string[] str)
        {
            if (this.InvokeRequired)
            {
                PeriodDel del = new PeriodDel(setPeriodDel);
                this.Invoke(del, new object[] { str });
            }
            else
            {
                beginCobType.Properties.Items.Clear();
                endCobType.Properties.Items.Clear();
                ValueDateDic.Clear();
                tenorUtil.Clear();
                foreach (string s in str)
                {
                    beginCobType.Properties.Items.Add(s);
                    endCobType.Properties.Items.Add(s);
                    if (!ValueDateDic.ContainsKey(s))
                    {
                        if (!s.Equals("Broken"))
                        {
                            string value = ValueDate(order.Symbol, s);

                            ValueDateDic.Add(s, value);
                            tenorUtil.AddDate(value, s);
                        }
                    }
                }

                // "Today" is always present once this runs; InputDate_EditValueChanged reads it to
                // reject past dates.
                if (!ValueDateDic.ContainsKey("Today"))
                {
                    string value = DateTime.Now.ToString("yyyy/MM/dd");

                    ValueDateDic.Add("Today", value);
                    tenorUtil.AddDate(value, "Today");
                }
            }
        }

        /// <summary>
        /// Fills the value date box from the tenor and then sets the order's SpotDate like
        /// InitBoundDate. An empty tenor also fills the period boxes for spot and 1M: "SPOT/1M"
        /// splits into "SPOT" and "1M".
        /// </summary>
        private void InitValueDate(string pair, string period)
        {
            if (this.InvokeRequired)
            {
                DateDel del = new DateDel(InitValueDate);
                this.Invoke(del, new object[] { pair, period });
            }
            else
            {
                InputDate.CurrentDate = DateTime.Now;
                InputDate.EditValue = ValueDate(pair, period);

                if (string.IsNullOrEmpty(period))
                {
                    period = "SPOT/1M";

                    beginPeriodDate.CurrentDate = DateTime.Now;
                    beginPeriodDate.EditValue = ValueDate(pair, period.Split('/')[0]);

                    endPeriodDate.CurrentDate = DateTime.Now;
                    endPeriodDate.EditValue = ValueDate(pair, period.Split('/')[1]);
                }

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

        /// <summary>
        /// Two lookups use the same user, instrument and pair and differ only in ModifierType: the
        /// first gives the spot modifiers, the second the forward ones. order.Symbol is read
        /// without a check, so an order must already be set.
        /// </summary>
        void initSpotModifier()
        {
            string instrument = "FX";
            if (order != null) instrument = order.MDGroup;

            IModifier modifierBLL = SpringHelper.GetObject<IModifier>("IModifier");

            var parameters = new ModifierParams()
            {
                UserName = LocalEnv.UserInfo.UserName,
                Instrument = instrument,
                CcyPair = order.Symbol,
                ModifierType = ModifierType.isSpot
            };

            Modifier modifier = modifierBLL.GetModifier(parameters);

            spotAskModifier = modifier.AskModifier;
            spotBidModifier = modifier.BidModifier;

            parameters.ModifierType = ModifierType.isFwd;
            modifier = modifierBLL.GetModifier(parameters);
            fwdAskModifier = modifier.AskModifier;
            fwdBidModifier = modifier.BidModifier;
        }

        /// <summary>
        /// Side 1 reads the offer fields, any other side the bid fields. All-in is spot plus points
        /// divided by 10^Dps, taken from the rounded texts and shown with Dps+2 decimals. Example:
        /// Dps 4, spot 6.1000, points 25.50 gives 6.1000 + 25.50/10000 = 6.10255, shown as
        /// "6.102550". AskAllIn and BidAllIn are computed the same way from the unrounded fields.
        /// </summary>
        private void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice del = new SimplePrice(InitPrice);
                this.Invoke(del, new object[] { obj });
            }
            else
            {
                FXOptionalFwdOrder o = obj as FXOptionalFwdOrder;
                if (o != null)
                {
                    NoSideOptionalFwd tradeParams = o.NoSides[0];

                    string format = "{0:N" + tradeParams.Dps.ToString() + "}";
                    string format2 = "{0:N" + (tradeParams.Dps + 2).ToString() + "}";

                    string format3 = "N" + fwdDps.ToString();

                    txspotRate.Text = string.Format(format, tradeParams.Side == 1 ? tradeParams.OfferSpotRate : tradeParams.BidSpotRate);
                    txFwds.Text = (tradeParams.Side == 1 ? tradeParams.OfferForwardPoint2 : tradeParams.BidForwardPoint2).ToString(format3);

                    // The power goes through double and text to reach a decimal; Dps 4 gives
                    // "10000" and then 10000m.
                    decimal allinPrice = decimal.Parse(Math.Pow(10, tradeParams.Dps).ToString());
                    txAllin.Text = string.Format(format2, decimal.Parse(txspotRate.Text) + decimal.Parse(txFwds.Text) / allinPrice);
                    // order.Price holds the formatted all-in text; RefreshAmount and both amount
                    // handlers parse it back into a decimal.
                    o.Price = txAllin.Text;

                    tradeParams.AskAllIn = tradeParams.OfferSpotRate + tradeParams.OfferForwardPoint2 / allinPrice;
                    tradeParams.BidAllIn = tradeParams.BidSpotRate + tradeParams.BidForwardPoint2 / allinPrice;
                }

            }
        }

        /// <summary>
        /// Shows a received quote: spot with Dps decimals and forward points always with two.
        /// </summary>
        private void InitNewPrice(object obj)
        {

            if (this.InvokeRequired)
            {
                SimplePrice2 del = new SimplePrice2(InitNewPrice);
                this.Invoke(del, new object[] { obj });
            }
            else
            {
                FXOptionalFwdOrder o = obj as FXOptionalFwdOrder;
                if (o != null)
                {
                    NoSideOptionalFwd tradeParams = o.NoSides[0];

                    string format = "{0:N" + tradeParams.Dps.ToString() + "}";
                    string format2 = "{0:N" + (tradeParams.Dps + 2).ToString() + "}";

                    txspotRate.Text = string.Format(format, tradeParams.Side == 1 ? tradeParams.OfferSpotRate : tradeParams.BidSpotRate);
                    txFwds.Text = string.Format("{0:N2}", tradeParams.Side == 1 ? tradeParams.OfferForwardPoint2 : tradeParams.BidForwardPoint2);

                    // o.Price is a string, so the N format is not applied and the text appears
                    // exactly as received.
                    txAllin.Text = string.Format(format2, o.Price);
                }

            }
        }

        /// <summary>
        /// Single throws unless exactly one instrument group's name equals MDGroup. IsCache false
        /// asks for a fresh price. The "B" and "S" entries are rounded to 4 decimals away from
        /// zero, so 6.12345 becomes 6.1235. When no entries arrive, the previous market prices
        /// remain. When queued by RefreshPriceDel this runs on a pool thread: the order fields are
        /// written there, and only the display helpers marshal.
        /// </summary>
        public void RefreshPrice()
        {
            if (IPrice == null) return;

            FXOptionalFwdOrder orders = InquiryOrder as FXOptionalFwdOrder;

            OfrGrpgTbl tbl = RatePanelStaticData.instrGrpIdDic.Values.Single(obj => InquiryOrder.MDGroup.Equals(obj.OfrGrpgNm));

            PriceParas modifierParams = new PriceParas()
            {
                Instrument = tbl.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "01",
                IsCache = false
            };

            Ats.Model.Pricing.OfrRate price = IPrice.GetNewPrice(modifierParams);

            if (price != null && price.NOMDEntries != null && price.NOMDEntries.Count > 0)
            {
                foreach (Ats.Model.Pricing.MDEntrie entry in price.NOMDEntries)
                {
                    if ("B".Equals(entry.BySlDrc_Cd))
                        if (entry.Ofr_Prc.HasValue)
                            orders.NoSides[0].MktBidPx = decimal.Round(entry.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    if ("S".Equals(entry.BySlDrc_Cd))
                        if (entry.Ofr_Prc.HasValue)
                            orders.NoSides[0].MktOfferPx = decimal.Round(entry.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                }
            }

            // The modifiers are copied on every refresh, so a modifier change shows up after
            // initSpotModifier runs again through cal.
            order.NoSides[0].MktAskSpotSpread = spotAskModifier;
            order.NoSides[0].MktBidSpotSpread = spotBidModifier;

            order.NoSides[0].MktAskFwd1Spread = fwdAskModifier;
            order.NoSides[0].MktBidFwd1Spread = fwdBidModifier;

            // Example: MktBidPx 6.1000 plus a bid modifier of 0.0005 gives a BidSpotRate of
            // 6.1005.
            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + order.NoSides[0].MktBidSpotSpread;
            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + order.NoSides[0].MktAskSpotSpread;

            RefreshFwdPoint(orders, tbl);

            InitPrice(orders);

            RefreshAmount();

        }
        public bool CanSelected
        {
            get { return canSelected; }
            set { canSelected = value; }
        }

        /// <summary>
        /// 刷新远期分
        /// </summary>
        /// <param name="orders"></param>
        private void RefreshFwdPoint(FXOptionalFwdOrder orders, OfrGrpgTbl tbl)
        {
            // A throwaway forward order carrying the symbol, tenor and settlement date is built so
            // the forward utility can price the points. Index 0 of the result is used as bid and
            // index 1 as offer.
            FXFwdOrder forward = new FXFwdOrder();
            forward.Symbol = orders.Symbol;

            forward.NoSides = new System.Collections.Generic.List<NoSideFwd>();
            NoSideFwd noside = new NoSideFwd();
            forward.NoSides.Add(noside);
            noside.SettlDate = orders.NoSides[0].SettlDate;
            noside.MaturityMonthYear = orders.NoSides[0].MaturityMonthYear;

            // tenorUtil and ValueDateDic from setPeriodDel let the utility resolve the settlement
            // date; the returned list must hold at least two entries.
            List<decimal> fwdPoints = spUtils.SetFwdPoints(forward, tbl, tenorUtil, ValueDateDic);

            orders.NoSides[0].BidForwardPoint = fwdPoints[0];
            orders.NoSides[0].OfferForwardPoint = fwdPoints[1];

            // Shown points are the raw points plus the forward modifier; 20.00 plus 1.50 gives
            // 21.50.
            order.NoSides[0].BidForwardPoint2 = order.NoSides[0].BidForwardPoint + order.NoSides[0].MktBidFwd1Spread;
            order.NoSides[0].OfferForwardPoint2 = order.NoSides[0].OfferForwardPoint + order.NoSides[0].MktAskFwd1Spread;
        }

        /// <summary>
        /// 刷新金额
        /// </summary>
        private void RefreshAmount()
        {
            // Recomputes the counter amount at order.Price from whichever side was typed last.
            // Example: 1,000,000 dealt in the base at 6.102550 puts 6102550 into box 2.
            // decimal.Parse throws when Price is empty while dealtCcy is non-zero.
            if (this.InvokeRequired)
            {
                DelRefreshAmount del = new DelRefreshAmount(RefreshAmount);
                this.Invoke(del, null);
            }
            else
            {
                if (dealtCcy != 0)
                {
                    decimal price = decimal.Parse(order.Price);

                    if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        // The flag keeps inputAmount2_EditValueChanged from converting this
                        // written value back into box 1.
                        isEditAmount1 = true;
                        inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * price).ToString();
                        order.NoSides[0].OrderQty2 = decimal.Parse(inputAmount2.EditValue.ToString());
                        isEditAmount1 = false;
                    }
                    else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        isEditAmount2 = true;
                        // A zero price gives "0" instead of dividing by zero.
                        if (price != decimal.Zero)
                        {
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / price).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                        // In this branch OrderQty2 takes the value from box 1.
                        order.NoSides[0].OrderQty2 = decimal.Parse(inputAmount1.EditValue.ToString());
                        isEditAmount2 = false;
                    }
                }
            }
        }


        /// <summary>
        /// Fills the header labels from the symbol, side and tenor, and writes the side's rates
        /// with plain ToString, without the formatting used by InitPrice. The symbol must contain
        /// '/'.
        /// </summary>
        private void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleLable del = new SimpleLable(InitLable);
                this.Invoke(del, new object[] { obj });
            }
            else
            {
                FXOptionalFwdOrder orders = (obj as FXOptionalFwdOrder);
                NoSideOptionalFwd noSides = orders.NoSides[0];
                lbPair.Text = orders.Symbol;
                lbDirection.Text = noSides.Side == 1 ? "Buy" : "Sell";

                lbType.Text = noSides.MaturityMonthYear;

                lbPair1.Text = orders.Symbol.Split('/')[0];
                lbPair2.Text = orders.Symbol.Split('/')[1];

                if (noSides.Side == 1)
                {
                    txspotRate.Text = noSides.OfferSpotRate.ToString();
                    txFwds.Text = noSides.OfferForwardPoint2.ToString();
                    txAllin.Text = orders.Price;
                }
                else
                {
                    txspotRate.Text = noSides.BidSpotRate.ToString();
                    txFwds.Text = noSides.BidForwardPoint2.ToString();
                    txAllin.Text = orders.Price;
                }
            }
        }

        #region Event

        public event ChangedStrDel ChangeTitle;

        //切换标题
        void changeTitle(string str)
        {
            // With no subscriber the title is not changed.
            if (ChangeTitle != null)
            {
                ChangeTitle(str);
            }
        }

        /// <summary>
        /// 初始化amount
        /// </summary>
        private void InitAmount()
        {
            // Resets the dealt side to none and clears both boxes; the skin switch restores the
            // unhighlighted box colour. Precision comes from AmountDps only when an order exists.
            if (this.InvokeRequired)
            {
                SimpleAmount del = new SimpleAmount(InitAmount);
                this.Invoke(del, null);
            }
            else
            {

                dealtCcy = 0;
                inputAmount1.EditValue = "";
                inputAmount2.EditValue = "";
                lbPair1.Appearance.BackColor = System.Drawing.Color.FromName("#333333");
                lbPair2.Appearance.BackColor = System.Drawing.Color.FromName("#333333");

                switch (LookAndFeel.ActiveSkinName)
                {
                    case "Custom Metropolis Dark":
                        inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                        inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                        break;
                    case "Custom Metropolis":
                        inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.White;
                        inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.White;
                        break;
                }
                this.Invalidate();

                if (order != null)
                {
                    int dps = order.NoSides[0].AmountDps;
                    inputAmount1.Precision = (uint)dps;
                    inputAmount2.Precision = (uint)dps;
                }
            }
        }

        /// <summary>
        /// Returns true when the input is invalid, so btn1 submits only on false. Amounts are
        /// checked first: both boxes must hold non-zero numbers, otherwise message "9518" appears
        /// and focus moves to the dealt box. Only then, when both dates are filled, start must be
        /// strictly before end, so equal dates fail. Dates that fail to parse are ignored and pass.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            bool b = false;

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

                b = true;
            }
            else if (!string.IsNullOrEmpty(Convert.ToString(beginPeriodDate.EditValue)) && !string.IsNullOrEmpty(Convert.ToString(endPeriodDate.EditValue)))
            {
                try
                {
                    DateTime beginDate = DateTime.Parse(beginPeriodDate.EditValue.ToString());
                    DateTime endDate = DateTime.Parse(endPeriodDate.EditValue.ToString());

                    if (!(DateTime.Compare(beginDate, endDate) < 0))
                    {
                        MsgBox.InfoMsgBox(this, "开始日期应小于结束日期");
                        b = true;
                    }
                }
                catch (Exception)
                {
                }
            }

            return b;
        }

        private void RefreshPriceDel()
        {
            if (order != null)
            {
                // Before the ticket has a handle (the order set, cal refreshing the price itself)
                // Invoke can't marshal, and a pool-thread refresh would write the boxes alongside the UI thread.
                if (order.IsFromDealLog != "Y" && this.IsHandleCreated)
                {
                    // Queued and not awaited, so RefreshPrice can run after the caller has
                    // returned and overlap with later UI events.
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        RefreshPrice();
                    });
                }
            }
        }

        /// <summary>
        /// Works out which date box belongs to the combo from the control's name. isSelected is
        /// raised so writing the date box does not set off tenor matching in
        /// InputDate_EditValueChanged. "Broken" has no entry in ValueDateDic, so choosing it leaves
        /// the date box as it is.
        /// </summary>
        private void comboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx = null;

            var comboBoxEdit1 = sender as ComboBoxEdit;
            if ("beginCobType".Equals(comboBoxEdit1.Name))
            {
                mdtInputDateEx = beginPeriodDate;
            }
            else
            {
                mdtInputDateEx = endPeriodDate;
            }

            isSelected = true;

            string text = comboBoxEdit1.Text.Trim();

            if (ValueDateDic.ContainsKey(text))
            {
                mdtInputDateEx.EditValue = ValueDateDic[text];

                if ("beginCobType".Equals(comboBoxEdit1.Name))
                {
                    order.NoSides[0].beginRangeDate = ValueDateDic[text].Replace("/", "");
                }
                else
                {
                    order.NoSides[0].endRangeDate = ValueDateDic[text].Replace("/", "");
                }
            }



            // The start combo only sets the range start; tenor, settlement date, title and price
            // depend on the end combo alone.
            if ("beginPeriodDate".Equals(mdtInputDateEx.Name))
            {
                isSelected = false;
                return;
            }

            if (order != null)
            {
                order.NoSides[0].MaturityMonthYear = text;

                // A Broken tenor keeps the SettlDate from the date last typed into the end box.
                if (!text.Equals("Broken"))
                {
                    order.NoSides[0].SettlDate = ValueDateDic[text].Replace("/", "");
                    order.NoSides[0].endRangeDate = order.NoSides[0].SettlDate;
                }

            }


            lbType.Text = text;

            changeTitle(string.Format("I {0} {1} vs {2} {3}", order.NoSides[0].Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], order.NoSides[0].MaturityMonthYear));

            RefreshPriceDel();

            isSelected = false;
        }

        /// <summary>
        /// Acts only on dates the user typed or picked, while isSelected is down. The date is
        /// normalised to invariant yyyy/MM/dd, written to the range start or to SettlDate and
        /// endRangeDate, and then matched to a tenor. The first key in dictionary order with the
        /// same date names the combo; no match makes it "Broken".
        /// </summary>
        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {

            Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx = sender as Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx;

            DevExpress.XtraEditors.ComboBoxEdit cboEdit = null;
            if ("beginPeriodDate".Equals(mdtInputDateEx.Name))
                cboEdit = beginCobType;
            else
                cboEdit = endCobType;

            if (!isSelected)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(mdtInputDateEx.EditValue)))
                {

                    try
                    {
                        string valueDate = DateTime.Parse(mdtInputDateEx.EditValue.ToString()).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                        if (cboEdit == beginCobType)
                        {
                            order.NoSides[0].beginRangeDate = valueDate.Replace("/", "");
                        }
                        else
                        {
                            order.NoSides[0].SettlDate = valueDate.Replace("/", "");
                            order.NoSides[0].endRangeDate = order.NoSides[0].SettlDate;
                        }
                        DateTime dateTime1 = DateTime.ParseExact(ValueDateDic["Today"], "yyyy/MM/dd", null);
                        DateTime dateTime2 = DateTime.ParseExact(valueDate, "yyyy/MM/dd", null);

                        // A date before today is replaced with today's date, and that write runs
                        // this handler again with today.
                        if (DateTime.Compare(dateTime1, dateTime2) > 0)
                        {
                            mdtInputDateEx.EditValue = ValueDateDic["Today"];
                        }
                        else
                        {
                            bool b = false;

                            foreach (string str in ValueDateDic.Keys)
                            {
                                if (ValueDateDic[str].Equals(valueDate))
                                {
                                    cboEdit.Text = str;
                                    if (cboEdit == endCobType) lbType.Text = str;
                                    b = true;
                                    break;
                                }
                            }

                            if (!b)
                            {
                                string text = cboEdit.Text;

                                cboEdit.Text = "Broken";
                                if (cboEdit == endCobType) lbType.Text = "Broken";

                                // A refresh is queued here only when the combo already showed
                                // Broken.
                                if (text == "Broken")
                                {
                                    RefreshPriceDel();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Info(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// "Broken" and "Today" map to today. Any other tenor is advanced from today, passed as the
        /// integer yyyyMMdd, by the date service, and the result is formatted as invariant
        /// yyyy/MM/dd.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string value = "";
            string today = DateTime.Now.ToString("yyyyMMdd");

            if ("Broken".Equals(period) || "Today".Equals(period))
            {
                value = DateTime.Now.ToString("yyyy/MM/dd");
            }
            else
            {
                value = ifwdBLLService.AdvanceDate(pair, int.Parse(today), period).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }

            return value;
        }

        /// <summary>
        /// True only for non-empty text that parses to a non-zero decimal; a parse failure is
        /// logged and counts as false.
        /// </summary>
        bool ValidateAmount(Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox)
        {
            bool b = false;

            try
            {
                b = !string.IsNullOrEmpty(inputBox.Text) && decimal.Zero != decimal.Parse(inputBox.EditValue.ToString());
            }
            catch (Exception)
            {
                Brivalin.Common.LogHelper.Warn("ValidateAmount error:" + inputBox.EditValue.ToString());
            }


            return b;
        }
        #endregion

        /// <summary>
        /// Skipped while RefreshAmount or the other handler writes this box. Typing here makes the
        /// base currency the dealt one (Currency base, Currency2 quote), stores OrderQty and, once
        /// a price exists, fills box 2 at order.Price. Clearing this box clears box 2.
        /// </summary>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {

            if (!isEditAmount2)
            {
                isEditAmount1 = true;
                order.NoSides[0].Currency = order.Symbol.Split('/')[0];
                order.NoSides[0].Currency2 = order.Symbol.Split('/')[1];

                dealtCcy = 1;
                ChangeBackColor();

                if (!string.IsNullOrEmpty(inputAmount1.Text))
                {
                    order.NoSides[0].OrderQty = decimal.Parse(inputAmount1.EditValue.ToString());

                    if (!string.IsNullOrEmpty(order.Price))
                    {
                        decimal price = decimal.Parse(order.Price);

                        inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * price).ToString();
                        order.NoSides[0].OrderQty2 = decimal.Parse(inputAmount2.EditValue.ToString());
                    }
                }
                else
                {
                    inputAmount2.Text = "";
                }

                isEditAmount1 = false;
            }
        }

        /// <summary>
        /// Mirror of the base handler with the quote dealt: box 1 becomes box 2 divided by price,
        /// e.g. 6102550 / 6.10255 = 1000000, or "0" when the price is zero.
        /// </summary>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (!isEditAmount1)
            {
                isEditAmount2 = true;
                order.NoSides[0].Currency = order.Symbol.Split('/')[1];
                order.NoSides[0].Currency2 = order.Symbol.Split('/')[0];

                dealtCcy = 2;
                ChangeBackColor();
                if (!string.IsNullOrEmpty(inputAmount2.Text))
                {
                    order.NoSides[0].OrderQty = decimal.Parse(inputAmount2.EditValue.ToString());

                    if (!string.IsNullOrEmpty(order.Price))
                    {
                        decimal price = decimal.Parse(order.Price);

                        if (price != decimal.Zero)
                        {
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / price).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }

                        order.NoSides[0].OrderQty2 = decimal.Parse(inputAmount1.EditValue.ToString());
                    }
                }
                else
                {
                    inputAmount1.Text = "";
                }

                isEditAmount2 = false;
            }
        }


        /// <summary>
        /// Refreshes synchronously on the UI thread, unlike RefreshPriceDel.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshPrice();
        }

        /// <summary>
        /// Only a result code of "0000" changes the buttons. A Close that returns it resets the
        /// ticket through initBtn; a Reject that returns it leaves btn1 as Withdraw and btn2 as
        /// Close.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            CheckResult r = null;

            switch (btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (Close != null)
                    {
                        r = Close(order);
                        if (r.Code == "0000")
                        {
                            this.initBtn();
                        }
                    }
                    break;
                case InquiryOrderAction.Reject:
                    if (Reject != null)
                    {
                        r = Reject(order);
                        if (r.Code == "0000")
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
        /// Submit fires only when ValidateValues returns false. It first copies the start date text
        /// without slashes and the start tenor, and sets the remaining quantities to OrderQty and
        /// OrderQty2. It goes out through the InquiryOrder getter, which clears OrdType. A Withdraw
        /// that returns "0000" unlocks the ticket; an Accept that returns "0000" disables both
        /// buttons.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            CheckResult r = null;
            switch (this.btn1.InquiryOrderAction)
            {
                case InquiryOrderAction.Submit:
                    if (Submit != null)
                    {
                        if (!ValidateValues(false))
                        {
                            order.NoSides[0].beginRangeDate = beginPeriodDate.Text.Trim().Replace("/", "");
                            order.NoSides[0].StartTener = beginCobType.Text.Trim();

                            order.NoSides[0].RemainingLastQty = order.NoSides[0].OrderQty;
                            order.NoSides[0].RemainingCalLastQty = order.NoSides[0].OrderQty2;

                            r = Submit(InquiryOrder);
                            if (r.Code == "0000")
                            {
                                SetEnable(false);
                                btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            }
                        }
                    }
                    break;
                case InquiryOrderAction.Withdraw:
                    if (Withdraw != null)
                    {
                        r = Withdraw(order);
                        if (r.Code == "0000")
                        {
                            SetEnable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                        }
                    }
                    break;
                case InquiryOrderAction.Accept:
                    if (Accept != null)
                    {
                        r = Accept(order);
                        if (r.Code == "0000")
                        {
                            setbtn1Enable(false);
                            setbtn2Enable(false);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Signatures the helpers above pass to Invoke when they re-send themselves onto the UI
        /// thread.
        /// </summary>
        public delegate void BoundDateDel(string pair, string beginPeriod, string endPeriod);
        private delegate void DateDel(string str1, string str2);

        private delegate void DelRefreshAmount();

        public delegate void PeriodDel(string[] str);
        public delegate void RefreshPriceDelegete();
        private delegate void SimpleAmount();
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);
        private delegate void SimplePrice2(object obj);

        #endregion
    }
}
