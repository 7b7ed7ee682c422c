/*
 * Shows an early-termination view of an FX option deal and prices the offsetting legs needed to
 * close it. Assigning InquiryOrder stores the order and copies its remaining quantities into the
 * first side. It then appends a direction-reversed copy of every leg, filled with current rates,
 * spot and implied volatility, and fills the read-only fields and runs pricing. Pricing sends only
 * the appended half of the leg list through IFxOptionPricing and sums every leg's premium into the
 * damage field. The two buttons each hold an InquiryOrderAction that the On* callbacks and
 * successful click results rewrite, and a click raises the matching event with the current order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Common.FxOptionPricing;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Model.DX;
using Brivalin.DX.Common.Option;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Taker
{
    public partial class OptAdvanceStopUI : UserControl, ITakerPanel
    {

        /// <summary>
        /// Captured once, in yyyyMMdd form, when the control is built. Every appended leg and every
        /// implied-volatility query uses this value, while getRdRf reads the clock again on each
        /// call.
        /// </summary>
        private string tradeDate = DateTime.Now.ToString("yyyyMMdd");
        private Dictionary<decimal, double> dic = new Dictionary<decimal, double>();

        /// <summary>
        /// Backing store for InquiryOrder. Pricing, the damage sum, the Pair getter and every
        /// button event read this same instance, and OnNewPrice replaces it.
        /// </summary>
        private FXOptionOrder order = null;
        /// <summary>
        /// Engine whose CalAll returns the premium and Greeks. It must be set before an order is
        /// assigned, because pricing runs inside the InquiryOrder setter.
        /// </summary>
        public IFxOptionPricing IFxOptionPricing { get; set; }
        /// <summary>
        /// Rates, implied volatility and spot prices are all fetched through this service, so it
        /// too must be assigned before InquiryOrder.
        /// </summary>
        public IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }//后台服务
        /// <summary>
        /// When called off the UI thread it re-invokes itself through Invoke. On the UI thread it
        /// raises ChangeTitle, and nothing happens if no handler is attached.
        /// </summary>
        private void setTitle(string title)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(setTitle), title);
            }
            else
            {
                ChangeTitle?.Invoke(title);
            }
        }

        /// <summary>
        /// Hooked up in the constructor, so each title that setControlValue writes to lcTitle is
        /// forwarded to ChangeTitle listeners.
        /// </summary>
        private void lcTitle_TextChanged(object sender, EventArgs e)
        {
            setTitle(lcTitle.Text);
        }
        public OptAdvanceStopUI()
        {
            InitializeComponent();
            // The year selector is hidden and its column collapsed to zero width, so the disabled
            // date editor fills the row and only displays a date.
            cbeYear.Visible = false;
            deDate.Enabled = false;
            tableLayoutPanel7.ColumnStyles[0].Width = 0;
            // Load disables the display editors and sets the starting button actions; the
            // constructor hooks both handlers in code.
            Load += OptAdvanceStopUI_Load;
            lcTitle.TextChanged += lcTitle_TextChanged;
        }

        private void OptAdvanceStopUI_Load(object sender, EventArgs e)
        {
            setEnable(false);
            initBtn();
        }
        /// <summary>
        /// Starting pair of actions: the right button submits and the left button closes. A
        /// successful Close result also brings the buttons back to this pair.
        /// </summary>
        private void initBtn()
        {
            btnSubmit.InquiryOrderAction = InquiryOrderAction.Submit;
            btnClose.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Turns all ten display text edits on or off together. Load passes false, so they only
        /// show values written by setControlValue.
        /// </summary>
        protected void setEnable(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setEnable), status);
            }
            else
            {
                teSell.Enabled = teStrike.Enabled = teBuy.Enabled = teDate.Enabled = teDealId.Enabled = teMaturityDate.Enabled = teMoney.Enabled = teMoneyOther.Enabled = tePrem.Enabled = tePrice.Enabled = status;
            }
        }

        /// <summary>
        /// Pass true for the default cursor and false for the wait cursor. Like the other setters,
        /// it marshals itself to the UI thread.
        /// </summary>
        private void setCursorStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setCursorStatus), status);
            }
            else
            {
                if (status)
                    Cursor = Cursors.Default;
                else
                    Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Enables or disables any control from any thread. The button changes in the On* callbacks
        /// and in setControlValue go through it.
        /// </summary>
        private void setControlEnable(Control c, bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<Control, bool>(setControlEnable), c, status);
            }
            else
                c.Enabled = status;
        }

        /// <summary>
        /// Fills the display from the first leg of the current order and then prices the legs. It
        /// does nothing when the order is not an FXOptionOrder or has no legs. InquiryOrder never
        /// returns null here, because its getter creates an order when none exists.
        /// </summary>
        public void setControlValue()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(setControlValue), null);
            }
            else
            {
                FXOptionOrder fxOptionOrder = InquiryOrder as FXOptionOrder;
                if (fxOptionOrder != null && fxOptionOrder.Legss != null && fxOptionOrder.Legss.Count > 0)
                {
                    Legs leg = fxOptionOrder.Legss[0];
                    teDealId.Text = InquiryOrder.SubmitId;

                    // Only one of the two direction boxes gets the leg's CallPut here. Both can be
                    // overwritten below when the order has sides.
                    if (leg.Direction == "Sell")
                    { teSell.Text = leg.CallPut; }
                    else
                    {
                        teBuy.Text = leg.CallPut;
                    }
                    teMoney.Text = leg.RemainLastQty.ToString();
                    teMoneyOther.Text = leg.RemainCalLastQty.ToString();
                    // A value without slashes becomes yyyy/MM/dd: inserting at 4 and then at 7
                    // works because the second index already counts the first slash. Values that
                    // are empty or already contain '/' are shown as they are.
                    if (!string.IsNullOrEmpty(leg.TradeDate) && !leg.TradeDate.Contains('/'))
                        teDate.Text = leg.TradeDate.Insert(4, "/").Insert(7, "/");
                    else
                        teDate.Text = leg.TradeDate;
                    if (!string.IsNullOrEmpty(leg.ExpireDate) && !leg.ExpireDate.Contains('/'))
                        teMaturityDate.Text = leg.ExpireDate.Insert(4, "/").Insert(7, "/");
                    else
                        teMaturityDate.Text = leg.ExpireDate;
                    // The termination date always shows today, in yyyy/MM/dd form.
                    deDate.Text = DateTime.Now.ToString("yyyy/MM/dd");
                    tePrem.Text = leg.StrikeValue.ToString("N4");
                    tePrice.Text = leg.premium.ToString("N4");
                    teStrike.Text = leg.Strike;
                    // Built from the order symbol and today's date. Assigning it fires
                    // TextChanged, which forwards the text to ChangeTitle.
                    lcTitle.Text = string.Format("提前终止:{0} Buy Call @ today({1})",InquiryOrder.Symbol,DateTime.Now.ToString("yyyy/MM/dd"));

                    string[] pairs;

                     // For "EUR/USD", pairs[0] is "EUR" and pairs[1] is "USD", and these label the
                     // two remaining-amount boxes. A symbol with no '/' leaves the labels and
                     // direction boxes as set above.
                     pairs = InquiryOrder.Symbol.Split('/');
                    if (pairs != null && pairs.Length > 1)
                    {
                        lcMoney.Text = string.Format("剩余金额({0}:", pairs[0]);
                        lcMoneyOther.Text = string.Format("剩余金额({0}:", pairs[1]);
                        if (fxOptionOrder.NoSides != null && fxOptionOrder.NoSides.Count > 0)
                        {
                            teMoney.Text = leg.RemainLastQty.ToString() ?? "";
                            teMoneyOther.Text = leg.RemainCalLastQty.ToString() ?? "";
                            // For "EUR/USD", a first side with underlying EUR and PutOrCall "Put"
                            // shows Buy "EUR Put" and Sell "USD Call". Any other case, such as a
                            // Call, shows Buy "EUR Call" and Sell "USD Put".
                            if (fxOptionOrder.NoSides[0].UnderlyingCurrency == pairs[0] && fxOptionOrder.NoSides[0].PutOrCall == "Put")
                            {
                                teBuy.Text = string.Format("{0} {1}", pairs[0], fxOptionOrder.NoSides[0].PutOrCall);
                                teSell.Text = string.Format("{0} {1}", pairs[1], "Call");
                            }
                            else
                            {
                                teBuy.Text = string.Format("{0} {1}", pairs[0], fxOptionOrder.NoSides[0].PutOrCall);
                                teSell.Text = string.Format("{0} {1}", pairs[1], "Put");
                            }
                        }
                    }
                    // The wait cursor covers pricing. The finally block restores the cursor and
                    // re-enables both buttons even when compute throws, in which case the
                    // exception is only logged.
                    setCursorStatus(false);

                    try
                    {
                        compute();
                    }
                    catch (Exception ex)
                    {
                        Brivalin.Common.LogHelper.Error(ex.Message);
                    }
                    finally
                    {
                        setControlEnable(btnSubmit, true);
                        setControlEnable(btnClose, true);
                        setCursorStatus(true);
                    }
                }
            }
        }

        /// <summary>
        /// Prices only the appended half of the leg list. An order with two legs has four after
        /// assignment, and indices 2 and 3 get Greeks and premiums. With an odd count nothing is
        /// priced and the damage field is left as it was.
        /// </summary>
        private void compute()
        {
            if (order != null)
            {
                if (order.Legss != null && order.Legss.Count > 0)
                {

                    int legCount = order.Legss.Count;
                    if (legCount % 2 != 0) return;
                    for (int i = (legCount / 2); i < legCount; i++)
                    {
                        var leg = order.Legss[i];
                        CalGreeks(leg);
                    }
                    setDamageMoney();
                }
            }
        }
        /// <summary>
        /// 计算premium
        /// </summary>
        /// <param name="leg"></param>
        /// <returns></returns>
        private double CalPrice(Legs leg)
        {
            FxArguments req = new FxArguments();
            req.OptionType = OptionType.MarketPrice;
            req.Type = leg.CallPut;
            req.TradeDate = leg.TradeDate;
            // Removing '/' and '-' turns both yyyy/MM/dd and yyyy-MM-dd into yyyyMMdd before the
            // engine sees the expiry.
            req.ExpiryDate = leg.ExpireDate.Replace("/", "").Replace("-", "");
            req.K = toDouble(leg.Strike, 4);
            req.Pair = order.Symbol;

            // Enum.Parse needs Direction to name a DealDirection member exactly, case included;
            // any other text throws ArgumentException.
            req.DealDirection =
                (DealDirection)Enum.Parse(typeof(DealDirection), leg.Direction);

            req.S = leg.spot;
            req.V = leg.Vol;
            req.rd = leg.Rhod;
            req.rf = leg.Rhof;
            req.NotionalAmount = toDouble(leg.Notionals, 2);
            // Returns the engine's P as is, with none of the Buy sign change that CalGreeks
            // applies.
            FxGreeks resp = IFxOptionPricing.CalAll(req);
            return resp.P;
        }
        /// <summary>
        /// 计算希腊字母和premium
        /// </summary>
        /// <param name="leg"></param>
        private void CalGreeks(Legs leg)
        {
            string pair = order.Symbol;
            FxArguments req = new FxArguments();
            req.OptionType = OptionType.MarketPrice;
            req.Type = leg.CallPut;
            req.TradeDate = leg.TradeDate;
            req.ExpiryDate = leg.ExpireDate.Replace("/", "").Replace("-", "");
            // The strike is rounded to four places, and a strike that does not parse becomes 0.
            req.K = toDouble(leg.Strike, 4);
            req.S = leg.spot;
            req.Pair = pair;
            req.rd = leg.Rhod;
            req.rf = leg.Rhof;
            req.V = leg.Vol;
            req.NotionalAmount = toDouble(leg.Notionals, 2);
            FxGreeks resp = new FxGreeks();
            
            req.DealDirection =
                (DealDirection)Enum.Parse(typeof(DealDirection), leg.Direction);

            resp = IFxOptionPricing.CalAll(req);
            double prm = resp.P;
            // Buy legs carry a negative price. For example, P 0.0125 on a Buy leg with Notionals
            // "1000000" gives price "-0.0125" and premium -12500.
            if (leg.Direction == "Buy") prm *= -1;

            // The Greeks are stored as N4 strings, so their group and decimal separators follow
            // the current culture.
            leg.delta = resp.Delta.ToString("N4");
            leg.theta = resp.Theta.ToString("N4");
            leg.gamma = resp.Gamma.ToString("N4");
            leg.vega = resp.Vega.ToString("N4");
            leg.volga = resp.Volga.ToString("N4");
            leg.price = prm.ToString("N4");
            leg.premium = prm * toDouble(leg.Notionals, 2);
        }

        /// <summary>
        /// Adds up the premium of every leg, original and appended, and shows it with two decimals.
        /// With no order or no legs the field shows 0.00. Appended premiums of -12500 and 8000,
        /// with the originals at 0, give -4,500.00 under a culture that groups with commas.
        /// </summary>
        private void setDamageMoney()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(setDamageMoney), null);
            }
            else
            {
                double premium = 0.00;
                if (order != null)
                {
                    if (order.Legss != null && order.Legss.Count > 0)
                    {
                        foreach (var item in order.Legss)
                        {
                            premium += item.premium;
                        }
                    }
                }
                teDamage.Text = premium.ToString("N2");
            }
        }

        delegate void SimpleLable(object obj);

        public virtual double toDouble(object o, int len)
        {
            double result = 0;
            double.TryParse(o == null ? "" : o.ToString(), out result);
            if (double.IsNaN(result))
                return 0.0;
            return Math.Round(result, len, MidpointRounding.AwayFromZero);
        }
        public virtual decimal toDecimal(object o, int len)
        {
            decimal result = 0;
            decimal.TryParse(o == null ? "" : o.ToString(), out result);
            return Math.Round(result, len, MidpointRounding.AwayFromZero);
        }
        #region 接口实现
        #region ITakerPanel 成员
        public bool CanSelected { get; set; }


        #endregion


        #endregion
        /// <summary>
        /// Fixed identifier that this panel reports as its security type.
        /// </summary>
        public string SecurityType
        {
            get { return "OPTStop"; }
        }
        /// <summary>
        /// Always false. Both click handlers submit only when this returns false, so submission
        /// always goes ahead.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return false;
        }

        public void SetEnable(bool flag)
        {
        }

        /// <summary>
        /// Raised by setTitle with the text of lcTitle.
        /// </summary>
        public event ChangedStrDel ChangeTitle;

        public int OrderHeight { get; set; }
        public int OrderWidth { get; set; }

        /// <summary>
        /// Each of these events gets the current order and returns a CheckResult. The click
        /// handlers treat Code "0000" as success and change button state only then.
        /// </summary>
        public event InquiryTakerPannelEventHandler Accept;

        public event InquiryTakerPannelEventHandler Reject;

        public event InquiryTakerPannelEventHandler Submit;

        public event InquiryTakerPannelEventHandler Withdraw;
        public event InquiryTakerPannelEventHandler Close;
        public event InquiryTakerPannelEventHandler Exercised;
        public event InquiryTakerPannelEventHandler Expiry;
        public void RefreshPrice()
        {
        }

        public void OnExercised(IInquiryOrder inquiryOrder)
        {

        }

        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
        }

        /// <summary>
        /// A hold disables both buttons until a later callback enables them again.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            setControlEnable(btnClose, false);
            setControlEnable(btnSubmit, false);
        }

        /// <summary>
        /// After a withdrawal both buttons return, with the left one set to Withdraw and the right
        /// one to Close.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            setControlEnable(btnClose, true);
            setControlEnable(btnSubmit, true);
            btnClose.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btnSubmit.InquiryOrderAction = InquiryOrderAction.Close;
        }

        private void setDamagesMoney()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(setDamagesMoney), null);
            }
            else
            {

            }
        }

        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            setDamagesMoney();
            // The incoming order replaces the stored one; it becomes null if it is not an
            // FXOptionOrder. No legs are appended and no pricing runs on this path.
            order = inquiryOrder as FXOptionOrder;
            if (order != null)
            {
                setControlEnable(btnClose, true);
                setControlEnable(btnSubmit, true);
                // Enabled buttons for a new quote: the left one accepts and the right one rejects.
                btnClose.InquiryOrderAction = InquiryOrderAction.Accept;
                btnSubmit.InquiryOrderAction = InquiryOrderAction.Reject;
            }
        }
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            // Code "9503" sets the left button to Submit and the right to Close. Any other code
            // sets only the right button to Close and leaves the left action as it was. Both
            // buttons are enabled in either case.
            if (inquiryOrder.Code != "9503")
            {
                btnSubmit.InquiryOrderAction = InquiryOrderAction.Close;

                setControlEnable(btnClose, true);
                setControlEnable(btnSubmit, true);

            }
            else
            {
                btnClose.InquiryOrderAction = InquiryOrderAction.Submit;
                btnSubmit.InquiryOrderAction = InquiryOrderAction.Close;
                setControlEnable(btnClose, true);
                setControlEnable(btnSubmit, true);
            }
        }
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            // After completion the left button prints and the right one closes.
            btnClose.InquiryOrderAction = InquiryOrderAction.Print;
            btnSubmit.InquiryOrderAction = InquiryOrderAction.Close;
            setControlEnable(btnClose, true);
            setControlEnable(btnSubmit, true);
        }

        private string pair;
        /// <summary>
        /// Because InquiryOrder creates an order when none exists, this getter always returns that
        /// order's Symbol rather than the value stored by the setter.
        /// </summary>
        public string Pair
        {
            get
            {
                string r = pair;
                if (InquiryOrder != null)
                {
                    r = InquiryOrder.Symbol;
                }
                return r;
            }
            set
            {
                pair = value;
            }
        }
        public IInquiryOrder InquiryOrder
        {
            get
            {
                // Lazily creates a default order with one empty side and SecurityType "OPTTakeUp".
                // Its Legss is not assigned here, and setControlValue and compute skip an order
                // whose Legss is null.
                if (order == null)
                {
                    order = new FXOptionOrder();
                    order.SecurityType = "OPTTakeUp";
                    order.NoSides = new List<NoSideOption>();
                    var noSide = new NoSideOption();
                    order.NoSides.Add(noSide);
                }
                return order;
            }
            set
            {
                // Null is ignored and the previous order stays. The value must have at least one
                // side, because NoSides[0] is read before any legs are added.
                if (value != null)
                {
                    order = value as FXOptionOrder;
                    // the deal is stopped on what it still holds, as its legs are priced
                    order.NoSides[0].OrderQty = order.NoSides[0].RemainLastQty;
                    order.NoSides[0].OrderQty2 = order.NoSides[0].RemainCalLastQty;
                    // The appended legs must exist before setControlValue runs, because compute
                    // prices only the second half of the list.
                    CreateNewLeg(true);
                    setControlValue();
                }
            }
        }

        /// <summary>
        /// With hedge true, it appends one reversed copy of every leg, doubling the count. With
        /// false, it appends an unreversed copy and then a reversed copy of the already enlarged
        /// list, so two legs become four and then eight. It returns silently when there is no order
        /// or leg list.
        /// </summary>
        private void CreateNewLeg(bool hedge)
        {

            if (order == null) return;
            if (order.Legss == null) return;

            AddMarketData(hedge);

            if (!hedge)
            {
                AddMarketData(!hedge);
            }
        }
        private void AddMarketData(bool hedge)
        {
            // The legs are cloned so the copies can change without touching the originals. They
            // are added only after the loop, so order.Legss.Count stays fixed while the loop runs.
            Legs[] newLegs = new Legs[order.Legss.Count];
            for (int i = 0; i < order.Legss.Count; i++)
            {
                newLegs[i] = (Legs)order.Legss[i].Clone();
            }
            for (int i = 0; i < newLegs.Length; i++)
            {
                InterestRate rr = getRdRf(order.Symbol, newLegs[i].ExpireDate);

                // Buy becomes Sell, and any other direction becomes Buy.
                if (hedge)
                    newLegs[i].Direction = newLegs[i].Direction == "Buy" ? "Sell" : "Buy";
                newLegs[i].TradeDate = tradeDate;
                // LegNum is shifted by the leg count so the copies number after the originals:
                // legs 1 and 2 get copies 3 and 4.
                newLegs[i].LegNum = newLegs[i].LegNum + Convert.ToDecimal(newLegs.Length);
                newLegs[i].Rhod = rr.Rd;
                newLegs[i].Rhof = rr.Rf;
                // The spot is read after the direction flip, so a Sell leg turned Buy takes the
                // bid.
                double spot = getMidPric(order.Symbol, newLegs[i].Direction);
                newLegs[i].spot = spot;


                // Volatility comes last because CalVol reads the spot and rates set just above.
                double newVol = CalVol(newLegs[i]);
                newLegs[i].Vol = newVol;
            }
            order.Legss.AddRange(newLegs);
        }
        private double CalVol(Legs leg)
        {
            double vol = 0;
            if (leg == null) return vol;

            // Unlike the Enum.Parse calls in the pricing methods, any Direction other than "Sell"
            // is treated as Buy here, so unusual text does not throw.
            DealDirection dealDirection = DealDirection.Buy;
            if (leg.Direction == "Sell") dealDirection = DealDirection.Sell;
            string callput = leg.CallPut;
            double rd = leg.Rhod;
            double rf = leg.Rhof;
            double s = leg.spot;
            double k = toDouble(leg.Strike, 4);
            string t = leg.ExpireDate.Replace("/", "").Replace("-", "");
            try
            {
                // Any failure is logged and the volatility is set to NaN so the leg is not priced
                // as valid.
                vol = IFxoPricingToolBLLService.GetImpliedVolByPair(
                     order.Symbol, dealDirection, callput, s, rd, rf, k
                     , tradeDate, t, "S");
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
                vol = double.NaN;
            }
            return vol;
        }
        /// <summary>
        /// Rf comes from the first currency's deposit curve and Rd from the second's, over today to
        /// expiry, both passed as yyyyMMdd integers. An expiry that does not parse becomes 0. If
        /// the surface is missing, the InterestRate is returned as constructed.
        /// </summary>
        private InterestRate getRdRf(string pair, string expireDate)
        {
            InterestRate ir = new InterestRate();
            DxVolsurface ds = IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (ds != null)
            {
                string curve0 = ds.Ccy1depocurve;
                string curve1 = ds.Ccy2depocurve;
                int tradeDate;
                int expirDate;
                int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out tradeDate);
                int.TryParse(expireDate.Replace("/", "").Replace("-", ""), out expirDate);
                try
                {
                    ir.Rf = IFxoPricingToolBLLService.GetFloatingRate(curve0, tradeDate, expirDate);
                    ir.Rd = IFxoPricingToolBLLService.GetFloatingRate(curve1, tradeDate, expirDate);
                }
                catch (Exception ex)
                {
                    Brivalin.Common.LogHelper.Error(ex.Message);
                    ir.Rf = double.NaN;
                    ir.Rd = double.NaN;
                }
                // Rounds to six places, so 0.0123456789 becomes 0.012346. A NaN set after a
                // failure stays NaN through Math.Round.
                ir.Rf = Math.Round(ir.Rf, 6, MidpointRounding.AwayFromZero);
                ir.Rd = Math.Round(ir.Rd, 6, MidpointRounding.AwayFromZero);
            }
            return ir;
        }
        /// <summary>
        /// Returns one side's price, not an average: Buy takes the price from "B" entries and any
        /// other side the price from "S" entries. Each is rounded to four places, and a later entry
        /// with the same code overwrites an earlier one. With no rate the result is 0.
        /// </summary>
        private double getMidPric(string CurrencyPair, string side)
        {
            double midPrcie = 0;
            PricPo pricPo = new PricPo();
            string date = DateTime.Now.ToString("yyy/MM/dd");
            Brivalin.Common.Price.PriceParas paras = toPric(date, CurrencyPair);
            Ats.Model.Pricing.OfrRate rate = IFxoPricingToolBLLService.GetNewPrice(paras);
            if (rate != null)
            {
                List<Ats.Model.Pricing.MDEntrie> lstEmtrie = rate.NOMDEntries;
                foreach (var item in lstEmtrie)
                {
                    Brivalin.Common.LogHelper.Info(item.BySlDrc_Cd);
                    if (item.BySlDrc_Cd == "B")
                    {
                        pricPo.Bid = Math.Round((double)item.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                    else if (item.BySlDrc_Cd == "S")
                    {
                        pricPo.Ask = Math.Round((double)item.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                }
                if ("Buy" == side)
                {
                    midPrcie = pricPo.Bid;
                }
                else
                {
                    midPrcie = pricPo.Ask;
                }
            }
            return midPrcie;
        }
        /// <summary>
        /// Removes separators from the date and fills the fixed instrument and type codes shown.
        /// The caching flag is on, and the user group, role and location come from the local
        /// environment.
        /// </summary>
        private Brivalin.Common.Price.PriceParas toPric(string date, string CurrencyPair)
        {
            Brivalin.Common.Price.PriceParas paras = new Brivalin.Common.Price.PriceParas();
            paras.Date = date.Replace("/", "").Replace("-", "");
            paras.Instrument = "1";
            paras.Symbol = CurrencyPair;
            paras.IsCache = true;
            paras.Type = "01";
            paras.UserGroup = Brivalin.Common.LocalEnv.UserInfo.GroupName;
            paras.UserLocation = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
            paras.UserRole = Brivalin.Common.LocalEnv.UserInfo.RoleName;
            return paras;
        }
        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
        }

        public void OnNew(IInquiryOrder inquiryOrder)
        {
        }

        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
        }

        /// <summary>
        /// Called just before each Submit. It stamps the event type, marks the order as combined
        /// and copies the order-level Price onto the first side.
        /// </summary>
        private void setOrderValue()
        {
            order.TypeOfEvent = "h";
            double price = 0;
            order.isCombined = true;
            if (order.NoSides != null && order.NoSides.Count > 0)
                order.NoSides[0].Price = order.Price;
        }



        #region 按钮事件
        /// <summary>
        /// The action currently stored on btnClose decides what a click does. Withdrawn and Price
        /// do nothing, and an action with no case, such as Print, is ignored.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            switch (btnClose.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (Close != null)
                    {
                        result = Close(order);
                        if (result.Code == "0000")
                        {
                            // A successful close puts both buttons back to their Load-time
                            // actions.
                            initBtn();
                        }
                    }
                    break;
                case InquiryOrderAction.Submit:
                    if (Submit != null)
                    {
                        if (!ValidateValues(false))
                        {
                            setOrderValue();
                            result = Submit(order);
                            if (result.Code == "0000")
                            {
                                SetEnable(false);
                                // After a successful submit the left button withdraws, and a
                                // successful withdrawal sets it back to Submit.
                                btnClose.InquiryOrderAction = InquiryOrderAction.Withdraw;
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
                            SetEnable(true);
                            btnClose.InquiryOrderAction = InquiryOrderAction.Submit;//Close 拿掉后没有提交按钮
                        }
                    }
                    break;
                case InquiryOrderAction.Accept:
                    if (Accept != null)
                    {
                        result = Accept(order);
                        if (result.Code == "0000")
                        {
                            // A successful accept disables both buttons until a later callback
                            // enables them.
                            setControlEnable(btnSubmit, false);
                            setControlEnable(btnClose, false);
                        }
                    }
                    break;
                case InquiryOrderAction.Withdrawn:

                    break;
                case InquiryOrderAction.Price:

                    break;
            }
        }
        /// <summary>
        /// The right button handles Submit, Close and Reject, and any other stored action does
        /// nothing.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            switch (btnSubmit.InquiryOrderAction)
            {
                case InquiryOrderAction.Submit:
                    if (Submit != null)
                    {
                        if (!ValidateValues(false))
                        {
                            setOrderValue();
                            result = Submit(order);
                            if (result.Code == "0000")
                            {
                                SetEnable(false);
                                btnClose.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            }
                        }
                    }
                    break;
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
                            setControlEnable(btnClose, true);
                            setControlEnable(btnSubmit, true);
                            // After a successful reject the buttons offer Withdraw on the left and
                            // Close on the right.
                            btnClose.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            btnSubmit.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;
            }
        }
        #endregion

    }
}
