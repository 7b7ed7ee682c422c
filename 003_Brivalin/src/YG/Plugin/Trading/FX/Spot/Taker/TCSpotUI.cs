/*
 * Builds and drives a WinForms/DevExpress order-entry panel for FX spot and forward taker orders.
 * The panel holds a single FXCSpotOrder with one NoSideSpot leg. The InquiryOrder setter calls
 * cal(), which either replays a logged deal read-only or loads permitted pairs, tenor value dates,
 * precisions and prices. Changing the pair, tenor or date pulls quotes from IExtPrice through
 * getNewSpot and getNewPoint, which keep raw market values in the leg's MK* fields and
 * spread-adjusted values in this class's spot and forward-point fields. setLablePrice then shows
 * the chosen side's rate, and the two amount boxes convert through that rate and Quotation. btn1
 * and btn2 each carry an InquiryOrderAction that their click handlers route to the Submit,
 * Withdraw, Accept, Reject or Close events, while the host's On* callbacks switch those actions;
 * boolean guard fields stop code-driven control updates from re-entering their own change
 * handlers.
 */
using Brivalin.Common;
using Brivalin.Common.Calender;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.YG.BaseData;
using Brivalin.DX.Common;
using Brivalin.Plugin.Imp;
using Brivalin.YG.Plugin.Trading.FX.Confirm;
using Brivalin.YG.Plugin.Trading.FX.ComControl;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.YG.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Foundation.Utils;
using Ats.Model.Pricing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ats.Model.YG;
using DevExpress.XtraEditors.Mask;
using Brivalin.Quariro.Utils.UI.Inputbox;
using DevExpress.Utils;
using Ats.Model.MarginSvr;
using Brivalin.Common.YG;
using Brivalin.Frame.Utils;

namespace Brivalin.YG.Plugin.Trading.FX.Spot.Taker
{
    /// <summary>
    /// The control owns one order through the order field and reads it as order.NoSides[0] almost
    /// everywhere, so most handlers assume the InquiryOrder setter (or getter) has already produced
    /// an order with a leg and, for symbol-based lookups, a Symbol of the form "CCY1/CCY2".
    /// </summary>
    public class TCSpotUI : IPluginDevImpl, ITakerPanel
    {
        /// <summary>
        /// Decimal places for spot rates, filled by getDPS from IYGPair for the current symbol;
        /// getNewSpot rounds to it and spotDps is the matching "{0:N&lt;n&gt;}" format string.
        /// </summary>
        private int SpotDps;
        /// <summary>
        /// Decimal places for forward points, also from IYGPair; the all-in label uses SpotDps +
        /// FwdPointDps decimals, e.g. 4 + 2 shows "N6".
        /// </summary>
        private int FwdPointDps;
        /// <summary>
        /// Exponent for turning forward points into a rate: getNewPoint divides points by
        /// 10^FwdToAllinDps, so with 4 a bid point of 150 adds 0.0150 to the spot.
        /// </summary>
        private int FwdToAllinDps;
        /// <summary>
        /// Exponent for the volume margins added to spot: margin / 10^PointToSpotDps, so with 4 a
        /// margin of 5 adds 0.0005 to the spot rate.
        /// </summary>
        private int PointToSpotDps;
        /// <summary>
        /// Divisor in the amount conversion, amount2 = amount1 × rate / Quotation and back; with
        /// Quotation 1, 1,000,000 at 6.4520 gives 6,452,000, with 100 it gives 64,520.
        /// </summary>
        private int Quotation;
        /// <summary>
        /// Composite format strings built by getDPS from the integer precisions, e.g. SpotDps 4
        /// gives "{0:N4}", used with string.Format for the price labels.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        /// <summary>
        /// Spread-adjusted spot rates shown and used for limit ranges, order price and all-in
        /// rates; null when the price source returned no value for that side.
        /// </summary>
        private decimal? BidSpot;
        private decimal? AskSpot;
        /// <summary>
        /// Forward points with the forward spread added; only refreshed for non-SPOT tenors, so
        /// they may still hold values from an earlier tenor while SPOT is selected.
        /// </summary>
        private decimal? BidForwardPoint;
        private decimal? AskForwardPoint;
        /// <summary>
        /// Backing value for the Pair setter; the getter reads the order's Symbol instead.
        /// </summary>
        private string pair;

        ///<summary>
        ///构造方法
        ///</summary>
        public TCSpotUI()
        {
            // Captions are swapped for LanguageObject texts only when LO1's DisplayCaption comes
            // back equal to its own key text; otherwise the designer captions from the resources
            // stay.
            InitializeComponent();
            if (!string.IsNullOrEmpty(LO1.DisplayCaption) && LO1.DisplayCaption.Equals("买卖方向:"))
            {
                this.labelControl1.Text = LO1.DisplayCaption;
                this.labelControl10.Text = LO2.DisplayCaption;
                this.labelControl14.Text = LO3.DisplayCaption;
                this.labelControl2.Text = LO4.DisplayCaption;
                this.labelControl4.Text = LO5.DisplayCaption;
                this.labelControl5.Text = LO6.DisplayCaption;
                this.labelControl7.Text = LO7.DisplayCaption;
                this.labelControl8.Text = LO8.DisplayCaption;
                this.labelControl9.Text = LO9.DisplayCaption;
                this.radioBuy.Text = LO10.DisplayCaption;
                this.radioLimit.Text = LO11.DisplayCaption;
                this.radioMarket.Text = LO12.DisplayCaption;
                this.radioSell.Text = LO13.DisplayCaption;
                this.radioUtil1.Text = LO14.DisplayCaption;
            }

            // Load only adjusts the single-price layout and the margin placeholder; prices and
            // data arrive later through the InquiryOrder setter.
            this.Load += new EventHandler(TCSpotUI_Load);
            // The handler is subscribed and then called once by hand so the current skin is
            // applied at construction; inputAmountColor returns at once while order is still null.
            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            LookAndFeel_StyleChanged(null, null);
            // The date and amount editors are fixed at 22 pixels high; AutoHeight is switched off
            // on the date editor so the fixed height holds.
            InputDate1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            InputDate1.Properties.AutoHeight = false;
            InputDate1.Height = 22;
            inputAmount1.Height = 22;
            inputAmount2.Height = 22;
            // Each editor gets an empty ContextMenu in place of its default one.
            InputDate1.ContextMenu = new System.Windows.Forms.ContextMenu();
            inputAmount1.ContextMenu = new System.Windows.Forms.ContextMenu();
            inputAmount2.ContextMenu = new System.Windows.Forms.ContextMenu();
            spinPrice.ContextMenu = new System.Windows.Forms.ContextMenu();
            timeUtil.ContextMenu = new System.Windows.Forms.ContextMenu();

        }

        /// <summary>
        /// Hides the second price column (ask label and its breakdown) so only labelBidPrice, which
        /// shows the chosen side's rate, is visible.
        /// </summary>
        private void TCSpotUI_Load(object sender, EventArgs e)
        {
            labelAskPrice.Visible = false;
            label2a.Visible = false;
            label2b.Visible = false;
            labelMargin.Text = "— —";
        }

