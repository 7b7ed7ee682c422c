/*
 * A DevExpress user control that shows one combined FX option order, made of several legs, and
 * prices every leg. Assigning FXOptionOrder does the setup: it sets a premium spread on each leg
 * from the modifier service, adds a SaveasNewPro panel once, and may load that panel's layout from
 * module config. It then runs cal. For each leg, cal builds pricing arguments from the deposit
 * curves, the market quote and the stored or implied vol, calls the pricing engine, and writes
 * premium, rates and greeks back onto the leg. It then copies leg 0's values onto the order's
 * first side. The buttons and OnNewPrice do not price anything themselves; they raise TrySuan with
 * flags so the host can act. Reading FXOptionOrder copies the on-screen fields back into the order
 * and reprices it, unless IsAccept is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Brivalin.Common;
using Ats.Model.DX;
using Ats.Pingo.Common;
using Ats.Model.Pricing;
using Brivalin.Common.Modifier;
using Brivalin.Common.Price;
using System.Globalization;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Terms
{
    /// <summary>
    /// Holds the current order in a field that the property setter, OnNewPrice and every pricing
    /// helper share. Most helpers dereference it and NoSides[0] without checking, so they need a
    /// non-null order with at least one side and one leg.
    /// </summary>
    public class CombinesUI : DevExpress.XtraEditors.XtraUserControl, IOptCombinedTerms
    {
        /// <summary>
        /// The flags the host receives show which action started the call: the reset button passes
        /// isReset, a read after submit passes isRefresh, and OnNewPrice passes isNewPrice. The
        /// calculate button passes all false. No call in this control passes isAccept as true.
        /// </summary>
        public delegate void TrySolve(bool isReset, bool isRefresh, bool isNewPrice, bool isAccept);
        /// <summary>
        /// Set to true once the controls are built, and cleared after the first non-null order adds
        /// its SaveasNewPro panel. This keeps the panel from being added twice.
        /// </summary>
        bool isInit = false;//是否初始化
        bool yesOrno = false;//判断是否执行过
        /// <summary>
        /// Re-entrancy guard for the two settlement radio boxes. It is set while code changes one
        /// box so that the other box's CheckedChanged handler returns at once instead of toggling
        /// back and overwriting SettlMethod.
        /// </summary>
        bool check = false;
        /// <summary>
        /// Filled by initModifier. The bid value becomes PremiumSpread on legs whose direction is
        /// exactly "Buy"; the ask value goes to every other leg.
        /// </summary>
        double askModifier = 0;
        double bidModifier = 0;
        /// <summary>
        /// the order
        /// </summary>
        private FXOptionOrder order = null;
        /// <summary>
        /// 是否计算
        /// </summary>
        private int first = 1;

        const string flag_Pips = "OPREMIUM_PTS";
        const string flag_Amount = "OVOLSPREAD_PTS";
        /// <summary>
        /// isSubmit is used once: the next read of FXOptionOrder raises a refresh request and then
        /// clears it. isAccept stops that read from repricing for as long as a caller leaves it
        /// set.
        /// </summary>
        private bool isSubmit, isAccept;

        /// <summary>
        /// type is written into order.OrdType by getOrder. group is only exposed through the Group
        /// property.
        /// </summary>
        private string group = "Vanilla Strategy";
        private string type = "Risk Reversal";

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton btShiSuan;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx3;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ComboBoxEdit comboTime;
        private DevExpress.XtraEditors.ComboBoxEdit comboCcy;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.TextEdit textComments;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.SimpleButton btReset;
        /// <summary>
        /// isInit is set only after InitializeComponent, so the first non-null order assigned
        /// afterwards builds the SaveasNewPro panel in tableLayoutPanel3.
        /// </summary>
        public CombinesUI()
        {
            InitializeComponent();
            isInit = true;
        }

        /// <summary>
        /// the delegation of the button's click event
        /// </summary>
        /// <param name="isReset"></param>
        /// <param name="isRefresh"></param>
        /// <param name="isNewPrice"></param>
        /// <param name="isAccept"></param>
        public event TrySolve TrySuan;


        /// <summary>
        /// option related method
        /// </summary>
        public IOptionBLLService IOptionBLLService { get; set; }

        /// <summary>
        /// 组合交易用的 in order
        /// </summary>
        public IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }

        /// <summary>
        /// Gets or sets the FX option order.
        /// </summary>
        /// <value>The FX option order.</value>
        public FXOptionOrder FXOptionOrder
        {
            get
            {
                // TrySuan handlers run synchronously here, before the order is returned. Whatever
                // the host changes in response is therefore visible in the value this read
                // returns.
                if (isSubmit)
                {
                    if (TrySuan != null) TrySuan(false, true, false, false);
                }
                isSubmit = false;
                // Unless an accept is in progress, every read copies the on-screen settings into
                // the order and reprices all legs through getOrder. IsAccept is not reset here, so
                // it stays in force until a caller clears it. With no order yet there is nothing to copy into.
                if (!isAccept && order != null)
                {
                    isAccept = false;
                    getOrder();
                }

                return order;
            }

            set
            {
                // The field is replaced before any checks, so later helpers see the new order even
                // if setup below returns early.
                this.order = value;
                if (order != null)
                {
                    // Runs before the leg loop because the spreads it stores depend on the new
                    // order's Symbol.
                    initModifier(ModifierType.微小点差);
                    double pow = 1;
                    // A Dps of 0 falls back to 4 decimals. For example, Dps 0 gives num 4 and pow
                    // 10^4 = 10000; Dps 5 gives 100000.
                    int num = order.Dps == 0 ? 4 : order.Dps;
                    pow = Math.Pow(10, num);
                    foreach (Legs leg in order.Legss)
                    {
                        // Strips separators so yyyy/MM/dd or yyyy-MM-dd becomes yyyyMMdd. Every
                        // later date parse and integer conversion expects that form.
                        leg.ExpireDate = leg.ExpireDate.Replace("/", "").Replace("-", "");
                        // This is an exact match, while cal and getGreeks use Contains("Buy") to
                        // choose the sign. A direction such as "Buy Call" therefore gets the ask
                        // spread here but is still signed as a buy later.
                        if ("Buy".Equals(leg.Direction))
                            leg.PremiumSpread = Convert.ToDecimal(bidModifier);
                        else
                            leg.PremiumSpread = Convert.ToDecimal(askModifier);
                    }
                    // Runs only for the first non-null order. The panel keeps its reference to
                    // that order object.
                    if (isInit)
                    {
                        SaveasNewPro sanp = new SaveasNewPro(null, null);
                        sanp.CombinesUI = this;
                        // The layout is loaded only when the first side has none and a combined
                        // name is present. The config lookup must return exactly one row; zero or
                        // several rows leave the layout unset.
                        if (order.NoSides[0].layOut == null && !string.IsNullOrEmpty(order.combinedName))
                        {
                            List<DxModuleconfig> dms = IFxoPricingToolBLLService.selectModuleconfig(order.combinedName);
                            if (dms.Count == 1)
                            {
                                DxModuleconfig dm = dms[0];
                                // The stored config value is JSON text holding the layout,
                                // description, dictionary and per-leg base data.
                                OptionConfigs oc = Ats.Foundation.Message.MsgHelper.Deserialize<OptionConfigs>(dm.Value, Ats.Foundation.Message.Serializer.MsgSerializerType.Json);
                                // A null result leaves the whole setter. The panel is not added,
                                // isInit stays true and cal does not run, so the next assignment
                                // tries the setup again.
                                if (oc == null) return;
                                this.order.NoSides[0].layOut = oc.layOut;
                                this.order.NoSides[0].description = oc.description;
                                this.order.NoSides[0].Dic = oc.Dic;
                                // Shows the strike multiplier as the first side's Price text.
                                order.NoSides[0].Price = order.NoSides[0].StrikeMultiplier.ToString()??"";
                                // Only orders marked "Y" from the deal log take the call/put
                                // currency, spot and option type from the saved config, via
                                // getPrice.
                                if (order.IsFromDealLog != null)
                                    if ("Y".Equals(order.IsFromDealLog))
                                        getPrice(oc);
                            }
                        }
                        sanp.order = order;
                        sanp.Dock = DockStyle.Fill;
                        tableLayoutPanel3.Controls.Add(sanp);
                        isInit = false;
                    }
                }
                // Orders with any IsFromDealLog value keep their stored prices. Only orders
                // without that flag are repriced, and failures are logged instead of being passed
                // to the caller.
                try
                {
                    if (order.IsFromDealLog == null)
                    {
                        cal();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
        }
        //初始化点差
        private void initModifier(Brivalin.Common.Modifier.ModifierType flag)
        {
            // The modifier is resolved from the container on each call. It is looked up by current
            // user, instrument "FX", the order's pair and the requested modifier type.
            Brivalin.Common.Modifier.IModifier modifierHander = SpringHelper.GetObject<Brivalin.Common.Modifier.IModifier>("IModifier");
            Brivalin.Common.Modifier.ModifierParams parms = new Brivalin.Common.Modifier.ModifierParams
            {
                UserName = Brivalin.Common.LocalEnv.UserInfo.UserName,
                Instrument = "FX",
                CcyPair = this.order.Symbol,
                ModifierType = flag
            };
            Brivalin.Common.Modifier.Modifier modifier = modifierHander.GetModifier(parms);
            askModifier = Convert.ToDouble(modifier.AskModifier);
            bidModifier = Convert.ToDouble(modifier.BidModifier);
        }

        /// <summary>
        /// Copies config legs onto order legs by position: the nth DicLeg value goes to Legss[n].
        /// It relies on the dictionary's enumeration order matching the leg order, and on Legss
        /// having at least as many entries. An index error here is not caught inside the setter.
        /// </summary>
        private void getPrice(OptionConfigs oc)
        {
            int id = 0;
            foreach (LegConfigs lc in oc.baseDatas.DicLeg.Values)
            {
                order.Legss[id].CallPutCcy = lc.CallPutCcy;
                double spot = 0;
                // A spot that does not parse leaves the leg's previous spot as it was.
                if (double.TryParse(lc.Spot, out spot))
                {
                    order.Legss[id].spot = spot;
                }
                order.Legss[id].OptionType = lc.OptionType;
                id++;
            }
        }

        /// <summary>
        /// Converts through the double's current-culture text. Text that decimal.TryParse rejects,
        /// such as "NaN" or an exponent form like "1E-05", gives 0.
        /// </summary>
        private decimal doubleTodecimal(double intrest)
        {
            decimal result = decimal.Zero;
            if (decimal.TryParse(intrest.ToString() ?? "", out result))
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// 根据详情计算最优的方法
        /// </summary>
        private void cal()
        {
            // Reprices every leg and then summarises leg 0 onto the first side. getOrder calls it
            // after copying the screen fields, and the setter calls it for new orders.
            try
            {
                if (order.IsFromDealLog == null)
                {
                    if (!this.yesOrno)
                    {
                        yesOrno = true;
                    }
                    if (order != null)
                    {

                        // Pushes order state into the controls before pricing. setOther and
                        // setCauseByPair marshal onto the UI thread themselves, and setDate acts
                        // only on its first call.
                        setOther();
                        setCauseByPair();
                        setDate(this.first);
                        Brivalin.DX.Common.Option.IFxOptionPricing fxOption = SpringHelper.GetObject<Brivalin.DX.Common.Option.IFxOptionPricing>("FxOptionPricing");
                        double premium = 0.0;
                        double totalPremium = 0.0;
                        int key = 0;
                        //组合交易总费用
                        double totalPrice = 0;
                        double totalCalPrice = 0;
                        double totalDelta = 0;
                        //Premium会调用服务端计算每个期权的市场最终价格 
                        order.NoSides[0].DeliveryDate = getDeliveryDate(order.Legss[0].ExpireDate);
                        foreach (Legs pd in order.Legss)
                        {
                            // Uses the vol already stored on the leg, or NaN when none is stored,
                            // together with freshly looked-up rates.
                            var arg = getFxArguments(pd);
                            #region -------- 判断返回指数 -------- 
                            var res = fxOption.CalAll(arg);
                            #endregion
                            // For example, P 0.012, spread 0.0005 and notional 1,000,000 give
                            // premium 0.0125 and totalPremium 12000. The spread is added to the
                            // unit price only, not to the total.
                            var p = res.P;
                            premium = p;
                            premium += Convert.ToDouble(pd.PremiumSpread);
                            totalPremium = p * Convert.ToDouble(pd.Notionals.ToString());
                            // The rates are kept as decimals for pricing and as percentages for
                            // display. For example, rd 0.0325 gives InterestRd 3.25.
                            pd.Vol = arg.V;
                            pd.Rhod = arg.rd;
                            pd.Rhof = arg.rf;
                            pd.InterestRd = doubleTodecimal(arg.rd*100);
                            pd.InterestRf = doubleTodecimal(arg.rf*100);
                            pd.DeliveryDate = getDeliveryDate(pd.ExpireDate);
                            // Legs whose direction contains "Buy" are shown as paid, with both
                            // values negated: the example above becomes -0.0125 and -12000. Sell
                            // legs stay positive.
                            if (pd.Direction.Contains("Buy"))
                            {
                                totalPremium = totalPremium * -1;
                                premium = premium * -1;
                            }
                            pd.price = premium.ToString();
                            pd.premium = totalPremium;
                            totalPrice += totalPremium;
                            totalCalPrice += premium;
                            // getGreeks reads the leg by index from order.NoSides[0].Legss, so key
                            // must advance in step with this loop. pd.delta is read only after
                            // that call.
                            getGreeks(key);
                            totalDelta += Convert.ToDouble(pd.delta);
                            key++;
                        }
                        // The first side carries leg 0's rates, call/put flag, expiry, greeks and
                        // notional; later legs are not summarised here.
                        order.NoSides[0].InterestRd = order.Legss[0].InterestRd;
                        order.NoSides[0].InterestRf = order.Legss[0].InterestRf;
                        order.NoSides[0].PutOrCall = order.Legss[0].CallPut.Contains("Call") ? "C" : "P";
                        order.TransactTime =DateTime.Now.ToString("yyyyMMddHHmmssfff");
                        order.NoSides[0].MaturityMonthYear = order.Legss[0].ExpireDate;
                        // Today plus two calendar days, while setDate uses the service's "2D" date
                        // advance for the on-screen premium date.
                        order.NoSides[0].SpotDate = DateTime.Now.AddDays(2).ToString("yyyyMMdd");
                        order.NoSides[0].StrikeCurrency = order.Legss[0].CallPutCcy;
                        order.NoSides[0].delta = order.Legss[0].delta;
                        order.NoSides[0].gamma = order.Legss[0].gamma;
                        order.NoSides[0].rhod = order.Legss[0].Rhod.ToString() ?? "";
                        order.NoSides[0].rhof = order.Legss[0].Rhof.ToString() ?? "";
                        order.NoSides[0].theta = order.Legss[0].theta;
                        order.NoSides[0].RemainLastQty = order.Legss[0].Notionals;
                        decimal strike;
                        // A strike that does not parse leaves StrikePrice and RemainCalLastQty
                        // unchanged. For example, notional 1,000,000 and strike 7.1 give
                        // 7,100,000.
                        if (decimal.TryParse(order.Legss[0].Strike, out strike))
                        {
                            order.NoSides[0].StrikePrice = strike;
                            order.NoSides[0].RemainCalLastQty = order.Legss[0].Notionals * strike;
                        }
                        decimal vol;
                        // A NaN vol gives text that decimal.TryParse rejects, so Volatility keeps
                        // its previous value.
                        if (decimal.TryParse(order.Legss[0].Vol.ToString(), out vol))
                        {
                            order.NoSides[0].Volatility = vol;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// 根据交割期判断交割日
        /// </summary>
        /// <param name="expiredate"></param>
        /// <returns></returns>
        private string getDeliveryDate(string expiredate)
        {
            // Throws FormatException unless the expiry, once its separators are removed, is
            // exactly yyyyMMdd. The two days added are calendar days, so day D becomes D+2 and can
            // cross a month end.
            string result = "";
            string expireDate = expiredate.Replace("/", "").Replace("-", "");
            result = DateTime.ParseExact(expireDate, "yyyyMMdd", CultureInfo.CurrentCulture,
                                         DateTimeStyles.None).AddDays(2).ToString("yyyyMMdd");
            return result;
        }
        /// <summary>
        /// 根据传进key获取gemni
        /// </summary>
        /// <param name="key"></param>
        private Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks getGreeks(int key)
        {
            // Prices the leg a second time with its stored spot, rates and vol, and writes the
            // greeks onto the leg as text. It also returns the raw result.
            Legs leg = order.NoSides[0].Legss[key];
            Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks red = new Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks();
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments arg = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
            arg.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.Normal;
            arg.Type = leg.CallPut;
            // 交易日
            arg.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            arg.ExpiryDate = leg.ExpireDate.Replace("/", "").Replace("-", "");
            // An empty strike is priced with K = 0.
            arg.K = string.IsNullOrEmpty(leg.Strike) ? 0 : Convert.ToDouble(leg.Strike);
            arg.S = leg.spot;
            arg.Pair = order.Symbol;
            arg.rd = leg.Rhod;
            arg.rf = leg.Rhof;
            arg.V = leg.Vol;
            Brivalin.DX.Common.Option.IFxOptionPricing fxOption = SpringHelper.GetObject<Brivalin.DX.Common.Option.IFxOptionPricing>("FxOptionPricing");
            red = fxOption.CalAll(arg);
            // Only gamma and vega are negated for legs whose direction does not contain "Buy".
            // Theta, volga, rho and delta keep the engine's sign whatever the direction.
            if (leg.Direction.Contains("Buy"))
            {
                leg.gamma = red.Gamma.ToString();
                leg.vega = red.Vega.ToString();
            }
            else
            {
                leg.gamma = (red.Gamma * -1).ToString() ?? "";
                leg.vega = (red.Vega * -1).ToString() ?? "";
            }
            leg.theta = red.Theta.ToString() ?? "";
            leg.volga = red.Volga.ToString() ?? "";
            leg.rho = red.Rho.ToString() ?? "";
            leg.delta = red.Delta.ToString() ?? "";
            return red;
        }

        /// <summary>
        /// Returns the service's delta for the leg, scaled by notional and formatted as text. For
        /// example, 0.25 × 1,000,000 gives "250000"; an empty strike gives "0".
        /// </summary>
        private string getDelta(Legs pd)
        {
            string sprDate = DateTime.Now.ToString("yyyyMMdd"); // 即期日期
            // 到期日
            string expiryDate = pd.ExpireDate.Replace("/", "").Replace("-", "");

            double delta = 0;

            if (!string.IsNullOrEmpty(pd.Strike))
            {
                // 计算基准的Delta（deltaPips）
                delta = IFxoPricingToolBLLService.CalDeltaByTenorType("Fwd", "percent", pd.CallPut, pd.spot, pd.Forward, pd.Rhod, pd.Rhod, Convert.ToDouble(pd.Strike), pd.Vol, sprDate, expiryDate);
            }

            delta *= Convert.ToDouble(pd.Notionals.ToString());
            return delta.ToString();
        }

        /// <summary>
        /// get the fxarguments 
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        private Ats.Foundation.Common.FxOptionPricing.Model.FxArguments getFxArguments(
        LegConfigs po)
        {
            // Builds arguments from saved config legs. The vol comes from the pair's implied vol
            // surface, using the bid quote for buys and the ask for sells with sticky rule "S". An
            // empty strike gives NaN, and a direction with neither word leaves the vol at 0. On
            // any exception the partly filled arguments are still returned after logging.
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments arg = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
            try
            {
                arg.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.Normal;
                arg.Type = po.CallPut;
                // 交易日
                arg.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                arg.ExpiryDate = po.ExpireDate.Replace("/", "").Replace("-", "");
                arg.K = string.IsNullOrEmpty(po.Strike) ? 0 : Convert.ToDouble(po.Strike);
                arg.Pair = order.Symbol;
                arg.DealDirection = po.Direction.Contains("Sell") ? Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Sell
            : Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Buy;
                // An empty Spot string is priced as 0; any other text must convert to double.
                arg.S = po.Spot.Equals("") ? 0 : Convert.ToDouble(po.Spot);

                InterestRate ir = getRdRf(order.Symbol, po.ExpireDate);
                // getRdRf returns percentages, so they are divided by 100 here to get decimal
                // rates.
                arg.rd = ir.Rd / 100;
                arg.rf = ir.Rf / 100;

                PricPo pric = getMidPric(order.Symbol);

                double vol = 0;
                if (!string.IsNullOrEmpty(po.Strike))
                {
                    if (po.Direction.Contains("Buy"))
                    {
                        vol = IFxoPricingToolBLLService.GetImpliedVolByPair(
                   order.Symbol, Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Buy, po.CallPut, pric.Bid,
                   ir.Rd / 100, ir.Rf / 100, double.Parse(po.Strike),//Strike
                   arg.TradeDate, arg.ExpiryDate, stickyRule: "S");
                    }
                    else if (po.Direction.Contains("Sell"))
                    {
                        vol = IFxoPricingToolBLLService.GetImpliedVolByPair(
                           order.Symbol, Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Sell, po.CallPut,
                             pric.Ask,
                           ir.Rd / 100, ir.Rf / 100, double.Parse(po.Strike),//Strike
                           arg.TradeDate, arg.ExpiryDate, stickyRule: "S");
                    }
                }
                else
                {
                    vol = double.NaN;
                }

                arg.NotionalAmount = po.Notional;
                arg.V = vol;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return arg;
        }

        /// <summary>
        /// get the fxarguments of a leg
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        private Ats.Foundation.Common.FxOptionPricing.Model.FxArguments getFxArguments(
        Legs po)
        {
            // Builds arguments for an on-screen leg. Unlike the overload above, it keeps the leg's
            // stored vol and derives a unit premium from the stored total. The rates are always
            // looked up again for the leg's expiry.
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments arg = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
            try
            {
                arg.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.Normal;
                arg.Type = po.CallPut;
                // 交易日
                arg.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                arg.ExpiryDate = po.ExpireDate.Replace("/", "").Replace("-", "");
                arg.K = string.IsNullOrEmpty(po.Strike) ? 0 : Convert.ToDouble(po.Strike);
                arg.Pair = order.Symbol;
                // Total premium divided by notional. A notional of 0 gives an infinite or NaN unit
                // premium, not an exception, because the division is in double.
                arg.P = po.premium / Convert.ToDouble(po.Notionals.ToString());
                arg.DealDirection = po.Direction.Contains("Sell") ? Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Sell
            : Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Buy;
                arg.S = po.spot.Equals("") ? 0 : Convert.ToDouble(po.spot);

                InterestRate ir = getRdRf(order.Symbol, po.ExpireDate);
                arg.rd = ir.Rd / 100;
                arg.rf = ir.Rf / 100;

                PricPo pric = getMidPric(order.Symbol);

                arg.NotionalAmount = Convert.ToDouble(po.Notionals);
                // A vol of 0 is passed as NaN.
                arg.V = po.Vol == 0 ? double.NaN : po.Vol;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return arg;
        }
        /// <summary>
        /// 获得基础货币和非基础货币的利率
        /// </summary>
        /// <param name="pair">澳大利亚元/美元</param>
        /// <param name="expireDate">交易到期日</param>
        /// <returns></returns>
        public InterestRate getRdRf(string pair, string expireDate)
        {
            // Rf comes from the first currency's deposit curve and Rd from the second's, for the
            // span from today to expiry as yyyyMMdd integers. An expiry that does not parse
            // becomes 0. If the pair has no vol surface, the InterestRate is returned as
            // constructed.
            InterestRate ir = new InterestRate();
            DxVolsurface volSurface = IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (volSurface != null)
            {
                string ccy1depocurve = volSurface.Ccy1depocurve;
                string ccy2depocurve = volSurface.Ccy2depocurve;
                int curDate = 0;
                int supDate = 0;
                int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out curDate);
                int.TryParse(expireDate.Replace("/", "").Replace("-", ""), out supDate);
                try
                {
                    ir.Rf = IFxoPricingToolBLLService.GetFloatingRate(ccy1depocurve, curDate, supDate);
                    ir.Rd = IFxoPricingToolBLLService.GetFloatingRate(ccy2depocurve, curDate, supDate);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                    // A failed rate lookup leaves NaN in both rates, and NaN stays NaN through the
                    // rounding and scaling below.
                    ir.Rf = double.NaN;
                    ir.Rd = double.NaN;
                }
                // Rounds to 6 places before converting to percent. For example, 0.0325127 becomes
                // 0.032513 and then 3.2513.
                ir.Rf = Math.Round(ir.Rf, 6, MidpointRounding.AwayFromZero);
                ir.Rd = Math.Round(ir.Rd, 6, MidpointRounding.AwayFromZero);
                ir.Rd = ir.Rd * 100;
                ir.Rf = ir.Rf * 100;
            }
            return ir;

        }
        /// <summary>
        /// 根据不同的币对获取不同的报价
        /// </summary>
        /// <param name="CurrencyPair">币对</param>
        /// <returns></returns>
        public virtual PricPo getMidPric(string CurrencyPair)
        {
            // Asks the price service for today's quote on the pair. B entries set Bid and S
            // entries set Ask, both rounded to 4 places. A side that is missing stays at 0.
            double allTotal = 0.0;
            PricPo pri = new PricPo();
            string currentDate = DateTime.Now.ToString("yyy/MM/dd");
            PriceParas paras = toPric(currentDate, CurrencyPair);
            OfrRate rate = IFxoPricingToolBLLService.GetNewPrice(paras);
            if (rate != null)
            {
                List<MDEntrie> nomd = rate.NOMDEntries;
                foreach (MDEntrie item in nomd)
                {
                    LogHelper.Info(item.BySlDrc_Cd);
                    // Every entry is summed whatever its side. Mid is half that sum, so it is the
                    // average only when there is exactly one B and one S. For example, 7.1012 and
                    // 7.1030 give 7.1021.
                    allTotal += (double)item.Ofr_Prc.Value;
                    if (item.BySlDrc_Cd == "B")
                    {
                        pri.Bid = Math.Round((double)item.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                    else if (item.BySlDrc_Cd == "S")
                    {
                        pri.Ask = Math.Round((double)item.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                }
                if (allTotal > 0)
                {
                    // No quote, or a non-positive sum, leaves Mid unset.
                    allTotal = Math.Round(allTotal / 2, 4, MidpointRounding.AwayFromZero);
                    pri.Mid = allTotal;
                }
            }
            return pri;
        }

        private PriceParas toPric(string date, string CurrencyPair)
        {
            PriceParas p = new Brivalin.Common.Price.PriceParas();
            // The date text is stripped to digits; the request also sets caching and the current
            // user's group, location and role.
            p.Date = date.Replace("/", "").Replace("-", "");
            p.Instrument = "1";
            p.Symbol = CurrencyPair;
            p.IsCache = true;
            p.Type = "01";
            p.UserGroup = Brivalin.Common.LocalEnv.UserInfo.GroupName;
            p.UserLocation = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
            p.UserRole = LocalEnv.UserInfo.RoleName;
            return p;
        }

        /// <summary>
        /// Gets the order.
        /// </summary>
        private void getOrder()
        {
            // Copies the on-screen settings into the order, clears the currency, put/call and
            // barrier fields, and then reprices through cal. cal refills PutOrCall from leg 0.
            order.OrdType = type;
            order.isCombined = true;
            order.NoSides[0].Currency = "";
            order.NoSides[0].Currency2 = "";
            order.NoSides[0].PutOrCall = "";
            order.NoSides[0].PremiumDate = DateTime.Now.AddDays(2).ToString("yyyyMMdd");
            // The cutoff text drops its colon, so HH:mm becomes HHmm.
            order.NoSides[0].CutTime = comboTime.Text.Replace(":", "");
            order.NoSides[0].CutoffTimeZone = comboCcy.Text;
            order.NoSides[0].Comments = textComments.Text;
            // The Full Amount box maps to "F" and anything else to "N", the same codes the radio
            // handlers write.
            order.NoSides[0].SettlMethod = checkEdit2.Checked ? "F" : "N";
            decimal barrierRebate = 0, barrier, barrierDown, barrierDownRebate, remainLastQty, strikePrice, remainCalLastQty,
                volatility;
            barrierRebate = 0;
            order.NoSides[0].BarrierRebate = barrierRebate == 0 ? decimal.Zero : barrierRebate;
            barrier = 0;
            order.NoSides[0].Barrier = barrier == 0 ? decimal.Zero : barrier;
            order.NoSides[0].BarrierWindowsType = "";
            order.NoSides[0].BarrierWindowsDate = "";
            barrierDown = 0;
            order.NoSides[0].BarrierDown = barrierDown == 0 ? decimal.Zero : barrierDown;
            barrierDownRebate = 0;
            order.NoSides[0].BarrierDownRebate = barrierDownRebate == 0 ? decimal.Zero : barrierDownRebate;
            order.NoSides[0].BarrierType = 0;
            order.NoSides[0].OneTouchType = "";
            cal();
        }

        /// <summary>
        /// Gets or sets the group.
        /// </summary>
        /// <value>The group.</value>
        public string Group
        {
            get { return group; }
            set { group = value; }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get
            {
                // Reading FXOptionOrder here has the getter's side effects: a pending submit
                // raises the refresh event, and the order is repriced. Every path returns the
                // empty string.
                string title = "";
                if (FXOptionOrder != null)
                {

                    if (order.isCombined)
                    { }
                    else
                    {

                    }
                }
                return title;
            }
        }

        private void setOther()
        {
            // Marshals onto the UI thread and calls itself again there, because cal can run off
            // that thread.
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple simple = new Ats.Foundation.Utils.Simple(setOther);
                this.Invoke(simple, null);
            }
            else
            {
                // Only "N" selects Netting; any other value, including empty, selects Full Amount.
                // The check guard keeps the radio handlers from firing while both boxes change.
                if (order.NoSides[0].SettlMethod == "N")
                {
                    check = true; checkEdit2.Checked = false; checkEdit3.Checked = true; check = false;
                }
                else { check = true; checkEdit3.Checked = false; checkEdit2.Checked = true; check = false; }
                //Comments
                textComments.Text = order.NoSides[0].Comments;
                //Premium Date
                if (!string.IsNullOrEmpty(order.NoSides[0].PremiumDate))
                {
                    // Needs a PremiumDate of at least 8 characters in yyyyMMdd form; it is shown
                    // as yyyy/MM/dd.
                    mdtInputDateEx3.Text = order.NoSides[0].PremiumDate.Substring(0, 4) + '/' + order.NoSides[0].PremiumDate.Substring(4, 2)
                         + '/' + order.NoSides[0].PremiumDate.Substring(6, 2);
                }
            }
        }

        private void setCauseByPair()
        {
            // Fills the cutoff fields from the pair's marks on the UI thread. Exactly one mark
            // gives its location and HHmm time shown as HH:mm. Zero or several marks clear both
            // fields, and an empty symbol leaves them as they were.
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple simple = new Ats.Foundation.Utils.Simple(setCauseByPair);
                this.Invoke(simple, null);
            }
            else
            {
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    List<PairMark> pairmark = this.IOptionBLLService.getPairMark(order.Symbol);
                    if (pairmark.Count == 1)
                    {
                        this.comboCcy.Text = pairmark[0].Address;
                        this.comboTime.Text = pairmark[0].Time.Substring(0, 2) + ":" + pairmark[0].Time.Substring(2, 2);
                    }
                    else
                    {
                        this.comboCcy.Text = "";
                        this.comboTime.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the two boxes mutually exclusive and writes "F" or "N" into the order. The guard
        /// stops the other handler from reacting to the change made here.
        /// </summary>
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (check) return;
            if (checkEdit2.Checked)
            {
                check = true; checkEdit3.Checked = false;
                order.NoSides[0].SettlMethod = "F";
                check = false;
            }
            else
            {
                check = true; checkEdit3.Checked = true;
                order.NoSides[0].SettlMethod = "N";
                check = false;
            }

        }

        /// <summary>
        /// Mirror of the handler above: Netting checked means "N", unchecked means "F".
        /// </summary>
        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            if (check) return;
            if (checkEdit3.Checked)
            {
                check = true; checkEdit2.Checked = false;
                order.NoSides[0].SettlMethod = "N";
                check = false;
            }
            else
            {
                check = true; checkEdit2.Checked = true;
                order.NoSides[0].SettlMethod = "F";
                check = false;
            }
        }

        /// <summary>
        /// Also fires when setOther loads the text, so the loaded comment is written back trimmed.
        /// </summary>
        private void textComments_EditValueChanged(object sender, EventArgs e)
        {
            order.NoSides[0].Comments = textComments.Text.Trim();
        }

        /// <summary>
        /// form validator, do it for later using
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public bool ValidateValues(bool flag)
        {
            // Returns false for any flag.
            return false;
        }
        private void setDate(int i)
        {
            // Runs only while first is 1 and then increments it, so the premium date is loaded
            // from the trade date on the first pricing only. Later runs keep whatever the user or
            // setOther set.
            if (i == 1)
            {
                string curTradeDate = CommonServer.GetTradeDate().Replace("-", "");
                if (order != null)
                {
                    // The trade date is stripped of dashes and parsed as an integer. The service
                    // advances it by "2D" for the pair, and the result is shown as yyyy/MM/dd.
                    mdtInputDateEx3.Text = this.IOptionBLLService.AdvanceDate(this.order.Symbol, int.Parse(curTradeDate), "2D").ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    mdtInputDateEx3.CurrentDate = DateTime.Parse(mdtInputDateEx3.Text);
                }
                first++;
            }
        }
        /// <summary>
        /// set the control status
        /// </summary>
        /// <param name="flag"></param>
        public void SetEnable(bool flag)
        {
            // Covers the leg panel and both buttons; the settlement and comments fields are not
            // included.
            this.tableLayoutPanel3.Enabled = flag;
            this.btShiSuan.Enabled = flag;
            this.btReset.Enabled = flag;
        }
        /// <summary>
        /// 自己定义的方法，不加的会报错:没有方法 OnComplete(string)
        /// </summary>
        public void OnComplete()
        { }

        /// <summary>
        /// Default height exposed to the host; nothing in this control reads it.
        /// </summary>
        private int orderHeight = 760;
        /// <summary>
        /// Gets or sets the height of the order.
        /// </summary>
        /// <value>The height of the order.</value>
        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }

        /// <summary>
        /// Default width exposed to the host, with the same use as OrderHeight.
        /// </summary>
        private int orderWidth = 665;
        /// <summary>
        /// Gets or sets the width of the order.
        /// </summary>
        /// <value>The width of the order.</value>
        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is submit.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is submit; otherwise, <c>false</c>.
        /// </value>
        public bool IsSubmit { get { return isSubmit; } set { isSubmit = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is accept.
        /// </summary>
        /// <value><c>true</c> if this instance is accept; otherwise, <c>false</c>.</value>
        public bool IsAccept { get { return isAccept; } set { isAccept = value; } }

        public virtual void OnChange() { }

        public void OnNewPrice(FXOptionOrder inquiryOrder)
        {
            // Replaces the order directly, without the setter's spread, layout or pricing steps.
            // The controls are enabled while the host handles the event and are disabled
            // afterwards, whatever their earlier state.
            this.order = inquiryOrder;
            if (this.order != null)
            {
                if (this.TrySuan != null)
                {
                    this.SetEnable(true);//跳过Validate
                    this.TrySuan(false, false, true, false);
                    this.SetEnable(false);
                }
            }
        }

        private void btShiSuan_Click(object sender, EventArgs e)
        {
            // Does nothing without an order or a subscriber; the host decides how to calculate.
            if (order != null)
            {
                if (this.TrySuan != null) this.TrySuan(false, false, false, false);
            }
        }

        private void btReset_Click(object sender, EventArgs e)
        {
            // Same guard as the calculate button, but the host receives isReset as true.
            if (order != null)
            {
                if (this.TrySuan != null) this.TrySuan(true, false, false, false);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container if it was created, then lets the base control
            // dispose its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three rows. The top row fills the remaining space and hosts the SaveasNewPro
        /// panel, the middle row is 10 pixels high and holds the hidden settlement, cutoff and
        /// comments fields, and the bottom 50-pixel row holds the two buttons. The hidden fields
        /// are therefore changed only through code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.mdtInputDateEx3 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.comboTime = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboCcy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.textComments = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btShiSuan = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btReset = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCcy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textComments.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(508, 409);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 9;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.58757F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.6185F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.37109F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.30925F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.999981F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.99996F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.98996F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.123699F));
            this.tableLayoutPanel2.Controls.Add(this.labelControl11, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.mdtInputDateEx3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl9, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboTime, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboCcy, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl13, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkEdit2, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkEdit3, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.textComments, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 349);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(508, 10);
            this.tableLayoutPanel2.TabIndex = 5;
            this.tableLayoutPanel2.Visible = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl11.Location = new System.Drawing.Point(21, 7);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(81, 14);
            this.labelControl11.TabIndex = 20;
            this.labelControl11.Text = "Premium Date:";
            // 
            // mdtInputDateEx3
            // 
            this.mdtInputDateEx3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel2.SetColumnSpan(this.mdtInputDateEx3, 2);
            this.mdtInputDateEx3.CurrentDate = new System.DateTime(2016, 2, 25, 17, 50, 5, 517);
            this.mdtInputDateEx3.EditValue = "2016/02/25";
            this.mdtInputDateEx3.Location = new System.Drawing.Point(108, 4);
            this.mdtInputDateEx3.Name = "mdtInputDateEx3";
            this.mdtInputDateEx3.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.mdtInputDateEx3.Properties.Appearance.Options.UseFont = true;
            this.mdtInputDateEx3.Properties.Appearance.Options.UseTextOptions = true;
            this.mdtInputDateEx3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mdtInputDateEx3.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.mdtInputDateEx3.Properties.AppearanceFocused.Options.UseFont = true;
            this.mdtInputDateEx3.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.mdtInputDateEx3.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mdtInputDateEx3.Properties.AutoHeight = false;
            this.mdtInputDateEx3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mdtInputDateEx3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mdtInputDateEx3.Size = new System.Drawing.Size(157, 20);
            this.mdtInputDateEx3.TabIndex = 51;
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel2.SetColumnSpan(this.labelControl9, 2);
            this.labelControl9.Location = new System.Drawing.Point(272, 7);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(69, 14);
            this.labelControl9.TabIndex = 14;
            this.labelControl9.Text = "Cutoff Time:";
            // 
            // comboTime
            // 
            this.comboTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboTime.Enabled = false;
            this.comboTime.Location = new System.Drawing.Point(347, 3);
            this.comboTime.Name = "comboTime";
            this.comboTime.Properties.AutoHeight = false;
            this.comboTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboTime.Size = new System.Drawing.Size(63, 22);
            this.comboTime.TabIndex = 21;
            // 
            // comboCcy
            // 
            this.comboCcy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboCcy.Enabled = false;
            this.comboCcy.Location = new System.Drawing.Point(416, 3);
            this.comboCcy.Name = "comboCcy";
            this.comboCcy.Properties.AutoHeight = false;
            this.comboCcy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboCcy.Size = new System.Drawing.Size(63, 22);
            this.comboCcy.TabIndex = 22;
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl13.Location = new System.Drawing.Point(11, 35);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(100, 14);
            this.labelControl13.TabIndex = 56;
            this.labelControl13.Text = "Settlement Mode:";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkEdit2.EditValue = true;
            this.checkEdit2.Location = new System.Drawing.Point(108, 32);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Full Amount";
            this.checkEdit2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit2.Size = new System.Drawing.Size(96, 19);
            this.checkEdit2.TabIndex = 57;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // checkEdit3
            // 
            this.checkEdit3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel2.SetColumnSpan(this.checkEdit3, 2);
            this.checkEdit3.Location = new System.Drawing.Point(211, 32);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "Netting";
            this.checkEdit3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit3.Size = new System.Drawing.Size(87, 19);
            this.checkEdit3.TabIndex = 58;
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            // 
            // textComments
            // 
            this.textComments.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel2.SetColumnSpan(this.textComments, 6);
            this.textComments.Location = new System.Drawing.Point(108, 59);
            this.textComments.Name = "textComments";
            this.textComments.Properties.AutoHeight = false;
            this.textComments.Size = new System.Drawing.Size(370, 22);
            this.textComments.TabIndex = 60;
            this.textComments.EditValueChanged += new System.EventHandler(this.textComments_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl4.Location = new System.Drawing.Point(40, 63);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(62, 14);
            this.labelControl4.TabIndex = 59;
            this.labelControl4.Text = "Comments:";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(502, 343);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // btShiSuan
            // 
            this.btShiSuan.Location = new System.Drawing.Point(3, 3);
            this.btShiSuan.Name = "btShiSuan";
            this.btShiSuan.Size = new System.Drawing.Size(54, 25);
            this.btShiSuan.TabIndex = 61;
            this.btShiSuan.Text = "试算";
            this.btShiSuan.Click += new System.EventHandler(this.btShiSuan_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.btShiSuan, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btReset, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 362);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(502, 44);
            this.tableLayoutPanel4.TabIndex = 7;
            // 
            // btReset
            // 
            this.btReset.Location = new System.Drawing.Point(63, 3);
            this.btReset.Name = "btReset";
            this.btReset.Size = new System.Drawing.Size(61, 25);
            this.btReset.TabIndex = 61;
            this.btReset.Text = "重置";
            this.btReset.Click += new System.EventHandler(this.btReset_Click);
            // 
            // CombinesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CombinesUI";
            this.Size = new System.Drawing.Size(508, 409);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCcy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textComments.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
