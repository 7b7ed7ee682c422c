/*
 * Shows one FX option order to the maker as a read-only deal view inside a WinForms/DevExpress
 * panel. The host sets IOptionBLLService and OptionTermsList and then assigns an order through
 * InquiryOrder. That assignment picks the matching terms control and docks it disabled into the
 * inner layout table. It then rebuilds the label/value deal summary from the order's first leg
 * plus the rows the terms control supplies, and raises ChangeTitle with a one-line trade
 * description. On Load the binding steps query the service and subscribe to the terms control
 * chosen at that moment; methods that touch controls first check InvokeRequired and re-enter
 * themselves on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Terms;
using Brivalin.Quariro.Utils;
using Ats.Foundation.Utils;
using Brivalin.DalreTor.Plugin.Trading.FXOption.MakerTerms;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Maker
{
    public class OMakerPanelUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        public OMakerPanelUI()
        {
            InitializeComponent();
            // Load is wired here so bind() runs when the control first loads, after the host has
            // had a chance to set IOptionBLLService and OptionTermsList.
            this.Load += new EventHandler(OMakerUI_Load);
        }
        #region 属性
        /// <summary>
        /// Must be assigned before Load fires, because bindPair calls GetPairs on it without a null
        /// check.
        /// </summary>
        public IOptionBLLService IOptionBLLService
        {
            get { return ioptionBLLService; }
            set { ioptionBLLService = value; }
        }
        private IOptionBLLService ioptionBLLService;
        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }
        private int orderHeight;
        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }
        private int orderWidth;

        /// <summary>
        /// Last text passed through changeTitle; it is updated only when ChangeTitle has at least
        /// one subscriber.
        /// </summary>
        private string currentTitle;

        #endregion
        #region 变量

        private List<LegPo> showList = new List<LegPo>();

        /// <summary>
        /// Terms control chosen by setCureentOptionTerms. It is the control docked in
        /// tableLayoutPanel4 and the source of the extra rows appended by initSummary. It stays
        /// null until an order with a matching type is assigned.
        /// </summary>
        private IOptionTerms _currentOptionTerms = null;

        #endregion
        #region 事件

        /// <summary>
        /// Order last assigned through InquiryOrder; the cast there leaves it null for any value
        /// that is not an FXOptionOrder.
        /// </summary>
        FXOption.Model.FXOptionOrder order = null;

        private void OMakerUI_Load(object sender, EventArgs e)
        {

            bind();
            // Only the terms control already chosen when Load fires gets this handler; a control
            // chosen later by setting InquiryOrder is not subscribed here.
            if (this._currentOptionTerms != null)
            {
                BaseMakerUI baseUI = this._currentOptionTerms as BaseMakerUI;
                if (baseUI != null)
                {
                    baseUI.UIValueChangedEvent += new BaseMakerUI.ValueChanged(baseUI_UIValueChangedEvent);
                }
            }
        }
        private delegate void DelegateObj(RiskPo ls);
        /// <summary>
        /// When raised off the UI thread, the handler posts itself back with BeginInvoke, which
        /// returns at once so the raising thread is not held up.
        /// </summary>
        private void baseUI_UIValueChangedEvent(RiskPo ls)
        {
            if (this.InvokeRequired)
            {
                DelegateObj ss = new DelegateObj(baseUI_UIValueChangedEvent);
                this.BeginInvoke(ss, ls);
            }
        }
        #endregion
        /// <summary>
        /// Formats any value as a number with len decimals, going through its string form so boxed
        /// numbers and numeric strings are treated alike.
        /// </summary>
        public virtual string toFormat(object o, int len)
        {
            double d = 0;
            string tmp = (o != null ? o.ToString() : null);

            if (tmp == null) tmp = "";

            // A failed parse leaves d at 0, so null, empty or non-numeric input formats as zero;
            // with len 2 that gives "0.00".
            double.TryParse(tmp, out d);

            // Rounds away from zero before formatting, so 12.5 with len 0 becomes 13 and shows as
            // "13" rather than banker's-rounded 12.
            d = Math.Round(d, len, MidpointRounding.AwayFromZero);
            return string.Format("{0:N" + len + "}", d);
        }

        /// <summary>
        /// Runs the binding steps in a fixed order when the control loads: option types, pairs,
        /// pricing, then Lastest.
        /// </summary>
        private void bind()
        {
            //交易期权类型
            bindOptionType();
            //货币对
            bindPair();
            //定价方式
            bindPricing();
            Lastest();
        }

        /// <summary>
        /// Any conversion failure, such as a bad format or overflow, is swallowed and yields 0.0,
        /// so a caller cannot tell bad input from a real zero.
        /// </summary>
        private double Str2Double(string str)
        {
            double result = 0.0;
            try
            {
                result = Convert.ToDouble(str);
            }
            catch (Exception)
            {

            }

            return result;
        }

        /// <summary>
        /// Runs only once OptionTermsList is set; it collects each terms control's Type name and
        /// then calls setTradeType.
        /// </summary>
        private void bindOptionType()
        {
            if (this.OptionTermsList != null)
            {
                List<string> list = new List<string>();
                foreach (IOptionTerms ot in OptionTermsList)
                {
                    list.Add(ot.Type);
                }
                object[] objs = list.ToArray();
                setTradeType();
            }
        }

        /// <summary>
        /// Uses Invoke rather than BeginInvoke, so a caller on another thread waits until the UI
        /// thread has run this method.
        /// </summary>
        private void setTradeType()
        {
            if (this.InvokeRequired)
            {
                Simple ss = new Simple(setTradeType);
                this.Invoke(ss);
                return;
            }
        }

        private void bindPair()
        {
            // Asks the service for the currency pairs; setPair is called only when a non-null
            // array comes back.
            object[] pairs = this.IOptionBLLService.GetPairs();
            if (pairs != null)
            {
                setPair();
            }
        }
        private void setPair()
        {
            if (this.InvokeRequired)
            {
                Simple ss = new Simple(setPair);
                this.Invoke(ss);
                return;
            }
        }

        private void bindPricing()
        {
        }

        /// <summary>
        /// One delegate per signature lets each setter below pass itself and its argument to Invoke
        /// when called off the UI thread.
        /// </summary>
        private delegate void SimpleLable(object obj);

        private delegate void SimplePrice(object obj);

        private delegate void SimpleProvider(object obj);

        private delegate void SimpleAmount(object obj);

        private delegate void SimpleBool(bool flag);

        #region IOptionPanel 成员


        /// <summary>
        /// Fixed security type tag this panel reports for the orders it shows.
        /// </summary>
        public string SecurityType
        {
            get { return "OPT"; }
        }

        public IInquiryOrder InquiryOrder
        {
            get
            {
                return this.order;
            }
            // Setting an order drives the whole display. Combined orders select their terms
            // control by combinedName and others by OrdType, then the summary and the title are
            // rebuilt. initSummary needs that selection to have found a match, because it reads
            // rows from _currentOptionTerms.
            set
            {
                order = value as FXOption.Model.FXOptionOrder;

                if (this.order.isCombined)
                {
                    setCureentOptionTerms(order.combinedName);
                }
                else
                {
                    setCureentOptionTerms(order.OrdType);
                }

                initSummary();
                cal();
            }
        }

        /// <summary>
        /// Rebuilt from scratch on each order assignment; null before the first one.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }


        #region 事件
        #region Change事件
        #region 信息栏事件
        public event ChangedStrDel ChangeTitle;
        public event ChangedStrDel ChangePrice;
        /// <summary>
        /// Raises ChangeTitle and records the text only when someone is subscribed; otherwise the
        /// call has no effect.
        /// </summary>
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                this.currentTitle = str;
                ChangeTitle(str);
            }

        }

        #endregion

        #endregion

        #endregion
        #region 数据处理
        /// <summary>
        ///初始化Summary列表
        /// </summary>
        private void initSummary()
        {
            string trdDate = DateTime.Now.ToString("yyyyMMdd");//日期
            // Every row below comes from the first leg, so the order must have at least one entry
            // in NoSides.
            NoSideOption option = order.NoSides[0];
            string QFormat = "{0:N4}";
            string QFormat7 = "{0:N6}";

            string spot = "1.23";
            string points = "10";
            decimal len = decimal.Parse(Math.Pow(10, 4).ToString());
            string price = string.Format(QFormat7, decimal.Parse(spot) + decimal.Parse(points) / len);

            _dealSummary = new List<SummaryRow>();

            // Rows are shown in the order they are added; the empty row separates the parties from
            // the deal terms.
            _dealSummary.Add(new SummaryRow("Client:", order.TakerID));
            _dealSummary.Add(new SummaryRow("Trader:", order.MakerID));
            _dealSummary.Add(new SummaryRow("", ""));
            // Side 1 reads as Sell and any other value as Buy; for example Side 2, Currency EUR
            // and OrderQty 1000000 give "I Buy EUR 1,000,000.00".
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", option.Side == 1 ? "Sell" : "Buy", option.Currency, string.Format("{0:N2}", option.OrderQty))));
            _dealSummary.Add(new SummaryRow("Type:", order.OrdType));
            _dealSummary.Add(new SummaryRow("Direction:", option.Side == 1 ? "Sell" : "Buy"));
            _dealSummary.Add(new SummaryRow("Pair:", order.Symbol));
            // Only "C" maps to Call; every other value, including null, is shown as Put.
            string o1 = option.PutOrCall == "C" ? "Call" : "Put";
            _dealSummary.Add(new SummaryRow("Call/Put:", option.Currency + " " + o1));

            _dealSummary.Add(new SummaryRow("Quanto:", option.IsQuanto ? "yes" : "no"));
            // The quanto currency row is added only for quanto legs, so the row count varies
            // between orders.
            if (option.IsQuanto)
            {
                _dealSummary.Add(new SummaryRow("QuantoCur:", option.QuantoCurrency));
            }
            _dealSummary.Add(new SummaryRow("Reference Mkt:", option.ReferenceMkt));
            _dealSummary.Add(new SummaryRow("Expire Date:", option.MaturityMonthYear));

            // CutTime is read as four characters HHmm, so "1000" becomes "10:00"; a non-empty
            // value shorter than four characters throws from Substring.
            if (!string.IsNullOrEmpty(option.CutTime))
            {
                string cutoffTime = option.CutTime.Substring(0, 2) + ":" + option.CutTime.Substring(2, 2);
                _dealSummary.Add(new SummaryRow("Cutoff Time:", cutoffTime + " " + option.CutoffTimeZone));
            }

            _dealSummary.Add(new SummaryRow("Delivery Date:", option.DeliveryDate));
            _dealSummary.Add(new SummaryRow("Premium Date:", option.PremiumDate));

            _dealSummary.Add(new SummaryRow("Strike:", option.StrikePrice.ToString()));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", option.LastQtyCurrency));
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", option.OrderQty)));
            // Only "N" is shown as Netting; any other value, including null, is shown as Full
            // Amount.
            string settlType = option.SettlMethod == "N" ? "Netting" : "Full Amount";
            _dealSummary.Add(new SummaryRow("Settlement Mode:", settlType));
            _dealSummary.Add(new SummaryRow("Instrument:", order.MDGroup));

            #region 期权定制
            // Terms-specific rows go last, and _currentOptionTerms must already have been set by
            // setCureentOptionTerms.
            IList<SummaryRow> list = _currentOptionTerms.GetSummary();
            foreach (SummaryRow sr in list)
            {
                _dealSummary.Add(sr);
            }

            #endregion

        }

        /// <summary>
        /// Refreshes what depends on the order, which here is the title line; it returns early when
        /// no order is set.
        /// </summary>
        private void cal()
        {
            if (order == null)
            {
                return;
            }
            changeTitlePrice();

        }

        #region Binding


        /// <summary>
        /// Moves to the UI thread if needed, then takes the first leg of the order passed in.
        /// </summary>
        private void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleLable ss = new SimpleLable(InitLable);
                this.Invoke(ss, obj);
                return;
            }
            FXOption.Model.FXOptionOrder fxOption = obj as FXOption.Model.FXOptionOrder;


            NoSideOption option = fxOption.NoSides[0];

        }

        private void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice ss = new SimplePrice(InitPrice);
                this.Invoke(ss, obj);
                return;
            }

            FXOption.Model.FXOptionOrder fxOption = obj as FXOption.Model.FXOptionOrder;


            NoSideOption option = fxOption.NoSides[0];
        }

        /// <summary>
        /// Fills the four amount boxes from the first leg, ordered by which currency of the pair
        /// the leg is in.
        /// </summary>
        private void InitAmount(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleAmount ss = new SimpleAmount(InitAmount);
                this.Invoke(ss, obj);
                return;
            }
            FXOption.Model.FXOptionOrder fxOption = obj as FXOption.Model.FXOptionOrder;


            NoSideOption option = fxOption.NoSides[0];
            // The symbol's part before '/' is compared with the leg currency. For "EUR/USD" with
            // Currency EUR, boxes 1 to 4 get OrderQty to OrderQty4 in order. With Currency USD the
            // pairs swap, so box 1 gets OrderQty2 and box 3 gets OrderQty4.
            if (fxOption.Symbol.Split('/')[0].Equals(option.Currency))
            {
                inputAmount1.Text = option.OrderQty.ToString();
                inputAmount2.Text = option.OrderQty2.ToString();
                inputAmount3.Text = option.OrderQty3.ToString();
                inputAmount4.Text = option.OrderQty4.ToString();
            }
            else
            {
                inputAmount1.Text = option.OrderQty2.ToString();
                inputAmount2.Text = option.OrderQty.ToString();
                inputAmount3.Text = option.OrderQty4.ToString();
                inputAmount4.Text = option.OrderQty3.ToString();
            }
        }

        private void InitProvider(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleProvider ss = new SimpleProvider(InitProvider);
                this.Invoke(ss, obj);
                return;
            }

            FXOption.Model.FXOptionOrder fxOption = obj as FXOption.Model.FXOptionOrder;


            NoSideOption option = fxOption.NoSides[0];
        }

        #endregion



        #endregion
        /// <summary>
        /// Reports every input as valid whatever flag is passed.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }
        /// <summary>
        /// Callable from any thread; off the UI thread it re-enters itself through Invoke and waits
        /// before Enabled is set.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool ss = new SimpleBool(SetEnable);
                this.Invoke(ss, flag);
                return;
            }
            this.Enabled = flag;
        }

        #region 其他数据显示的事件
        /// <summary>
        /// 改变标题
        /// </summary>
        public void changeTitlePrice()
        {
            // Builds a title of the form "I <side> <ccy1> <put/call> vs <ccy2> <call/put>". Only
            // "P" reads as Put and anything else as Call, and the second leg always shows the
            // opposite word.
            if (order != null)
            {
                NoSideOption option = order.NoSides[0];
                string str = "";
                // Digital and touch types have no strike, so their titles leave out the "@Strike"
                // part.
                if (order.OrdType == "European Digital" || order.OrdType == "Double No Touch" || order.OrdType == "No Touch" || order.OrdType == "One Touch")
                {
                    if (option.LastQtyCurrency != null)
                    {
                        // Symbol is read as "CCY/CCY", so characters 4 to 6 are the second
                        // currency. When the dealt currency equals it, the amount moves after the
                        // second leg; otherwise, or when no dealt currency is set, it follows the
                        // first leg.
                        if (order.Symbol.Substring(4, 3) == option.LastQtyCurrency)
                        {
                            str = string.Format("I {0} {1} {2} vs {4} {5} {3:N2}", option.Side == 1 ? "Sell" : "Buy", option.Currency, option.PutOrCall == "P" ? "Put" : "Call", option.OrderQty, option.Currency2, option.PutOrCall == "P" ? "Call" : "Put");
                        }
                        else
                        {
                            str = string.Format("I {0} {1} {2} {3:N2} vs {4} {5}", option.Side == 1 ? "Sell" : "Buy", option.Currency, option.PutOrCall == "P" ? "Put" : "Call", option.OrderQty, option.Currency2, option.PutOrCall == "P" ? "Call" : "Put");
                        }
                    }
                    else {
                        str = string.Format("I {0} {1} {2} {3:N2} vs {4} {5}", option.Side == 1 ? "Sell" : "Buy", option.Currency,
                        option.PutOrCall == "P" ? "Put" : "Call",
                        option.OrderQty, option.Currency2,
                        option.PutOrCall == "P" ? "Call" : "Put");
                    }
                    
                }
                else
                {
                    if (option.LastQtyCurrency != null)
                    {
                        // For example, Symbol EUR/USD, LastQtyCurrency USD, Side 2, Currency EUR,
                        // PutOrCall "C", OrderQty 1000000, Currency2 USD and strike 1.1 give "I
                        // Buy EUR Call vs USD Put 1,000,000.00 @Strike 1.1000".
                        if (order.Symbol.Substring(4, 3) == option.LastQtyCurrency)
                        {
                            str = string.Format("I {0} {1} {2} vs {4} {5} {3:N2} @Strike {6:N4}", option.Side == 1 ? "Sell" : "Buy", option.Currency, option.PutOrCall == "P" ? "Put" : "Call", option.OrderQty, option.Currency2, option.PutOrCall == "P" ? "Call" : "Put", option.StrikePrice);
                        }
                        else
                        {
                            str = string.Format("I {0} {1} {2} {3:N2} vs {4} {5} @Strike {6:N4}", option.Side == 1 ? "Sell" : "Buy", option.Currency, option.PutOrCall == "P" ? "Put" : "Call", option.OrderQty, option.Currency2, option.PutOrCall == "P" ? "Call" : "Put", option.StrikePrice);
                        }
                    }
                    else
                    {
                        str = string.Format("I {0} {1} {2} {3:N2} vs {4} {5} @Strike {6:N4}",option.Side==1?"Sell":"Buy",
                        option.Currency,
                        option.PutOrCall=="P"?"Put":"Call",
                        option.OrderQty,option.Currency2,
                        option.PutOrCall=="P"?"Call":"Put",
                        option.StrikePrice);
                    }

                    
                }
                changeTitle(str);
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Must be set before an order is assigned, since setCureentOptionTerms iterates it;
        /// bindOptionType skips its work while it is null.
        /// </summary>
        public List<IOptionTerms> OptionTermsList { get; set; }
        /// <summary>
        /// Swaps the docked terms control for the one whose Type fits the given name; an empty or
        /// null name leaves the current control in place.
        /// </summary>
        private void setCureentOptionTerms(string type)
        {
            if (!string.IsNullOrEmpty(type))
            {
                bool flag = false; //标记是否为组合期权
                // For these combined strategy names, a terms control of type "Plain Vanilla" is
                // also accepted as a match.
                if (type == "Butterfly" || type == "Combined" || type == "Risk Reversal" || type == "Straddle" || type == "Strangle" || type == "Call/Put Spread")
                {
                    flag = true;
                }
                // The first match in list order wins. For "Straddle", a Plain Vanilla entry listed
                // before a Straddle entry is the one chosen. If nothing matches, the previous
                // control and order binding stay as they were.
                foreach (IOptionTerms ot in OptionTermsList)
                {
                    if (type == ot.Type || (flag && ot.Type == "Plain Vanilla"))
                    {
                        // The old control is removed before the new one is added, so the cell
                        // never holds two terms controls.
                        Control c = _currentOptionTerms as Control;
                        if (c != null)
                        {
                            this.tableLayoutPanel4.Controls.Remove(c);
                        }
                        _currentOptionTerms = ot;
                        c = _currentOptionTerms as Control;
                        // The terms control is handed the same order object this panel holds, so
                        // both read the same data.
                        _currentOptionTerms.FXOptionOrder = order;
                        if (c != null)
                        {
                            // setEnable1(false) is applied before the control is shown; it then
                            // fills cell (0,1) of tableLayoutPanel4.
                            _currentOptionTerms.setEnable1(false);
                            c.Dock = DockStyle.Fill;
                            this.tableLayoutPanel4.Controls.Add(c, 0, 1);

                        }

                        break;


                    }
                }
            }
        }
        #region 显示

        /// <summary>
        /// Shows the value with four decimals and spaces as group separators. Under a culture that
        /// groups with commas, 1234567.891 displays as "1 234 567.8910". A null value keeps the
        /// default text.
        /// </summary>
        private void textPremiumRate_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;

            try
            {
                decimal bb = 4;
                e.DisplayText = string.Format("{0:N" + bb.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ee)
            {
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Same four-decimal, space-grouped display and logging as the premium rate field.
        /// </summary>
        private void textSpot_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;

            try
            {
                decimal bb = 4;
                e.DisplayText = string.Format("{0:N" + bb.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ee)
            {
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Same four-decimal, space-grouped display as the premium rate; a parse failure is logged
        /// and the default text stays.
        /// </summary>
        private void textVolatility_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            try
            {
                decimal bb = 4;
                e.DisplayText = string.Format("{0:N" + bb.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ee)
            {
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Same four-decimal, space-grouped display as the premium rate field.
        /// </summary>
        private void textDelta_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            try
            {
                decimal bb = 4;
                e.DisplayText = string.Format("{0:N" + bb.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ee)
            {
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Same four-decimal, space-grouped display as the premium rate field.
        /// </summary>
        private void textGamma_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            try
            {
                decimal bb = 4;
                e.DisplayText = string.Format("{0:N" + bb.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ee)
            {
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Same four-decimal, space-grouped display as the premium rate field.
        /// </summary>
        private void textVega_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            try
            {
                decimal bb = 4;
                e.DisplayText = string.Format("{0:N" + bb.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ee)
            {
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Same four-decimal, space-grouped display as the premium rate field.
        /// </summary>
        private void textTheta_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            try
            {
                decimal bb = 4;
                e.DisplayText = string.Format("{0:N" + bb.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ee)
            {
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Same four-decimal, space-grouped display as the premium rate field.
        /// </summary>
        private void textRho_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value == null) return;
            try
            {
                decimal bb = 4;
                e.DisplayText = string.Format("{0:N" + bb.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
            }
            catch (Exception ee)
            {
                Ats.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ee.Message, ee);
            }

        }

        #endregion
        #region 拉取最近的委托数据
        public void Lastest()
        {
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer component container; Dispose releases it together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tblyOMaker;
        private MdtInputDateEx InputDate2;
        private MdtInputDateEx InputDate3;
        private MdtInputDateEx InputDate1;
        private InputBox inputAmount2;
        private InputBox inputAmount1;
        private InputBox inputAmount4;
        private InputBox inputAmount3;
        private InputBox PreAmt1;
        private InputBox PreAmt2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: the scrollable container holds tblyOMaker, which holds
        /// groupBox1, which holds tableLayoutPanel4. That table is where setCureentOptionTerms
        /// docks the terms control, and sizes and positions come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OMakerPanelUI));
            this.tblyOMaker = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.tblyOMaker.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblyOMaker
            // 
            resources.ApplyResources(this.tblyOMaker, "tblyOMaker");
            this.tblyOMaker.Controls.Add(this.groupBox1, 0, 0);
            this.tblyOMaker.Name = "tblyOMaker";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.tblyOMaker);
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // OMakerPanelUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "OMakerPanelUI";
            this.tblyOMaker.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
