/*
 * Runs the taker side of a currency-swap inquiry. The trader picks a pair, a direction, near and
 * far tenors or dates, and an amount in either currency. The panel then fetches spot and forward
 * points, builds near and far all-in rates, converts amounts between the two currencies and hands
 * the order to host callbacks. Setting InquiryOrder runs cal, which loads pairs, value dates and
 * decimal places, fills defaults and draws the panel. After that, control events drive getNewSpot,
 * getNearNewPoint, getFarNewPoint, setLablePrice and setAmount1, which all read and write
 * order.NoSides[0] and the price and NA fields below.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Ats.Foundation.Utils;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.YG.Plugin.Trading.Utils;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Public;
using DevExpress.LookAndFeel;
using Brivalin.Quariro.Utils.Public.Objects;
using System.Collections.Generic;
using Ats.Model.Pricing;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.YG.BaseData;
using DevExpress.XtraEditors;
using Ats.Model.MarginSvr;
using Ats.Pingo.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.YG.Plugin.Trading.FX.ComControl;
using System.Globalization;
using Brivalin.Common.Calender;
using Brivalin.YG.Plugin.Trading.FX.Confirm;


namespace Brivalin.YG.Plugin.Trading.FX.Swap.Taker
{
    /// <summary>
    /// Implements ITakerPanel for the "FXSWAP" security type on top of the plugin control. Every
    /// quote, amount and date it manages lives in order.NoSides[0], so nearly every method assumes
    /// order is set and holds at least one side. btn1 and btn2 change meaning through their
    /// InquiryOrderAction as the inquiry moves between submit, quote, accept and print states.
    /// </summary>
    public class TCSwapUI : Brivalin.Plugin.Imp.IPluginDevImpl, ITakerPanel
    {

        /// <summary>
        /// Each flag is set when the matching quote part is missing: the plain pair covers spot,
        /// Fwd covers near points and Fwd2 covers far points. While any flag needed by the current
        /// side is up, setLablePrice shows "NA", the amount handlers write zero counterparts
        /// instead of converting, and btn1 refuses every action. getNewSpot, getNearNewPoint and
        /// getFarNewPoint reset and set them; cal seeds them from the MK fields.
        /// </summary>
        bool isBidNAN = false;
        bool isAskNAN = false;
        bool isBidFwdNAN = false;
        bool isAskFwdNAN = false;
        bool isBidFwdNAN2 = false;
        bool isAskFwdNAN2 = false;

        /// <summary>
        /// Decimal counts fetched per pair by getDPS. SpotDps rounds spot rates and FwdPointDps
        /// rounds forward points. FwdToAllinDps gives the divisor 10^n that turns points into rate
        /// units, and PointToSpotDps gives the divisor applied to the spot volume margin.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        private int FwdToAllinDps;

        private int PointToSpotDps;

        /// <summary>
        /// Unit multiplier from IYGPair.GetQuotation. Conversions divide by it going from the first
        /// currency to the second and multiply by it going back, so with Quotation 100 a rate of
        /// 6.45 on 1,000 units gives 64.5.
        /// </summary>
        private int Quotation;



        /// <summary>
        /// Composite format strings built from the decimal counts: SpotDps 4 gives "{0:N4}". They
        /// are used with string.Format for the spot and point labels, where a null value formats as
        /// empty text.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;

        /// <summary>
        /// Margin-adjusted rates that are displayed and priced: spot plus volume margin, and points
        /// plus forward spread, each rounded. They are kept apart from the raw MK values stored on
        /// the order side. Null means no quote; the 2 suffix marks the far leg.
        /// </summary>
        private decimal? BidSpot;
        private decimal? AskSpot;
        private decimal? BidForwardPoint;
        private decimal? AskForwardPoint;
        private decimal? BidForwardPoint2;
        private decimal? AskForwardPoint2;

        private string pair;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelNear1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.RadioButton radioSell;
        private System.Windows.Forms.RadioButton radioBuy;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPair;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxNear;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxFar;
        private InputBox inputAmount1Near;
        private InputBox inputAmount1Far;
        private DevExpress.XtraEditors.LabelControl labelPrice1;
        private DevExpress.XtraEditors.LabelControl labelPrice1a;
        private DevExpress.XtraEditors.LabelControl labelPrice1b;
        private DevExpress.XtraEditors.LabelControl labelPrice2;
        private DevExpress.XtraEditors.LabelControl labelPrice2a;
        private MdtInputDateEx InputDate1;
        private MdtInputDateEx InputDate2;
        private DevExpress.XtraEditors.LabelControl labelMargin;
        private DevExpress.XtraEditors.LabelControl labelFar1;
        private DevExpress.XtraEditors.LabelControl labelPrice2b;
        private DevExpress.XtraEditors.CheckEdit checkEven;
        private DevExpress.XtraEditors.LabelControl labelNear2;
        private DevExpress.XtraEditors.LabelControl labelFar2;
        private InputBox inputAmount2Near;
        private InputBox inputAmount2Far;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private MyBtn2 btn1;
        private MyBtn2 btn2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless delegate used by the InvokeRequired pattern to re-run a method on the UI
        /// thread through Invoke.
        /// </summary>
        private delegate void Simple();


        /// <summary>
        /// Host-assigned services. They must all be in place before InquiryOrder is set, because
        /// cal reaches them through loadData, setValueDateDic, getDPS and the price fetches.
        /// </summary>
        public IExtPrice IExtPrice { get; set; }
        public ICalender ICalender { get; set; }
        public IYGTerm IYGTerm { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public IYGCurrency IYGCurrency { get; set; }
        private IFXCDealBLLService iFXCDealBLLService;
        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { this.iFXCDealBLLService = value; }
        }

        /// <summary>
        /// Fixed security type string that identifies this panel to the host.
        /// </summary>
        public string SecurityType
        {
            get
            {
                return "FXSWAP";
            }
        }

        /// <summary>
        /// symbolList holds every permitted pair from the cache. ly is the subset offered in
        /// comboBoxPair after loadData drops pairs that contain a listed currency. ycList holds
        /// currencies whose Nodecimal sets the amount precision in SetPrecision.
        /// </summary>
        List<YgSymbolRt> symbolList = new List<YgSymbolRt>();//货币对集合
        List<YgSymbolRt> ly = new List<YgSymbolRt>();
        private List<YgTerm> yt = new List<YgTerm>();
        List<YgCurrency> ycList = new List<YgCurrency>();//币种集合
        /// <summary>
        /// Map tenor short names to value dates in "yyyy/MM/dd" form and are rebuilt by
        /// setValueDateDic for the current pair. ValueDateDic feeds both tenor combos and every
        /// SPOT lookup. ValueDateDicSpec keeps the TN, ON and SN dates, which are not offered for
        /// selection but are needed to price TOD, TOM and 1D.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        Dictionary<string, string> ValueDateDicSpec = new Dictionary<string, string>();
        /// <summary>
        /// Localized caption lookups; the constructor copies their display text onto the static
        /// labels and the two direction radios.
        /// </summary>
        LanguageObject LO1 = new LanguageObject("Properties", "买卖方向:");
        LanguageObject LO2 = new LanguageObject("Properties", "成交汇率:");
        LanguageObject LO3 = new LanguageObject("Properties", "近端:");
        LanguageObject LO4 = new LanguageObject("Properties", "备注:");
        LanguageObject LO5 = new LanguageObject("Properties", "货币对:");
        LanguageObject LO6 = new LanguageObject("Properties", "远端:");
        LanguageObject LO7 = new LanguageObject("Properties", "买/卖");
        LanguageObject LO8 = new LanguageObject("Properties", "卖/买");

        /// <summary>
        /// Builds the controls, hooks Load and skin changes, and calls the skin handler once
        /// directly so the current skin is applied without waiting for a StyleChanged event.
        /// </summary>
        public TCSwapUI()
        {
            InitializeComponent();
            this.Load += TCSwapUI_Load;


            ((UserLookAndFeel)LookAndFeel).StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            LookAndFeel_StyleChanged(null, null);


            // Captions are replaced only when LO1's display text equals its Chinese default. Any
            // other result leaves the captions loaded from resources in InitializeComponent.
            if (!string.IsNullOrEmpty(LO1.DisplayCaption))
            {
                if (LO1.DisplayCaption.Equals("买卖方向:"))
                {
                    labelControl1.Text = LO1.DisplayCaption;
                    labelControl12.Text = LO2.DisplayCaption;
                    labelControl2.Text = LO3.DisplayCaption;
                    labelControl3.Text = LO4.DisplayCaption;
                    labelControl4.Text = LO5.DisplayCaption;
                    labelControl8.Text = LO6.DisplayCaption;
                    radioBuy.Text = LO7.DisplayCaption;
                    radioSell.Text = LO8.DisplayCaption;
                }
            }

            // AutoHeight is turned off so the fixed 22-pixel height takes effect on the date
            // editors; the amount boxes get the same height.
            InputDate1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            InputDate2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            InputDate1.Properties.AutoHeight = false;
            InputDate1.Height = 22;
            InputDate2.Properties.AutoHeight = false;
            InputDate2.Height = 22;

            inputAmount1Near.Height = 22;
            inputAmount1Far.Height = 22;
            inputAmount2Near.Height = 22;
            inputAmount2Far.Height = 22;

            // Each input gets an empty ContextMenu in place of its default right-click menu, so
            // right-clicking shows no items.
            InputDate1.ContextMenu = new ContextMenu();
            InputDate2.ContextMenu = new ContextMenu();
            inputAmount1Near.ContextMenu = new System.Windows.Forms.ContextMenu();
            inputAmount1Far.ContextMenu = new System.Windows.Forms.ContextMenu();
            inputAmount2Near.ContextMenu = new System.Windows.Forms.ContextMenu();
            inputAmount2Far.ContextMenu = new System.Windows.Forms.ContextMenu();
        }

        /// <summary>
        /// Hides the second price block on load and shows the margin placeholder; setLablePrice1
        /// keeps that block hidden later.
        /// </summary>
        private void TCSwapUI_Load(object sender, EventArgs e)
        {
            labelPrice2.Visible = false;
            labelPrice2a.Visible = false;
            labelPrice2b.Visible = false;
            labelMargin.Text = "— —";
        }

        /// <summary>
        /// Dark skins get a transparent title background and others a fixed green one. The amount
        /// boxes are recoloured as well, because inputAmountColor also depends on the active skin.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (((UserLookAndFeel)LookAndFeel).ActiveSkinName.EndsWith("Dark"))
            {
                labelTitle.Appearance.BackColor = Color.Transparent;
            }
            else
            {

                labelTitle.Appearance.BackColor = Color.FromArgb(69, 189, 108);
            }
            inputAmountColor();
        }

        /// <summary>
        /// Host callbacks, each returning a CheckResult. The panel moves to its next button state
        /// only when the result Code is "0000". Exercised and Expiry are declared to satisfy the
        /// interface.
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
        /// <summary>
        /// On a "TimeOut" change, the pending quote is rejected through the Reject callback. If
        /// that succeeds, both buttons offer Withdraw and Close and the price area is redrawn;
        /// other change types do nothing.
        /// </summary>
        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {

            //询价超时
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

                    setLablePrice();
                    labelPriceColor();

                }
            }





        }
        public void OnHold(IInquiryOrder inquiryOrder)
        {

        }


        /// <summary>
        /// Redraws prices and leaves btn1 as Withdraw and btn2 as Close, the same state a
        /// successful Reject produces.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            setLablePrice();
            labelPriceColor();
            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }
        /// <summary>
        /// Handles a dealer quote that has arrived in order.NoSides[0]. The spot margin is scaled
        /// by 10^PointToSpotDps before it is added: with PointToSpotDps 4, a BidVolumeMargin of 12
        /// becomes 0.0012, so a BidSpot of 6.4500 displays as 6.4512. Forward spreads are already
        /// in point units and are added directly. A rate the quote leaves unset keeps its previous
        /// field value.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            // Math.Pow returns a double; passing it through ToString and decimal.Parse yields a
            // decimal power of ten such as 10000.
            decimal pointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            NoSideSwap noSides = order.NoSides[0];
            if (noSides.BidSpot.HasValue)
                BidSpot = noSides.BidSpot + noSides.BidVolumeMargin / pointToSpot;

            if (noSides.AskSpot.HasValue)
                AskSpot = noSides.AskSpot + noSides.AskVolumeMargin / pointToSpot;

            if (noSides.BidForwardPoint.HasValue)
                BidForwardPoint = noSides.BidForwardPoint + noSides.BidFwdSpread;

            if (noSides.AskForwardPoint.HasValue)
                AskForwardPoint = noSides.AskForwardPoint + noSides.AskFwdSpread;

            if (noSides.BidForwardPoint2.HasValue)
                BidForwardPoint2 = noSides.BidForwardPoint2 + noSides.BidFwdSpread2;

            if (noSides.AskForwardPoint2.HasValue)
                AskForwardPoint2 = noSides.AskForwardPoint2 + noSides.AskFwdSpread2;

            // Copies the quoted raw rates into the MK fields so that submitSend restores these
            // values on a later submit; the quoted fields themselves are left as received.
            noSides.MKBidSpot = noSides.BidSpot;
            noSides.MKAskSpot = noSides.AskSpot;
            noSides.MKAskForwardPoint = noSides.AskForwardPoint;
            noSides.MKBidForwardPoint = noSides.BidForwardPoint;
            noSides.MKAskForwardPoint2 = noSides.AskForwardPoint2;
            noSides.MKBidForwardPoint2 = noSides.BidForwardPoint2;

            // Switches to the quote-response state. btn1 accepts and btn2 rejects, the title and
            // price labels show the quote, the four amounts are copied verbatim from the order,
            // and all inputs are locked.
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Accept;
            btn2.InquiryOrderAction = InquiryOrderAction.Reject;
            changeTitle();
            setLablePrice1();
            setAmount2();
            SetEnable(false);

        }
        /// <summary>
        /// Returns the panel to its editable starting state, with btn1 as Submit and btn2 as Close.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {

            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            SetEnable(true);
        }
        /// <summary>
        /// 询价超时
        /// </summary>
        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {

            // Same reset as OnClose: editable inputs, with Submit and Close on the buttons.
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            SetEnable(true);
        }

        /// <summary>
        /// Locks the inputs and turns btn1 into Print, so a click opens the SwapCM confirmation for
        /// this order; both buttons are enabled.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {


            SetEnable(false);
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);
        }

        /// <summary>
        /// The single order this panel edits. The InquiryOrder getter creates it lazily with one
        /// empty NoSideSwap, and the setter replaces it.
        /// </summary>
        FXCSwapOrder order = null;
        /// <summary>
        /// The getter never returns null: it creates an FXCSwapOrder with one side when none
        /// exists. The setter keeps the value only if it is an FXCSwapOrder, so any other type
        /// leaves order null. cal runs only when the new order already has a Symbol.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {

                if (this.order == null)
                {
                    this.order = new FXCSwapOrder();
                    this.order.NoSides = new List<NoSideSwap>();
                    NoSideSwap noSideSwap = new NoSideSwap();
                    this.order.NoSides.Add(noSideSwap);
                }
                return order;
            }
            set
            {
                this.order = value as FXCSwapOrder;

                if (order != null)
                {
                    if (order.Symbol != null)
                    {
                        cal();
                    }
                }

            }


        }


        /// <summary>
        /// 检查输入合法性
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            // Returns true when the input is invalid and false when it may be submitted;
            // btn1_Click submits only on false. A leg passes the amount check when either
            // currency's amount is non-zero. So the near leg needs inputAmount1Near or
            // inputAmount2Near, and the far leg needs one of the far boxes.
            Boolean result = false;
            if ((ValidateAmount(inputAmount1Near) || ValidateAmount(inputAmount2Near)) &&
               (ValidateAmount(inputAmount1Far) || ValidateAmount(inputAmount2Far)))
            {


                if (!String.IsNullOrEmpty(InputDate1.Text) && !String.IsNullOrEmpty(InputDate2.Text))
                {

                    try
                    {
                        DateTime dt1 = DateTime.Parse(InputDate1.EditValue.ToString());
                        DateTime dt2 = DateTime.Parse(InputDate2.EditValue.ToString());
                        DateTime todayD = DateTimeEx.ServerTime.Date;

                        // A holiday on either date returns at once. The order check and the
                        // trade-date check below only set result and carry on, so both of their
                        // messages can appear for the same input.
                        if (CommonServer.IsHoliday(order.Symbol, InputDate1.EditValue.ToString()))
                        {
                            MsgBox.InfoMsgBox(this, "近端到期日不能是节假日");
                            return true;
                        }
                        if (CommonServer.IsHoliday(order.Symbol, InputDate2.EditValue.ToString()))
                        {
                            MsgBox.InfoMsgBox(this, "远端到期日不能是节假日");
                            return true;
                        }
                        // The near date must be strictly earlier than the far date, so equal dates
                        // fail. A near date before today's server date also fails.
                        if (DateTime.Compare(dt1, dt2) >= 0)
                        {
                            MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
                            result = true;
                        }

                        //近端交易期限应大于等于TradeDate
                        if (DateTime.Compare(dt1, todayD) < 0)
                        {
                            MsgBox.InfoMsgBox(this, "近端交易期限应大于等于TradeDate");
                            result = true;
                        }

                    }
                    catch (Exception ex)
                    {
                        // A date editor value that fails to parse, or an exception from the
                        // holiday lookup, is logged and reported as an incomplete or badly
                        // formatted date.
                        LogHelper.Warn("ValidateValues error:" + ex.Message);
                        MsgBox.InfoMsgBox(this, "请输入格式正确、完整的日期");
                        return true;
                    }
                }
                else
                {
                    MsgBox.InfoMsgBox(this, "请输入格式正确、完整的日期");
                    result = true;
                }

            }
            else
            {

                // Shown when either leg lacks a non-zero amount; the text passed is the literal
                // "9518".
                MsgBox.InfoMsgBox(this, "9518");
                result = true;
            }
            return result;
        }
        /// <summary>
        /// True only when the box has text and its EditValue parses to a non-zero decimal. A parse
        /// failure is logged and counts as false, as do "0" and an empty box.
        /// </summary>
        private bool ValidateAmount(InputBox inputBox)
        {
            Boolean result = false;
            try
            {
                result = !string.IsNullOrEmpty(inputBox.Text) && !decimal.Zero.Equals(decimal.Parse(inputBox.EditValue.ToString()));
            }
            catch (Exception)
            {

                LogHelper.Warn("ValidateAmount error:" + inputBox.EditValue.ToString());
            }
            return result;
        }


        /// <summary>
        /// Enables or disables every input in one place, marshalling to the UI thread through
        /// Invoke when needed. The far amount boxes stay disabled while checkEven is ticked, even
        /// when flag is true, because an even swap derives its far amounts from the near ones.
        /// </summary>
        public void SetEnable(bool flag)
        {

            if (InvokeRequired)
            {

                SimpleBool inputValue = new SimpleBool(SetEnable);
                Invoke(inputValue, new object[] { flag });
            }
            else
            {
                radioBuy.Enabled = flag;
                radioSell.Enabled = flag;
                comboBoxPair.Enabled = flag;
                comboBoxNear.Enabled = flag;
                comboBoxFar.Enabled = flag;
                InputDate1.Enabled = flag;
                InputDate2.Enabled = flag;

                inputAmount1Near.Enabled = flag;
                inputAmount1Far.Enabled = flag;
                inputAmount2Near.Enabled = flag;
                inputAmount2Far.Enabled = flag;
                if (checkEven.Checked)
                {
                    inputAmount1Far.Enabled = false;
                    inputAmount2Far.Enabled = false;

                }
                checkEven.Enabled = flag;

                textEdit1.Enabled = flag;


            }
        }
        public event ChangedStrDel ChangeTitle;
        /// <summary>
        /// Builds the header from side, first currency, near amount, second currency and both
        /// tenors. It sets labelTitle and passes the same text to ChangeTitle listeners. In
        /// language 1, with Side 1, "USD/CNY", an amount of 1000000 and tenors SPOT and 1M, it
        /// reads "I Buy/Sell 1000000 USD vs CNY @ SPOT/1M". The symbol must contain a '/'.
        /// </summary>
        private void changeTitle()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(changeTitle);
                this.Invoke(simple);
            }
            else
            {
                string title = "";
                if (m_language == 0)
                {
                    title = string.Format("{0} {2} {1} vs {3} @ {4}/{5}", order.NoSides[0].Side == 1 ? "我方买/卖" : "我方卖/买", order.Symbol.Split('/')[0], inputAmount1Near.EditValue.ToString(), order.Symbol.Split('/')[1], order.NoSides[0].NearDateTenor, order.NoSides[0].FarDateTenor);
                }
                else if (m_language == 1)
                {
                    title = string.Format("I {0} {2} {1} vs {3} @ {4}/{5}", order.NoSides[0].Side == 1 ? "Buy/Sell" : "Sell/Buy", order.Symbol.Split('/')[0], inputAmount1Near.EditValue.ToString(), order.Symbol.Split('/')[1], order.NoSides[0].NearDateTenor, order.NoSides[0].FarDateTenor);
                }
                labelTitle.Text = title;

                if (ChangeTitle != null)
                {
                    ChangeTitle(title);
                }
            }
        }

        public int OrderHeight { get; set; }

        public int OrderWidth { get; set; }

        /// <summary>
        /// The InquiryOrder getter always yields an order, so reads return that order's Symbol;
        /// writes store into pair.
        /// </summary>
        public virtual string Pair
        {

            get
            {
                String _pair = pair;
                if (InquiryOrder != null)
                {
                    _pair = InquiryOrder.Symbol;
                }
                return _pair;
            }
            set { pair = value; }

        }

        /// <summary>
        /// Clears the remark box and reruns the pair-change path. That path rebuilds the value
        /// dates for the selected pair and fetches fresh spot and points for both legs.
        /// </summary>
        public void RefreshPrice()
        {
            textEdit1.Clear();
            comboBoxPairClick();
        }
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


        public void OnNew(IInquiryOrder inquiryOrder)
        {
        }

        /// <summary>
        /// Only tips code "9523" is acted on; it puts the panel back into the editable Submit
        /// state.
        /// </summary>
        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
            if ("9523".Equals(tipsCode))
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
            }
        }


        /// <summary>
        /// Thread-safe toggles for the two action buttons, marshalled through Invoke when called
        /// off the UI thread.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool inputValue = new SimpleBool(setbtn1Enable);
                this.Invoke(inputValue, new object[] { flag });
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
                SimpleBool inputValue = new SimpleBool(setbtn2Enable);
                this.Invoke(inputValue, new object[] { flag });
            }
            else
            {
                btn2.Enabled = flag;
            }
        }

        /// <summary>
        /// list caches the short names returned by getNDFCurrency. loadData fetches them only while
        /// list is empty, so they are loaded once per panel and then reused.
        /// </summary>
        private bool canSelected = true;
        private List<YgCurrency> yc = new List<YgCurrency>();//币种集合
        private List<string> list = new List<string>();

        /// <summary>
        /// Reloads permitted pairs and rebuilds ly by adding each pair and removing it again when
        /// its symbol contains any cached short name; comboBoxPair then lists ly. Afterwards it
        /// rebuilds value dates and decimals for order.Symbol, resets the buttons to Submit and
        /// Close, and loads the currencies used by SetPrecision. order.Symbol must already be set,
        /// since setValueDateDic and getDPS read it.
        /// </summary>
        private void loadData()
        {

            symbolList = IYGSymbolRtCache.selectAllSymbolOfPerssion();

            if (!(list.Count > 0))
            {
                yc = this.IFXCDealBLLService.getNDFCurrency();

                foreach (var item in yc)
                    list.Add(item.Shortname);
            }

            ly.Clear();
            foreach (YgSymbolRt y in symbolList)
            {
                ly.Add(y);
                foreach (string s in list)
                {
                    // Contains matches substrings, so a short name such as "CNY" excludes every
                    // pair whose symbol includes it, on either side of the slash.
                    if (y.Symbol.Contains(s))
                    {
                        ly.Remove(y);
                        break;
                    }
                }
            }

            comboBoxPair.Properties.Items.Clear();
            comboBoxPair.Properties.Items.AddRange(ly.Select(po => po.Symbol).ToArray());
            setValueDateDic();
            getDPS();
            initBtn();
            ycList = IYGCurrency.GetCurrencys();
        }

        private void initBtn()
        {

            SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Rebuilds both tenor maps for order.Symbol and refills the near and far combos from
        /// ValueDateDic. TN, ON and SN go only to ValueDateDicSpec. Every date comes from
        /// ValueDate, so each term causes one calendar call.
        /// </summary>
        private void setValueDateDic()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(setValueDateDic);
                this.Invoke(simple);
            }
            else
            {
                ValueDateDic.Clear();
                ValueDateDicSpec.Clear();
                yt = IYGTerm.GetTerms();
                // When the terms have no SPOT entry, a computed SPOT date is added right after TOM
                // if TOM exists, otherwise right after TOD. If neither exists it is added before
                // any term.
                Boolean isHavePreSpot = true;
                string itemSpot = "";
                if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    isHavePreSpot = false;
                }
                if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    itemSpot = "TOM";
                }
                else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                {
                    itemSpot = "TOD";
                }
                else
                {
                    if (!isHavePreSpot)
                    {
                        string spotD = ValueDate(order.Symbol, "SPOT");
                        ValueDateDic.Add("SPOT", spotD);
                    }
                }

                foreach (YgTerm yTerm in yt)
                {
                    // ValueDateDic.Add and ValueDateDicSpec.Add throw when a short name repeats,
                    // so the terms must have unique short names.
                    if ((yTerm.Shortname == "TN" || yTerm.Shortname == "ON") || (yTerm.Shortname == "SN"))
                    {
                        string date = ValueDate(order.Symbol, yTerm.Shortname);
                        ValueDateDicSpec.Add(yTerm.Shortname, date);
                    }
                    else
                    {
                        string date = ValueDate(order.Symbol, yTerm.Shortname);
                        ValueDateDic.Add(yTerm.Shortname, date);

                        if (yTerm.Shortname == itemSpot)
                        {
                            if (!isHavePreSpot)
                            {
                                string spotD = ValueDate(order.Symbol, "SPOT");
                                ValueDateDic.Add("SPOT", spotD);
                            }
                        }

                    }

                }

                comboBoxNear.Properties.Items.Clear();
                comboBoxNear.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());
                comboBoxFar.Properties.Items.Clear();
                comboBoxFar.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());
            }
        }

        /// <summary>
        /// 获取保留小数位数
        /// </summary>
        private void getDPS()
        {
            // Decimal places, adjustment exponents and the quotation unit all come from IYGPair
            // for the current symbol, so this must run again whenever order.Symbol changes.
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
        /// Starts from today's server date, passed as the integer formed by its yyyyMMdd digits,
        /// and advances it through ICalender by the given tenor for the pair. The result comes back
        /// as "yyyy/MM/dd" in invariant culture.
        /// </summary>
        private String ValueDate(String pair, String period)
        {
            String returnString = "";
            String startDate = "";
            startDate = DateTimeEx.ServerTime.ToString("yyyyMMdd");
            returnString = ICalender.AdvanceDateSimple(pair, int.Parse(startDate), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return returnString;
        }

        /// <summary>
        /// 初始化界面值
        /// </summary>


        private void cal()
        {

            // Fills the panel from order after clearing OrdType. A deal-log order (IsFromDealLog
            // "Y") is only displayed: direction, even flag, tenors, dates, pair, prices and
            // amounts are shown, inputs are locked and btn1 becomes Print. Any other order reloads
            // pairs and value dates, and falls back to the first offered pair when its symbol is
            // not offered. It then seeds the NA flags from the MK quotes and fills default tenors,
            // even flag and deal currency before drawing.
            NoSideSwap noSide = order.NoSides[0];
            order.OrdType = null;
            if (order.IsFromDealLog == "Y")
            {

                getDPS();

                if (noSide.Side == 1)
                    this.radioBuy.Checked = true;
                else
                    this.radioSell.Checked = true;

                checkEven.Checked = noSide.EvenSwap == "Y" ? true : false;

                // All four guards stay raised while tenors and dates are written, so the combo and
                // date handlers neither reprice nor resave the side during the fill. They are
                // lowered once both legs are written.
                isNear = true;
                isFar = true;
                isDate1 = true;
                isDate2 = true;
                comboBoxFar.Text = noSide.FarDateTenor;
                // NearDate and FarDate are stored as "yyyyMMdd" and shown as "yyyy/MM/dd";
                // ParseExact throws on any other stored form.
                InputDate2.Text = DateTime.ParseExact(noSide.FarDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                comboBoxNear.Text = noSide.NearDateTenor;
                InputDate1.Text = DateTime.ParseExact(noSide.NearDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                isNear = false;
                isFar = false;
                isDate1 = false;
                isDate2 = false;

                comboBoxPair.Text = order.Symbol;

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
                //重新询价或者是可以选择产品时重新加载货币对。
                loadData();
                // When order.Symbol is not among the offered pairs, the first offered pair
                // replaces it. With no offered pairs the symbol is left as it is.
                Boolean isDef = true;
                foreach (YgSymbolRt s in ly)
                {
                    if (order.Symbol == s.Symbol)
                    {
                        isDef = false;
                        break;
                    }
                }
                if (isDef)
                {
                    if (ly != null && ly.Count > 0)
                        order.Symbol = ly[0].Symbol;
                }




                isBidNAN = false;
                isAskNAN = false;
                isBidFwdNAN = false;
                isAskFwdNAN = false;
                isAskFwdNAN2 = false;
                isBidFwdNAN2 = false;

                // The NA flags are taken from the stored MK quotes rather than from a fresh fetch.
                // An order without stored quotes therefore starts as NA until a price fetch runs.
                if (!noSide.MKBidSpot.HasValue) isBidNAN = true;
                if (!noSide.MKAskSpot.HasValue) isAskNAN = true;
                if (!noSide.MKBidForwardPoint.HasValue) isBidFwdNAN = true;
                if (!noSide.MKAskForwardPoint2.HasValue) isAskFwdNAN2 = true;
                if (!noSide.MKAskForwardPoint.HasValue) isAskFwdNAN = true;
                if (!noSide.MKBidForwardPoint2.HasValue) isBidFwdNAN2 = true;

                // Missing legs default to SPOT near and 1M far. The dates are read from
                // ValueDateDic with the slashes removed to get "yyyyMMdd", so both keys must exist
                // in the map.
                if (String.IsNullOrEmpty(noSide.NearDate) || String.IsNullOrEmpty(noSide.NearDateTenor))
                {
                    noSide.NearDateTenor = "SPOT";
                    noSide.NearDate = ValueDateDic["SPOT"].Replace("/", "");
                }
                if (String.IsNullOrEmpty(noSide.FarDate) || String.IsNullOrEmpty(noSide.FarDateTenor))
                {
                    noSide.FarDateTenor = "1M";
                    noSide.FarDate = ValueDateDic["1M"].Replace("/", "");
                }

                // An unset EvenSwap defaults to "Y". An unset DealCCY defaults to "1", the value
                // the first-currency amount handlers write, so amounts start out dealt in the
                // pair's first currency.
                if (String.IsNullOrEmpty(noSide.EvenSwap))
                {
                    noSide.EvenSwap = "Y";
                }
                if (String.IsNullOrEmpty(noSide.DealCCY))
                {
                    noSide.DealCCY = "1";
                }
                if (noSide.Side == 1)
                {
                    this.radioBuy.Checked = true;
                }
                else
                {
                    this.radioSell.Checked = true;
                }
                isDate1 = true;
                isDate2 = true;
                isFar = true;
                isNear = true;
                this.comboBoxNear.Text = noSide.NearDateTenor;
                this.comboBoxFar.Text = noSide.FarDateTenor;
                this.InputDate1.Text = DateTime.ParseExact(noSide.NearDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                this.InputDate2.Text = DateTime.ParseExact(noSide.FarDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                isDate1 = false;
                isDate2 = false;
                isFar = false;
                isNear = false;
                this.comboBoxPair.Text = order.Symbol;
                bool check = noSide.EvenSwap == "Y" ? true : false;
                this.checkEven.Checked = check;
                // SetEnable already ran inside loadData, before the even flag was restored here.
                // So the far boxes are switched again to match the flag just set.
                if (check)
                {
                    inputAmount1Far.Enabled = false;
                    inputAmount2Far.Enabled = false;
                }
                else
                {
                    inputAmount1Far.Enabled = true;
                    inputAmount2Far.Enabled = true;
                }

                setLablePrice();
                lableSidePair();


                setAmount();

                labelPriceColor();
                lableMargin();
                inputAmountColor();
            }

        }

        /// <summary>
        /// Writes only the dealt currency's stored near and far amounts into their boxes. The
        /// amount handlers those writes raise then derive the other currency's boxes from the
        /// current rates.
        /// </summary>
        private void setAmount()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(setAmount);
                this.Invoke(simple);
            }
            else
            {
                NoSideSwap noside = order.NoSides[0];

                if (noside.DealCCY == "2")
                {
                    inputAmount2Near.Text = noside.NearAmount2.ToString();
                    inputAmount2Far.Text = noside.FarAmount2.ToString();
                }
                else
                {
                    inputAmount1Near.Text = noside.NearAmount1.ToString();
                    inputAmount1Far.Text = noside.FarAmount1.ToString();
                }

            }
        }

        /// <summary>
        /// Copies all four stored amounts verbatim with every amount guard raised, so no handler
        /// recalculates them from current rates; OnNewPrice uses this to show the quoted amounts.
        /// </summary>
        private void setAmount2()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(setAmount2);
                this.Invoke(simple);
            }
            else
            {
                isEditAmount1Near = true;
                isEditAmount2Near = true;
                isEditAmount1Far = true;
                isEditAmount2Far = true;
                NoSideSwap noside = order.NoSides[0];
                inputAmount1Near.Text = noside.NearAmount1.ToString();
                inputAmount2Near.Text = noside.NearAmount2.ToString();
                inputAmount1Far.Text = noside.FarAmount1.ToString();
                inputAmount2Far.Text = noside.FarAmount2.ToString();
                isEditAmount1Near = false;
                isEditAmount2Near = false;
                isEditAmount1Far = false;
                isEditAmount2Far = false;
            }
        }

        /// <summary>
        /// Recomputes all four amounts from the near/far rates shown in labelPrice1, keeping the
        /// dealt currency's amounts and deriving the other currency's. With labelPrice1
        /// "6.451200/6.466000", Quotation 1 and 1,000,000 in inputAmount1Near, the near
        /// second-currency amount is 6,451,200. An "NA" label gives 0, and when any box is empty
        /// all four are written as 0.
        /// </summary>
        private void setAmount1()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(setAmount1);
                this.Invoke(simple);
            }
            else
            {
                decimal amount1n = 0;
                decimal amount1f = 0;
                decimal amount2n = 0;
                decimal amount2f = 0;
                NoSideSwap noside = order.NoSides[0];
                if (!string.IsNullOrEmpty(inputAmount1Near.Text) && !string.IsNullOrEmpty(inputAmount2Near.Text) && !string.IsNullOrEmpty(inputAmount1Far.Text) && !string.IsNullOrEmpty(inputAmount2Far.Text))
                {
                    if (noside.DealCCY == "1")
                    {
                        amount1n = decimal.Parse(inputAmount1Near.EditValue.ToString());
                        // Both direction branches apply the same formula; the side is already
                        // reflected in which rates setLablePrice put into the label.
                        amount2n = radioBuy.Checked ? labelPrice1.Text == "NA" ? 0 : decimal.Parse(labelPrice1.Text.Split('/')[0]) * decimal.Parse(inputAmount1Near.EditValue.ToString()) / Quotation : labelPrice1.Text == "NA" ? 0 : decimal.Parse(inputAmount1Near.EditValue.ToString()) * decimal.Parse(labelPrice1.Text.Split('/')[0]) / Quotation;
                        amount1f = decimal.Parse(inputAmount1Far.EditValue.ToString());
                        amount2f = radioBuy.Checked ? labelPrice1.Text == "NA" ? 0 : decimal.Parse(labelPrice1.Text.Split('/')[1]) * decimal.Parse(inputAmount1Far.EditValue.ToString()) / Quotation : labelPrice1.Text == "NA" ? 0 : decimal.Parse(inputAmount1Far.EditValue.ToString()) * decimal.Parse(labelPrice1.Text.Split('/')[1]) / Quotation;
                    }
                    else
                    {

                        amount2n = decimal.Parse(inputAmount2Near.EditValue.ToString());
                        amount1n = radioBuy.Checked ? labelPrice1.Text == "NA" ? 0 : decimal.Parse(inputAmount2Near.EditValue.ToString()) / decimal.Parse(labelPrice1.Text.Split('/')[0]) * Quotation : labelPrice1.Text == "NA" ? 0 : decimal.Parse(inputAmount2Near.EditValue.ToString()) / decimal.Parse(labelPrice1.Text.Split('/')[0]) * Quotation;

                        amount2f = decimal.Parse(inputAmount2Far.EditValue.ToString());

                        amount1f = radioBuy.Checked ? labelPrice1.Text == "NA" ? 0 : decimal.Parse(inputAmount2Far.EditValue.ToString()) / decimal.Parse(labelPrice1.Text.Split('/')[1]) * Quotation : labelPrice1.Text == "NA" ? 0 : decimal.Parse(inputAmount2Far.EditValue.ToString()) / decimal.Parse(labelPrice1.Text.Split('/')[1]) * Quotation;
                    }
                }

                // The guards are raised so that writing the boxes does not trigger the per-box
                // conversion handlers.
                isEditAmount1Near = true;
                isEditAmount2Near = true;
                isEditAmount1Far = true;
                isEditAmount2Far = true;
                inputAmount1Near.Text = amount1n.ToString();
                inputAmount2Near.Text = amount2n.ToString();
                inputAmount1Far.Text = amount1f.ToString();
                inputAmount2Far.Text = amount2f.ToString();
                isEditAmount1Near = false;
                isEditAmount2Near = false;
                isEditAmount1Far = false;
                isEditAmount2Far = false;
            }
        }
        /// <summary>
        /// 设置标签报价
        /// </summary>
        private void setLablePrice()
        {
            // Shows the side's near/far all-in rates in labelPrice1, the spot in labelPrice1a and
            // the near/far points in labelPrice1b. Side 2 pairs BidPrice with AskPrice2; any other
            // side pairs AskPrice with BidPrice2. Rates are formatted with SpotDps+FwdPointDps
            // decimals, so 4+2 gives "N6".
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(setLablePrice);
                this.Invoke(simple);
            }
            else
            {

                NoSideSwap noSides = order.NoSides[0];

                if (noSides.Side == 2)
                {

                    // If any quote part this side needs is missing, the block collapses to a
                    // single 58-pixel row with a larger "NA" and empty detail labels. The two-row
                    // 35/23 layout comes back once all parts are present.
                    if (isBidNAN || isBidFwdNAN || isAskFwdNAN2)
                    {
                        tableLayoutPanel5.RowStyles[0].Height = 58;
                        tableLayoutPanel5.RowStyles[1].Height = 0;
                        labelPrice1.Appearance.Font = new Font("微软雅黑", 21F, FontStyle.Bold);
                        labelPrice1.Text = "NA";
                        labelPrice1a.Text = "";
                        labelPrice1b.Text = "";
                    }
                    else
                    {
                        tableLayoutPanel5.RowStyles[0].Height = 35;
                        tableLayoutPanel5.RowStyles[1].Height = 23;
                        labelPrice1.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
                        labelPrice1.Text = noSides.BidPrice.Value.ToString("N" + (SpotDps + FwdPointDps).ToString()) + "/" + noSides.AskPrice2.Value.ToString("N" + (SpotDps + FwdPointDps).ToString());
                        labelPrice1a.Text = string.Format(spotDps, BidSpot);
                        labelPrice1b.Text = string.Format(fwdPointDps, BidForwardPoint) + "/" + string.Format(fwdPointDps, AskForwardPoint2);
                    }


                }
                else
                {

                    if (isAskNAN || isAskFwdNAN || isBidFwdNAN2)
                    {
                        tableLayoutPanel5.RowStyles[0].Height = 58;
                        tableLayoutPanel5.RowStyles[1].Height = 0;
                        labelPrice1.Appearance.Font = new Font("微软雅黑", 21F, FontStyle.Bold);
                        labelPrice1.Text = "NA";
                        labelPrice1a.Text = "";
                        labelPrice1b.Text = "";
                    }
                    else
                    {

                        tableLayoutPanel5.RowStyles[0].Height = 35;
                        tableLayoutPanel5.RowStyles[1].Height = 23;
                        labelPrice1.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
                        labelPrice1.Text = noSides.AskPrice.Value.ToString("N" + (SpotDps + FwdPointDps).ToString()) + "/" + noSides.BidPrice2.Value.ToString("N" + (SpotDps + FwdPointDps).ToString());
                        labelPrice1a.Text = string.Format(spotDps, AskSpot);
                        labelPrice1b.Text = string.Format(fwdPointDps, AskForwardPoint) + "/" + string.Format(fwdPointDps, BidForwardPoint2);
                    }

                }

            }
        }
        /// <summary>
        /// Same labels as the quoted branch of setLablePrice but without NA checks, so the side's
        /// two all-in rates must have values when it runs; it is used right after a dealer quote.
        /// It also resets both price blocks to two rows, keeps the second block hidden and clears
        /// the label backgrounds.
        /// </summary>
        private void setLablePrice1()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(setLablePrice1);
                this.Invoke(simple);
            }
            else
            {
                tableLayoutPanel4.RowStyles[0].Height = 35;
                tableLayoutPanel4.RowStyles[1].Height = 23;
                tableLayoutPanel5.RowStyles[0].Height = 35;
                tableLayoutPanel5.RowStyles[1].Height = 23;
                labelPrice1.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
                labelPrice2.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
                NoSideSwap noSides = order.NoSides[0];

                labelPrice1.Text = noSides.Side != 1 ? noSides.BidPrice.Value.ToString("N" + (SpotDps + FwdPointDps).ToString()) + "/" + noSides.AskPrice2.Value.ToString("N" + (SpotDps + FwdPointDps).ToString()) : noSides.AskPrice.Value.ToString("N" + (SpotDps + FwdPointDps).ToString()) + "/" + noSides.BidPrice2.Value.ToString("N" + (SpotDps + FwdPointDps).ToString());
                labelPrice1a.Text = noSides.Side == 1 ? string.Format(spotDps, AskSpot) : string.Format(spotDps, BidSpot);
                labelPrice1b.Text = noSides.Side == 1 ? string.Format(fwdPointDps, AskForwardPoint) + "/" + string.Format(fwdPointDps, BidForwardPoint2) : string.Format(fwdPointDps, BidForwardPoint) + "/" + string.Format(fwdPointDps, AskForwardPoint2);


                labelPrice2.Visible = false;
                labelPrice2a.Visible = false;
                labelPrice2b.Visible = false;
                labelPrice1.Appearance.BackColor = Color.Transparent;
                labelPrice1a.Appearance.BackColor = Color.Transparent;
                labelPrice1b.Appearance.BackColor = Color.Transparent;
            }
        }
        /// <summary>
        /// 设置标签交易方向货币对
        /// </summary>
        private void lableSidePair()
        {
            // Labels each amount box with the direction for that leg: the near first currency
            // follows the Buy radio, and the far leg reverses it. For "USD/CNY" with Buy checked
            // in language 1, the labels read "I Buy USD:", "I Sell CNY:", "I Sell USD:" and "I Buy
            // CNY:". It ends by matching the box precision to the two currencies.
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(lableSidePair);
                this.Invoke(simple);
            }
            else
            {

                NoSideSwap noSides = order.NoSides[0];
                if (m_language == 0)
                {
                    labelNear1.Text = (radioBuy.Checked ? "买入 " : "卖出 ") + order.Symbol.Split('/')[0] + ":";
                    labelNear2.Text = (radioSell.Checked ? "买入 " : "卖出 ") + order.Symbol.Split('/')[1] + ":";
                    labelFar1.Text = (radioSell.Checked ? "买入 " : "卖出 ") + order.Symbol.Split('/')[0] + ":";
                    labelFar2.Text = (radioBuy.Checked ? "买入 " : "卖出 ") + order.Symbol.Split('/')[1] + ":";
                }
                else if (m_language == 1)
                {
                    labelNear1.Text = "I " + (radioBuy.Checked ? "Buy " : "Sell ") + order.Symbol.Split('/')[0] + ":";
                    labelNear2.Text = "I " + (radioSell.Checked ? "Buy " : "Sell ") + order.Symbol.Split('/')[1] + ":";
                    labelFar1.Text = "I " + (radioSell.Checked ? "Buy " : "Sell ") + order.Symbol.Split('/')[0] + ":";
                    labelFar2.Text = "I " + (radioBuy.Checked ? "Buy " : "Sell ") + order.Symbol.Split('/')[1] + ":";
                }
                SetPrecision(order.Symbol.Split('/')[0], order.Symbol.Split('/')[1]);
            }

        }
        /// <summary>
        /// 0 for Chinese and 1 for any other language. The value is fixed when the panel is created
        /// and picks the title and side-label text.
        /// </summary>
        int m_language = EnvDef.CurrentLanguageType == LanguageType.Chinese ? 0 : 1;
        /// <summary>
        /// Raised while SetPrecision runs, so the amount handlers ignore edit events raised in the
        /// meantime.
        /// </summary>
        bool isPrecisionChange = false;
        /// <summary>
        /// Resets all four boxes to 2 decimals, then applies each currency's Nodecimal from ycList
        /// to that currency's near and far boxes, using 2 when Nodecimal is unset. An empty code,
        /// or one absent from ycList, keeps 2.
        /// </summary>
        private void SetPrecision(String ccy1, String ccy2)
        {
            isPrecisionChange = true;
            inputAmount1Near.Precision = 2;
            inputAmount2Near.Precision = 2;
            inputAmount1Far.Precision = 2;
            inputAmount2Far.Precision = 2;
            if (!String.IsNullOrEmpty(ccy1) && !String.IsNullOrEmpty(ccy2))
            {

                foreach (var item in ycList)
                {

                    if (ccy1 == item.Shortname)
                    {
                        inputAmount1Near.Precision = item.Nodecimal.HasValue ? (uint)(item.Nodecimal.Value) : 2;
                        inputAmount1Far.Precision = item.Nodecimal.HasValue ? (uint)(item.Nodecimal.Value) : 2;
                    }
                    if (ccy2 == item.Shortname)
                    {
                        inputAmount2Near.Precision = item.Nodecimal.HasValue ? (uint)(item.Nodecimal.Value) : 2;
                        inputAmount2Far.Precision = item.Nodecimal.HasValue ? (uint)(item.Nodecimal.Value) : 2;
                    }
                }
            }
            isPrecisionChange = false;
        }
        /// <summary>
        /// True when the first currency is the dealt one under a dark skin. The black-theme Paint
        /// handlers pass it to the first-currency boxes and its negation to the second-currency
        /// boxes.
        /// </summary>
        bool isShow = false;
        /// <summary>
        /// Gives the dealt currency's boxes cyan text and the other currency's boxes plain text:
        /// white on black for dark skins, black on white otherwise. It returns early until an order
        /// exists, which covers the call made during construction.
        /// </summary>
        private void inputAmountColor()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(inputAmountColor);
                this.Invoke(simple);
            }
            else
            {
                if (this.order == null)
                    return;
                NoSideSwap noSides = order.NoSides[0];
                if (((UserLookAndFeel)LookAndFeel).ActiveSkinName.EndsWith("Dark"))
                {

                    inputAmount1Near.Properties.Appearance.BackColor = Color.Black;
                    inputAmount2Near.Properties.Appearance.BackColor = Color.Black;
                    inputAmount1Far.Properties.Appearance.BackColor = Color.Black;
                    inputAmount2Far.Properties.Appearance.BackColor = Color.Black;
                    if (noSides.DealCCY == "1")
                    {
                        inputAmount2Near.Properties.Appearance.ForeColor = Color.White;
                        inputAmount1Near.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        inputAmount2Far.Properties.Appearance.ForeColor = Color.White;
                        inputAmount1Far.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        isShow = true;

                    }
                    else
                    {
                        inputAmount1Near.Properties.Appearance.ForeColor = Color.White;
                        inputAmount2Near.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        inputAmount1Far.Properties.Appearance.ForeColor = Color.White;
                        inputAmount2Far.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        isShow = false;
                    }
                }
                else
                {

                    inputAmount1Near.Properties.Appearance.BackColor = Color.White;
                    inputAmount2Near.Properties.Appearance.BackColor = Color.White;
                    inputAmount1Far.Properties.Appearance.BackColor = Color.White;
                    inputAmount2Far.Properties.Appearance.BackColor = Color.White;
                    if (noSides.DealCCY == "1")
                    {
                        inputAmount1Near.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        inputAmount2Near.Properties.Appearance.ForeColor = Color.Black;
                        inputAmount1Far.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        inputAmount2Far.Properties.Appearance.ForeColor = Color.Black;
                    }
                    else
                    {
                        inputAmount1Near.Properties.Appearance.ForeColor = Color.Black;
                        inputAmount2Near.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        inputAmount1Far.Properties.Appearance.ForeColor = Color.Black;
                        inputAmount2Far.Properties.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                    }
                }
            }

        }
        /// <summary>
        /// Resets the price labels to a transparent background, replacing the green set in
        /// InitializeComponent.
        /// </summary>
        private void labelPriceColor()
        {
            NoSideSwap noSides = order.NoSides[0];

            labelPrice1.Appearance.BackColor = Color.Transparent;
            labelPrice1a.Appearance.BackColor = Color.Transparent;
            labelPrice1b.Appearance.BackColor = Color.Transparent;


        }

        /// <summary>
        /// Always shows the placeholder "— —". The Leave handlers and several refresh paths call
        /// it.
        /// </summary>
        private void lableMargin()
        {

            if (this.InvokeRequired)
            {
                Simple simple = new Simple(lableMargin);
                this.Invoke(simple);
            }
            else
            {
                labelMargin.Text = "— —";

            }
        }

        /// <summary>
        /// Wired to both radios, so it runs for the one being unchecked and again for the one being
        /// checked. Both runs read radioBuy, giving Side 1 for buy/sell and 2 for sell/buy. Labels,
        /// rates and amounts are redrawn for the new side from existing quotes, without a refetch.
        /// </summary>
        private void radioBuySell_CheckedChanged(object sender, EventArgs e)
        {
            NoSideSwap noSides = order.NoSides[0];
            if (radioBuy.Checked)
            {

                noSides.Side = 1;

            }
            else
            {

                noSides.Side = 2;
            }


            setLablePrice();

            lableSidePair();
            setAmount1();
            labelPriceColor();
            changeTitle();
        }
        /// <summary>
        /// 货币对发生变化
        /// </summary>
        private void comboBoxPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxPairClick();
        }

        /// <summary>
        /// Switches the order to the pair shown in comboBoxPair, then reloads decimals, symbol id
        /// and value dates. Each leg whose tenor is not "Broken" takes the new pair's date for the
        /// tenor still selected in its combo; Broken legs keep their typed date. Labels, fresh
        /// quotes and the title follow. Single requires exactly one symbolList entry for the pair.
        /// </summary>
        private void comboBoxPairClick()
        {
            order.Symbol = comboBoxPair.Text;
            getDPS();
            order.NoSides[0].SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            setValueDateDic();


            if (!order.NoSides[0].NearDateTenor.Equals("Broken"))
            {
                if (ValueDateDic.ContainsKey(comboBoxNear.Text))
                {
                    // Guards keep the date and combo handlers quiet while the date is rewritten
                    // here; getNewPrice below reprices both legs anyway.
                    isNear = true;
                    isDate1 = true;
                    InputDate1.EditValue = DateTime.ParseExact(ValueDateDic[comboBoxNear.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                    order.NoSides[0].NearDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                    isNear = false;
                    isDate1 = false;
                }

            }
            if (!order.NoSides[0].FarDateTenor.Equals("Broken"))
            {

                if (ValueDateDic.ContainsKey(comboBoxFar.Text))
                {
                    isFar = true;
                    isDate2 = true;
                    InputDate2.EditValue = DateTime.ParseExact(ValueDateDic[comboBoxFar.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                    order.NoSides[0].FarDate = DateTime.Parse(InputDate2.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                    isFar = false;
                    isDate2 = false;
                }
            }


            lableSidePair();
            lableMargin();
            getNewPrice();
            changeTitle();
        }
        /// <summary>
        /// 近端远端金额是否相等
        /// </summary>
        private void checkEven_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking copies the dealt currency's near amount to its far box, locks both far boxes
            // and recomputes all amounts from the shown rates. Unticking only unlocks the far
            // boxes and stores "N", keeping the current far amounts.
            NoSideSwap noSides = order.NoSides[0];

            if (checkEven.Checked)
            {
                inputAmount1Far.Enabled = false;
                inputAmount2Far.Enabled = false;
                noSides.EvenSwap = "Y";
                if (noSides.DealCCY == "1")
                {
                    inputAmount1Far.EditValue = inputAmount1Near.EditValue.ToString();
                }
                else
                {
                    inputAmount2Far.EditValue = inputAmount2Near.EditValue.ToString();
                }
                setAmount1();
            }
            else
            {
                inputAmount1Far.Enabled = true;
                inputAmount2Far.Enabled = true;
                noSides.EvenSwap = "N";
            }
        }


        /// <summary>
        /// MK汇率保存
        /// </summary>
        private void submitSend()
        {
            // Restores the side's quote fields from the MK copies before Submit. The submitted
            // values are then the ones last stored by the fetch methods or by OnNewPrice.
            NoSideSwap noSides = order.NoSides[0];

            noSides.BidSpot = noSides.MKBidSpot;
            noSides.AskSpot = noSides.MKAskSpot;
            noSides.AskForwardPoint = noSides.MKAskForwardPoint;
            noSides.BidForwardPoint = noSides.MKBidForwardPoint;
            noSides.AskForwardPoint2 = noSides.MKAskForwardPoint2;
            noSides.BidForwardPoint2 = noSides.MKBidForwardPoint2;

        }

        /// <summary>
        /// 提交按钮
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            // Every btn1 action is refused while labelPrice1 shows "NA". Print opens the SwapCM
            // confirmation without touching the order. Any other action first runs setOrder so the
            // order matches the panel. Submit, Withdraw and Accept then call their host callbacks,
            // and the buttons move on only when the result code is "0000".
            if (labelPrice1.Text.Trim().Equals("NA"))
            {
                MsgBox.InfoMsgBox(this, "汇率NA，不允许提交");
            }
            else
            {
                if (InquiryOrderAction.Print == btn1.InquiryOrderAction)
                {
                    SwapCM f = new SwapCM();
                    f.InquiryOrder = InquiryOrder;
                    f.ShowDialog();
                    return;
                }

                CheckResult result = null;

                setOrder();
                switch (btn1.InquiryOrderAction)
                {
                    case InquiryOrderAction.Withdrawn:
                        return;
                    case InquiryOrderAction.Price:
                        break;
                    case InquiryOrderAction.Submit:

                        if (Submit != null)
                        {

                            // ValidateValues returns false for valid input; only then are the MK
                            // quotes restored and the order submitted.
                            if (!ValidateValues(false))
                            {
                                submitSend();
                                result = Submit(InquiryOrder);
                                if (result.Code == "0000")
                                {

                                    // A successful submit locks the inputs and turns btn1 into
                                    // Withdraw so the pending inquiry can be pulled back.
                                    SetEnable(false);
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
                                // After a successful Accept both buttons stay disabled until a
                                // host callback such as OnComplete enables them again.
                                setbtn1Enable(false);
                                setbtn2Enable(false);
                            }
                        }

                        break;
                    case InquiryOrderAction.Print:
                        SwapCM f = new SwapCM();
                        f.InquiryOrder = InquiryOrder;
                        f.ShowDialog();
                        break;
                    default:
                        break;

                }
            }
        }


        /// <summary>
        /// Close resets the panel to its editable Submit state once the host accepts. Reject leaves
        /// btn1 as Withdraw and redraws the prices, the same state OnChange reaches on a timeout.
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
                        result = Reject(order);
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

                default:
                    break;
            }
        }

        /// <summary>
        /// One guard per amount box, raised while that box's handler writes the other boxes. Each
        /// handler runs only when the other three guards are down, so a user edit converts once and
        /// the writes it causes are ignored.
        /// </summary>
        private bool isEditAmount1Near = false;
        /// <summary>
        /// An edit in the first-currency near box makes currency 1 the dealt side. The
        /// second-currency near amount becomes amount × rate ÷ Quotation, using AskPrice for
        /// buy/sell and BidPrice for sell/buy: 1,000,000 at 6.4512 with Quotation 1 gives
        /// 6,451,200. With even swap ticked, the far first-currency amount copies the near one and
        /// its counterpart uses the far rate.
        /// </summary>
        private void inputAmount1Near_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange) return;
            if (!isEditAmount2Near && !isEditAmount1Far && !isEditAmount2Far)
            {
                NoSideSwap noSides = order.NoSides[0];
                isEditAmount1Near = true;
                noSides.DealCCY = "1";
                if (!string.IsNullOrEmpty(inputAmount1Near.Text))
                {
                    // This quote check matches the one in setLablePrice: if any part the side
                    // needs is missing, the counterparts are written as zero instead of converted.
                    if ((noSides.Side == 1 && !isAskNAN && !isAskFwdNAN && !isBidFwdNAN2) || ((noSides.Side == 2 && !isBidNAN && !isBidFwdNAN && !isAskFwdNAN2)))
                    {
                        decimal price = radioBuy.Checked ? noSides.AskPrice.Value : noSides.BidPrice.Value;
                        inputAmount2Near.Text = (decimal.Parse(inputAmount1Near.EditValue.ToString()) * price / Quotation).ToString();
                        if (checkEven.Checked)
                        {
                            inputAmount1Far.Text = inputAmount1Near.EditValue.ToString();
                            inputAmount2Far.Text = (decimal.Parse(inputAmount1Far.EditValue.ToString()) * (radioBuy.Checked ? noSides.BidPrice2.Value : noSides.AskPrice2.Value) / Quotation).ToString();
                        }
                    }
                    else
                    {
                        inputAmount2Near.Text = "0";
                        inputAmount2Far.Text = "0";
                        if (checkEven.Checked)
                        {
                            inputAmount1Far.Text = inputAmount1Near.EditValue.ToString();
                        }
                    }
                    inputAmountColor();
                    changeTitle();
                    // Stores all four boxes back on the side. Storing stops at the first box that
                    // fails to parse, so the fields after it keep their earlier values.
                    try
                    {
                        noSides.NearAmount1 = decimal.Parse(inputAmount1Near.EditValue.ToString());
                        noSides.NearAmount2 = decimal.Parse(inputAmount2Near.EditValue.ToString());
                        noSides.FarAmount1 = decimal.Parse(inputAmount1Far.EditValue.ToString());
                        noSides.FarAmount2 = decimal.Parse(inputAmount2Far.EditValue.ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // Clearing the box zeroes only its near counterpart; the stored amounts are
                    // not updated.
                    inputAmount2Near.Text = "0";
                }
                isEditAmount1Near = false;
            }
        }
        private bool isEditAmount1Far = false;
        /// <summary>
        /// Far counterpart of the near handler. The second-currency far amount uses BidPrice2 for
        /// buy/sell and AskPrice2 for sell/buy. With even swap ticked, the near boxes are refilled
        /// from the far first-currency amount.
        /// </summary>
        private void inputAmount1Far_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange) return;
            if (!isEditAmount2Near && !isEditAmount1Near && !isEditAmount2Far)
            {
                NoSideSwap noSides = order.NoSides[0];
                isEditAmount1Far = true;
                noSides.DealCCY = "1";
                if (!string.IsNullOrEmpty(inputAmount1Far.Text))
                {
                    if ((noSides.Side == 1 && !isAskNAN && !isAskFwdNAN && !isBidFwdNAN2) || ((noSides.Side == 2 && !isBidNAN && !isBidFwdNAN && !isAskFwdNAN2)))
                    {
                        decimal price = radioBuy.Checked ? noSides.BidPrice2.Value : noSides.AskPrice2.Value;
                        inputAmount2Far.Text = (decimal.Parse(inputAmount1Far.EditValue.ToString()) * price / Quotation).ToString();
                        if (checkEven.Checked)
                        {
                            inputAmount1Near.Text = inputAmount1Far.EditValue.ToString();
                            inputAmount2Near.Text = (decimal.Parse(inputAmount1Near.EditValue.ToString()) * (radioBuy.Checked ? noSides.AskPrice.Value : noSides.BidPrice.Value) / Quotation).ToString();
                        }
                    }
                    else
                    {
                        inputAmount2Far.Text = "0";
                        inputAmount2Near.Text = "0";
                        if (checkEven.Checked)
                        {
                            inputAmount1Near.Text = inputAmount1Far.EditValue.ToString();

                        }
                    }
                    inputAmountColor();
                    changeTitle();
                    try
                    {
                        noSides.NearAmount1 = decimal.Parse(inputAmount1Near.EditValue.ToString());
                        noSides.NearAmount2 = decimal.Parse(inputAmount2Near.EditValue.ToString());
                        noSides.FarAmount1 = decimal.Parse(inputAmount1Far.EditValue.ToString());
                        noSides.FarAmount2 = decimal.Parse(inputAmount2Far.EditValue.ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    inputAmount2Far.Text = "0";
                }
                isEditAmount1Far = false;
            }
        }


        private bool isEditAmount2Near = false;
        /// <summary>
        /// An edit in the second currency makes it the dealt side. The first-currency near amount
        /// becomes amount ÷ rate × Quotation: 6,451,200 at 6.4512 with Quotation 1 gives 1,000,000.
        /// A zero rate writes 0 instead of dividing. With even swap ticked, the far second-currency
        /// amount copies the near one and converts at the far rate.
        /// </summary>
        private void inputAmount2Near_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange) return;
            if (!isEditAmount1Near && !isEditAmount2Far && !isEditAmount1Far)
            {
                NoSideSwap noSides = order.NoSides[0];
                isEditAmount2Near = true;
                noSides.DealCCY = "2";

                if (!string.IsNullOrEmpty(inputAmount2Near.Text))
                {
                    if ((noSides.Side == 1 && !isAskNAN && !isAskFwdNAN && !isBidFwdNAN2) || ((noSides.Side == 2 && !isBidNAN && !isBidFwdNAN && !isAskFwdNAN2)))
                    {
                        decimal price = radioBuy.Checked ? noSides.AskPrice.Value : noSides.BidPrice.Value;
                        if (price != 0)
                            inputAmount1Near.Text = (decimal.Parse(inputAmount2Near.EditValue.ToString()) / price * Quotation).ToString();
                        else
                            inputAmount1Near.Text = "0";
                        if (checkEven.Checked)
                        {
                            inputAmount2Far.Text = inputAmount2Near.EditValue.ToString();
                            decimal price2 = radioBuy.Checked ? noSides.BidPrice2.Value : noSides.AskPrice2.Value;
                            if (price2 != 0)
                                inputAmount1Far.Text = (decimal.Parse(inputAmount2Far.EditValue.ToString()) / price2 * Quotation).ToString();
                            else
                                inputAmount1Far.Text = "0";
                        }
                    }
                    else
                    {
                        inputAmount1Near.Text = "0";
                        inputAmount1Far.Text = "0";
                        if (checkEven.Checked)
                        {
                            inputAmount2Far.Text = inputAmount2Near.EditValue.ToString();
                        }
                    }
                    inputAmountColor();
                    changeTitle();
                    try
                    {
                        noSides.NearAmount1 = decimal.Parse(inputAmount1Near.EditValue.ToString());
                        noSides.NearAmount2 = decimal.Parse(inputAmount2Near.EditValue.ToString());
                        noSides.FarAmount1 = decimal.Parse(inputAmount1Far.EditValue.ToString());
                        noSides.FarAmount2 = decimal.Parse(inputAmount2Far.EditValue.ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    inputAmount1Near.Text = "0";
                }
                isEditAmount2Near = false;
            }
        }

        private bool isEditAmount2Far = false;
        /// <summary>
        /// Second-currency far edit. The far first-currency amount is derived from BidPrice2 or
        /// AskPrice2 according to side. With even swap ticked, the value is also copied to the near
        /// second-currency box and the near first-currency amount is derived from AskPrice or
        /// BidPrice.
        /// </summary>
        private void inputAmount2Far_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange) return;
            if (!isEditAmount1Near && !isEditAmount2Near && !isEditAmount1Far)
            {
                NoSideSwap noSides = order.NoSides[0];
                isEditAmount2Far = true;
                noSides.DealCCY = "2";
                if (!string.IsNullOrEmpty(inputAmount2Far.Text))
                {
                    if ((noSides.Side == 1 && !isAskNAN && !isAskFwdNAN && !isBidFwdNAN2) || ((noSides.Side == 2 && !isBidNAN && !isBidFwdNAN && !isAskFwdNAN2)))
                    {
                        decimal price = radioBuy.Checked ? noSides.BidPrice2.Value : noSides.AskPrice2.Value;
                        if (price != 0)
                            inputAmount1Far.Text = (decimal.Parse(inputAmount2Far.EditValue.ToString()) / price * Quotation).ToString();
                        else
                            inputAmount1Far.Text = "0";
                        if (checkEven.Checked)
                        {
                            inputAmount2Near.Text = inputAmount2Far.EditValue.ToString();
                            decimal price2 = radioBuy.Checked ? noSides.AskPrice.Value : noSides.BidPrice.Value;
                            if (price2 != 0)
                                inputAmount1Near.Text = (decimal.Parse(inputAmount2Near.EditValue.ToString()) / price2 * Quotation).ToString();
                            else
                                inputAmount1Near.Text = "0";
                        }
                    }
                    else
                    {
                        inputAmount1Far.Text = "0";
                        inputAmount1Near.Text = "0";
                        if (checkEven.Checked)
                        {
                            inputAmount2Near.Text = inputAmount2Far.EditValue.ToString();

                        }
                    }
                    inputAmountColor();
                    changeTitle();
                    try
                    {
                        noSides.NearAmount1 = decimal.Parse(inputAmount1Near.EditValue.ToString());
                        noSides.NearAmount2 = decimal.Parse(inputAmount2Near.EditValue.ToString());
                        noSides.FarAmount1 = decimal.Parse(inputAmount1Far.EditValue.ToString());
                        noSides.FarAmount2 = decimal.Parse(inputAmount2Far.EditValue.ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    inputAmount1Far.Text = "0";
                }
                isEditAmount2Far = false;
            }
        }


        /// <summary>
        /// 即期MK汇率
        /// </summary>
        private void getNewSpot()
        {
            // Fetches the spot quote for the pair (Type "01", SPOT value date, cache allowed). Raw
            // rates rounded to SpotDps are stored in MKBidSpot and MKAskSpot, and the spreads go
            // to both the current and MK volume margins, with null read as 0. The displayed spot
            // adds the margin scaled by 10^PointToSpotDps and rounds again: raw 6.4500 with margin
            // 12 and PointToSpotDps 4 gives 6.4512.
            NoSideSwap noside = order.NoSides[0];


            decimal pointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

            PriceParas p;
            ExtOfrPrice m;
            p = new PriceParas() { Type = "01", Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId + "", Symbol = InquiryOrder.Symbol, Date = ValueDateDic["SPOT"].Replace("/", ""), IsCache = true };
            m = IExtPrice.GetNewPrice(p);

            isBidNAN = false;
            isAskNAN = false;
            if (m != null)
            {
                noside.MKBidSpot = (setDps(m.Spot_Buy_Prc, SpotDps));
                noside.MKAskSpot = (setDps(m.Spot_Sell_Prc, SpotDps));
                noside.BidVolumeMargin = noside.MKBidVolumeMargin = m.Buy_Spreed ?? 0;
                noside.AskVolumeMargin = noside.MKAskVolumeMargin = m.Sell_Spreed ?? 0;
                if (noside.MKBidSpot.HasValue)
                    BidSpot = decimal.Round(noside.MKBidSpot.Value + noside.MKBidVolumeMargin / pointToSpot, SpotDps, System.MidpointRounding.AwayFromZero);
                else
                    BidSpot = null;
                if (noside.MKAskSpot.HasValue)
                    AskSpot = decimal.Round(noside.MKAskSpot.Value + noside.MKAskVolumeMargin / pointToSpot, SpotDps, System.MidpointRounding.AwayFromZero);
                else
                    AskSpot = null;
                if (!noside.MKBidSpot.HasValue)
                    isBidNAN = true;
                if (!noside.MKAskSpot.HasValue)
                    isAskNAN = true;
            }
            else
            {

                // With no quote, both spot sides are cleared, their margins zeroed and both marked
                // NA.
                BidSpot = null;
                AskSpot = null;
                noside.BidVolumeMargin = noside.MKBidVolumeMargin = 0;
                noside.AskVolumeMargin = noside.MKAskVolumeMargin = 0;
                noside.MKBidSpot = null;
                noside.MKAskSpot = null;
                isBidNAN = true;
                isAskNAN = true;
            }


        }
        /// <summary>
        /// Builds points for the tenors next to spot from short-period quotes. TOD combines the ON
        /// and TN quotes through TenorUtils.getTodPoint, TOM uses the TN quote and 1D the SN quote.
        /// Each needs exactly one matching term in yt and a date in ValueDateDicSpec. Any other
        /// tenor returns null, which callers treat as no quote.
        /// </summary>
        private ExtOfrPrice getTodTom1DPoint(String _tenor)
        {
            if ("TOD".Equals(_tenor))
            {
                PriceParas todp;
                PriceParas tnp;
                todp = new PriceParas() { Type = "02", Tenor = yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd, Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId + "", Symbol = order.Symbol, Date = ValueDateDicSpec["ON"].Replace("/", ""), IsCache = true };
                tnp = new PriceParas() { Type = "02", Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd, Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId + "", Symbol = order.Symbol, Date = ValueDateDicSpec["TN"].Replace("/", ""), IsCache = true };
                ExtOfrPrice todExtOfrPrice = IExtPrice.GetNewPrice(todp);
                ExtOfrPrice tnExtOfrPrice = IExtPrice.GetNewPrice(tnp);
                return TenorUtils.getTodPoint(todExtOfrPrice, tnExtOfrPrice);
            }
            else if ("TOM".Equals(_tenor))
            {
                PriceParas tnp;
                tnp = new PriceParas() { Type = "02", Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd, Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId + "", Symbol = order.Symbol, Date = ValueDateDicSpec["TN"].Replace("/", ""), IsCache = true };
                ExtOfrPrice tnExtOfrPrice = IExtPrice.GetNewPrice(tnp);
                return TenorUtils.getToMPoint(tnExtOfrPrice);
            }
            else if ("1D".Equals(_tenor))
            {
                PriceParas tenDp;
                tenDp = new PriceParas() { Type = "02", Tenor = yt.Single(obj => "SN".Equals(obj.Shortname)).TrmCd, Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId + "", Symbol = order.Symbol, Date = ValueDateDicSpec["SN"].Replace("/", ""), IsCache = true };
                ExtOfrPrice tenDExtOfrPrice = IExtPrice.GetNewPrice(tenDp);
                return TenorUtils.get1DPoint(tenDExtOfrPrice);
            }
            else
                return null;
        }

        /// <summary>
        /// Refreshes the near-leg points and all-in rates. SPOT needs no points, so the near rates
        /// equal the current spot. Other tenors take points from getTodTom1DPoint or from a Type
        /// "02" request for the date in InputDate1. It must run after getNewSpot, because it reads
        /// BidSpot, AskSpot and their NA flags.
        /// </summary>
        private void getNearNewPoint()
        {

            isAskFwdNAN = false;
            isBidFwdNAN = false;

            NoSideSwap noSides = order.NoSides[0];

            if (comboBoxNear.Text == "SPOT")
            {
                BidForwardPoint = 0;
                AskForwardPoint = 0;
                noSides.BidFwdSpread = noSides.MKBidFwdSpread = 0;
                noSides.AskFwdSpread = noSides.MKAskFwdSpread = 0;
                noSides.MKBidForwardPoint = 0;
                noSides.MKAskForwardPoint = 0;
                noSides.BidPrice = BidSpot;
                noSides.AskPrice = AskSpot;
            }
            else
            {
                DateTime date;
                String m_InputDate1 = null;
                if (DateTime.TryParse(InputDate1.EditValue.ToString(), out date))
                {
                    m_InputDate1 = date.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                }
                ExtOfrPrice m;
                if ("TOD".Equals(comboBoxNear.Text) || "TOM".Equals(comboBoxNear.Text) || "1D".Equals(comboBoxNear.Text))
                {

                    m = getTodTom1DPoint(comboBoxNear.Text);

                }
                else
                {
                    PriceParas p;
                    // A "Broken" leg sends Tenor null so only the date drives the lookup. Any
                    // other tenor must match exactly one term in yt.
                    p = new PriceParas() { Type = "02", Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId + "", Symbol = order.Symbol, Date = m_InputDate1, Tenor = comboBoxNear.Text == "Broken" ? null : yt.Single(obj => comboBoxNear.Text.Equals(obj.Shortname)).TrmCd, IsCache = true };
                    m = IExtPrice.GetNewPrice(p);
                }


                if (m != null)
                {
                    // Raw points are rounded to FwdPointDps and kept as MK values; the displayed
                    // points add the spread and are rounded again.
                    noSides.MKBidForwardPoint = (setDps(m.Buy_Swppt_Num, FwdPointDps));
                    noSides.MKAskForwardPoint = (setDps(m.Sell_Swppt_Num, FwdPointDps));
                    noSides.BidFwdSpread = noSides.MKBidFwdSpread = m.Buy_Spreed ?? 0;
                    noSides.AskFwdSpread = noSides.MKAskFwdSpread = m.Sell_Spreed ?? 0;
                    if (noSides.MKBidForwardPoint.HasValue)
                        BidForwardPoint = decimal.Round(noSides.MKBidForwardPoint.Value + noSides.MKBidFwdSpread, FwdPointDps, System.MidpointRounding.AwayFromZero);
                    else
                        BidForwardPoint = null;
                    if (noSides.MKAskForwardPoint.HasValue)
                        AskForwardPoint = decimal.Round(noSides.MKAskForwardPoint.Value + noSides.MKAskFwdSpread, FwdPointDps, System.MidpointRounding.AwayFromZero);
                    else
                        AskForwardPoint = null;
                    if (!noSides.MKBidForwardPoint.HasValue)
                        isBidFwdNAN = true;
                    if (!noSides.MKAskForwardPoint.HasValue)
                        isAskFwdNAN = true;
                    // All-in rate = spot + points ÷ 10^FwdToAllinDps. With FwdToAllinDps 4,
                    // AskSpot 6.4512 and AskForwardPoint 150, the near AskPrice is 6.4662. A
                    // missing spot or missing points leaves the rate null.
                    decimal pointTospot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    if (!isBidNAN && !isBidFwdNAN)
                    {
                        noSides.BidPrice = BidSpot + BidForwardPoint / pointTospot;
                    }
                    else
                    {
                        noSides.BidPrice = null;
                    }
                    if (!isAskNAN && !isAskFwdNAN)
                    {
                        noSides.AskPrice = AskSpot + AskForwardPoint / pointTospot;
                    }
                    else
                    {
                        noSides.AskPrice = null;
                    }
                }
                else
                {
                    // With no quote, the near leg is emptied: points, spreads and all-in rates are
                    // cleared and both point flags are raised.
                    isBidFwdNAN = true;
                    isAskFwdNAN = true;

                    BidForwardPoint = null;
                    AskForwardPoint = null;
                    noSides.BidFwdSpread = noSides.MKBidFwdSpread = 0;
                    noSides.AskFwdSpread = noSides.MKAskFwdSpread = 0;
                    noSides.MKBidForwardPoint = null;
                    noSides.MKAskForwardPoint = null;
                    noSides.BidPrice = null;
                    noSides.AskPrice = null;
                }
            }

        }

        /// <summary>
        /// Far-leg counterpart of getNearNewPoint, using InputDate2 and the 2 fields. The far leg
        /// trades the opposite way on the same spot: BidPrice2 is built on AskSpot and AskPrice2 on
        /// BidSpot. So buy/sell pairs AskPrice with BidPrice2, and sell/buy pairs BidPrice with
        /// AskPrice2, each on one spot rate.
        /// </summary>
        private void getFarNewPoint()
        {

            isAskFwdNAN2 = false;
            isBidFwdNAN2 = false;

            NoSideSwap noSides = order.NoSides[0];

            if (comboBoxFar.Text == "SPOT")
            {
                BidForwardPoint2 = 0;
                AskForwardPoint2 = 0;
                noSides.BidFwdSpread2 = noSides.MKBidFwdSpread2 = 0;
                noSides.AskFwdSpread2 = noSides.MKAskFwdSpread2 = 0;
                noSides.MKBidForwardPoint2 = 0;
                noSides.MKAskForwardPoint2 = 0;
                // For a SPOT far leg the far rates are the spots themselves, crossed the same way
                // as in the quoted case.
                noSides.BidPrice2 = AskSpot;
                noSides.AskPrice2 = BidSpot;
            }
            else
            {
                DateTime date;
                String m_InputDate1 = null;
                if (DateTime.TryParse(InputDate2.EditValue.ToString(), out date))
                {
                    m_InputDate1 = date.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                }
                ExtOfrPrice m;

                if ("TOD".Equals(comboBoxFar.Text) || "TOM".Equals(comboBoxFar.Text) || "1D".Equals(comboBoxFar.Text))
                {

                    m = getTodTom1DPoint(comboBoxFar.Text);

                }
                else
                {
                    PriceParas p;
                    p = new PriceParas() { Type = "02", Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId + "", Symbol = order.Symbol, Date = m_InputDate1, Tenor = comboBoxFar.Text == "Broken" ? null : yt.Single(obj => comboBoxFar.Text.Equals(obj.Shortname)).TrmCd, IsCache = true };
                    m = IExtPrice.GetNewPrice(p);
                }

                if (m != null)
                {
                    noSides.MKBidForwardPoint2 = (setDps(m.Buy_Swppt_Num, FwdPointDps));
                    noSides.MKAskForwardPoint2 = (setDps(m.Sell_Swppt_Num, FwdPointDps));
                    noSides.BidFwdSpread2 = noSides.MKBidFwdSpread2 = m.Buy_Spreed ?? 0;
                    noSides.AskFwdSpread2 = noSides.MKAskFwdSpread2 = m.Sell_Spreed ?? 0;
                    if (noSides.MKBidForwardPoint2.HasValue)
                        BidForwardPoint2 = decimal.Round(noSides.MKBidForwardPoint2.Value + noSides.MKBidFwdSpread2, FwdPointDps, System.MidpointRounding.AwayFromZero);
                    else
                        BidForwardPoint2 = null;
                    if (noSides.MKAskForwardPoint2.HasValue)
                        AskForwardPoint2 = decimal.Round(noSides.MKAskForwardPoint2.Value + noSides.MKAskFwdSpread2, FwdPointDps, System.MidpointRounding.AwayFromZero);
                    else
                        AskForwardPoint2 = null;
                    if (!noSides.MKBidForwardPoint2.HasValue)
                        isBidFwdNAN2 = true;
                    if (!noSides.MKAskForwardPoint2.HasValue)
                        isAskFwdNAN2 = true;

                    decimal pointTospot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    if (!isAskNAN && !isBidFwdNAN2)
                    {
                        noSides.BidPrice2 = AskSpot + BidForwardPoint2 / pointTospot;
                    }
                    else
                    {
                        noSides.BidPrice2 = null;
                    }
                    if (!isBidNAN && !isAskFwdNAN2)
                    {
                        noSides.AskPrice2 = BidSpot + AskForwardPoint2 / pointTospot;
                    }
                    else
                    {
                        noSides.AskPrice2 = null;
                    }
                }
                else
                {
                    isBidFwdNAN2 = true;
                    isAskFwdNAN2 = true;
                    BidForwardPoint2 = null;
                    AskForwardPoint2 = null;
                    noSides.BidFwdSpread2 = noSides.MKBidFwdSpread2 = 0;
                    noSides.AskFwdSpread2 = noSides.MKAskFwdSpread2 = 0;
                    noSides.MKBidForwardPoint2 = null;
                    noSides.MKAskForwardPoint2 = null;
                    noSides.BidPrice2 = null;
                    noSides.AskPrice2 = null;
                }
            }
        }


        /// <summary>
        /// Rounds half away from zero, so 1.2345 to 3 places gives 1.235; null passes through
        /// unchanged.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            if (!value.HasValue)
                return null;
            return decimal.Round(value.Value, dps, System.MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Full refresh after a pair change. Spot comes first because both point methods build
        /// their all-in rates on it; the near and far legs, the price labels and the converted
        /// amounts follow.
        /// </summary>
        private void getNewPrice()
        {

            NoSideSwap noSide = order.NoSides[0];

            getNewSpot();
            getNearNewPoint();
            getFarNewPoint();


            setLablePrice();

            setAmount1();

        }

        /// <summary>
        /// Skipped while isDate1 is up, meaning the date editor or a fill routine is setting the
        /// combo. The far tenor cannot also be chosen for the near leg unless it is "Broken". A
        /// known tenor writes its value date into InputDate1 with isNear up, so the date handler
        /// stays quiet. If that date is not before the far date, the previous tenor and date come
        /// back.
        /// </summary>
        private void comboBoxNear_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (!isDate1)
            {
                if (comboBoxNear.Text.Equals(comboBoxFar.Text) && !"Broken".Equals(comboBoxNear.Text))
                {
                    MsgBox.InfoMsgBox(this, "近端与远端的期限不能相同");
                    comboBoxNear.Text = order.NoSides[0].NearDateTenor;
                }
                else
                {

                    NoSideSwap noside = order.NoSides[0];
                    isNear = true;
                    if (ValueDateDic.ContainsKey(comboBoxNear.Text))
                    {
                        InputDate1.EditValue = DateTime.ParseExact(ValueDateDic[comboBoxNear.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

                        if (!string.IsNullOrEmpty(InputDate1.Text) && !string.IsNullOrEmpty(InputDate2.Text))
                        {
                            try
                            {
                                // If a date fails to parse, the order check is skipped and the
                                // tenor is accepted.
                                DateTime dt1 = DateTime.Parse(InputDate1.EditValue.ToString());
                                DateTime dt2 = DateTime.Parse(InputDate2.EditValue.ToString());
                                if (DateTime.Compare(dt1, dt2) >= 0)
                                {
                                    MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
                                    isNear = true;
                                    isFar = true;
                                    isDate1 = true;
                                    isDate2 = true;
                                    comboBoxNear.Text = order.NoSides[0].NearDateTenor;
                                    InputDate1.EditValue = DateTime.ParseExact(order.NoSides[0].NearDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                                    isNear = false;
                                    isFar = false;
                                    isDate1 = false;
                                    isDate2 = false;
                                    return;
                                }

                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    // The side takes the tenor and date before setCheckEven compares the stored
                    // "yyyyMMdd" near date with spot and the near leg is repriced.
                    noside.NearDateTenor = comboBoxNear.Text;
                    noside.NearDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                    setCheckEven(noside.NearDate);
                    getNearNewPoint();
                    setLablePrice();
                    setAmount1();
                    changeTitle();
                    isNear = false;
                }
            }
        }

        /// <summary>
        /// Both values are equal-length "yyyyMMdd" digit strings, so CompareTo orders them like
        /// dates. A near date after spot forces even swap on and locks the checkbox. A near date on
        /// or before spot only unlocks it and keeps its state. A SPOT entry must exist in
        /// ValueDateDic.
        /// </summary>
        private void setCheckEven(string date)
        {
            if (ValueDateDic["SPOT"].Replace("/", "").CompareTo(date) < 0)
            {
                checkEven.Checked = true;
                checkEven.Enabled = false;
            }
            else
            {
                checkEven.Enabled = true;
            }
        }

        /// <summary>
        /// Far-leg mirror of comboBoxNear_SelectedIndexChanged, guarded by isDate2. It reprices
        /// only the far leg and leaves the even-swap rule alone.
        /// </summary>
        private void comboBoxFar_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (!isDate2)
            {

                if (comboBoxNear.Text.Equals(comboBoxFar.Text) && !"Broken".Equals(comboBoxNear.Text))
                {
                    MsgBox.InfoMsgBox(this, "近端与远端的期限不能相同");
                    comboBoxFar.Text = order.NoSides[0].FarDateTenor;
                }
                else
                {
                    NoSideSwap noside = order.NoSides[0];
                    isFar = true;
                    if (ValueDateDic.ContainsKey(comboBoxFar.Text))
                    {
                        InputDate2.EditValue = DateTime.ParseExact(ValueDateDic[comboBoxFar.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

                        if (!string.IsNullOrEmpty(InputDate1.Text) && !string.IsNullOrEmpty(InputDate2.Text))
                        {
                            try
                            {
                                DateTime dt1 = DateTime.Parse(InputDate1.EditValue.ToString());
                                DateTime dt2 = DateTime.Parse(InputDate2.EditValue.ToString());
                                if (DateTime.Compare(dt1, dt2) >= 0)
                                {
                                    MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
                                    isNear = true;
                                    isFar = true;
                                    isDate1 = true;
                                    isDate2 = true;
                                    comboBoxFar.Text = order.NoSides[0].FarDateTenor;
                                    InputDate2.EditValue = DateTime.ParseExact(order.NoSides[0].FarDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                                    isNear = false;
                                    isFar = false;
                                    isDate1 = false;
                                    isDate2 = false;
                                    return;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    noside.FarDateTenor = comboBoxFar.Text;
                    noside.FarDate = DateTime.Parse(InputDate2.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);


                    getFarNewPoint();
                    setLablePrice();
                    setAmount1();
                    changeTitle();
                    isFar = false;
                }
            }

        }
        /// <summary>
        /// isNear and isFar are raised while a combo handler or fill routine writes a date editor,
        /// so the date handlers skip. isDate1 and isDate2 are raised while a date handler or fill
        /// routine writes a combo, so the combo handlers skip.
        /// </summary>
        bool isNear = false;
        bool isFar = false;
        bool isDate1 = false;
        /// <summary>
        /// A typed near date is checked against the far date and reverted with a message when it is
        /// not earlier. Otherwise it is matched back to a tenor by searching ValueDateDic values:
        /// if several tenors share the date the last matching key wins, and an unmatched date
        /// selects "Broken". The side, even rule, near leg, labels and amounts then follow; any
        /// parse failure abandons the update silently.
        /// </summary>
        private void InputDate1_EditValueChanged(object sender, EventArgs e)
        {
            if (!isNear)
            {
                NoSideSwap noside = order.NoSides[0];
                isDate1 = true;
                if (!string.IsNullOrEmpty(InputDate1.Text))
                {
                    if (!string.IsNullOrEmpty(InputDate1.Text) && !string.IsNullOrEmpty(InputDate2.Text))
                    {
                        try
                        {
                            DateTime dt1 = DateTime.Parse(InputDate1.EditValue.ToString());
                            DateTime dt2 = DateTime.Parse(InputDate2.EditValue.ToString());
                            if (DateTime.Compare(dt1, dt2) >= 0)
                            {
                                isNear = true;
                                isFar = true;
                                isDate1 = true;
                                isDate2 = true;
                                MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
                                comboBoxNear.Text = order.NoSides[0].NearDateTenor;
                                InputDate1.EditValue = DateTime.ParseExact(order.NoSides[0].NearDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                                isNear = false;
                                isFar = false;
                                isDate1 = false;
                                isDate2 = false;
                                return;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    try
                    {
                        string m_InputDate1 = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        if (ValueDateDic.ContainsValue(m_InputDate1))
                        {
                            foreach (string keys in ValueDateDic.Keys)
                            {
                                if (ValueDateDic[keys].Equals(m_InputDate1))
                                {
                                    comboBoxNear.Text = keys;
                                }
                            }
                        }
                        else
                        {
                            comboBoxNear.Text = "Broken";
                        }
                        noside.NearDateTenor = comboBoxNear.Text;
                        noside.NearDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                        setCheckEven(noside.NearDate);
                        getNearNewPoint();
                        setLablePrice();
                        setAmount1();
                        changeTitle();
                    }
                    catch (Exception)
                    {
                    }
                    isDate1 = false;
                }
            }
        }
        bool isDate2 = false;
        /// <summary>
        /// Far-date counterpart of InputDate1_EditValueChanged. A near date that fails to parse
        /// skips the order check, and the even-swap rule is not applied.
        /// </summary>
        private void InputDate2_EditValueChanged(object sender, EventArgs e)
        {
            if (!isFar)
            {

                NoSideSwap noside = order.NoSides[0];
                isDate2 = true;
                if (!string.IsNullOrEmpty(InputDate2.Text))
                {
                    try
                    {
                        DateTime dt1 = DateTime.Parse(InputDate1.EditValue.ToString());
                        DateTime dt2 = DateTime.Parse(InputDate2.EditValue.ToString());
                        if (DateTime.Compare(dt1, dt2) >= 0)
                        {
                            isNear = true;
                            isFar = true;
                            isDate1 = true;
                            isDate2 = true;
                            MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
                            comboBoxFar.Text = order.NoSides[0].FarDateTenor;
                            InputDate2.EditValue = DateTime.ParseExact(order.NoSides[0].FarDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                            isNear = false;
                            isFar = false;
                            isDate1 = false;
                            isDate2 = false;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        string m_InputDate1 = DateTime.Parse(InputDate2.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        if (ValueDateDic.ContainsValue(m_InputDate1))
                        {
                            foreach (string keys in ValueDateDic.Keys)
                            {
                                if (ValueDateDic[keys].Equals(m_InputDate1))
                                {
                                    comboBoxFar.Text = keys;
                                }
                            }
                        }
                        else
                        {
                            comboBoxFar.Text = "Broken";
                        }
                        noside.FarDateTenor = comboBoxFar.Text;
                        noside.FarDate = DateTime.Parse(InputDate2.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);

                        getFarNewPoint();
                        setLablePrice();
                        setAmount1();
                        changeTitle();
                    }
                    catch (Exception)
                    {
                    }
                    isDate2 = false;
                }
            }
        }



        /// <summary>
        /// Copies the panel into order before any btn1 action other than Print. Symbol id and
        /// market-data group come from symbolList, side from radioBuy, spot date from ValueDateDic,
        /// and the legs from the date editors and combos. Amounts are copied only when all four
        /// boxes have text.
        /// </summary>
        private void setOrder()
        {

            NoSideSwap noside = order.NoSides[0];

            if (String.IsNullOrEmpty(noside.SymbolID))
                noside.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
            noside.Side = radioBuy.Checked ? 1 : 2;
            noside.SpotDate = ValueDateDic["SPOT"].Replace("/", "");

            noside.NearDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            noside.NearDateTenor = comboBoxNear.Text;

            noside.FarDate = DateTime.Parse(InputDate2.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            noside.FarDateTenor = comboBoxFar.Text;
            if (!string.IsNullOrEmpty(inputAmount1Near.Text) && !string.IsNullOrEmpty(inputAmount2Near.Text) && !string.IsNullOrEmpty(inputAmount1Far.Text) && !string.IsNullOrEmpty(inputAmount2Far.Text))
            {

                noside.NearAmount1 = decimal.Parse(inputAmount1Near.EditValue.ToString());
                noside.NearAmount2 = decimal.Parse(inputAmount2Near.EditValue.ToString());
                noside.FarAmount1 = decimal.Parse(inputAmount1Far.EditValue.ToString());
                noside.FarAmount2 = decimal.Parse(inputAmount2Far.EditValue.ToString());

            }
            // Remaining quantities take the far amounts; taker id and group come from the
            // logged-in user.
            noside.RemainLastQty = noside.FarAmount1;
            //非NDF的FOR_AMOUNT1取远端的FwdAmmount1，非NDF的FOR_AMOUNT2取远端的FwdAmmount2
            noside.RemainCalLastQty = noside.FarAmount2;
            order.TakerID = LocalEnv.UserInfo.UserName;
            order.TakerGroup = LocalEnv.UserInfo.GroupName;

            decimal pointTospot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());



            // Price is the near all-in rate and Price2 the far one for the chosen side. Buy/sell
            // uses AskSpot + AskForwardPoint ÷ 10^FwdToAllinDps near and AskSpot +
            // BidForwardPoint2 ÷ 10^FwdToAllinDps far. A missing part gives an empty Price or a
            // null Price2.
            if (noside.Side == 1)
            {

                order.Price = AskSpot.HasValue && AskForwardPoint.HasValue ? (AskSpot.Value + AskForwardPoint.Value / pointTospot).ToString() : "";
                noside.Price2 = AskSpot.HasValue && BidForwardPoint2.HasValue ? AskSpot.Value + BidForwardPoint2.Value / pointTospot : (decimal?)null;


            }
            else
            {
                order.Price = BidSpot.HasValue && BidForwardPoint.HasValue ? (BidSpot.Value + BidForwardPoint.Value / pointTospot).ToString() : "";
                noside.Price2 = BidSpot.HasValue && AskForwardPoint2.HasValue ? BidSpot.Value + AskForwardPoint2.Value / pointTospot : (decimal?)null;
            }

            // The stored spot and point fields follow the same side choice as the two prices.
            noside.spotRate = noside.Side == 1 ? AskSpot : BidSpot;
            noside.fwdPoint = noside.Side == 2 ? BidForwardPoint : AskForwardPoint;
            noside.fwdPoint2 = noside.Side == 1 ? BidForwardPoint2 : AskForwardPoint2;

            order.Comments = textEdit1.Text;

        }

        /// <summary>
        /// Leaving any amount box, tenor combo or date editor refreshes the margin label.
        /// </summary>
        private void inputAmount_Leave(object sender, EventArgs e)
        {
            lableMargin();
        }

        private void comboBoxNear_Leave(object sender, EventArgs e)
        {
            lableMargin();
        }

        private void InputDate1_Leave(object sender, EventArgs e)
        {
            lableMargin();
        }

        private void comboBoxFar_Leave(object sender, EventArgs e)
        {
            lableMargin();
        }

        private void InputDate2_Leave(object sender, EventArgs e)
        {
            lableMargin();
        }

        /// <summary>
        /// In the black theme, the first-currency boxes are drawn by FilletUtil.Draw2 with isShow
        /// and the second-currency boxes with its negation, so the two currencies always get
        /// opposite flags. Other themes use FilletUtil.Draw.
        /// </summary>
        private void inputAmount2Far_Paint(object sender, PaintEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    FilletUtil.Draw2(e.Graphics, inputAmount2Far, !isShow);
                    break;
                default:
                    FilletUtil.Draw(e.Graphics, inputAmount2Far);
                    break;
            }
        }

        /// <summary>
        /// Resizing an amount box invalidates this panel's own surface.
        /// </summary>
        private void inputAmount2Far_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void inputAmount1Far_Paint(object sender, PaintEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    FilletUtil.Draw2(e.Graphics, inputAmount1Far, isShow);
                    break;
                default:
                    FilletUtil.Draw(e.Graphics, inputAmount1Far);
                    break;
            }
        }

        private void inputAmount1Far_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void inputAmount2Near_Paint(object sender, PaintEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    FilletUtil.Draw2(e.Graphics, inputAmount2Near, !isShow);
                    break;
                default:
                    FilletUtil.Draw(e.Graphics, inputAmount2Near);
                    break;
            }
        }

        private void inputAmount2Near_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void inputAmount1Near_Paint(object sender, PaintEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    FilletUtil.Draw2(e.Graphics, inputAmount1Near, isShow);
                    break;
                default:
                    FilletUtil.Draw(e.Graphics, inputAmount1Near);
                    break;
            }
        }

        private void inputAmount1Near_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// The tenor combos, date editors, pair combo and remark box always use FilletUtil.Draw,
        /// whatever the theme.
        /// </summary>
        private void comboBoxNear_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, comboBoxNear);
        }

        private void comboBoxNear_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void InputDate1_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, InputDate1);
        }

        private void InputDate1_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void comboBoxFar_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, comboBoxFar);
        }

        private void comboBoxFar_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void InputDate2_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, InputDate2);
        }

        private void InputDate2_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void comboBoxPair_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, comboBoxPair);
        }

        private void comboBoxPair_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void textEdit1_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, textEdit1);
        }

        /// <summary>
        /// Disposes the designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with three stacked tables for the title, the input grid and the two
        /// buttons. Control texts, fonts and sizes come from the resource file. Each editor's
        /// change, paint, leave and resize events are wired here to the handlers above, and btn1
        /// starts as Submit, btn2 as Close.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TCSwapUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelNear1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxNear = new DevExpress.XtraEditors.ComboBoxEdit();
            this.inputAmount1Near = new InputBox();
            this.InputDate1 = new MdtInputDateEx();
            this.labelMargin = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxFar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEven = new DevExpress.XtraEditors.CheckEdit();
            this.inputAmount2Far = new InputBox();
            this.comboBoxPair = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelFar2 = new DevExpress.XtraEditors.LabelControl();
            this.InputDate2 = new MdtInputDateEx();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelPrice2 = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice2a = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice2b = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelPrice1a = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice1b = new DevExpress.XtraEditors.LabelControl();
            this.labelPrice1 = new DevExpress.XtraEditors.LabelControl();
            this.radioSell = new System.Windows.Forms.RadioButton();
            this.radioBuy = new System.Windows.Forms.RadioButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelNear2 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount2Near = new InputBox();
            this.labelFar1 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount1Far = new InputBox();
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn1 = new MyBtn2();
            this.btn2 = new MyBtn2();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxNear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1Near.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEven.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2Far.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPair.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate2)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2Near.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1Far.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl4, 7, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelNear1, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl11, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.labelControl12, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxNear, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.inputAmount1Near, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.InputDate1, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelMargin, 2, 6);
            this.tableLayoutPanel3.Controls.Add(this.labelControl8, 7, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxFar, 9, 1);
            this.tableLayoutPanel3.Controls.Add(this.checkEven, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.inputAmount2Far, 9, 4);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxPair, 9, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelFar2, 7, 4);
            this.tableLayoutPanel3.Controls.Add(this.InputDate2, 11, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 7, 7);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 2, 7);
            this.tableLayoutPanel3.Controls.Add(this.radioSell, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.radioBuy, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.textEdit1, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.labelNear2, 7, 3);
            this.tableLayoutPanel3.Controls.Add(this.inputAmount2Near, 9, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelFar1, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.inputAmount1Far, 2, 4);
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
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelNear1
            // 
            resources.ApplyResources(this.labelNear1, "labelNear1");
            this.labelNear1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelNear1.Appearance.Font")));
            this.labelNear1.Appearance.Options.UseFont = true;
            this.labelNear1.Name = "labelNear1";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl12.Appearance.Font")));
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Name = "labelControl12";
            // 
            // comboBoxNear
            // 
            resources.ApplyResources(this.comboBoxNear, "comboBoxNear");
            this.comboBoxNear.Name = "comboBoxNear";
            this.comboBoxNear.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxNear.Properties.Appearance.Font")));
            this.comboBoxNear.Properties.Appearance.Options.UseFont = true;
            this.comboBoxNear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxNear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxNear.Properties.Buttons"))))});
            this.comboBoxNear.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxNear.SelectedIndexChanged += new System.EventHandler(this.comboBoxNear_SelectedIndexChanged);
            this.comboBoxNear.Paint += new System.Windows.Forms.PaintEventHandler(this.comboBoxNear_Paint);
            this.comboBoxNear.Leave += new System.EventHandler(this.comboBoxNear_Leave);
            this.comboBoxNear.Resize += new System.EventHandler(this.comboBoxNear_Resize);
            // 
            // inputAmount1Near
            // 
            resources.ApplyResources(this.inputAmount1Near, "inputAmount1Near");
            this.tableLayoutPanel3.SetColumnSpan(this.inputAmount1Near, 4);
            this.inputAmount1Near.EnterMoveNextControl = true;
            this.inputAmount1Near.Name = "inputAmount1Near";
            this.inputAmount1Near.Precision = 2u;
            this.inputAmount1Near.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1Near.Properties.Appearance.Font")));
            this.inputAmount1Near.Properties.Appearance.Options.UseFont = true;
            this.inputAmount1Near.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount1Near.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount1Near.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1Near.Properties.AppearanceFocused.Font")));
            this.inputAmount1Near.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount1Near.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount1Near.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount1Near.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount1Near.Properties.AutoHeight")));
            this.inputAmount1Near.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inputAmount1Near.Properties.Mask.EditMask = resources.GetString("inputAmount1Near.Properties.Mask.EditMask");
            this.inputAmount1Near.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount1Near.Properties.Mask.MaskType")));
            this.inputAmount1Near.ValueType = InputType.Decimal;
            this.inputAmount1Near.EditValueChanged += new System.EventHandler(this.inputAmount1Near_EditValueChanged);
            this.inputAmount1Near.Paint += new System.Windows.Forms.PaintEventHandler(this.inputAmount1Near_Paint);
            this.inputAmount1Near.Leave += new System.EventHandler(this.inputAmount_Leave);
            this.inputAmount1Near.Resize += new System.EventHandler(this.inputAmount1Near_Resize);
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
            // labelMargin
            // 
            resources.ApplyResources(this.labelMargin, "labelMargin");
            this.labelMargin.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelMargin.Appearance.Font")));
            this.labelMargin.Appearance.Options.UseFont = true;
            this.tableLayoutPanel3.SetColumnSpan(this.labelMargin, 3);
            this.labelMargin.Name = "labelMargin";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Name = "labelControl8";
            // 
            // comboBoxFar
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.comboBoxFar, 2);
            resources.ApplyResources(this.comboBoxFar, "comboBoxFar");
            this.comboBoxFar.Name = "comboBoxFar";
            this.comboBoxFar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxFar.Properties.Appearance.Font")));
            this.comboBoxFar.Properties.Appearance.Options.UseFont = true;
            this.comboBoxFar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxFar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxFar.Properties.Buttons"))))});
            this.comboBoxFar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxFar.SelectedIndexChanged += new System.EventHandler(this.comboBoxFar_SelectedIndexChanged);
            this.comboBoxFar.Paint += new System.Windows.Forms.PaintEventHandler(this.comboBoxFar_Paint);
            this.comboBoxFar.Leave += new System.EventHandler(this.comboBoxFar_Leave);
            this.comboBoxFar.Resize += new System.EventHandler(this.comboBoxFar_Resize);
            // 
            // checkEven
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.checkEven, 2);
            resources.ApplyResources(this.checkEven, "checkEven");
            this.checkEven.Name = "checkEven";
            this.checkEven.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEven.Properties.Appearance.Font")));
            this.checkEven.Properties.Appearance.Options.UseFont = true;
            this.checkEven.Properties.Caption = resources.GetString("checkEven.Properties.Caption");
            this.checkEven.CheckedChanged += new System.EventHandler(this.checkEven_CheckedChanged);
            // 
            // inputAmount2Far
            // 
            resources.ApplyResources(this.inputAmount2Far, "inputAmount2Far");
            this.tableLayoutPanel3.SetColumnSpan(this.inputAmount2Far, 4);
            this.inputAmount2Far.EnterMoveNextControl = true;
            this.inputAmount2Far.Name = "inputAmount2Far";
            this.inputAmount2Far.Precision = 2u;
            this.inputAmount2Far.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2Far.Properties.Appearance.Font")));
            this.inputAmount2Far.Properties.Appearance.Options.UseFont = true;
            this.inputAmount2Far.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount2Far.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount2Far.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2Far.Properties.AppearanceFocused.Font")));
            this.inputAmount2Far.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount2Far.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount2Far.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount2Far.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount2Far.Properties.AutoHeight")));
            this.inputAmount2Far.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inputAmount2Far.Properties.Mask.EditMask = resources.GetString("inputAmount2Far.Properties.Mask.EditMask");
            this.inputAmount2Far.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount2Far.Properties.Mask.MaskType")));
            this.inputAmount2Far.ValueType = InputType.Decimal;
            this.inputAmount2Far.EditValueChanged += new System.EventHandler(this.inputAmount2Far_EditValueChanged);
            this.inputAmount2Far.Paint += new System.Windows.Forms.PaintEventHandler(this.inputAmount2Far_Paint);
            this.inputAmount2Far.Leave += new System.EventHandler(this.inputAmount_Leave);
            this.inputAmount2Far.Resize += new System.EventHandler(this.inputAmount2Far_Resize);
            // 
            // comboBoxPair
            // 
            resources.ApplyResources(this.comboBoxPair, "comboBoxPair");
            this.tableLayoutPanel3.SetColumnSpan(this.comboBoxPair, 4);
            this.comboBoxPair.Name = "comboBoxPair";
            this.comboBoxPair.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxPair.Properties.Appearance.Font")));
            this.comboBoxPair.Properties.Appearance.Options.UseFont = true;
            this.comboBoxPair.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxPair.Properties.AutoHeight")));
            this.comboBoxPair.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxPair.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxPair.Properties.Buttons"))))});
            this.comboBoxPair.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxPair.SelectedIndexChanged += new System.EventHandler(this.comboBoxPair_SelectedIndexChanged);
            this.comboBoxPair.Paint += new System.Windows.Forms.PaintEventHandler(this.comboBoxPair_Paint);
            this.comboBoxPair.Resize += new System.EventHandler(this.comboBoxPair_Resize);
            // 
            // labelFar2
            // 
            resources.ApplyResources(this.labelFar2, "labelFar2");
            this.labelFar2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelFar2.Appearance.Font")));
            this.labelFar2.Appearance.Options.UseFont = true;
            this.labelFar2.Name = "labelFar2";
            // 
            // InputDate2
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.InputDate2, 2);
            this.InputDate2.Currency = "CNY";
            this.InputDate2.CurrentDate = new System.DateTime(2014, 1, 16, 0, 0, 0, 0);
            resources.ApplyResources(this.InputDate2, "InputDate2");
            this.InputDate2.Name = "InputDate2";
            this.InputDate2.EditValueChanged += new System.EventHandler(this.InputDate2_EditValueChanged);
            this.InputDate2.Paint += new System.Windows.Forms.PaintEventHandler(this.InputDate2_Paint);
            this.InputDate2.Leave += new System.EventHandler(this.InputDate2_Leave);
            this.InputDate2.Resize += new System.EventHandler(this.InputDate2_Resize);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel4, 5);
            this.tableLayoutPanel4.Controls.Add(this.labelPrice2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelPrice2a, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelPrice2b, 1, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel4, 2);
            // 
            // labelPrice2
            // 
            this.labelPrice2.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelPrice2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice2.Appearance.Font")));
            this.labelPrice2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelPrice2.Appearance.Options.UseBackColor = true;
            this.labelPrice2.Appearance.Options.UseFont = true;
            this.labelPrice2.Appearance.Options.UseForeColor = true;
            this.labelPrice2.Appearance.Options.UseTextOptions = true;
            this.labelPrice2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelPrice2, "labelPrice2");
            this.tableLayoutPanel4.SetColumnSpan(this.labelPrice2, 2);
            this.labelPrice2.Name = "labelPrice2";
            // 
            // labelPrice2a
            // 
            this.labelPrice2a.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelPrice2a.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice2a.Appearance.Font")));
            this.labelPrice2a.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelPrice2a.Appearance.Options.UseBackColor = true;
            this.labelPrice2a.Appearance.Options.UseFont = true;
            this.labelPrice2a.Appearance.Options.UseForeColor = true;
            this.labelPrice2a.Appearance.Options.UseTextOptions = true;
            this.labelPrice2a.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelPrice2a, "labelPrice2a");
            this.labelPrice2a.Name = "labelPrice2a";
            // 
            // labelPrice2b
            // 
            this.labelPrice2b.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelPrice2b.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice2b.Appearance.Font")));
            this.labelPrice2b.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelPrice2b.Appearance.Options.UseBackColor = true;
            this.labelPrice2b.Appearance.Options.UseFont = true;
            this.labelPrice2b.Appearance.Options.UseForeColor = true;
            this.labelPrice2b.Appearance.Options.UseTextOptions = true;
            this.labelPrice2b.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelPrice2b, "labelPrice2b");
            this.labelPrice2b.Name = "labelPrice2b";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel5, 4);
            this.tableLayoutPanel5.Controls.Add(this.labelPrice1a, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelPrice1b, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelPrice1, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel5, 2);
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
            // labelPrice1
            // 
            this.labelPrice1.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelPrice1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelPrice1.Appearance.Font")));
            this.labelPrice1.Appearance.Options.UseBackColor = true;
            this.labelPrice1.Appearance.Options.UseFont = true;
            this.labelPrice1.Appearance.Options.UseTextOptions = true;
            this.labelPrice1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelPrice1, "labelPrice1");
            this.tableLayoutPanel5.SetColumnSpan(this.labelPrice1, 2);
            this.labelPrice1.Name = "labelPrice1";
            // 
            // radioSell
            // 
            resources.ApplyResources(this.radioSell, "radioSell");
            this.tableLayoutPanel3.SetColumnSpan(this.radioSell, 2);
            this.radioSell.Name = "radioSell";
            this.radioSell.TabStop = true;
            this.radioSell.UseVisualStyleBackColor = true;
            this.radioSell.CheckedChanged += new System.EventHandler(this.radioBuySell_CheckedChanged);
            // 
            // radioBuy
            // 
            resources.ApplyResources(this.radioBuy, "radioBuy");
            this.tableLayoutPanel3.SetColumnSpan(this.radioBuy, 2);
            this.radioBuy.Name = "radioBuy";
            this.radioBuy.TabStop = true;
            this.radioBuy.UseVisualStyleBackColor = true;
            this.radioBuy.CheckedChanged += new System.EventHandler(this.radioBuySell_CheckedChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Name = "labelControl3";
            // 
            // textEdit1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.textEdit1, 5);
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit1.Properties.Appearance.Font")));
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit1.Paint += new System.Windows.Forms.PaintEventHandler(this.textEdit1_Paint);
            // 
            // labelNear2
            // 
            resources.ApplyResources(this.labelNear2, "labelNear2");
            this.labelNear2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelNear2.Appearance.Font")));
            this.labelNear2.Appearance.Options.UseFont = true;
            this.labelNear2.Name = "labelNear2";
            // 
            // inputAmount2Near
            // 
            resources.ApplyResources(this.inputAmount2Near, "inputAmount2Near");
            this.tableLayoutPanel3.SetColumnSpan(this.inputAmount2Near, 4);
            this.inputAmount2Near.EnterMoveNextControl = true;
            this.inputAmount2Near.Name = "inputAmount2Near";
            this.inputAmount2Near.Precision = 2u;
            this.inputAmount2Near.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2Near.Properties.Appearance.Font")));
            this.inputAmount2Near.Properties.Appearance.Options.UseFont = true;
            this.inputAmount2Near.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount2Near.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount2Near.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2Near.Properties.AppearanceFocused.Font")));
            this.inputAmount2Near.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount2Near.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount2Near.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount2Near.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount2Near.Properties.AutoHeight")));
            this.inputAmount2Near.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inputAmount2Near.Properties.Mask.EditMask = resources.GetString("inputAmount2Near.Properties.Mask.EditMask");
            this.inputAmount2Near.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount2Near.Properties.Mask.MaskType")));
            this.inputAmount2Near.ValueType = InputType.Decimal;
            this.inputAmount2Near.EditValueChanged += new System.EventHandler(this.inputAmount2Near_EditValueChanged);
            this.inputAmount2Near.Paint += new System.Windows.Forms.PaintEventHandler(this.inputAmount2Near_Paint);
            this.inputAmount2Near.Leave += new System.EventHandler(this.inputAmount_Leave);
            this.inputAmount2Near.Resize += new System.EventHandler(this.inputAmount2Near_Resize);
            // 
            // labelFar1
            // 
            resources.ApplyResources(this.labelFar1, "labelFar1");
            this.labelFar1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelFar1.Appearance.Font")));
            this.labelFar1.Appearance.Options.UseFont = true;
            this.labelFar1.Name = "labelFar1";
            // 
            // inputAmount1Far
            // 
            resources.ApplyResources(this.inputAmount1Far, "inputAmount1Far");
            this.tableLayoutPanel3.SetColumnSpan(this.inputAmount1Far, 4);
            this.inputAmount1Far.EnterMoveNextControl = true;
            this.inputAmount1Far.Name = "inputAmount1Far";
            this.inputAmount1Far.Precision = 2u;
            this.inputAmount1Far.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1Far.Properties.Appearance.Font")));
            this.inputAmount1Far.Properties.Appearance.Options.UseFont = true;
            this.inputAmount1Far.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount1Far.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount1Far.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1Far.Properties.AppearanceFocused.Font")));
            this.inputAmount1Far.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount1Far.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount1Far.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount1Far.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount1Far.Properties.AutoHeight")));
            this.inputAmount1Far.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inputAmount1Far.Properties.Mask.EditMask = resources.GetString("inputAmount1Far.Properties.Mask.EditMask");
            this.inputAmount1Far.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount1Far.Properties.Mask.MaskType")));
            this.inputAmount1Far.ValueType = InputType.Decimal;
            this.inputAmount1Far.EditValueChanged += new System.EventHandler(this.inputAmount1Far_EditValueChanged);
            this.inputAmount1Far.Paint += new System.Windows.Forms.PaintEventHandler(this.inputAmount1Far_Paint);
            this.inputAmount1Far.Leave += new System.EventHandler(this.inputAmount_Leave);
            this.inputAmount1Far.Resize += new System.EventHandler(this.inputAmount1Far_Resize);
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
            this.tableLayoutPanel2.Controls.Add(this.btn1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn2, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btn1
            // 
            resources.ApplyResources(this.btn1, "btn1");
            this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            this.btn1.Name = "btn1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            resources.ApplyResources(this.btn2, "btn2");
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
            this.btn2.Name = "btn2";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // TCSwapUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TCSwapUI";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxNear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1Near.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEven.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2Far.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPair.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate2)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2Near.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1Far.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