        /// <summary>
        /// Skins whose name ends with "Dark" get a transparent title background, all others a fixed
        /// green; the amount boxes are re-colored afterwards because their colors also depend on
        /// the skin.
        /// </summary>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                labelTitle.Appearance.BackColor = Color.Transparent;
            }
            else
            {
                labelTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
            }
            inputAmountColor();
        }

        ///<summary>
        /// 定义/type上送报价类型, 此处为：FXSPOT / FXFWD, 用于决定页面打开位置
        ///</summary>
        public string SecurityType
        {
            // A fixed string that does not depend on the order's tenor.
            get { return "FXSPOT/FXFWD"; }
        }

        /// <summary>
        /// Each event receives the order and returns a CheckResult; the click handlers treat Code
        /// "0000" as success and only then change button actions and enabled state.
        /// </summary>
        public event InquiryTakerPannelEventHandler
            Accept, Reject, Submit, Withdraw, Close, Exercised, Expiry;
        /// <summary>
        /// Services set by the host. cal, loadData, setValueDateDic, getDPS and the price methods
        /// call them without null checks, so they must be assigned before the InquiryOrder setter
        /// runs cal().
        /// </summary>
        public IExtPrice IExtPrice { get; set; }
        public ICalender ICalender { get; set; }

        public IYGTerm IYGTerm { get; set; }

        public IYGPair IYGPair { get; set; }

        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        public IYGCurrency IYGCurrency { get; set; }

        /// <summary>
        /// Plain backing field; loadData uses the service only to fetch the currency list whose
        /// short names filter pairs out of the pair combo.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;
        public IFXCDealBLLService IFXCDealBLLService
        {
            get
            {
                return iFXCDealBLLService;
            }
            set
            {
                iFXCDealBLLService = value;
            }
        }

        /// <summary>
        /// Tenor short name to value date in "yyyy/MM/dd"; its keys are the tenor combo's items and
        /// its values drive the date editor. ValueDateDicSpec holds the TN, ON and SN dates, which
        /// are kept out of the combo and used only for the TOD, TOM and 1D point lookups.
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        private Dictionary<string, string> ValueDateDicSpec = new Dictionary<string, string>();

        /// <summary>
        /// Set when the last quote had no value for that side; setLablePrice then shows "NA" and
        /// the all-in rate for that side is left null.
        /// </summary>
        private bool isBidNAN = false;
        private bool isAskNAN = false;
        private bool isBidFwdNAN = false;
        private bool isAskFwdNAN = false;

        private bool first = false;

        /// <summary>
        /// isM and isL guard the Market and Limit radio handlers while one of them is switching the
        /// layout and order type.
        /// </summary>
        private bool isM = false;
        private bool isL = false;
        /// <summary>
        /// isDate is raised while a value date is being written so comboBoxDT1's handler returns;
        /// isTenor is raised while a tenor drives the date editor so the date handler returns.
        /// </summary>
        private bool isDate = false;
        /// <summary>
        /// Raised while one amount box writes the other, so the other box's change handler does not
        /// recompute back.
        /// </summary>
        private bool isEditAmount1 = false;
        private bool isEditAmount2 = false;
        private bool isTenor = false;
        /// <summary>
        /// Raised while code seeds the limit price; spinPrice's handler still recomputes amounts
        /// but skips the range check.
        /// </summary>
        private bool spingFlag = false;
        /// <summary>
        /// Raised while cal writes comboBoxPair.Text so comboBoxPairClick returns instead of
        /// reloading dates and prices.
        /// </summary>
        private bool pairFlag = false;

        /// <summary>
        /// Permitted symbols from the cache; lookups use Single on the symbol, which throws when
        /// the symbol is absent or listed twice.
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        /// <summary>
        /// yt holds the terms from IYGTerm, yc the currencies from the deal service whose short
        /// names fill list.
        /// </summary>
        private List<YgTerm> yt = new List<YgTerm>();
        private List<YgCurrency> yc = new List<YgCurrency>();
        private List<string> list = new List<string>();
        /// <summary>
        /// ly is symbolList minus any symbol containing a short name from list; it fills the pair
        /// combo. ycList holds currencies for amount precision.
        /// </summary>
        private List<YgSymbolRt> ly = new List<YgSymbolRt>();
        private List<YgCurrency> ycList = new List<YgCurrency>();

        /// <summary>
        /// Caption resources keyed by their Chinese text; the constructor copies their
        /// DisplayCaption into the labels and radio buttons.
        /// </summary>
        private LanguageObject LO1 = new LanguageObject("Properties", "买卖方向:");
        private LanguageObject LO2 = new LanguageObject("Properties", "价格区间:");
        private LanguageObject LO3 = new LanguageObject("Properties", "成交汇率:");
        private LanguageObject LO4 = new LanguageObject("Properties", "起息日:");
        private LanguageObject LO5 = new LanguageObject("Properties", "货币对:");
        private LanguageObject LO6 = new LanguageObject("Properties", "备注:");
        private LanguageObject LO7 = new LanguageObject("Properties", "下单类型:");
        private LanguageObject LO8 = new LanguageObject("Properties", "成交汇率:");
        private LanguageObject LO9 = new LanguageObject("Properties", "有效时间:");
        private LanguageObject LO10 = new LanguageObject("Properties", "买入");
        private LanguageObject LO11 = new LanguageObject("Properties", "挂单");
        private LanguageObject LO12 = new LanguageObject("Properties", "市价单");
        private LanguageObject LO13 = new LanguageObject("Properties", "卖出");
        private LanguageObject LO14 = new LanguageObject("Properties", "不限");

        /// <summary>
        /// The single order this panel edits; the InquiryOrder getter creates it with one empty leg
        /// when it is null.
        /// </summary>
        private FXCSpotOrder order = null;

        /// <summary>
        /// Clearing inputAmount1 fires its change handler, which empties inputAmount2 as well; the
        /// leg's stored amounts are not touched.
        /// </summary>
        public void OnExercised(IInquiryOrder inquiryOrder)
        {
                textEdit1.Clear();
                inputAmount1.Clear();
        }

        /// <summary>
        /// Only the "TimeOut" change type is handled: the quote is rejected through the Reject
        /// event and, on "0000", the buttons switch to Withdraw/Close exactly as btn2's Reject path
        /// does.
        /// </summary>
        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
            if (changeType == "TimeOut")
            {
                CheckResult result=null;
                result = Reject(this.order);
                if (result.Code == "0000")
                {
                    setbtn1Enable(true);
                    setbtn2Enable(true);
                    btn1.InquiryOrderAction=InquiryOrderAction.Withdraw;
                    btn2.InquiryOrderAction = InquiryOrderAction.Close;
                    setLablePrice();
                    labelPriceColor();
                }
            }


        }


        /// <summary>
        /// A hold notification changes nothing on the panel.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
        }

        /// <summary>
        /// Re-renders the rate from the current fields and returns btn1 to Withdraw and btn2 to
        /// Close; enabled state is left as it was.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            setLablePrice();
            labelPriceColor();
            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Takes a maker quote already placed in the leg, adds margins and spreads to get the
        /// displayed rates, stores the quoted values as the market values, and switches the buttons
        /// to Accept/Reject with the inputs locked.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            // 10^PointToSpotDps is formatted from a double and parsed back as a decimal, e.g. 4
            // gives 10000; the same pattern is used wherever margins are scaled.
            decimal p10 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            NoSideSpot noside = order.NoSides[0];
            

            // Unlike getNewSpot, no rounding is applied here: quoted bid 6.4500 with margin 5 and
            // PointToSpotDps 4 gives 6.4505 as is.
            if (noside.BidSpot.HasValue) BidSpot = noside.BidSpot.Value + noside.BidVolumeMargin / p10;
            if (noside.AskSpot.HasValue) AskSpot = noside.AskSpot.Value + noside.AskVolumeMargin / p10;
            // Forward points are adjusted only for non-SPOT tenors; for SPOT the forward fields
            // keep whatever they held before.
            if (noside.ValueDateTenor != "SPOT")
            {
                if (noside.BidForwardPoint.HasValue) BidForwardPoint = noside.BidForwardPoint.Value + noside.BidFwdSpread;
                if (noside.AskForwardPoint.HasValue) AskForwardPoint = noside.AskForwardPoint.Value + noside.AskFwdSpread;
            }

            // The quoted values become the MK* values, so a later submitSend copies these quoted
            // prices back rather than an earlier market fetch.
            noside.MKBidSpot = noside.BidSpot;
            noside.MKAskSpot = noside.AskSpot;

            if (noside.ValueDateTenor != "SPOT")
            {
                noside.MKAskForwardPoint = noside.AskForwardPoint;
                noside.MKBidForwardPoint = noside.BidForwardPoint;
            }
            
            // Only btn2 is explicitly enabled; btn1 keeps its current enabled state while its
            // action becomes Accept.
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Accept;
            btn2.InquiryOrderAction = InquiryOrderAction.Reject;
            
            // The title is rebuilt, setLablePrice1 renders from order.Price and the quoted leg,
            // and setAmount2b shows the quoted amounts without recomputing them.
            changeTitle();
            setLablePrice1();
            setAmount2b();
            SetEnable(false);
        }

        /// <summary>
        /// Returns the panel to an editable state with Submit/Close.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            SetEnable(true);

        }

        /// <summary>
        /// Same reset as OnClose, with btn2 enabled directly rather than through setbtn2Enable.
        /// </summary>
        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            this.btn2.Enabled = true;
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            SetEnable(true);
        }

        /// <summary>完成动作，成交回报、拒绝回报调用</summary>
        /// <param name="inquiryOrder">订单对象</param>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
                // The inputs lock and btn1 becomes Print, which opens the SpotFwdCM confirmation
                // for this order.
                SetEnable(false);
                btn1.InquiryOrderAction = InquiryOrderAction.Print;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                setbtn1Enable(true);
                setbtn2Enable(true);
        }

        /// <summary>
        /// Reading the property never returns null, since a missing order is created here with one
        /// empty leg; handlers that use NoSides[0] rely on this.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                if (this.order == null)
                {
                    this.order = new FXCSpotOrder();
                    order.NoSides = new List<NoSideSpot>();
                    NoSideSpot noside = new NoSideSpot();
                    order.NoSides.Add(noside);
                }
                return order;
            }
            set
            {
                // The value is cast with as, so anything that is not an FXCSpotOrder leaves order
                // null and the next read creates a fresh empty order.
                this.order = value as FXCSpotOrder;

                // cal needs a Symbol because it looks the symbol up in symbolList and splits it on
                // '/', so orders without one are stored without loading the panel.
                if (order != null && order.Symbol != null)
                {
                    cal();
                }

            }
        }

        /// <summary>
        /// Returns true when the input is invalid, so callers proceed on false. It requires a
        /// nonzero amount, a value date that is not a holiday for the symbol and not before the
        /// server trade date, and shows a message box for the first failed rule.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            bool invalid = false;
            // A nonzero value in either box is enough, since the other box is derived from it.
            if (ValidateAmount(inputAmount1) || ValidateAmount(inputAmount2))
            {
                if (!string.IsNullOrEmpty(InputDate1.Text))
                {
                    try
                    {
                        // A holiday value date stops validation immediately with true.
                        if (Ats.Pingo.Common.CommonServer.IsHoliday(order.Symbol, InputDate1.EditValue.ToString()))
                        {
                            MsgBox.InfoMsgBox(this, "到期日不能是节假日");
                            return true;
                        }
                        // Only the server time's date part is compared, so a value date equal to
                        // today passes.
                        DateTime valueDate = DateTime.Parse(InputDate1.EditValue.ToString());
                        DateTime tradeDate = Brivalin.Common.DateTimeEx.ServerTime.Date;
                        if (DateTime.Compare(valueDate, tradeDate) < 0)
                        {
                            MsgBox.InfoMsgBox(this, "到期日应大于等于TradeDate");
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Brivalin.Common.LogHelper.Error(ex);
                    }
                }
                else
                {
                    MsgBox.InfoMsgBox(this, "请输入格式正确、完整的日期");
                    invalid = true;
                }
            }
            else
            {
                // Shown when both amounts are empty, zero or unparsable.
                MsgBox.InfoMsgBox(this, "9518");
                invalid = true;
            }
            return invalid;
        }

        /// <summary>
        /// True only when the box has text and its EditValue parses to a nonzero decimal; a parse
        /// failure is logged as a warning and yields false.
        /// </summary>
        private bool ValidateAmount(Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox)
        {
            bool valid = false;
            try
            {
                valid = !string.IsNullOrEmpty(inputBox.Text) && decimal.Parse(inputBox.EditValue.ToString()) != decimal.Zero;
            }
            catch (Exception)
            {
                Brivalin.Common.LogHelper.Warn("ValidateAmount error:" + inputBox.EditValue.ToString());
            }
            return valid;
        }

        /// <summary>
        /// Enables or disables all order inputs together, re-invoking itself on the UI thread when
        /// called from another thread.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool method = new SimpleBool(this.SetEnable);
                this.Invoke(method, new object[]
                {
                    flag
                });
                return;
            }
            radioBuy.Enabled = flag;
            radioSell.Enabled = flag;
            comboBoxPair.Enabled = flag;
            comboBoxDT1.Enabled = flag;
            InputDate1.Enabled = flag;
            inputAmount1.Enabled = flag;
            inputAmount2.Enabled = flag;
            radioMarket.Enabled = flag;
            // radioLimit is disabled whatever flag is passed.
            radioLimit.Enabled = false;
            spinPrice.Enabled = flag;
            radioUtil1.Enabled = flag;
            radioUtil2.Enabled = flag;
            timeUtil.Enabled = flag;
            textEdit1.Enabled = flag;
        }

        /// <summary>
        /// Raised by changeTitle with the same text it puts in labelTitle, so the host can mirror
        /// it.
        /// </summary>
        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// Builds the title from side, base currency, amount1, quote currency, tenor and value
        /// date. With Buy, "USD/CNY", 1000000 and tenor 1M the English form reads "I Buy 1000000
        /// USD vs CNY @ 1M (yyyy/MM/dd)". When the date editor's value does not parse, nothing
        /// changes and no event is raised.
        /// </summary>
        private void changeTitle()
        {
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.changeTitle);

                this.Invoke(method);
                return;
            }
            DateTime valueDate = DateTime.Now;
            if (DateTime.TryParse(InputDate1.EditValue.ToString(), out valueDate))
            {
                string date = valueDate.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                string title = "";
                // m_language 0 uses the Chinese side wording, any other value the English "I
                // Buy"/"I Sell" form.
                if (m_language == 0)
                {
                    title = string.Format("{0} {2} {1} vs {3} @ {4} ({5})", radioBuy.Checked ? "我方买" : "我方卖", order.Symbol.Split('/')[0],
                        inputAmount1.EditValue.ToString(), order.Symbol.Split('/')[1], comboBoxDT1.Text, date);
                }
                else
                {
                    title = string.Format("I {0} {2} {1} vs {3} @ {4} ({5})", radioBuy.Checked ? "Buy" : "Sell", order.Symbol.Split('/')[0],
                        inputAmount1.EditValue.ToString(), order.Symbol.Split('/')[1], comboBoxDT1.Text, date);
                }
                labelTitle.Text = title;
                if (ChangeTitle != null)
                {
                    ChangeTitle(title);
                }
            }
        }

        /// <summary>
        /// Size hints exposed for the host; no method shown here reads them.
        /// </summary>
        public int OrderHeight
        {
            get;
            set;
        }

        public int OrderWidth
        {
            get;
            set;
        }

        /// <summary>
        /// The InquiryOrder getter creates an order when none exists, so the null check passes and
        /// the getter returns the order's Symbol, which may still be null; the value stored by the
        /// setter is not returned.
        /// </summary>
        public virtual string Pair
        {
            get
            {
                string p = this.pair;
                if (this.InquiryOrder != null)
                {
                    p = InquiryOrder.Symbol;
                }
                return p;
            }
            set
            {
                this.pair = value;
            }
        }

        /// <summary>
        /// Re-runs the pair selection path, which reloads precision, value dates and both spot and
        /// forward prices for the selected pair.
        /// </summary>
        public void RefreshPrice()
        {
            textEdit1.Clear();
            comboBoxPairClick();
        }


        /// <summary>
        /// A flag kept for the host; nothing in this class reads it.
        /// </summary>
        public bool CanSelected
        {
            get { return canSelected; }
            set { canSelected = value; }
        }

        private bool canSelected = true;
        /// <summary>
        /// Fixed once from EnvDef at construction: 0 for Chinese, 1 otherwise; it selects the title
        /// and side-label wording.
        /// </summary>
        private int m_language = EnvDef.CurrentLanguageType == LanguageType.Chinese ? 0 : 1;
        /// <summary>
        /// Raised by SetPrecision because changing an InputBox's Precision may rewrite its value
        /// and fire the amount handlers, which then return early.
        /// </summary>
        private bool isPrecisionChange = false;
        /// <summary>
        /// True in the dark skin when amount1 is the dealt amount; the paint handlers pass it to
        /// FilletUtil.Draw2 for amount1 and its negation for amount2, so one box is drawn
        /// highlighted.
        /// </summary>
        private bool isShow = false;

        public void OnNew(IInquiryOrder inquiryOrder)
        {
            // Locks the inputs and offers Print/Close, the same end state as OnComplete.
            SetEnable(false);
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);
        }

        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
            // Only tips code "9523" returns the panel to an editable Submit/Close state; any other
            // code is ignored.
            if ("9523".Equals(tipsCode))
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
            }
        }

        /// <summary>
        /// Enables or disables btn1, re-invoking itself on the UI thread when needed; setbtn2Enable
        /// does the same for btn2.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool method = new SimpleBool(this.setbtn1Enable);
                this.Invoke(method, new object[]
                {
                    flag
                });
                return;
            }
            this.btn1.Enabled = flag;
        }

        private void setbtn2Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool method = new SimpleBool(this.setbtn2Enable);
                this.Invoke(method, new object[]
                {
                    flag
                });
                return;
            }
            this.btn2.Enabled = flag;
        }

        /// <summary>
        /// Restores the leg's bid/ask spot, and for non-SPOT tenors its forward points, from the
        /// MK* values, overwriting whatever a previous quote left in those fields before the order
        /// is submitted.
        /// </summary>
        private void submitSend()
        {
            NoSideSpot noside = order.NoSides[0];
            noside.BidSpot = noside.MKBidSpot;
            noside.AskSpot = noside.MKAskSpot;

            if (noside.ValueDateTenor != "SPOT")
            {
                noside.AskForwardPoint = noside.MKAskForwardPoint;
                noside.BidForwardPoint = noside.MKBidForwardPoint;
            }
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            // A rate label showing "NA" blocks every btn1 action, Print and Withdraw included.
            if (labelBidPrice.Text.Trim().Equals("NA"))
            {
                MsgBox.InfoMsgBox(this, "汇率NA，不允许提交");
                return;
            }
            CheckResult result;
            // Print is handled before setOrder, so the confirmation shows the order as it stands
            // rather than rebuilt from the controls.
            if (InquiryOrderAction.Print == btn1.InquiryOrderAction)
            {
                SpotFwdCM spotFwdCM = new SpotFwdCM();
                spotFwdCM.InquiryOrder = this.InquiryOrder;
                spotFwdCM.ShowDialog();
                return;
            }
            // Every other action first copies the controls into the order, including Withdraw and
            // Accept.
            setOrder();
            result = null;
            switch (btn1.InquiryOrderAction)
            {
                case InquiryOrderAction.Withdrawn:
                    break;

                case InquiryOrderAction.Price:
                    break;

                case InquiryOrderAction.Submit:
                    if (Submit != null)
                    {
                        // ValidateValues returns false when the input is acceptable, so Submit
                        // goes ahead only on false.
                        if (!ValidateValues(false))
                        {
                            // For limit orders the price is checked against the range label again;
                            // any error on dxErrorProvider1 stops the submit.
                            if (radioLimit.Checked)
                            {
                                checkSpin();
                                if (dxErrorProvider1.HasErrors)
                                {
                                    return;
                                }
                            }
                            submitSend();
                            result = Submit(this.InquiryOrder);
                            // On success the inputs lock and btn1 becomes Withdraw; btn2 keeps its
                            // action.
                            if (result.Code == "0000")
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
                        result = Withdraw(this.order);
                        // Code "9999" whose comment contains "0107|No MemDealObject" is handled
                        // the same as "0000" and returns the panel to Submit.
                        if (result.Code == "0000" || (result.Code == "9999" && result.Comment.Contains("0107|No MemDealObject")))
                        {
                            SetEnable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                        }
                    }
                    break;

                case InquiryOrderAction.Accept:
                    if (Accept != null)
                    {
                        result = Accept(this.order);
                        // Both buttons stay disabled after a successful accept until a host
                        // callback such as OnComplete or OnNew enables them again.
                        if (result.Code == "0000")
                        {
                            setbtn1Enable(false);
                            setbtn2Enable(false);
                        }
                    }
                    break;
                case InquiryOrderAction.Print:
                    SpotFwdCM spotFwdCM = new SpotFwdCM();
                    spotFwdCM.InquiryOrder = this.InquiryOrder;
                    spotFwdCM.ShowDialog();
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Routes btn2 by its current action: Close resets the panel to an editable Submit/Close
        /// state, Reject returns it to Withdraw/Close and re-renders the rate; any other action
        /// does nothing.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            switch (btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (Close != null)
                    {
                        result = Close(this.order);
                        if (result.Code == "0000")
                        {
                            SetEnable(true);


                            setbtn1Enable(true);
                            setbtn2Enable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                            btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;

                case InquiryOrderAction.Reject:
                    if (Reject != null)
                    {
                        result = Reject(this.order);
                        if (result.Code == "0000")
                        {
                            setbtn1Enable(true);
                            setbtn2Enable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            btn2.InquiryOrderAction = InquiryOrderAction.Close;
                            setLablePrice();
                            labelPriceColor();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Handler for radioMarket. isM is raised for its duration so the Limit radio's handler, if
        /// it runs meanwhile, skips its work.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (!isL)
            {
                isM = true;
                NoSideSpot noside = order.NoSides[0];
                if (radioMarket.Checked)
                {
                    // Market orders show tableLayoutPanel6 (the rate display); clearing
                    // tableLayoutPanel4 first keeps exactly one of the two panels as its child.
                    order.OrdType = "M";
                    this.tableLayoutPanel4.Controls.Clear();
                    this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6);
                    this.tableLayoutPanel6.Visible = true;
                    this.tableLayoutPanel7.Visible = false;
                    this.tableLayoutPanel6.Dock = DockStyle.Fill;
                }
                else
                {
                    // Limit orders show the price entry panel, seed the price and range through
                    // setLimitPrice, and reset validity to the no-limit option with a zero time.
                    order.OrdType = "L";
                    this.tableLayoutPanel4.Controls.Clear();
                    this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7);
                    this.tableLayoutPanel7.Visible = true;
                    this.tableLayoutPanel6.Visible = false;
                    this.tableLayoutPanel7.Dock = DockStyle.Fill;
                    setLimitPrice();
                    radioUtil1.Checked = true;
                    timeUtil.EditValue = "0:00:00";
                }
                isM = false;
            }

        }

        /// <summary>
        /// Handler for radioLimit, mirroring the Market handler but keyed on radioLimit.Checked and
        /// guarded by isL.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (!isM)
            {
                isL = true;
                NoSideSpot noside = order.NoSides[0];
                if (!radioLimit.Checked)
                {
                    order.OrdType = "M";
                    this.tableLayoutPanel4.Controls.Clear();
                    this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6);
                    this.tableLayoutPanel6.Visible = true;
                    this.tableLayoutPanel7.Visible = false;
                    this.tableLayoutPanel6.Dock = DockStyle.Fill;
                }
                else
                {
                    order.OrdType = "L";
                    this.tableLayoutPanel4.Controls.Clear();
                    this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7);
                    this.tableLayoutPanel7.Visible = true;
                    this.tableLayoutPanel6.Visible = false;
                    this.tableLayoutPanel7.Dock = DockStyle.Fill;
                    setLimitPrice();
                    radioUtil1.Checked = true;
                    timeUtil.EditValue = "0:00:00";
                }
                isL = false;
            }
        }

        /// <summary>
        /// Runs for both radioBuy and radioSell on each switch. For limit orders it recomputes the
        /// range from the chosen side and the symbol's LmtOrdPriceSpread, then refreshes labels,
        /// amounts and title.
        /// </summary>
        private void radioBuySell_CheckedChanged(object sender, EventArgs e)
        {
            NoSideSpot noside = order.NoSides[0];
            decimal p10 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // spingFlag keeps the range check from running while the price is seeded below.
            spingFlag = true;
                if (radioBuy.Checked)
                {
                    if (radioLimit.Checked)
                    {
                        decimal spotId = symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).SymbolId;
                        string id = spotId.ToString();
                        YgSymbolFxRt yg = this.IYGSymbolRtCache.selectBySymbolId(id);
                        // Buy range: AskSpot minus the spread scaled by PointToSpotDps, e.g.
                        // 6.4520 − 10/10000 gives "<6.4510"; checkSpin parses the number after the
                        // first character.
                        labelPriceRange.Text = "<" + (AskSpot - yg.LmtOrdPriceSpread / p10);
                        spinPrice.Text = AskSpot.ToString();
                    }
                }
                else
                {
                    if (radioLimit.Checked)
                    {
                        decimal spotId = symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).SymbolId;
                        string id = spotId.ToString();
                        YgSymbolFxRt yg = this.IYGSymbolRtCache.selectBySymbolId(id);
                        // Sell range mirrors buy: BidSpot 6.4500 + 10/10000 gives ">6.4510".
                        labelPriceRange.Text = ">" + (BidSpot + yg.LmtOrdPriceSpread / p10);
                        spinPrice.Text = BidSpot.ToString();
                    }
                }
            spingFlag = false;
            setLablePrice();
            lableSidePair();
            setAmount1();
            labelPriceColor();
            changeTitle();
        }

        /// <summary>
        /// Selecting a pair runs the same path as RefreshPrice.
        /// </summary>
        private void comboBoxPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxPairClick();
        }

        /// <summary>
        /// Switches the order to the pair in comboBoxPair and reloads everything that depends on
        /// it; getDPS runs before getNewPrice because the price rounding uses the new precisions.
        /// </summary>
        private void comboBoxPairClick()
        {
            
            if (pairFlag)
            {
                return;
            }
            order.Symbol = comboBoxPair.Text;
            getDPS();
            // Both lookups use Single, so the combo text must match exactly one entry in
            // symbolList.
            order.NoSides[0].SymbolID = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.MDGroup = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
            // Value dates are rebuilt for the new pair because holiday calendars differ per pair.
            setValueDateDic();
            // A "Broken" (custom) date keeps the user's date; any named tenor has its date
            // recomputed for the new pair.
            if (order.NoSides[0].ValueDateTenor == null || !order.NoSides[0].ValueDateTenor.Equals("Broken"))
            {
                if (this.ValueDateDic.ContainsKey(comboBoxDT1.Text))
                {
                    // Both guards are raised so writing the date does not re-enter the date
                    // handler or the tenor handler.
                    isTenor = true;

                    isDate = true;
                    // The dictionary date is parsed and re-formatted with the same pattern, so the
                    // editor gets a normalized "yyyy/MM/dd" string.
                    InputDate1.EditValue = DateTime.ParseExact(ValueDateDic[comboBoxDT1.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);

                    order.NoSides[0].ValueDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                    isTenor = false;
                    isDate = false;
                }
            }
            // Side labels and precision follow the new currencies before prices are fetched and
            // amounts recomputed.
            lableSidePair();
            lableMargin();
            getNewPrice();
            changeTitle();
        }

        /// <summary>
        /// Makes amount1 the dealt amount and derives amount2 = amount1 × rate / Quotation, e.g.
        /// 1,000,000 × 6.4520 / 1 = 6,452,000. Any exception inside is swallowed, leaving both
        /// boxes as they were at that point.
        /// </summary>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isPrecisionChange) return;
                NoSideSpot noside = order.NoSides[0];
                if (!isEditAmount2)
                {
                    isEditAmount1 = true;
                    noside.DealCCY = "1";
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        decimal dPrice = decimal.Zero;
                        if (radioLimit.Checked)
                        {
                            // Limit orders convert at the entered limit price rather than the
                            // displayed rate.
                            inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * decimal.Parse(spinPrice.EditValue.ToString()) / Quotation).ToString();
                        }
                        else
                        {
                            // Both sides read labelBidPrice because setLablePrice puts the chosen
                            // side's rate there for buy and sell; "NA" or any other unparsable
                            // text gives an amount2 of "0".
                            if (radioBuy.Checked)
                            {
                                if (decimal.TryParse(labelBidPrice.Text, out dPrice))
                                    inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * dPrice / Quotation).ToString();
                                else
                                    inputAmount2.Text = "0";
                            }
                            else
                            {
                                if (decimal.TryParse(labelBidPrice.Text, out dPrice))
                                    inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * dPrice / Quotation).ToString();
                                else
                                    inputAmount2.Text = "0";
                            }
                        }
                        // The colors follow the new dealt amount and the title shows the new
                        // amount1.
                        inputAmountColor();
                        changeTitle();
                        // The leg's amounts are stored only after both boxes hold their values.
                        noside.Amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                        noside.Amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
                    }
                    else
                    {
                        // Emptying amount1 empties amount2; the leg's amounts keep their previous
                        // values.
                        inputAmount2.Text = "";
                    }
                    isEditAmount1 = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Makes amount2 the dealt amount and derives amount1 = amount2 / rate × Quotation, e.g.
        /// 6,452,000 / 6.4520 × 1 = 1,000,000.
        /// </summary>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange) return;
            NoSideSpot noside = order.NoSides[0];
            if (!isEditAmount1)
            {
                isEditAmount2 = true;
                noside.DealCCY = "2";
                if (!string.IsNullOrEmpty(inputAmount2.Text))
                {
                    decimal dPrice = decimal.Zero;
                    if (radioLimit.Checked)
                    {
                        // With a zero limit price the division is skipped and amount1 keeps its
                        // text.
                        if (decimal.Parse(spinPrice.EditValue.ToString()) != decimal.Zero)
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / decimal.Parse(spinPrice.EditValue.ToString()) * Quotation).ToString();
                    }
                    else
                    {
                        if (radioBuy.Checked)
                        {
                            if (decimal.TryParse(labelBidPrice.Text, out dPrice))
                                inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / dPrice * Quotation).ToString();
                            else
                                inputAmount1.Text = "0";
                        }
                        else
                        {
                            if (decimal.TryParse(labelBidPrice.Text, out dPrice))
                                inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / dPrice * Quotation).ToString();
                            else
                                inputAmount1.Text = "0";
                        }
                    }
                    inputAmountColor();
                    changeTitle();
                    noside.Amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                    noside.Amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
                }
                else
                {
                    inputAmount1.Text = "";
                }
                isEditAmount2 = false;
            }
        }

        /// <summary>
        /// Amounts are recomputed on every price change; the range check runs only when the change
        /// did not come from code seeding the price.
        /// </summary>
        private void spinPrice_EditValueChanged(object sender, EventArgs e)
        {
            if (spingFlag)
            {
                setAmount2();
                
            }
            else
            {
                setAmount2();
                checkSpin();
            }
        }

        /// <summary>
        /// Validates the limit price against labelPriceRange: a buy price at or above the bound, or
        /// a sell price at or below it, sets an error on spinPrice. With range "&lt;6.4510",
        /// entering 6.4515 sets the buy error.
        /// </summary>
        private void checkSpin()
        {
            dxErrorProvider1.ClearErrors();
            if (!string.IsNullOrEmpty(spinPrice.Text))
            {
                if (radioBuy.Checked)
                {
                    if (decimal.Parse(spinPrice.Text) >= decimal.Parse(labelPriceRange.Text.Substring(1, labelPriceRange.Text.Length - 1)))
                        dxErrorProvider1.SetError(spinPrice, "买入时不得大于最优价");
                }
                else
                {
                    if (decimal.Parse(spinPrice.Text) <= decimal.Parse(labelPriceRange.Text.Substring(1, labelPriceRange.Text.Length - 1)))
                        dxErrorProvider1.SetError(spinPrice, "卖出时不得小于最优价");
                }
            }
        }

        /// <summary>
        /// Applies a tenor choice: looks up its date, writes tenor and date into the leg, fetches
        /// forward points for non-SPOT tenors and re-renders. The spot price is not re-fetched
        /// here.
        /// </summary>
        private void comboBoxDT1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isDate)
            {
                return;
            }
            NoSideSpot noside = this.order.NoSides[0];
            isTenor = true;
            // A tenor not in ValueDateDic, such as "Broken", keeps the date already in the editor.
            if (this.ValueDateDic.ContainsKey(comboBoxDT1.Text))
            {

                InputDate1.EditValue = DateTime.ParseExact(ValueDateDic[comboBoxDT1.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);

            }

            noside.ValueDateTenor = comboBoxDT1.Text;
            noside.ValueDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);

            if (comboBoxDT1.Text != "SPOT")
            {
                getNewPoint();
            }
            setLablePrice();
            setAmount1();
            changeTitle();
            this.isTenor = false;
        }

        /// <summary>
        /// Maps a typed date back to a tenor: the matching ValueDateDic key when the date equals
        /// one, otherwise "Broken". isDate stops comboBoxDT1's handler from reapplying the tenor's
        /// own date.
        /// </summary>
        private void InputDate1_EditValueChanged(object sender, EventArgs e)
        {
            if (isTenor)
            {
                return;
            }
            NoSideSpot noside = this.order.NoSides[0];
            isDate = true;
            if (!string.IsNullOrEmpty(InputDate1.Text))
            {
                try
                {
                    string result = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    if (this.ValueDateDic.ContainsValue(result))
                    {
                        // If several tenors share the date, the last matching key in the
                        // dictionary's enumeration wins.
                        foreach (string key in ValueDateDic.Keys)
                        {
                            if (ValueDateDic[key].Equals(result))
                            {
                                this.comboBoxDT1.Text = key;
                            }
                        }
                    }
                    else
                    {
                        this.comboBoxDT1.Text = "Broken";
                    }
                    noside.ValueDateTenor = comboBoxDT1.Text;
                    noside.ValueDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                    // For anything but SPOT, including "Broken", forward points are fetched for
                    // the exact date.
                    if (comboBoxDT1.Text != "SPOT")
                    {
                        getNewPoint();
                    }
                    setLablePrice();
                    setAmount1();
                    changeTitle();
                }
                catch (Exception)
                {
                }
                isDate = false;
            }
        }

        /// <summary>
        /// Asks ICalender to advance the server trade date, passed as an int in yyyyMMdd form, by
        /// the given tenor for the pair, and returns the result as "yyyy/MM/dd".
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string re = "";
            string tradeDate = null;
            tradeDate = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");

            re = ICalender.AdvanceDateSimple(pair, int.Parse(tradeDate), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return re;
        }

        /// <summary>
        /// Fetches spot, and for non-SPOT tenors forward points after it, then re-renders the rate
        /// and recomputes amounts; getNewPoint uses the spot values and flags set by getNewSpot, so
        /// the order of calls matters.
        /// </summary>
        private void getNewPrice()
        {
            NoSideSpot noside = order.NoSides[0];
            if (comboBoxDT1.Text == "SPOT")
            {
                getNewSpot();
                // In SPOT limit mode the price box is reseeded with the side's adjusted spot; when
                // either market side is missing the panel falls back to a market order.
                if (radioLimit.Checked)
                    if (noside.MKAskSpot.HasValue && noside.MKBidSpot.HasValue)
                        spinPrice.Text = radioBuy.Checked ? AskSpot.Value.ToString() : BidSpot.Value.ToString();
                    else radioMarket.Checked = true;
            }
            else
            {
                getNewSpot();
                getNewPoint();
            }
            setLablePrice();
            setAmount1();
        }
        #region loadData
        /// <summary>
        /// Loads the permitted symbols, builds the pair list, value dates, button state, precisions
        /// and currencies, re-invoking itself on the UI thread when needed.
        /// </summary>
        private void loadData()
        {
            if (base.InvokeRequired)
            {
                Simple method = new Simple(this.loadData);
                base.Invoke(method);
                return;
            }


            symbolList = IYGSymbolRtCache.selectAllSymbolOfPerssion();
            // The currency list is fetched only while list is empty, so it is read once per panel
            // instance.
            if (list.Count <= 0)
            {
                yc = IFXCDealBLLService.getNDFCurrency();
                foreach (YgCurrency item in yc)
                {
                    this.list.Add(item.Shortname);
                }
            }

            // ly is rebuilt on each call: every symbol is added and then removed again if its text
            // contains any listed short name, e.g. "KRW" removes "USD/KRW".
            ly.Clear();
            foreach (YgSymbolRt yo in symbolList)
            {
                ly.Add(yo);
                foreach (string shortNmae in this.list)
                {
                    if (yo.Symbol.Contains(shortNmae))
                    {
                        ly.Remove(yo);
                        break;
                    }
                }
            }
            this.comboBoxPair.Properties.Items.Clear();
            this.comboBoxPair.Properties.Items.AddRange(ly.Select(po => po.Symbol).ToArray());
            // setValueDateDic runs with the order's current Symbol, before cal may swap in ly[0].
            setValueDateDic();
            initBtn();
            getDPS();
            this.ycList = IYGCurrency.GetCurrencys();
        }
        /// <summary>
        /// Reads the four precisions and the Quotation divisor for order.Symbol and rebuilds the
        /// matching format strings.
        /// </summary>
        private void getDPS()
        {
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
            Quotation = IYGPair.GetQuotation(order.Symbol);
        }

        /// <summary>
        /// Puts the panel in its fresh state: inputs and both buttons enabled, Submit/Close
        /// actions.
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
        /// Rebuilds the tenor-to-date maps for order.Symbol and refills the tenor combo from
        /// ValueDateDic's keys, re-invoking itself on the UI thread when needed.
        /// </summary>
        private void setValueDateDic()
        {
            if (base.InvokeRequired)
            {
                Simple method = new Simple(this.setValueDateDic);
                base.Invoke(method);
                return;
            }
            this.ValueDateDic.Clear();
            this.ValueDateDicSpec.Clear();

            yt = IYGTerm.GetTerms();


            // flag is false when the term list has no SPOT; SPOT is then added by hand right after
            // TOM, or after TOD when there is no TOM, or first when neither exists.
            bool flag = true;
            string tenor = "";
            if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
            {
                flag = false;
            }
            if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
            {
                tenor = "TOM";
            }
            else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
            {
                tenor = "TOD";
            }
            else
            {
                if (!flag)
                {
                    string v = ValueDate(this.order.Symbol, "SPOT");
                    this.ValueDateDic.Add("SPOT", v);
                }
            }
            foreach (var dst in yt)
            {


                // TN, ON and SN go only to ValueDateDicSpec and so never appear in the tenor
                // combo; term short names must be unique or Dictionary.Add throws.
                if (dst.Shortname=="TN" ||dst.Shortname=="ON" || dst.Shortname=="SN")
                {
                    string t = ValueDate(this.order.Symbol, dst.Shortname);
                    this.ValueDateDicSpec.Add(dst.Shortname, t);
                }
                else
                {
                    string t = ValueDate(this.order.Symbol, dst.Shortname);
                    this.ValueDateDic.Add(dst.Shortname,t);
                    if (dst.Shortname == tenor)
                    {
                        if (!flag)
                        {
                            string v = ValueDate(this.order.Symbol, "SPOT");
                            this.ValueDateDic.Add("SPOT", v);
                        }
                    }
                }
            }


            this.comboBoxDT1.Properties.Items.Clear();
            this.comboBoxDT1.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());
        }


        /// <summary>
        /// Fetches the spot quote for the pair on the SPOT value date, which requires a "SPOT"
        /// entry in ValueDateDic, and updates the leg's MK values, margins, the adjusted spot
        /// fields and the NaN flags.
        /// </summary>
        private void getNewSpot()
        {
            NoSideSpot noside = this.order.NoSides[0];
            decimal p10 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            PriceParas para = new PriceParas()
            {
                Date = this.ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = this.InquiryOrder.Symbol,
                Type = "01",
                IsCache = true,
            };
            // Spot requests use type "01" while forward point requests use "02".
            ExtOfrPrice p = this.IExtPrice.GetNewPrice(para);
            isBidNAN = false;
            isAskNAN = false;
            if (p != null)
            {
                // Raw prices are rounded to SpotDps first, e.g. 6.45203 at 4 places gives 6.4520.
                noside.MKBidSpot = setDps(p.Spot_Buy_Prc, this.SpotDps);
                noside.MKAskSpot = setDps(p.Spot_Sell_Prc, this.SpotDps);
                // Missing margins count as 0 and are stored in both the plain and the MK fields.
                noside.BidVolumeMargin = noside.MKBidVolumeMargin = p.Buy_Spreed.HasValue ? p.Buy_Spreed.Value : 0;
                noside.AskVolumeMargin = noside.MKAskVolumeMargin = p.Sell_Spreed.HasValue ? p.Sell_Spreed.Value : 0;

                // Adjusted spot = round(MK spot + margin / 10^PointToSpotDps, SpotDps); 6.4520
                // with margin 5 and PointToSpotDps 4 gives 6.4525.
                if (noside.MKBidSpot.HasValue)  BidSpot = decimal.Round(noside.MKBidSpot.Value + noside.MKBidVolumeMargin / p10, SpotDps, MidpointRounding.AwayFromZero);
                else BidSpot = null;
                if (noside.MKAskSpot.HasValue)  AskSpot = decimal.Round(noside.MKAskSpot.Value + noside.MKAskVolumeMargin / p10, SpotDps, MidpointRounding.AwayFromZero);
                else AskSpot = null;

                if (!noside.MKBidSpot.HasValue) isBidNAN = true;
                if (!noside.MKAskSpot.HasValue) isAskNAN = true;
            }
            else
            {
                // No quote at all marks both sides missing and clears the adjusted spots and
                // margins.
                isBidNAN = true;
                isAskNAN = true;
                BidSpot = null;
                AskSpot = null;
                noside.BidVolumeMargin = noside.MKBidVolumeMargin = 0;
                noside.AskVolumeMargin = noside.MKAskVolumeMargin = 0;
            }
        }

        /// <summary>
        /// Builds the forward points for TOD, TOM and 1D from the special short tenors: TOD passes
        /// the ON and TN quotes to TenorUtils.getTodPoint, TOM passes the TN quote, 1D passes the
        /// SN quote. Other tenors return null. The needed entries must exist in ValueDateDicSpec
        /// and in yt, or the lookups throw.
        /// </summary>
        private ExtOfrPrice getTodTom1DPoint(string _tenor)
        {
            if (_tenor == "TOD")
            {
                PriceParas paraON = new PriceParas()
                {
                    Date = ValueDateDicSpec["ON"].Replace("/", ""),
                    Tenor = this.yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = this.order.Symbol,
                    Type = "02",
                    IsCache = true,
                };
                ExtOfrPrice pTN_TRM = this.IExtPrice.GetNewPrice(paraON);

                PriceParas paraTN = new PriceParas()
                {
                    Date = ValueDateDicSpec["TN"].Replace("/", ""),
                    Tenor = this.yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = this.order.Symbol,
                    Type = "02",
                    IsCache = true,
                };
                ExtOfrPrice mE_TRM = this.IExtPrice.GetNewPrice(paraTN);

                return TenorUtils.getTodPoint(pTN_TRM, mE_TRM);
            }
            else if (_tenor == "TOM")
            {
                PriceParas paraTN = new PriceParas()
                {
                    Date = ValueDateDicSpec["TN"].Replace("/", ""),
                    Tenor = this.yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = this.order.Symbol,
                    Type = "02",
                    IsCache = true,
                };
                ExtOfrPrice mE_TRM = this.IExtPrice.GetNewPrice(paraTN);
                return TenorUtils.getToMPoint(mE_TRM);
            }
            else if (_tenor == "1D")
            {
                PriceParas paraTN = new PriceParas()
                {
                    Date = ValueDateDicSpec["SN"].Replace("/", ""),
                    Tenor = this.yt.Single(obj => "SN".Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = this.order.Symbol,
                    Type = "02",
                    IsCache = true,
                };
                ExtOfrPrice mE_TRM = this.IExtPrice.GetNewPrice(paraTN);
                return TenorUtils.get1DPoint(mE_TRM);
            }
            else
                return null;
        }
        /// <summary>
        /// Fetches forward points for the selected tenor and date, stores rounded points and
        /// spreads on the leg, sets the adjusted point fields and computes the all-in bid and ask
        /// rates from them and the adjusted spot.
        /// </summary>
        private void getNewPoint()
        {
            DateTime tempDateTime = DateTime.Now;
            string pointDate = null;

            if (DateTime.TryParse(InputDate1.EditValue.ToString(), out tempDateTime))
            {
                pointDate = tempDateTime.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            }
            ExtOfrPrice p = null;
            // TOD, TOM and 1D are derived from short-tenor quotes; any other tenor is requested
            // directly for the editor's date, with no term code for "Broken".
            if (comboBoxDT1.Text == "TOD" || comboBoxDT1.Text == "TOM" || comboBoxDT1.Text == "1D")
                p = getTodTom1DPoint(comboBoxDT1.Text);
            else
            {
                PriceParas para = new PriceParas()
                {
                    Date = pointDate.Replace("/", ""),
                    Tenor = comboBoxDT1.Text == "Broken" ? null : this.yt.Single(obj => comboBoxDT1.Text.Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = this.order.Symbol,
                    Type = "02",
                    IsCache = true,
                };
                p = this.IExtPrice.GetNewPrice(para);
            }
            NoSideSpot noside = order.NoSides[0];
            
            isAskFwdNAN = false;
            isBidFwdNAN = false;
            if (p != null)
            {
                noside.MKBidForwardPoint = setDps(p.Buy_Swppt_Num, this.FwdPointDps);
                noside.MKAskForwardPoint = setDps(p.Sell_Swppt_Num, this.FwdPointDps);
                noside.MKBidFwdSpread = noside.BidFwdSpread = p.Buy_Spreed == null ? 0m : p.Buy_Spreed.Value;
                noside.MKAskFwdSpread = noside.AskFwdSpread = p.Sell_Spreed == null ? 0m : p.Sell_Spreed.Value;

                // Adjusted points = round(MK points + forward spread, FwdPointDps); 148 with
                // spread 2 gives 150.
                if (noside.MKBidForwardPoint.HasValue) BidForwardPoint = decimal.Round(noside.MKBidForwardPoint.Value + noside.MKBidFwdSpread, FwdPointDps, MidpointRounding.AwayFromZero);
                else BidForwardPoint = null;
                if (noside.MKAskForwardPoint.HasValue) AskForwardPoint = decimal.Round(noside.MKAskForwardPoint.Value + noside.MKAskFwdSpread, FwdPointDps, MidpointRounding.AwayFromZero);
                else AskForwardPoint = null;

                if (!noside.MKBidForwardPoint.HasValue) isBidFwdNAN = true;
                if (!noside.MKAskForwardPoint.HasValue) isAskFwdNAN = true;
                // All-in = adjusted spot + adjusted points / 10^FwdToAllinDps; 6.4525 + 150/10000
                // gives 6.4675. A side with a missing spot or missing points gets a null all-in
                // rate.
                decimal adj = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (!isBidNAN && !isBidFwdNAN)
                {
                    noside.BidPrice = BidSpot + BidForwardPoint / adj;
                }
                else
                {
                    noside.BidPrice = null;
                }

                if (!isAskNAN && !isAskFwdNAN)
                {
                    noside.AskPrice = AskSpot + AskForwardPoint / adj;
                }
                else
                {
                    noside.AskPrice = null;
                }
            }
            else
            {
                // No quote clears points, spreads and both all-in rates.
                isBidFwdNAN = true;
                isAskFwdNAN = true;
                BidForwardPoint = null;
                AskForwardPoint = null;

                noside.MKBidFwdSpread = noside.BidFwdSpread = 0;
                noside.MKAskFwdSpread = noside.AskFwdSpread = 0;

                noside.MKBidForwardPoint = null;
                noside.MKAskForwardPoint = null;
                noside.BidPrice = null;
                noside.AskPrice = null;
            }
        }

        /// <summary>
        /// Rounds half away from zero, so 1.23455 at 4 places becomes 1.2346; null stays null.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            if (!value.HasValue)
            {
                return null;
            }
            else
            {
                return decimal.Round(value.Value, dps,MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Populates the panel from the order just assigned. An OrdType other than "L" is
        /// normalized to "M" when one is set.
        /// </summary>
        private void cal()
        {
            dxErrorProvider1.ClearErrors();
            NoSideSpot noside = this.order.NoSides[0];
            if (!string.IsNullOrEmpty(order.OrdType))
            {
                if (order.OrdType != "L")
                    order.OrdType = "M";
            }


            // A deal-log order is replayed read-only: radios, tenor, date and pair are set from
            // the leg with the guard flags raised, no prices are fetched, and the buttons end at
            // Print/Close.
            if (order.IsFromDealLog == "Y")
            {
                getDPS();
                if (noside.Side == 1)
                    radioBuy.Checked = true;
                else
                    radioSell.Checked = true;
                if (order.OrdType != "L")
                    radioMarket.Checked = true;
                else
                    radioLimit.Checked = true;
                isTenor = true;
                isDate = true;
                comboBoxDT1.Text = noside.ValueDateTenor;
                InputDate1.Text = DateTime.ParseExact(noside.ValueDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                isTenor = false;
                isDate = false;
                pairFlag = true;
                comboBoxPair.Text = order.Symbol;
                pairFlag = false;
                setLablePrice();
                lableMargin();
                lableSidePair();
                labelPriceColor();
                inputAmountColor();
                setAmount();
                changeTitle();
                SetEnable(false);
                btn1.InquiryOrderAction = InquiryOrderAction.Print;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
            }
            else
            {
                // A working order reloads the data, then takes ly's first pair when its own symbol
                // is not among the offered pairs; contain stays true when no match is found.
                this.loadData();

                bool contain = true;
                foreach (var item in ly)
                {
                    if (this.order.Symbol == item.Symbol)
                    {
                        contain = false;
                        break;
                    }
                }
                if (contain)
                {
                    if (ly != null && ly.Count > 0)
                        this.order.Symbol = ly[0].Symbol;//cal会在加载后执行，加载后再取币对下拉框[0]就行了，主要为了消除最开始打开对话框报错
                }
                // Missing-price flags and adjusted values come from MK fields carried in the
                // incoming order rather than from a new fetch.
                isBidNAN = false;
                isAskNAN = false;
                isBidFwdNAN = false;
                isAskFwdNAN = false;
                if (noside.MKBidSpot == null) isBidNAN = true;
                if (noside.MKAskSpot == null) isAskNAN = true;
                if (noside.MKBidForwardPoint == null) isBidFwdNAN = true;
                if (noside.MKAskForwardPoint == null) isAskFwdNAN = true;

                // These adjusted values are not rounded, unlike those computed in getNewSpot and
                // getNewPoint.
                decimal p10 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                if (noside.MKBidSpot.HasValue) BidSpot = noside.MKBidSpot + noside.MKBidVolumeMargin / p10;
                if (noside.MKAskSpot.HasValue) AskSpot = noside.MKAskSpot + noside.MKAskVolumeMargin / p10;
                if (noside.MKBidForwardPoint.HasValue) BidForwardPoint = noside.MKBidForwardPoint + noside.MKBidFwdSpread;
                if (noside.MKAskForwardPoint.HasValue) AskForwardPoint = noside.MKAskForwardPoint + noside.MKAskFwdSpread;

                if (noside.Side == 1)
                {
                    radioBuy.Checked = true;
                }
                else
                {
                    radioSell.Checked = true;
                }

                // Limit orders restore the range and price with spingFlag raised, then the
                // validity: an empty TIF selects the no-limit option, otherwise its time part is
                // read from a yyyyMMddHHmmss string.
                if (order.OrdType == "L")
                {
                    spingFlag = true;
                    radioLimit.Checked = true;
                    setlabelPriceRange();
                    if (!string.IsNullOrEmpty(noside.OrderPrice))
                        spinPrice.Text = order.NoSides[0].OrderPrice;
                    else
                        spinPrice.Text = order.NoSides[0].OrderPrice;

                    spingFlag = false;
                    if (string.IsNullOrEmpty(noside.TIF))
                    {
                        radioUtil1.Checked = true;
                        timeUtil.EditValue = "0:00:00";
                    }
                    else
                    {
                        radioUtil2.Checked = true;
                        timeUtil.EditValue = DateTime.ParseExact(noside.TIF, "yyyyMMddHHmmss", CultureInfo.InvariantCulture).ToString("HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    radioMarket.Checked = true;
                    radioUtil1.Checked = true;
                    timeUtil.EditValue = "0:00:00";
                }
                // A leg without a dealt currency is treated as dealt in amount1.
                if (noside.DealCCY == null)
                {
                    noside.DealCCY = "1";
                }

                // Missing spot or value dates default to the SPOT date in yyyyMMdd form, with
                // tenor SPOT.
                if (string.IsNullOrEmpty(noside.SpotDate))
                {
                    noside.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
                }

                if (string.IsNullOrEmpty(noside.ValueDate) || string.IsNullOrEmpty(noside.ValueDateTenor))
                {
                    noside.ValueDateTenor = "SPOT";
                    noside.ValueDate = ValueDateDic["SPOT"].Replace("/", "");
                }

                // Tenor, date and pair are written with their guards raised so no handler
                // refetches prices; setAmount then fills the dealt box and lets its handler derive
                // the other.
                isTenor = true;
                isDate = true;
                comboBoxDT1.Text = noside.ValueDateTenor;
                InputDate1.EditValue = DateTime.ParseExact(noside.ValueDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                isTenor = false;
                isDate = false;
                pairFlag = true;
                comboBoxPair.Text = order.Symbol;
                pairFlag = false;
                setLablePrice();
                lableSidePair();
                setAmount();
                lableMargin();
                labelPriceColor();
                inputAmountColor();
                changeTitle();
            }
        }

        /// <summary>
        /// Only the dealt currency's box is filled (DealCCY). The flags are not raised, so that box's
        /// change handler recomputes the other amount at the current price.
        /// </summary>
        private void setAmount()
        {
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.setAmount);

                this.Invoke(method);
                return;
            }
            NoSideSpot noside = order.NoSides[0];
            // Any DealCCY other than "1" fills amount2 from Amount2.
            if (noside.DealCCY == "1")
            {
                inputAmount1.Text = noside.Amount1.ToString();
            }
            else
            {
                inputAmount2.Text = noside.Amount2.ToString();
            }
        }

        private void setAmount2b()
        {
            // Shows both stored amounts unchanged; with both guards raised neither amount handler
            // recomputes, so a quote's amounts appear exactly as received.
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.setAmount2b);

                this.Invoke(method);
                return;
            }
            NoSideSpot noside = order.NoSides[0];
            isEditAmount1 = true;
            isEditAmount2 = true;

            inputAmount1.Text = noside.Amount1.ToString();
            inputAmount2.Text = noside.Amount2.ToString();

            isEditAmount1 = false;
            isEditAmount2 = false;


        }
        private void setAmount1()
        {
            // Recomputes both amounts from the displayed rate, keeping the dealt amount: with
            // dealt "1", 1,000,000 at 6.4520 and Quotation 1 gives 6,452,000; "NA" gives 0. Both
            // boxes are then written with the guards raised.
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.setAmount1);

                this.Invoke(method);
                return;
            }

            decimal amount1 = decimal.Zero;
            decimal amount2 = decimal.Zero;
            NoSideSpot noside = order.NoSides[0];
            // When either box is empty both are written as 0.
            if (!string.IsNullOrEmpty(inputAmount1.Text) && !string.IsNullOrEmpty(inputAmount2.Text))
            {
                if (noside.DealCCY == "1")
                {
                    amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                    amount2 = radioBuy.Checked ? labelBidPrice.Text == "NA" ? decimal.Zero : decimal.Parse(labelBidPrice.Text) *
                     decimal.Parse(inputAmount1.EditValue.ToString()) / Quotation : labelBidPrice.Text == "NA" ? decimal.Zero : decimal.Parse(inputAmount1.EditValue.ToString()) *
                     decimal.Parse(labelBidPrice.Text) / Quotation;
                }
                else
                {
                    amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
                    amount1 = radioBuy.Checked ? labelBidPrice.Text == "NA" ? decimal.Zero : decimal.Parse(inputAmount2.EditValue.ToString()) /
                    decimal.Parse(labelBidPrice.Text) * Quotation : labelBidPrice.Text == "NA" ? decimal.Zero : decimal.Parse(inputAmount2.EditValue.ToString()) /
                    decimal.Parse(labelBidPrice.Text) * Quotation;
                }
            }
            isEditAmount1 = true;
            isEditAmount2 = true;
            inputAmount1.Text = amount1.ToString();
            inputAmount2.Text = amount2.ToString();
            isEditAmount1 = false;
            isEditAmount2 = false;
        }

        private void setAmount2()
        {
            // Same as setAmount1 but converts at the limit price in spinPrice; with a zero price
            // and dealt amount2, amount1 is written as 0.
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.setAmount2);

                this.Invoke(method);
                return;
            }

            decimal amount1 = decimal.Zero;
            decimal amount2 = decimal.Zero;
            NoSideSpot noside = order.NoSides[0];
            if (!string.IsNullOrEmpty(inputAmount1.Text) && !string.IsNullOrEmpty(inputAmount2.Text))
            {
                if (noside.DealCCY == "1")
                {
                    amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                    amount2 = decimal.Parse(spinPrice.EditValue.ToString()) * amount1 / Quotation;
                }
                else
                {
                    amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
                    if (decimal.Parse(spinPrice.EditValue.ToString()) != decimal.Zero)
                        amount1 = amount2 / decimal.Parse(spinPrice.EditValue.ToString()) * Quotation;
                }
            }
            isEditAmount1 = true;
            isEditAmount2 = true;
            inputAmount1.Text = amount1.ToString();
            inputAmount2.Text = amount2.ToString();
            isEditAmount1 = false;
            isEditAmount2 = false;
        }

        private void setLablePrice()
        {
            // Renders the chosen side's rate in labelBidPrice from the adjusted fields: SPOT shows
            // the spot alone in a single tall row, other tenors show the all-in rate with spot and
            // points on a second row, or "NA" when a needed value is missing.
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.setLablePrice);

                this.Invoke(method);
                return;
            }
            this.labelPrice1a.Visible = true;
            this.labelPrice1b.Visible = true;
            // radioLimit is disabled on every call.
            this.radioLimit.Enabled = false;
            NoSideSpot noside = order.NoSides[0];

            if (comboBoxDT1.Text == "SPOT")
            {
                labelBidPrice.Appearance.Font = new Font("微软雅黑", 19, FontStyle.Bold);
                labelAskPrice.Appearance.Font = new Font("微软雅黑", 19, FontStyle.Bold);
                
                tableLayoutPanel11.RowStyles[0].Height = 58;
                tableLayoutPanel11.RowStyles[1].Height = 0;
                tableLayoutPanel12.RowStyles[0].Height = 58;
                tableLayoutPanel12.RowStyles[1].Height = 0;
                label2a.Visible = false;
                label2b.Visible = false;
                labelPrice1a.Visible = false;
                labelPrice1b.Visible = false;
                // Sell shows BidSpot and buy shows AskSpot, both with the spotDps format.
                if (radioSell.Checked)
                {
                    if (isBidNAN) labelBidPrice.Text = "NA";
                    else labelBidPrice.Text = string.Format(spotDps, BidSpot);
                }
                else
                {
                    if (isAskNAN) labelBidPrice.Text = "NA";
                    else labelBidPrice.Text = string.Format(spotDps, AskSpot);

                }
                // When the chosen side has no spot price the order type falls back to market.
                if (isBidNAN && radioSell.Checked || (isAskNAN && radioBuy.Checked))
                {
                    radioMarket.Checked = true;
                    radioLimit.Enabled = false;
                }
            }
            else
            {
                // Non-SPOT tenors are market-only here.
                radioLimit.Enabled = false;
                radioMarket.Checked = true;

                if (radioSell.Checked)
                {
                    if (isBidNAN || isBidFwdNAN)
                    {
                        labelBidPrice.Appearance.Font = new Font("微软雅黑", 19, FontStyle.Bold);
                        tableLayoutPanel11.RowStyles[0].Height = 58;
                        tableLayoutPanel11.RowStyles[1].Height = 0;
                        labelBidPrice.Text = "NA";
                        labelPrice1a.Text = "";
                        labelPrice1b.Text = "";
                    }
                    else
                    {
                        labelBidPrice.Appearance.Font = new Font("微软雅黑", 16, FontStyle.Bold);
                        tableLayoutPanel11.RowStyles[0].Height = 35;
                        tableLayoutPanel11.RowStyles[1].Height = 23;
                        // The all-in rate uses SpotDps + FwdPointDps decimals, e.g. 4 + 2 gives
                        // "N6", while the breakdown uses each part's own format.
                        labelBidPrice.Text = noside.BidPrice.Value.ToString("N" + (SpotDps + FwdPointDps).ToString());
                        labelPrice1a.Text = string.Format(spotDps, BidSpot);
                        labelPrice1b.Text = string.Format(fwdPointDps, BidForwardPoint);
                    }
                }


                else
                {
                    if (isAskNAN || isAskFwdNAN)
                    {
                        labelBidPrice.Appearance.Font = new Font("微软雅黑", 19, FontStyle.Bold);
                        tableLayoutPanel11.RowStyles[0].Height = 58;
                        tableLayoutPanel11.RowStyles[1].Height = 0;
                        labelBidPrice.Text = "NA";
                        labelPrice1a.Text = "";
                        labelPrice1b.Text = "";
                    }
                    else
                    {
                        labelBidPrice.Appearance.Font = new Font("微软雅黑", 16, FontStyle.Bold);
                        tableLayoutPanel11.RowStyles[0].Height = 35;
                        tableLayoutPanel11.RowStyles[1].Height = 23;
                        labelBidPrice.Text = noside.AskPrice.Value.ToString("N" + (SpotDps + FwdPointDps).ToString());
                        labelPrice1a.Text = string.Format(spotDps, AskSpot);
                        labelPrice1b.Text = string.Format(fwdPointDps, AskForwardPoint);
                    }
                }
            }
        }

        private void setLablePrice1()
        {
            // Renders a received quote from the leg and order.Price rather than from the radios:
            // Side 1 shows the ask figures, any other side the bid figures.
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.setLablePrice1);

                this.Invoke(method);
                return;
            }
            NoSideSpot noside = order.NoSides[0];
            if (noside.ValueDateTenor == "SPOT")
            {
                labelBidPrice.Appearance.Font = new Font("微软雅黑", 19, FontStyle.Bold);
                labelAskPrice.Appearance.Font = new Font("微软雅黑", 19, FontStyle.Bold);
                
                tableLayoutPanel11.RowStyles[0].Height = 58;
                tableLayoutPanel11.RowStyles[1].Height = 0;
                tableLayoutPanel12.RowStyles[0].Height = 58;
                tableLayoutPanel12.RowStyles[1].Height = 0;
                this.radioLimit.Enabled = false;
                // For SPOT, a market order shows order.Price in the rate label and a limit order
                // puts it in the price box, both with SpotDps decimals.
                if (order.OrdType != "L")
                {
                    labelBidPrice.Text = decimal.Parse(order.Price).ToString("N" + SpotDps.ToString());
                    label2a.Visible = false;
                    label2b.Visible = false;
                    labelPrice1a.Visible = false;
                    labelPrice1b.Visible = false;
                    labelAskPrice.Visible = false;
                }
                else
                {
                    spinPrice.Text = decimal.Parse(order.Price).ToString("N" + SpotDps.ToString());
                }
            }
            else
            {
                labelBidPrice.Appearance.Font = new Font("微软雅黑", 16, FontStyle.Bold);
                labelAskPrice.Appearance.Font = new Font("微软雅黑", 16, FontStyle.Bold);
                tableLayoutPanel11.RowStyles[0].Height = 35;
                tableLayoutPanel11.RowStyles[1].Height = 23;
                tableLayoutPanel12.RowStyles[0].Height = 35;
                tableLayoutPanel12.RowStyles[1].Height = 23;
                labelBidPrice.Text = noside.Side == 1 ?
                   noside.AskPrice.Value.ToString("N" + (SpotDps + FwdPointDps).ToString()) :
                   noside.BidPrice.Value.ToString("N" + (SpotDps + FwdPointDps).ToString());
                labelPrice1a.Text = noside.Side == 1 ? string.Format(spotDps, AskSpot) : string.Format(spotDps, BidSpot);
                labelPrice1b.Text = noside.Side == 1 ? string.Format(fwdPointDps, AskForwardPoint) : string.Format(fwdPointDps, BidForwardPoint);
                label2a.Visible = false;
                label2b.Visible = false;
                labelAskPrice.Visible = false;

                labelPrice1a.Visible = true;
                labelPrice1b.Visible = true;
                this.radioLimit.Enabled = false;
                radioMarket.Checked = true;
            }
            labelBidPrice.Appearance.BackColor = Color.Transparent;
            labelPrice1a.Appearance.BackColor = Color.Transparent;
            labelPrice1b.Appearance.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Labels the amount boxes with the action on each currency: buying "USD/CNY" in English
        /// gives "I Buy USD:" and "I Sell CNY:". It then sets each box's precision for its
        /// currency.
        /// </summary>
        private void lableSidePair()
        {
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.lableSidePair);

                this.Invoke(method);
                return;
            }
            if (m_language == 0)
            {
                labelSidePair1.Text = (radioBuy.Checked ? "买入 " : "卖出 ") + order.Symbol.Split('/')[0] + ":";
                labelSidePair2.Text = (radioSell.Checked ? "买入 " : "卖出 ") + order.Symbol.Split('/')[1] + ":";
            }
            else
            {
                labelSidePair1.Text = "I " + (radioBuy.Checked ? "Buy " : "Sell ") + order.Symbol.Split('/')[0] + ":";
                labelSidePair2.Text = "I " + (radioSell.Checked ? "Buy " : "Sell ") + order.Symbol.Split('/')[1] + ":";
            }
            SetPrecision(order.Symbol.Split('/')[0], order.Symbol.Split('/')[1]);
        }

        /// <summary>
        /// Sets the decimal places of each amount box from the currency's Nodecimal, defaulting to
        /// 2, while isPrecisionChange keeps the amount handlers from reacting.
        /// </summary>
        private void SetPrecision(string ccy1, string ccy2)
        {
            isPrecisionChange = true;
            inputAmount1.Precision = 2;
            inputAmount2.Precision = 2;
            if (!(string.IsNullOrEmpty(ccy1) || string.IsNullOrEmpty(ccy2)))
            {
                foreach (var item in ycList)
                {
                    if (ccy1 == item.Shortname)
                        inputAmount1.Precision = (item.Nodecimal.HasValue) ? Convert.ToUInt32(item.Nodecimal.Value) : Convert.ToUInt32(2);
                    if (ccy2 == item.Shortname)
                        inputAmount2.Precision = (item.Nodecimal.HasValue) ? Convert.ToUInt32(item.Nodecimal.Value) : Convert.ToUInt32(2);
                }
            }
            isPrecisionChange = false;
        }

        /// <summary>
        /// Highlights the dealt amount's text color: dark skins use black boxes with white text for
        /// the other amount, light skins white boxes with black text. isShow is set only in the
        /// dark branch.
        /// </summary>
        private void inputAmountColor()
        {
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.inputAmountColor);

                this.Invoke(method);
                return;
            }
            // Needed because the constructor calls this through LookAndFeel_StyleChanged before
            // any order exists.
            if (order == null) return;
            NoSideSpot noside = order.NoSides[0];
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                inputAmount1.Properties.Appearance.BackColor = Color.Black;
                inputAmount2.Properties.Appearance.BackColor = Color.Black;

                if (noside.DealCCY == "1")
                {
                    inputAmount2.Properties.Appearance.ForeColor = Color.White;
                    inputAmount1.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                    isShow = true;
                }
                else
                {
                    inputAmount1.Properties.Appearance.ForeColor = Color.White;
                    inputAmount2.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                    isShow = false;
                }
            }
            else
            {
                inputAmount1.Properties.Appearance.BackColor = Color.White;
                inputAmount2.Properties.Appearance.BackColor = Color.White;
                if (noside.DealCCY == "1")
                {
                    inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                    inputAmount1.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                }
                else
                {
                    inputAmount2.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                    inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                }
            }
            inputAmount1.Invalidate();
            inputAmount2.Invalidate();
        }

        /// <summary>
        /// Resets the rate labels' backgrounds to transparent, overriding the designer's green
        /// fill.
        /// </summary>
        private void labelPriceColor()
        {
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.labelPriceColor);

                this.Invoke(method);
                return;
            }
            NoSideSpot noside = order.NoSides[0];

            labelBidPrice.Appearance.BackColor = Color.Transparent;
            labelPrice1a.Appearance.BackColor = Color.Transparent;
            labelPrice1b.Appearance.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Resets the margin label to its placeholder; it runs on pair changes and when focus
        /// leaves the amount, tenor or date editors.
        /// </summary>
        private void lableMargin()
        {
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.lableMargin);

                this.Invoke(method);
                return;
            }
            labelMargin.Text = "— —";
        }

        /// <summary>
        /// Sets the limit range from the leg's Side, 1 using AskSpot and any other value BidSpot,
        /// with the same formula as radioBuySell_CheckedChanged.
        /// </summary>
        private void setlabelPriceRange()
        {
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.setlabelPriceRange);

                this.Invoke(method);
                return;
            }
            NoSideSpot noside = order.NoSides[0];
            decimal p10 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            string id = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            YgSymbolFxRt yg = this.IYGSymbolRtCache.selectBySymbolId(id);
            if (noside.Side == 1) labelPriceRange.Text = "<" + (AskSpot.Value - yg.LmtOrdPriceSpread / p10);
            else labelPriceRange.Text = ">" + (BidSpot.Value + yg.LmtOrdPriceSpread / p10);
        }

        /// <summary>
        /// Sets the range from the Buy/Sell radio but seeds spinPrice from the leg's stored Side (1
        /// takes AskSpot), with spingFlag raised so no range check runs.
        /// </summary>
        private void setLimitPrice()
        {
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.setLimitPrice);

                this.Invoke(method);
                return;
            }
            spingFlag = true;
            NoSideSpot noside = order.NoSides[0];
            decimal p10 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            string id = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            YgSymbolFxRt yg = this.IYGSymbolRtCache.selectBySymbolId(id);

            if (radioBuy.Checked) labelPriceRange.Text = "<" + (AskSpot.Value - yg.LmtOrdPriceSpread / p10);
            else labelPriceRange.Text = ">" + (BidSpot.Value + yg.LmtOrdPriceSpread / p10);



            spinPrice.Text = noside.Side == 1 ? AskSpot.ToString() : BidSpot.ToString();
            spingFlag = false;
        }

        ///<summary>
        ///设置订单信息
        ///</summary>
        private void setOrder()
        {
            // Copies the controls into the order before any btn1 action: side, dates, tenor,
            // amounts, type, limit details, taker identity, price and comments.
            NoSideSpot noside = order.NoSides[0];
            if (string.IsNullOrEmpty(noside.SymbolID))
                noside.SymbolID = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();//symbolid一般只会在第一次打开对话框的时候会 赋值，为了防止后续金额价格变动时不能被赋值，在外面再赋值
            order.MDGroup = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();

            // Side 1 means buy and 2 means sell; other methods that test Side == 1 depend on this
            // mapping.
            noside.Side = radioBuy.Checked ? 1 : 2;
            noside.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            noside.ValueDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            noside.ValueDateTenor = comboBoxDT1.Text;
            // Amounts are copied only when both boxes have text; otherwise the leg keeps earlier
            // amounts.
            if (!string.IsNullOrEmpty(inputAmount1.Text) && !string.IsNullOrEmpty(inputAmount2.Text))
            {
                noside.Amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                noside.Amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
            }
            noside.RemainLastQty = noside.Amount1;//剩余未成交数量，计算订单是否全成使用
            noside.RemainCalLastQty = noside.Amount2;
            // The order type follows radioLimit, so an order submitted from the market panel is
            // "M" even if the leg held "L".
            order.OrdType = radioLimit.Checked ? "L" : "M";
            if (order.OrdType == "L")
            {
                noside.OrderPrice = spinPrice.EditValue.ToString();
                string time;
                if (!this.radioUtil1.Checked)
                {
                    time = DateTime.Parse(this.timeUtil.EditValue.ToString()).ToString("HHmmss", DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                    time = "";
                }
                // A validity time already passed today rolls to tomorrow: at 16:00, choosing 09:30
                // gives tomorrow's yyyyMMdd + "093000". The fixed-width strings compare in time
                // order.
                if (!string.IsNullOrEmpty(time))
                {
                    if ((DateTime.Now.ToString("yyyyMMddHHmmss")).CompareTo(DateTime.Now.ToString("yyyyMMdd") + time) > 0)
                    {
                        noside.TIF = DateTime.Now.AddDays(1).ToString("yyyyMMdd") + time;
                    }
                    else
                    {
                        noside.TIF = DateTime.Now.ToString("yyyyMMdd") + time;
                    }
                }
                // The order date comes from server time; the time is local time shifted by
                // LocalParams.ADD_ServerTimeTicks.
                noside.OrderDate = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
                noside.OrderTime = (DateTime.Now.AddTicks(LocalParams.ADD_ServerTimeTicks)).ToString("HH:mm:ss");
            }
            else
            {
                // Market orders still record the price box value but clear the limit-only fields.
                noside.OrderPrice = spinPrice.EditValue.ToString();
                noside.TIF = null;
                noside.OrderDate = null;
                noside.OrderTime = null;
            }
            order.TakerID = Brivalin.Common.LocalEnv.UserInfo.UserName;
            order.TakerGroup = Brivalin.Common.LocalEnv.UserInfo.GroupName;
            if (noside.ValueDateTenor == "SPOT")
            {
                // For SPOT the order price is the side's adjusted spot, for other tenors the
                // side's all-in rate; a missing value is sent as "0".
                order.Price = noside.Side == 1 ? (AskSpot.HasValue ? AskSpot.Value.ToString() : "0") : (BidSpot.HasValue ? BidSpot.Value.ToString() : "0");
                noside.spotRate = noside.Side == 1 ? AskSpot : BidSpot;
            }
            else
            {
                order.Price = noside.Side == 1 ? (noside.AskPrice.HasValue ? noside.AskPrice.Value.ToString() : "0") : (noside.BidPrice.HasValue ? noside.BidPrice.Value.ToString() : "0");
                noside.spotRate = noside.Side == 1 ? AskSpot : BidSpot;
                noside.fwdPoint = noside.Side == 2 ? BidForwardPoint : AskForwardPoint;
            }
            order.Comments = textEdit1.Text;
        }

        /// <summary>
        /// Leaving an amount, tenor or date editor resets the margin label.
        /// </summary>
        private void inputAmount1_Leave(object sender, EventArgs e)
        {
            lableMargin();
        }

        private void inputAmount2_Leave(object sender, EventArgs e)
        {
            lableMargin();
        }

        private void comboBoxDT1_Leave(object sender, EventArgs e)
        {
            lableMargin();
        }

        private void InputDate1_Leave(object sender, EventArgs e)
        {
            lableMargin();
        }

        private void inputAmount1_Paint(object sender, PaintEventArgs e)
        {
            // The "black" theme draws with FilletUtil.Draw2 and the isShow highlight; amount2 gets
            // !isShow, so only the dealt box is highlighted.
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    FilletUtil.Draw2(e.Graphics, inputAmount1,isShow);
                    break;
                default:
                    FilletUtil.Draw(e.Graphics, inputAmount1);
                    break;
            }
        }

        private void inputAmount2_Paint(object sender, PaintEventArgs e)
        {
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    FilletUtil.Draw2(e.Graphics, inputAmount2, !isShow);
                    break;
                default:
                    FilletUtil.Draw(e.Graphics, inputAmount2);
                    break;
            }
        }

        /// <summary>
        /// Resizing an editor invalidates the whole control so the drawn borders are repainted at
        /// the new size.
        /// </summary>
        private void inputAmount1_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void inputAmount2_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// The other editors get the plain FilletUtil.Draw border whatever the theme.
        /// </summary>
        private void comboBoxPair_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, comboBoxPair);
        }

        private void comboBoxPair_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void comboBoxDT1_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, comboBoxDT1);
        }

        private void comboBoxDT1_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void InputDate1_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void InputDate1_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, InputDate1);
        }

        private void spinPrice_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, spinPrice);
        }

        private void spinPrice_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void timeUtil_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void timeUtil_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, timeUtil);
        }

        private void textEdit1_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, textEdit1);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds dxErrorProvider1, before the base
            // cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TCSpotUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBidPrice = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice1b = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice1a = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label2b = new DevExpress.XtraEditors.LabelControl();
            this.labelAskPrice = new DevExpress.XtraEditors.LabelControl();
            this.label2a = new DevExpress.XtraEditors.LabelControl();
            this.btn1 = new Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn2();
            this.btn2 = new Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn2();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelSidePair1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxPair = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxDT1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.inputAmount1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.inputAmount2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelMargin = new DevExpress.XtraEditors.LabelControl();
            this.labelSidePair2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.spinPrice = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.radioUtil1 = new System.Windows.Forms.RadioButton();
            this.radioUtil2 = new System.Windows.Forms.RadioButton();
            this.labelPriceRange = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.radioTake = new System.Windows.Forms.RadioButton();
            this.radioStop = new System.Windows.Forms.RadioButton();
            this.timeUtil = new DevExpress.XtraEditors.TimeEdit();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.radioBuy = new System.Windows.Forms.RadioButton();
            this.radioSell = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.radioMarket = new System.Windows.Forms.RadioButton();
            this.radioLimit = new System.Windows.Forms.RadioButton();
            this.InputDate1 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice1 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPair.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinPrice.Properties)).BeginInit();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeUtil.Properties)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelTitle
            // 
            this.labelTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelTitle.Appearance.Font")));
            this.labelTitle.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Appearance.Options.UseBackColor = true;
            this.labelTitle.Appearance.Options.UseFont = true;
            this.labelTitle.Appearance.Options.UseForeColor = true;
            this.labelTitle.Appearance.Options.UseTextOptions = true;
            this.labelTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn2, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.labelControl14, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel11, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel12, 6, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl14.Appearance.Font")));
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Name = "labelControl14";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel6.SetColumnSpan(this.tableLayoutPanel11, 3);
            this.tableLayoutPanel11.Controls.Add(this.labelBidPrice, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.labelPrice1b, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.labelPrice1a, 0, 1);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel6.SetRowSpan(this.tableLayoutPanel11, 2);
            // 
            // labelBidPrice
            // 
            this.labelBidPrice.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelBidPrice.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelBidPrice.Appearance.Font")));
            this.labelBidPrice.Appearance.Options.UseBackColor = true;
            this.labelBidPrice.Appearance.Options.UseFont = true;
            this.labelBidPrice.Appearance.Options.UseTextOptions = true;
            this.labelBidPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelBidPrice, "labelBidPrice");
            this.tableLayoutPanel11.SetColumnSpan(this.labelBidPrice, 2);
            this.labelBidPrice.Name = "labelBidPrice";
            // 
            // labelPrice1b
            // 
            this.labelPrice1b.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelPrice1b.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice1b.Appearance.Font")));
            this.labelPrice1b.Appearance.Options.UseBackColor = true;
            this.labelPrice1b.Appearance.Options.UseFont = true;
            this.labelPrice1b.Appearance.Options.UseTextOptions = true;
            this.labelPrice1b.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelPrice1b, "labelPrice1b");
            this.labelPrice1b.Name = "labelPrice1b";
            // 
            // labelPrice1a
            // 
            this.labelPrice1a.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelPrice1a.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice1a.Appearance.Font")));
            this.labelPrice1a.Appearance.Options.UseBackColor = true;
            this.labelPrice1a.Appearance.Options.UseFont = true;
            this.labelPrice1a.Appearance.Options.UseTextOptions = true;
            this.labelPrice1a.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelPrice1a, "labelPrice1a");
            this.labelPrice1a.Name = "labelPrice1a";
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel6.SetColumnSpan(this.tableLayoutPanel12, 3);
            this.tableLayoutPanel12.Controls.Add(this.label2b, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.labelAskPrice, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.label2a, 0, 1);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel6.SetRowSpan(this.tableLayoutPanel12, 2);
            // 
            // label2b
            // 
            this.label2b.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.label2b.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2b.Appearance.Font")));
            this.label2b.Appearance.ForeColor = System.Drawing.Color.White;
            this.label2b.Appearance.Options.UseBackColor = true;
            this.label2b.Appearance.Options.UseFont = true;
            this.label2b.Appearance.Options.UseForeColor = true;
            this.label2b.Appearance.Options.UseTextOptions = true;
            this.label2b.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.label2b, "label2b");
            this.label2b.Name = "label2b";
            // 
            // labelAskPrice
            // 
            this.labelAskPrice.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelAskPrice.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelAskPrice.Appearance.Font")));
            this.labelAskPrice.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelAskPrice.Appearance.Options.UseBackColor = true;
            this.labelAskPrice.Appearance.Options.UseFont = true;
            this.labelAskPrice.Appearance.Options.UseForeColor = true;
            this.labelAskPrice.Appearance.Options.UseTextOptions = true;
            this.labelAskPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelAskPrice, "labelAskPrice");
            this.tableLayoutPanel12.SetColumnSpan(this.labelAskPrice, 2);
            this.labelAskPrice.Name = "labelAskPrice";
            // 
            // label2a
            // 
            this.label2a.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.label2a.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2a.Appearance.Font")));
            this.label2a.Appearance.ForeColor = System.Drawing.Color.White;
            this.label2a.Appearance.Options.UseBackColor = true;
            this.label2a.Appearance.Options.UseFont = true;
            this.label2a.Appearance.Options.UseForeColor = true;
            this.label2a.Appearance.Options.UseTextOptions = true;
            this.label2a.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.label2a, "label2a");
            this.label2a.Name = "label2a";
            // 
            // btn1
            // 
            resources.ApplyResources(this.btn1, "btn1");
            this.btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn1.Name = "btn1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            resources.ApplyResources(this.btn2, "btn2");
            this.btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
            this.btn2.Name = "btn2";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl4, 9, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelSidePair1, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl11, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxPair, 13, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxDT1, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.inputAmount1, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.inputAmount2, 11, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelMargin, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.labelSidePair2, 7, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl7, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel8, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel9, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.InputDate1, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl5, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.textEdit1, 2, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelControl4, 3);
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelSidePair1
            // 
            resources.ApplyResources(this.labelSidePair1, "labelSidePair1");
            this.labelSidePair1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSidePair1.Appearance.Font")));
            this.labelSidePair1.Appearance.Options.UseFont = true;
            this.labelSidePair1.Name = "labelSidePair1";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Name = "labelControl11";
            // 
            // comboBoxPair
            // 
            resources.ApplyResources(this.comboBoxPair, "comboBoxPair");
            this.comboBoxPair.Name = "comboBoxPair";
            this.comboBoxPair.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxPair.Properties.Appearance.Font")));
            this.comboBoxPair.Properties.Appearance.Options.UseFont = true;
            this.comboBoxPair.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxPair.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxPair.Properties.Buttons"))))});
            this.comboBoxPair.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxPair.SelectedIndexChanged += new System.EventHandler(this.comboBoxPair_SelectedIndexChanged);
            this.comboBoxPair.Paint += new System.Windows.Forms.PaintEventHandler(this.comboBoxPair_Paint);
            this.comboBoxPair.Resize += new System.EventHandler(this.comboBoxPair_Resize);
            // 
            // comboBoxDT1
            // 
            resources.ApplyResources(this.comboBoxDT1, "comboBoxDT1");
            this.comboBoxDT1.Name = "comboBoxDT1";
            this.comboBoxDT1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxDT1.Properties.Appearance.Font")));
            this.comboBoxDT1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxDT1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxDT1.Properties.AutoHeight")));
            this.comboBoxDT1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxDT1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxDT1.Properties.Buttons"))))});
            this.comboBoxDT1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxDT1.SelectedIndexChanged += new System.EventHandler(this.comboBoxDT1_SelectedIndexChanged);
            this.comboBoxDT1.Paint += new System.Windows.Forms.PaintEventHandler(this.comboBoxDT1_Paint);
            this.comboBoxDT1.Leave += new System.EventHandler(this.comboBoxDT1_Leave);
            this.comboBoxDT1.Resize += new System.EventHandler(this.comboBoxDT1_Resize);
            // 
            // inputAmount1
            // 
            resources.ApplyResources(this.inputAmount1, "inputAmount1");
            this.tableLayoutPanel3.SetColumnSpan(this.inputAmount1, 4);
            this.inputAmount1.EnterMoveNextControl = true;
            this.inputAmount1.Name = "inputAmount1";
            this.inputAmount1.Precision = ((uint)(2u));
            this.inputAmount1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.Appearance.Font")));
            this.inputAmount1.Properties.Appearance.Options.UseFont = true;
            this.inputAmount1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount1.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.AppearanceFocused.Font")));
            this.inputAmount1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount1.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount1.Properties.AutoHeight")));
            this.inputAmount1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inputAmount1.Properties.Mask.EditMask = resources.GetString("inputAmount1.Properties.Mask.EditMask");
            this.inputAmount1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount1.Properties.Mask.MaskType")));
            this.inputAmount1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.inputAmount1.Properties.MaskSettings.Set("allowBlankInput", true);
            this.inputAmount1.Properties.MaskSettings.Set("mask", "(\\d){0,20}(\\.\\d{0,2}){0,1}");
            this.inputAmount1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.CurrencyFull;
            this.inputAmount1.EditValueChanged += new System.EventHandler(this.inputAmount1_EditValueChanged);
            this.inputAmount1.Paint += new System.Windows.Forms.PaintEventHandler(this.inputAmount1_Paint);
            this.inputAmount1.Leave += new System.EventHandler(this.inputAmount1_Leave);
            this.inputAmount1.Resize += new System.EventHandler(this.inputAmount1_Resize);
            // 
            // inputAmount2
            // 
            resources.ApplyResources(this.inputAmount2, "inputAmount2");
            this.tableLayoutPanel3.SetColumnSpan(this.inputAmount2, 3);
            this.inputAmount2.EnterMoveNextControl = true;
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
            this.inputAmount2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inputAmount2.Properties.Mask.EditMask = resources.GetString("inputAmount2.Properties.Mask.EditMask");
            this.inputAmount2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount2.Properties.Mask.MaskType")));
            this.inputAmount2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.inputAmount2.Properties.MaskSettings.Set("allowBlankInput", true);
            this.inputAmount2.Properties.MaskSettings.Set("mask", "(\\d){0,20}(\\.\\d{0,2}){0,1}");
            this.inputAmount2.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.CurrencyFull;
            this.inputAmount2.EditValueChanged += new System.EventHandler(this.inputAmount2_EditValueChanged);
            this.inputAmount2.Paint += new System.Windows.Forms.PaintEventHandler(this.inputAmount2_Paint);
            this.inputAmount2.Leave += new System.EventHandler(this.inputAmount2_Leave);
            this.inputAmount2.Resize += new System.EventHandler(this.inputAmount2_Resize);
            // 
            // labelMargin
            // 
            resources.ApplyResources(this.labelMargin, "labelMargin");
            this.labelMargin.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelMargin.Appearance.Font")));
            this.labelMargin.Appearance.Options.UseFont = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelMargin, 3);
            this.labelMargin.Name = "labelMargin";
            // 
            // labelSidePair2
            // 
            resources.ApplyResources(this.labelSidePair2, "labelSidePair2");
            this.labelSidePair2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelSidePair2.Appearance.Font")));
            this.labelSidePair2.Appearance.Options.UseFont = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelSidePair2, 3);
            this.labelSidePair2.Name = "labelSidePair2";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Name = "labelControl7";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel4, 14);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel4, 2);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.labelControl8, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelControl9, 8, 1);
            this.tableLayoutPanel7.Controls.Add(this.spinPrice, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelControl10, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.radioUtil1, 11, 1);
            this.tableLayoutPanel7.Controls.Add(this.radioUtil2, 11, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelPriceRange, 4, 2);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel10, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.timeUtil, 12, 2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.tableLayoutPanel7.SetColumnSpan(this.labelControl9, 2);
            this.labelControl9.Name = "labelControl9";
            // 
            // spinPrice
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.spinPrice, 4);
            resources.ApplyResources(this.spinPrice, "spinPrice");
            this.dxErrorProvider1.SetIconAlignment(this.spinPrice, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.spinPrice.Name = "spinPrice";
            this.spinPrice.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("spinPrice.Properties.Appearance.Font")));
            this.spinPrice.Properties.Appearance.Options.UseFont = true;
            this.spinPrice.Properties.AutoHeight = ((bool)(resources.GetObject("spinPrice.Properties.AutoHeight")));
            this.spinPrice.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spinPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPrice.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.spinPrice.Properties.MaskSettings.Set("mask", "n4");
            this.spinPrice.EditValueChanged += new System.EventHandler(this.spinPrice_EditValueChanged);
            this.spinPrice.Paint += new System.Windows.Forms.PaintEventHandler(this.spinPrice_Paint);
            this.spinPrice.Resize += new System.EventHandler(this.spinPrice_Resize);
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Name = "labelControl10";
            // 
            // radioUtil1
            // 
            resources.ApplyResources(this.radioUtil1, "radioUtil1");
            this.radioUtil1.Checked = true;
            this.tableLayoutPanel7.SetColumnSpan(this.radioUtil1, 2);
            this.radioUtil1.Name = "radioUtil1";
            this.radioUtil1.TabStop = true;
            this.radioUtil1.UseVisualStyleBackColor = true;
            // 
            // radioUtil2
            // 
            resources.ApplyResources(this.radioUtil2, "radioUtil2");
            this.radioUtil2.Name = "radioUtil2";
            this.radioUtil2.UseVisualStyleBackColor = true;
            // 
            // labelPriceRange
            // 
            resources.ApplyResources(this.labelPriceRange, "labelPriceRange");
            this.labelPriceRange.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPriceRange.Appearance.Font")));
            this.labelPriceRange.Appearance.Options.UseFont = true;
            this.labelPriceRange.Name = "labelPriceRange";
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel7.SetColumnSpan(this.tableLayoutPanel10, 5);
            this.tableLayoutPanel10.Controls.Add(this.radioTake, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.radioStop, 0, 1);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // radioTake
            // 
            resources.ApplyResources(this.radioTake, "radioTake");
            this.radioTake.Name = "radioTake";
            this.radioTake.UseVisualStyleBackColor = true;
            // 
            // radioStop
            // 
            resources.ApplyResources(this.radioStop, "radioStop");
            this.radioStop.Checked = true;
            this.radioStop.Name = "radioStop";
            this.radioStop.TabStop = true;
            this.radioStop.UseVisualStyleBackColor = true;
            // 
            // timeUtil
            // 
            resources.ApplyResources(this.timeUtil, "timeUtil");
            this.timeUtil.Name = "timeUtil";
            this.timeUtil.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("timeUtil.Properties.Appearance.Font")));
            this.timeUtil.Properties.Appearance.Options.UseFont = true;
            this.timeUtil.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.timeUtil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeUtil.Paint += new System.Windows.Forms.PaintEventHandler(this.timeUtil_Paint);
            this.timeUtil.Resize += new System.EventHandler(this.timeUtil_Resize);
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel8, 5);
            this.tableLayoutPanel8.Controls.Add(this.radioBuy, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.radioSell, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // radioBuy
            // 
            resources.ApplyResources(this.radioBuy, "radioBuy");
            this.radioBuy.Checked = true;
            this.radioBuy.Name = "radioBuy";
            this.radioBuy.TabStop = true;
            this.radioBuy.UseVisualStyleBackColor = true;
            this.radioBuy.CheckedChanged += new System.EventHandler(this.radioBuySell_CheckedChanged);
            // 
            // radioSell
            // 
            resources.ApplyResources(this.radioSell, "radioSell");
            this.radioSell.Name = "radioSell";
            this.radioSell.UseVisualStyleBackColor = true;
            this.radioSell.CheckedChanged += new System.EventHandler(this.radioBuySell_CheckedChanged);
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel9, 5);
            this.tableLayoutPanel9.Controls.Add(this.radioMarket, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.radioLimit, 1, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // radioMarket
            // 
            resources.ApplyResources(this.radioMarket, "radioMarket");
            this.radioMarket.Name = "radioMarket";
            this.radioMarket.UseVisualStyleBackColor = true;
            this.radioMarket.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioLimit
            // 
            resources.ApplyResources(this.radioLimit, "radioLimit");
            this.radioLimit.Checked = true;
            this.radioLimit.Name = "radioLimit";
            this.radioLimit.TabStop = true;
            this.radioLimit.UseVisualStyleBackColor = true;
            this.radioLimit.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // InputDate1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.InputDate1, 3);
            this.InputDate1.Currency = "CNY";
            this.InputDate1.CurrentDate = new System.DateTime(2014, 1, 16, 0, 0, 0, 0);
            resources.ApplyResources(this.InputDate1, "InputDate1");
            this.InputDate1.Name = "InputDate1";
            this.InputDate1.EditValueChanged += new System.EventHandler(this.InputDate1_EditValueChanged);
            this.InputDate1.Paint += new System.Windows.Forms.PaintEventHandler(this.InputDate1_Paint);
            this.InputDate1.Leave += new System.EventHandler(this.InputDate1_Leave);
            this.InputDate1.Resize += new System.EventHandler(this.InputDate1_Resize);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Name = "labelControl5";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.tableLayoutPanel3.SetColumnSpan(this.textEdit1, 5);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit1.Properties.Appearance.Font")));
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit1.Paint += new System.Windows.Forms.PaintEventHandler(this.textEdit1_Paint);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.labelControl13, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelPrice1
            // 
            this.labelPrice1.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelPrice1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice1.Appearance.Font")));
            this.labelPrice1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelPrice1.Appearance.Options.UseBackColor = true;
            this.labelPrice1.Appearance.Options.UseFont = true;
            this.labelPrice1.Appearance.Options.UseForeColor = true;
            this.labelPrice1.Appearance.Options.UseTextOptions = true;
            this.labelPrice1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelPrice1, "labelPrice1");
            this.labelPrice1.Name = "labelPrice1";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // TCSpotUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TCSpotUI";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPair.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinPrice.Properties)).EndInit();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeUtil.Properties)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Container owning the designer components created with it, here dxErrorProvider1.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelSidePair1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.RadioButton radioSell;
        private System.Windows.Forms.RadioButton radioBuy;
        /// <summary>
        /// Pair choice; its items come from ly and its text drives order.Symbol.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPair;
        /// <summary>
        /// Tenor choice; its items are ValueDateDic's keys, and the date handler can set its text
        /// to "Broken", which is not in the list.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDT1;
        /// <summary>
        /// Amount in the pair's first currency; its Precision is set per currency by SetPrecision.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        /// <summary>
        /// Amount in the pair's second currency, kept in step with inputAmount1 by the amount
        /// handlers.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        /// <summary>
        /// Value date editor; its EditValue is parsed as a date by several methods, which write
        /// back "yyyy/MM/dd" strings.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate1;
        private DevExpress.XtraEditors.LabelControl labelMargin;
        private DevExpress.XtraEditors.LabelControl labelSidePair2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.RadioButton radioMarket;
        private System.Windows.Forms.RadioButton radioLimit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelPrice1;
        /// <summary>
        /// Hosts either tableLayoutPanel6 (rate display) or tableLayoutPanel7 (limit entry),
        /// swapped by the order-type handlers.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// Limit price; its range check in checkSpin relies on labelPriceRange's leading '&lt;' or
        /// '&gt;' character.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinPrice;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        /// <summary>
        /// radioUtil1 means no time limit; radioUtil2 makes setOrder build a TIF from timeUtil.
        /// </summary>
        private System.Windows.Forms.RadioButton radioUtil1;
        private System.Windows.Forms.RadioButton radioUtil2;
        /// <summary>
        /// Holds "&lt;" or "&gt;" followed by the bound; checkSpin parses everything after the
        /// first character.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelPriceRange;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.RadioButton radioTake;
        private System.Windows.Forms.RadioButton radioStop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        /// <summary>
        /// Holds the chosen side's rate for both buy and sell, and the amount methods parse its
        /// text back as the conversion rate.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelBidPrice;
        /// <summary>
        /// Spot part and forward-point part of the all-in rate, shown only for non-SPOT tenors.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelPrice1a;
        private DevExpress.XtraEditors.LabelControl labelPrice1b;
        private DevExpress.XtraEditors.LabelControl labelAskPrice;
        private DevExpress.XtraEditors.LabelControl label2a;
        private DevExpress.XtraEditors.LabelControl label2b;
        private DevExpress.XtraEditors.TimeEdit timeUtil;
        /// <summary>
        /// Carries the limit price error; btn1_Click checks HasErrors before a limit submit.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        /// <summary>
        /// Custom buttons whose InquiryOrderAction decides what a click does; the callbacks and
        /// click handlers change that action to move through the order's states.
        /// </summary>
        private Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn2 btn1;
        private Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn2 btn2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit1;

        /// <summary>
        /// Parameterless delegate used with Invoke to re-run UI methods on the control's thread.
        /// </summary>
        private delegate void Simple();
    }

}
