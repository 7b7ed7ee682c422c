/*
 * Moves the expiry date of an FX option deal and shows what the change costs. A deal arrives
 * through the InquiryOrder setter, which fills the read-only fields from its first leg and sets
 * the date picker to the day after the current maturity. Each change of the picker's text reprices
 * every leg three times through IFxOptionPricing and shows the signed price and premium totals.
 * Both buttons carry an InquiryOrderAction that the lifecycle callbacks switch, and a click raises
 * the event matching the current action. The order field is shared by the setter, the pricing, the
 * callbacks and the click handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.DX.Common.Option;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Taker
{    
    public partial class OptChangeDateUI : UserControl, ITakerPanel
    {
        /// <summary>
        /// Pricing service called by compute without a null check; if it is unset when the date
        /// changes, the exception is caught and logged by DeDate_TextChanged and the totals are
        /// left as they were.
        /// </summary>
        public IFxOptionPricing IFxOptionPricing
        {
            get;
            set;
        }

        /// <summary>
        /// Deal the panel works on. The InquiryOrder setter assigns it and OnNewPrice replaces it
        /// directly; the InquiryOrder getter creates an empty placeholder while it is null.
        /// </summary>
        private FXOptionOrder order = null;

        /// <summary>
        /// Handlers are attached after InitializeComponent so the controls exist. The title handler
        /// forwards every title change to ChangeTitle subscribers.
        /// </summary>
        public OptChangeDateUI()
        {
            InitializeComponent();
            Load += OptChangeDateUI_Load;
            deDate.TextChanged += DeDate_TextChanged;

            lcTitle.TextChanged += LcTitle_TextChanged;
        }

        private void LcTitle_TextChanged(object sender, EventArgs e)
        {
            setTitle(lcTitle.Text);
        }

        /// <summary>
        /// True restores the default cursor and false shows the wait cursor; calls from another
        /// thread are marshalled to the UI thread with Invoke.
        /// </summary>
        private void setCursorStatus(bool status)
        {
            if (InvokeRequired)
            {               
                Invoke(new Action<bool>(setCursorStatus), new Object[] { status });
            }
            else
            {
                if (status)
                    this.Cursor = Cursors.Default;
                else
                    this.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Runs a full repricing whenever the picker's text changes, including when setControlValue
        /// sets the picker's date. While compute runs, both buttons and the picker are disabled so
        /// no click or further date change can start during pricing. The finally block re-enables
        /// them even when pricing throws, and exceptions are only logged by message.
        /// </summary>
        private void DeDate_TextChanged(object sender, EventArgs e)
        {
            if (InquiryOrder != null)
            {
                // The title is rebuilt only when InquiryOrder is non-null. It takes the pair, the
                // year combo text and the picker text in parentheses, and fills the second slot
                // with an empty string.
                lcTitle.Text = string.Format("调整到期日:{0} Buy {1} Call @{2} ({3})", InquiryOrder.Symbol, "", cbeYear.Text, deDate.Text);
            }

            setCursorStatus(false);
            setControlEnable(btnSubmit, false);
            setControlEnable(btnClose, false);
            setControlEnable(deDate, false);

            try
            {                
                compute();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            finally
            {
                setControlEnable(btnSubmit, true);
                setControlEnable(btnClose, true);
                setControlEnable(deDate, true);
                setCursorStatus(true);
            }
        }

        /// <summary>
        /// Copies the leg field by field, so later writes to the copy's price, premium, expiry or
        /// direction leave the order's own leg unchanged. ExpireDate and Direction are not copied;
        /// compute sets them on each copy.
        /// </summary>
        private Legs copyLegs(Legs legs)
        {
            Legs newLegs = new Legs()
            {
                CallPut = legs.CallPut,
                CalQty = legs.CalQty,
                CallPutCcy = legs.CallPutCcy,
                delta = legs.delta,
                Forward = legs.Forward,
                gamma = legs.gamma,
                KiBarrierDir = legs.KiBarrierDir,
                KiBarrierType = legs.KiBarrierType,
                KoBarrierDir = legs.KoBarrierDir,
                KoBarrierType = legs.KoBarrierType,
                LegNum = legs.LegNum,
                Notionals = legs.Notionals,
                OptionType = legs.OptionType,
                premium = legs.premium,
                Payment = legs.Payment,
                price = legs.price,
                RemainCalLastQty = legs.RemainCalLastQty,
                RemainLastQty = legs.RemainLastQty,
                rho = legs.rho,
                Rhod = legs.Rhod,
                Rhof = legs.Rhof,
                spot = legs.spot,
                Strike = legs.Strike,
                StrikeType = legs.StrikeType,
                StrikeValue = legs.StrikeValue,
                theta = legs.theta,
                TradeDate = legs.TradeDate,
                vega = legs.vega,
                Vol = legs.Vol,
                volga = legs.volga,
                WindowEnd = legs.WindowEnd,
                WindowStart= legs.WindowStart
            };

            return newLegs;
        }

        /// <summary>
        /// For each order leg, compute builds two copies and three pricing argument sets. newLeg
        /// keeps the old expiry with the opposite direction, and the hedge copy takes the picked
        /// date with the original direction. The original leg's price and premium are overwritten
        /// with the result for the picked date, so the order itself changes. The two copy lists
        /// then go to setPriceSum.
        /// </summary>
        private void compute()
        {
            // With no order or no legs nothing is priced, and the displayed totals stay as they
            // were.
            if (order != null && order.Legss != null && order.Legss.Count > 0)
            {
                List<Legs> newLegs = new List<Legs>();
                List<Legs> hedgLegs = new List<Legs>();

                foreach (Legs legs in order.Legss)
                {
                    Legs newLeg = copyLegs(legs);
                    Legs hedftLeg = copyLegs(legs);

                    newLeg.ExpireDate = legs.ExpireDate;
                    // The picker date is written as yyyyMMdd, eight digits with no separators,
                    // which is the same form setOrderValue later stamps on the order.
                    hedftLeg.ExpireDate = deDate.DateTime.ToString("yyyyMMdd");

                    FxArguments pricingLeg = new FxArguments();
                    FxArguments newPricingLeg = new FxArguments();
                    FxArguments hedgPricingLeg = new FxArguments();

                    // Only the exact string "Buy" takes this branch. Any other value, including
                    // null or a different casing, is handled as a sell leg.
                    if (legs.Direction == "Buy")                                                                       
                    {
                        // For a Buy leg, the picked-date set and the old-expiry hedge set are
                        // priced as Sell, and the old-expiry new set is priced as Buy. The else
                        // branch mirrors this.
                        pricingLeg.DealDirection = DealDirection.Sell;
                        newPricingLeg.DealDirection = DealDirection.Buy;
                        hedgPricingLeg.DealDirection = DealDirection.Sell;

                        newLeg.Direction = "Sell";
                        hedftLeg.Direction = "Buy";
                    }
                    else
                    {
                        newPricingLeg.DealDirection = DealDirection.Sell;
                        hedgPricingLeg.DealDirection = DealDirection.Buy;

                        newLeg.Direction = "Buy";
                        hedftLeg.Direction = "Sell";

                        pricingLeg.DealDirection = DealDirection.Buy;
                    }

                    // Only this set uses the picked date, both as window end and as expiry. The
                    // other two sets below use the leg's existing ExpireDate string.
                    pricingLeg.EndWindow = deDate.DateTime.ToString("yyyyMMdd");
                    pricingLeg.ExpiryDate = deDate.DateTime.ToString("yyyyMMdd");
                    pricingLeg.OptionType = OptionType.Vanilla;
                    pricingLeg.Pair = order.Symbol;
                    pricingLeg.TradeDate = DateTime.Now.ToString("yyyyMMdd");

                    newPricingLeg.EndWindow = legs.ExpireDate;
                    newPricingLeg.ExpiryDate = legs.ExpireDate;
                    newPricingLeg.OptionType = OptionType.Vanilla;
                    newPricingLeg.Pair = order.Symbol;
                    newPricingLeg.TradeDate = DateTime.Now.ToString("yyyyMMdd");

                    hedgPricingLeg.EndWindow = legs.ExpireDate;
                    hedgPricingLeg.ExpiryDate = legs.ExpireDate;
                    hedgPricingLeg.OptionType = OptionType.Vanilla;
                    hedgPricingLeg.Pair = order.Symbol;
                    hedgPricingLeg.TradeDate = DateTime.Now.ToString("yyyyMMdd");

                    string callPut;

                    // Call or Put comes from the first leg for every leg in the loop. Any value
                    // other than exactly "Call" prices as Put.
                    if (order.Legss[0].CallPut == "Call")
                        pricingLeg.Type = hedgPricingLeg.Type = newPricingLeg.Type = callPut = "Call";
                    else
                        pricingLeg.Type = hedgPricingLeg.Type = newPricingLeg.Type = callPut = "Put";

                    double val = 0;

                    // If the strike does not parse, TryParse leaves val at 0, so all three sets
                    // are priced with K = 0.
                    double.TryParse(legs.Strike, out val);

                    pricingLeg.K = hedgPricingLeg.K = newPricingLeg.K = val;

                    FxGreeks fxGreeks = new FxGreeks();

                    double.TryParse(legs.delta, out val);
                    fxGreeks.Delta = val;
                    double.TryParse(legs.gamma, out val);
                    fxGreeks.Gamma = val;
                    double.TryParse(legs.rho, out val);
                    fxGreeks.Rho_d = legs.Rhod;
                    fxGreeks.Rho_f = legs.Rhof;
                    double.TryParse(legs.theta, out val);
                    fxGreeks.Theta = val;
                    double.TryParse(legs.vega, out val);
                    fxGreeks.Vega = val;
                    double.TryParse(legs.volga, out val);
                    fxGreeks.Volga = val;

                    // Prices the three argument sets in turn. The lines below read S and P back
                    // from each argument object after these calls.
                    fxGreeks = IFxOptionPricing.CalAll(pricingLeg);                    
                    fxGreeks = IFxOptionPricing.CalAll(newPricingLeg);
                    fxGreeks = IFxOptionPricing.CalAll(hedgPricingLeg);
                    
                    // The price is stored as text through S.ToString(), and setPriceSum parses it
                    // back. The premium is stored as the raw double P.
                    legs.price = pricingLeg.S.ToString();
                    legs.premium = pricingLeg.P;

                    newLeg.price = newPricingLeg.S.ToString();
                    newLeg.premium = newPricingLeg.P;                    

                    hedftLeg.price = hedgPricingLeg.S.ToString();
                    hedftLeg.premium = hedgPricingLeg.P;

                    newLegs.Add(newLeg);
                    hedgLegs.Add(hedftLeg);                                      
                }

                // hedgLegs is passed first and so arrives as setPriceSum's newLegs parameter. Both
                // lists are summed by identical loops, so the totals do not depend on this order.
                setPriceSum(hedgLegs, newLegs);
            }
        }

        /// <summary>
        /// Builds two signed totals over the order's legs and then both lists. A Buy leg subtracts
        /// and any other direction adds. Premium is weighted by Notionals, while price is summed
        /// unweighted. Example: a Buy order leg with premium 0.01 on 1,000,000 gives -10,000, and a
        /// Sell copy with 0.012 on 1,000,000 gives +12,000, so the premium total shows 2,000.0000.
        /// </summary>
        private void setPriceSum(List<Legs> newLegs, List<Legs> hedgLegs)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<List<Legs>, List<Legs>>(setPriceSum), new Object[] { newLegs, hedgLegs });
            }
            else
            {
                double priceClient = 0;
                double priceSum = 0;
                double premiumClient = 0;

                foreach (Legs leg in order.Legss)
                {
                    if(leg.Direction == "Buy")
                    {
                        premiumClient -= leg.premium * (double)leg.Notionals;
                        // If the price text does not parse, priceClient is set to 0, so that leg
                        // adds nothing to the price total.
                        double.TryParse(leg.price, out priceClient);
                        priceSum -= priceClient;
                    }
                    else
                    {
                        premiumClient += leg.premium * (double)leg.Notionals;
                        double.TryParse(leg.price, out priceClient);
                        priceSum += priceClient;
                    }
                }

                foreach (Legs legs in newLegs)
                {
                    if (legs.Direction == "Buy")
                    {
                        premiumClient -= legs.premium * (double)legs.Notionals;
                        double.TryParse(legs.price, out priceClient);
                        priceSum -= priceClient;
                    }
                    else
                    {
                        premiumClient += legs.premium * (double)legs.Notionals;
                        double.TryParse(legs.price, out priceClient);
                        priceSum += priceClient;
                    }
                }

                foreach (Legs legs in hedgLegs)
                {
                    if (legs.Direction == "Buy")
                    {
                        premiumClient -= legs.premium * (double)legs.Notionals;
                        double.TryParse(legs.price, out priceClient);
                        priceSum -= priceClient;
                    }
                    else
                    {
                        premiumClient += legs.premium * (double)legs.Notionals;
                        double.TryParse(legs.price, out priceClient);
                        priceSum += priceClient;
                    }
                }

                // A NaN total, which can come from a NaN premium or price, is shown as 0.0000.
                // Other values use N4, with group separators and four decimals.
                if (double.IsNaN(priceSum))
                    tePriceSum.Text = "0.0000";
                else
                    tePriceSum.Text = (priceSum).ToString("N4");

                if (double.IsNaN(premiumClient))
                    tePremium.Text = "0.0000";
                else
                    tePremium.Text = (premiumClient).ToString("N4");
            }
        }

        /// <summary>
        /// On load the display fields are locked, and the buttons are reset to Submit and Close,
        /// overriding any actions set in the designer.
        /// </summary>
        private void OptChangeDateUI_Load(object sender, EventArgs e)
        {            
            setEnable(false);
            initBtn();
        }

        /// <summary>
        /// Default button pair: the submit button submits and the close button closes. This pair is
        /// also restored after a successful Close from either button.
        /// </summary>
        private void initBtn()
        {
            btnSubmit.InquiryOrderAction = InquiryOrderAction.Submit;
            btnClose.InquiryOrderAction = InquiryOrderAction.Close;
        }

        private void setControlEnable(Control c, bool status)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<Control, bool>(setControlEnable), new Object[] { c, status });
            }
            else
                c.Enabled = status;
        }
        
        /// <summary>
        /// Switches only the read-only display editors; the buttons, the year combo and the date
        /// picker are left as they are.
        /// </summary>
        protected void setEnable(bool status)
        {
            if (InvokeRequired)
            {               
                Invoke(new Action<bool>(setEnable), new Object[] { status });
            }
            else
            {
                teBuy.Enabled = status;
                teDate.Enabled = status;
                teDealId.Enabled = status;
                teMaturityDate.Enabled = status;
                teMoney.Enabled = status;
                teMoneyOther.Enabled = status;
                tePrem.Enabled = status;
                tePrice.Enabled = status;
                teSell.Enabled = teStrike.Enabled = status;
            }
        }

        /// <summary>
        /// Fills the display from the first leg and the first NoSides entry only. Nothing is filled
        /// when the order or its legs are null or empty.
        /// </summary>
        public void setControlValue(FXOptionOrder order)
        {
            if (InvokeRequired)
            {               
                Invoke(new Action<FXOptionOrder>(setControlValue), new Object[] { order });
            }
            else
            {
                if (order != null && order.Legss != null && order.Legss.Count > 0)
                {
                    Legs leg = order.Legss[0];

                    // Reads through InquiryOrder rather than the parameter. When called from the
                    // setter, the field already holds the same order.
                    teDealId.Text = InquiryOrder.SubmitId;

                    // A date without '/' is treated as yyyyMMdd. Inserting at index 4 and then at
                    // 7 (shifted by the first slash) turns YYYYMMDD into YYYY/MM/DD. Text that
                    // already has slashes, or is empty, is shown unchanged.
                    if (!string.IsNullOrEmpty(leg.TradeDate) && !leg.TradeDate.Contains('/'))
                        teDate.Text = leg.TradeDate.Insert(4, "/").Insert(7, "/");
                    else
                        teDate.Text = leg.TradeDate;

                    if (!string.IsNullOrEmpty(leg.ExpireDate) && !leg.ExpireDate.Contains('/'))
                        teMaturityDate.Text = leg.ExpireDate.Insert(4, "/").Insert(7, "/");
                    else
                        teMaturityDate.Text = leg.ExpireDate;

                    // The field laid out as tePrem shows the leg's StrikeValue, and tePrice shows
                    // its premium, with NaN shown as 0.0000.
                    tePrem.Text = leg.StrikeValue.ToString("N4");

                    if (double.IsNaN(leg.premium))
                        tePrice.Text = "0.0000";
                    else
                        tePrice.Text = (leg.premium).ToString("N4");

                    teStrike.Text = leg.Strike;

                    // The pair is split on '/'. With fewer than two parts, the currency labels,
                    // the remaining amounts and the side texts keep their previous values.
                    string[] currency = InquiryOrder.Symbol.Split('/');

                    if (currency != null && currency.Length > 1)
                    {
                        lcMoney.Text = string.Format("剩余金额({0}:", currency[0]);
                        lcMoneyOther.Text = string.Format("剩余金额({0}:", currency[1]);

                        labelControl2.Text = string.Format("期权费({0})", currency[1]);

                        if (order.NoSides != null && order.NoSides.Count > 0)
                        {
                            teMoney.Text = leg.RemainLastQty.ToString();
                            teMoneyOther.Text = leg.RemainCalLastQty.ToString();

                            // Both branches give the buy side the first currency with
                            // NoSides[0].PutOrCall. The sell side gets the second currency with
                            // Call only when the first side is a Put on the first currency, and
                            // Put otherwise.
                            if (order.NoSides[0].UnderlyingCurrency == currency[0] && order.NoSides[0].PutOrCall == "Put")
                            {
                                teBuy.Text = string.Format("{0} {1}", currency[0], order.NoSides[0].PutOrCall);
                                teSell.Text = string.Format("{0} {1}", currency[1], "Call");
                            }
                            else
                            {
                                teBuy.Text = string.Format("{0} {1}", currency[0], order.NoSides[0].PutOrCall);
                                teSell.Text = string.Format("{0} {1}", currency[1], "Put");
                            }
                        }
                    }

                    // This title puts the year text and the picker text together with no
                    // separator, unlike the title built in DeDate_TextChanged.
                    lcTitle.Text = string.Format("调整到期日:{0} Buy {1} Call @{2}", InquiryOrder.Symbol, "", cbeYear.Text + deDate.Text);

                    DateTime dt = DateTime.Now;

                    // The picker is set to the day after the displayed maturity. The resulting
                    // text change triggers DeDate_TextChanged and a repricing. If the maturity
                    // text does not parse, the picker and the totals are left unchanged.
                    if (DateTime.TryParse(teMaturityDate.Text, out dt))
                        deDate.DateTime = dt.AddDays(1d);
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread. With no ChangeTitle subscribers, nothing happens.
        /// </summary>
        private void setTitle(string title)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(setTitle), new Object[] { title });
            }
            else
            {
                if(ChangeTitle != null)
                    ChangeTitle(title);
            }
        }

        

        public bool CanSelected
        {
            get;set;
        }

        public string SecurityType
        {
            // Same value that the InquiryOrder getter and setter stamp on the order.
            get { return "OPTChangeDate"; }
        }

        delegate void SimpleLable(Object obj);

        /// <summary>
        /// Returns its argument unchanged. Both click handlers pass false, so their early break on
        /// validation is never taken.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return flag;
        }

        public void SetEnable(bool flag)
        {
            
        }

        public event ChangedStrDel ChangeTitle;

        public int OrderHeight
        {
            get;set;
        }

        public int OrderWidth
        {
            get;set;
        }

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

        public void OnChange(IInquiryOrder inquiryOrder,string changeType)
        {
            
        }

        /// <summary>
        /// Disables both buttons until a later callback, such as OnWithDraw, OnNewPrice, OnClose or
        /// OnComplete, re-enables them.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            setControlEnable(btnClose, false);
            setControlEnable(btnSubmit, false);
        }

        /// <summary>
        /// After a withdrawal the close button withdraws and the submit button closes; this is the
        /// same pair a successful Reject sets.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            setControlEnable(btnClose, true);
            setControlEnable(btnSubmit, true);
            btnClose.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btnSubmit.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Replaces the order directly, bypassing the setter, so the display is not refreshed and
        /// the quantities are not reset. Input that is not an FXOptionOrder leaves the field null,
        /// and the InquiryOrder getter will then create a placeholder. Otherwise the close button
        /// accepts and the submit button rejects.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            order = inquiryOrder as FXOptionOrder;

            if (order != null)
            {
                setControlEnable(btnClose, true);
                setControlEnable(btnSubmit, true);
                btnClose.InquiryOrderAction = InquiryOrderAction.Accept;
                btnSubmit.InquiryOrderAction = InquiryOrderAction.Reject;
            }
        }

        private void setNewPrice()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(setNewPrice), null);
            }
            else
            {
                FXOptionOrder order = InquiryOrder as FXOptionOrder;

                if (order != null && order.Legss != null)
                {
                    double price = 0;
                    double tempPrice = 0;

                    foreach (var leg in order.Legss)
                    {
                        double.TryParse(leg.Strike, out tempPrice);

                        price += tempPrice;
                    }

                    tePriceSum.Text = price.ToString();
                }
            }
        }

        /// <summary>
        /// For code 9503 both buttons go back to Close and Submit. For any other code only the
        /// submit button changes, to Close, and the close button keeps its current action. Both
        /// buttons are enabled in either case.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            if (inquiryOrder.Code != "9503")
            {
                btnSubmit.InquiryOrderAction = InquiryOrderAction.Close;
                setControlEnable(btnClose, true);
                setControlEnable(btnSubmit, true);
            }
            else
            {
                btnClose.InquiryOrderAction = InquiryOrderAction.Close;
                btnSubmit.InquiryOrderAction = InquiryOrderAction.Submit;
                setControlEnable(btnClose, true);
                setControlEnable(btnSubmit, true);
            }
        }

        /// <summary>
        /// After completion the close button is set to Print and the submit button to Close, and
        /// both are enabled.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            btnClose.InquiryOrderAction = InquiryOrderAction.Print;
            btnSubmit.InquiryOrderAction = InquiryOrderAction.Close;
            setControlEnable(btnClose, true);
            setControlEnable(btnSubmit, true);
        }

        private string pair;

        /// <summary>
        /// Returns the order's Symbol whenever InquiryOrder is non-null, and the stored value
        /// otherwise.
        /// </summary>
        public string Pair
        {
            get
            {
                var p = pair;
                if (InquiryOrder != null)
                {
                    p = InquiryOrder.Symbol;
                }
                return p;
            }
            set
            {
                pair = value;
            }
        }

        /// <summary>
        /// The getter never returns null: it creates a placeholder order with one empty
        /// NoSideOption. This means reads such as InquiryOrder.Symbol in the title code work before
        /// any deal is set. The setter ignores null and expects an FXOptionOrder with at least one
        /// NoSides entry.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                if (order == null)
                {
                    order = new FXOptionOrder();
                    order.SecurityType = "OPTChangeDate";
                    order.NoSides = new List<NoSideOption>();
                    NoSideOption noSide = new NoSideOption();
                    order.NoSides.Add(noSide);
                }

                return order;
            }
            set
            {
                if (value != null)
                {
                    order = value as FXOptionOrder;
                    order.SecurityType = "OPTChangeDate";
                    // the new expiry is dealt on what the deal still holds, as its legs are priced
                    order.NoSides[0].OrderQty = order.NoSides[0].RemainLastQty;
                    order.NoSides[0].OrderQty2 = order.NoSides[0].RemainCalLastQty;

                    // Runs after the field is assigned, because setControlValue reads InquiryOrder
                    // for the deal id and the pair.
                    setControlValue(order);
                }
            }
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
        /// Acts according to the close button's current action. Each event returns a CheckResult,
        /// and only code "0000" counts as success for changing the buttons. Submit from this button
        /// sends the order without setOrderValue, so the picked date and price are not written into
        /// the order.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            switch (btnClose.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (Close != null)
                    {
                        // A successful close restores the default Submit and Close pair through
                        // initBtn.
                        result = Close(order);
                        if (result.Code == "0000")
                        {
                            initBtn();
                        }
                    }
                    break;
                case InquiryOrderAction.Submit:
                    if (Submit != null)
                    {
                        if (ValidateValues(false))
                        {
                            break;
                        }
                        result = Submit(order);

                        if (result.Code == "0000")
                        {
                            SetEnable(false);
                            btnClose.InquiryOrderAction = InquiryOrderAction.Withdraw;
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
                            btnClose.InquiryOrderAction = InquiryOrderAction.Submit;
                        }
                    }
                    break;
                // A successful accept disables both buttons until a later callback re-enables
                // them.
                case InquiryOrderAction.Accept:
                    if (Accept != null)
                    {
                        result = Accept(order);
                        if (result.Code == "0000")
                        {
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
        /// Writes the choices into the order before submission. Price takes the displayed sum text
        /// as it is, including the N4 group separators. Every leg's ExpireDate becomes the picked
        /// date in yyyyMMdd form.
        /// </summary>
        private void setOrderValue(FXOptionOrder order)
        {
            order.isCombined = true;
            order.TypeOfEvent = "H";

            order.Price = tePriceSum.Text;

            if (order.NoSides != null && order.NoSides.Count > 0)
                order.NoSides[0].Price = tePriceSum.Text;

            foreach(var leg in order.Legss)
            {
                leg.ExpireDate = deDate.DateTime.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// Acts according to the submit button's current action. Only this Submit path calls
        /// setOrderValue before raising Submit. On success, the close button switches to Withdraw.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            switch (btnSubmit.InquiryOrderAction)
            {
                case InquiryOrderAction.Submit:
                    if (Submit != null)
                    {
                        if (ValidateValues(false))
                        {
                            break;
                        }
                        setOrderValue(order);
                        result = Submit(order);
                        if (result.Code == "0000")
                        {
                            SetEnable(false);
                            btnClose.InquiryOrderAction = InquiryOrderAction.Withdraw;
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
                        // A successful reject enables both buttons, with the close button set to
                        // Withdraw and the submit button set to Close.
                        result = Reject(order);
                        if (result.Code == "0000")
                        {
                            setControlEnable(btnClose, true);
                            setControlEnable(btnSubmit, true);
                            btnClose.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            btnSubmit.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;
            }            
        }
    }
}
