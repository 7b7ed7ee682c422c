/*
 * Runs a taker ticket for a one-sided NDF request. The user picks a pair, a value-date tenor or
 * date, a fixing date, a settlement currency, a fixing source, a side and one of two amounts; the
 * panel prices the request, shows the rate and raises Submit, Withdraw, Accept, Reject or Close
 * events with the order. Assigning InquiryOrder runs cal, which either shows a logged deal
 * read-only or loads permitted pairs, tenor dates and prices for a new request. Prices flow from
 * IExtPrice through getNewSpot and getNewPoint into the Bid/Ask fields and the side's prices;
 * setLablePrice shows them, and the amount handlers convert one amount into the other at the
 * displayed rate. Boolean guard flags stop code that writes to one control from setting off
 * another control's handler chain. The On* callbacks and the two button handlers move btn1 and
 * btn2 between actions, and most UI helpers marshal to the UI thread through Invoke.
 */
using Brivalin.Common;
using Brivalin.Common.Calender;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.YG.BaseData;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.YG.Plugin.Trading.FX;
using Brivalin.YG.Plugin.Trading.FX.ComControl;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;
using Brivalin.YG.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Brivalin.YG.Plugin.Trading.FX.Confirm;
using Brivalin.Frame.Utils;
using Ats.Model.YG;
using Ats.Pingo.Common;
using Ats.Foundation.Utils;
using Ats.Model.MarginSvr;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace Brivalin.YG.Plugin.Trading.FX.NDF.Taker
{
    public partial class NDFUI : IPluginDevImpl, ITakerPanel
    {
        /// <summary>
        /// Service references read by the date, pair, price and currency methods below. None is
        /// assigned in this class, so all must be set before cal or the pair handlers run.
        /// </summary>
        public ICalender ICalender { get; set; }
        public IYGTerm IYGTerm { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public IYGCurrency IYGCurrency { get; set; }
        public IExtPrice IExtPrice { get; set; }
        /// <summary>
        /// Backing field for IFXCDealBLLService. It supplies the NDF currency list in NDFUI_Load
        /// and loadData and the fixing sources in setFixingSource.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService = null;
        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }


        /// <summary>
        /// Per-pair counts read by getDPS from IYGPair. SpotDps rounds spot rates, FwdPointDps
        /// rounds forward points, FwdToAllinDps scales points into rate units and PointToSpotDps
        /// scales spot margins. Quotation divides the converted amount. For example, FwdToAllinDps
        /// 4 turns 150 points into 0.0150.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        private int FwdToAllinDps;
        private int PointToSpotDps;
        private int Quotation;

        /// <summary>
        /// Composite format strings that getDPS builds from the counts above, for example "{0:N4}"
        /// when SpotDps is 4. string.Format uses them to show spot and points.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;

        /// <summary>
        /// Displayed spot and forward point for each side, with margins and spreads added. A value
        /// is null when no market value was found, and the NAN flags below are raised with it.
        /// </summary>
        private decimal? BidSpot;
        private decimal? AskSpot;
        private decimal? BidForwardPoint;
        private decimal? AskForwardPoint;

        /// <summary>
        /// Tenor-to-date maps with dates stored as yyyy/MM/dd. ValueDateDic feeds the value-date
        /// combo, ValueDateDicSpec holds only TN, ON and SN for short-tenor pricing, and
        /// ValueFixingDateDic holds V-1 and V-2, built from the chosen value date.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        Dictionary<string, string> ValueDateDicSpec = new Dictionary<string, string>();
        Dictionary<string, string> ValueFixingDateDic = new Dictionary<string, string>();

        /// <summary>
        /// Raised when the bid or ask spot, or the bid or ask forward point, is missing.
        /// setLablePrice shows NA for the side in use when either of that side's flags is set, and
        /// getAmount then zeroes the counter amount.
        /// </summary>
        private bool isBidNAN = false;
        private bool isAskNAN = false;
        private bool isBidFwdNAN = false;
        private bool isAskFwdNAN = false;
        private bool first = false;
        /// <summary>
        /// Re-entry guards. Each one is raised while code writes to a date, tenor or amount
        /// control, so that the control's own change handler returns early instead of recomputing
        /// and writing back.
        /// </summary>
        private bool isTenor = false;
        private bool isDate = false;
        private bool isTenor2 = false;
        private bool isInputDate2 = false;
        private bool isEditAmount1 = false;
        private bool isEditAmount2 = false;

        /// <summary>
        /// symbolList holds every symbol returned by the symbol cache and ly holds the subset whose
        /// name contains an NDF currency short name. yt holds the terms from IYGTerm, yc the NDF
        /// currencies and list their short names.
        /// </summary>
        List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();
        List<Ats.Model.YG.YgSymbolRt> ly = new List<Ats.Model.YG.YgSymbolRt>();
        List<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();

        List<Ats.Model.YG.YgCurrency> yc = new List<Ats.Model.YG.YgCurrency>();
        List<string> list = new List<string>();
        /// <summary>
        /// 币种精度
        /// </summary>
        List<Ats.Model.YG.YgCurrency> ycList = new List<Ats.Model.YG.YgCurrency>();
        LanguageObject LO1 = new LanguageObject("Properties", "买卖方向:");
        LanguageObject LO2 = new LanguageObject("Properties", "成交汇率:");
        LanguageObject LO3 = new LanguageObject("Properties", "起息日:");
        LanguageObject LO4 = new LanguageObject("Properties", "I Sell UsD:");
        LanguageObject LO5 = new LanguageObject("Properties", "货币对:");
        LanguageObject LO6 = new LanguageObject("Properties", "备注:");
        LanguageObject LO7 = new LanguageObject("Properties", "结算货币:");
        LanguageObject LO8 = new LanguageObject("Properties", "定价日:");
        LanguageObject LO9 = new LanguageObject("Properties", "定价源:");
        LanguageObject LO10 = new LanguageObject("Properties", "买入");
        LanguageObject LO11 = new LanguageObject("Properties", "卖出");
        public NDFUI()
        {
            InitializeComponent();
            // Captions are copied to the labels only when the first one resolves to exactly its
            // default text; otherwise the designer text stays.
            if (!string.IsNullOrEmpty(LO1.DisplayCaption) && LO1.DisplayCaption.Equals("买卖方向:"))
            {
                labelControl1.Text = LO1.DisplayCaption;
                labelControl12.Text = LO2.DisplayCaption;
                labelControl2.Text = LO3.DisplayCaption;
                labelControl4.Text = LO5.DisplayCaption;
                labelControl5.Text = LO6.DisplayCaption;
                labelControl7.Text = LO7.DisplayCaption;
                labelControl8.Text = LO8.DisplayCaption;
                labelControl9.Text = LO9.DisplayCaption;
                radioBuy.Text = LO10.DisplayCaption;
                radioSell.Text = LO11.DisplayCaption;
            }
            this.Load += NDFUI_Load;
            LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            // The style handler runs once here so the title colour fits the current skin. order is
            // still null at this point, which is why inputAmountColor checks for null.
            LookAndFeel_StyleChanged(null, null);
            InputDate1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            InputDate2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            InputDate1.Properties.AutoHeight = false;
            InputDate1.Height = 22;
            InputDate2.Properties.AutoHeight = false;
            InputDate2.Height = 22;
            inputAmount1.Height = 22;
            inputAmount2.Height = 22;
            // Empty ContextMenu objects replace the default right-click menus of the amount and
            // date boxes.
            inputAmount1.ContextMenu = new System.Windows.Forms.ContextMenu();
            inputAmount2.ContextMenu = new System.Windows.Forms.ContextMenu();
            InputDate1.ContextMenu = new System.Windows.Forms.ContextMenu();
            InputDate2.ContextMenu = new System.Windows.Forms.ContextMenu();
        }
        /// <summary>
        /// Hides the second price row and puts the placeholder in the margin label. It also loads
        /// the NDF currency short names that loadData uses to filter pairs; loadData repeats the
        /// load only if the list is still empty.
        /// </summary>
        void NDFUI_Load(object sender, EventArgs e)
        {
            labelPrice2.Visible = false;
            labelPrice2a.Visible = false;
            labelPrice2b.Visible = false;
            labelMargin.Text = "— —";

            yc = this.IFXCDealBLLService.getNDFCurrency();
            foreach (var model in yc)
                list.Add(model.Shortname);

        }
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Dark skins get a transparent title and other skins a fixed green. The amount boxes
            // are recoloured too, because their colours depend on the skin.
            if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                labelTitle.Appearance.BackColor = Color.Transparent;
            }
            else
            {
                labelTitle.Appearance.BackColor = Color.FromArgb(69, 189, 108);
            }
            inputAmountColor();
        }
        public string SecurityType
        {
            get { return "NDF"; }
        }
        /// <summary>
        /// Actions raised with the current order. Each returns a CheckResult, and a Code of "0000"
        /// is the only value the handlers here act on.
        /// </summary>
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Accept;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Reject;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Submit;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Withdraw;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Close;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Exercised;//行权
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Expiry;//到期

        public void OnExercised(IInquiryOrder inquiryOrder)
        {

        }

        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
            // Only a TimeOut change is handled. The order is rejected through the Reject event; on
            // "0000" both buttons are enabled as Withdraw and Close and the price labels are
            // redrawn.
            if (changeType == "TimeOut")
            {
                Brivalin.DalreTor.Plugin.Trading.Order.CheckResult b = null;
                b = Reject(order);
                if (b.Code == "0000")
                {
                    setbtn1Enable(true);
                    setbtn2Enable(true);
                    btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw;
                    btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
                    setLablePrice();
                    labelPriceColor();
                }
            }

        }


        public void OnHold(IInquiryOrder inquiryOrder)
        {

        }


        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            // After a withdrawal the price is redrawn from the current NAN flags, and the buttons
            // become Withdraw and Close.
            setLablePrice();
            labelPriceColor();
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;

        }


        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            // Math.Pow returns a double, so the power of ten is turned into a decimal through its
            // string form. For PointToSpotDps 4 this gives 10000.
            decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            NoSideNDF side = order.NoSides[0];
            // The displayed spot is the quoted spot plus the volume margin scaled down, for
            // example 7.1000 + 25 / 10000 = 7.1025. The displayed forward point is the quoted
            // point plus its spread.
            if (side.BidSpot.HasValue)
                BidSpot = side.BidSpot.Value + side.BidVolumeMargin / pow;
            if (side.AskSpot.HasValue)
                AskSpot = side.AskSpot.Value + side.AskVolumeMargin / pow;
            if (side.BidForwardPoint.HasValue)
                BidForwardPoint = side.BidForwardPoint.Value + side.BidFwdSpread;
            if (side.AskForwardPoint.HasValue)
                AskForwardPoint = side.AskForwardPoint.Value + side.AskFwdSpread;
            // The quote is copied into the MK fields so that submitSend can put it back on the
            // side before a later Submit.
            side.MKBidSpot = side.BidSpot;
            side.MKAskSpot = side.AskSpot;
            side.MKAskForwardPoint = side.AskForwardPoint;
            side.MKBidForwardPoint = side.BidForwardPoint;
            setbtn2Enable(true);
            // A dealer quote turns btn1 into Accept and btn2 into Reject. The price and both
            // stored amounts are shown and the inputs are locked.
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Accept;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Reject;
            changeTitle();
            setLablePrice1();
            setAmount2();
            SetEnable(false);
        }

        public void OnClose(IInquiryOrder inquiryOrder)
        {
            // A closed request goes back to an editable ticket with Submit and Close.
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
            SetEnable(true);
        }

        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            // A timed-out request gets the same reset as a closed one.
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
            SetEnable(true);
        }


        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            // A completed deal is locked. btn1 becomes Print, which opens the confirmation dialog
            // in btn1_Click, and btn2 becomes Close.
            SetEnable(false);
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Print;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);
        }

        /// <summary>
        /// The single order this panel edits. Its first side, NoSides[0], carries every NDF field,
        /// and no other side is read.
        /// </summary>
        private NDFOrder order = null;
        public IInquiryOrder InquiryOrder
        {
            get
            {
                // The getter builds an empty order with one side on first use, so callers and the
                // Pair property always get an order. The setter keeps the value only if it is an
                // NDFOrder, so any other type leaves order null. It runs cal once a symbol is
                // present.
                if (order == null)
                {
                    order = new NDFOrder();
                    order.NoSides = new List<NoSideNDF>();
                    NoSideNDF Side = new NoSideNDF();
                    order.NoSides.Add(Side);
                }
                return order;
            }
            set
            {
                order = value as NDFOrder;
                if (order != null && order.Symbol != null)
                {
                    cal();
                }

            }
        }

        public bool ValidateValues(bool flag)
        {
            // Returns true when a check fails, after showing a message, and false when the inputs
            // pass; btn1_Click submits only on false. At least one amount must be non-zero and
            // both date boxes must have text.
            Boolean isValidate = false;
            if (ValidateAmount(inputAmount1) || ValidateAmount(inputAmount2))
            {
                if (!String.IsNullOrEmpty(InputDate1.Text) && !String.IsNullOrEmpty(InputDate2.Text))
                {
                    try
                    {
                        // Date rules, checked against the server date. The value date may not be a
                        // holiday for the pair or fall before today, it must be strictly later
                        // than the fixing date, and the fixing date must be strictly later than
                        // today. For example, a fixing date equal to the value date fails the
                        // third check.
                        DateTime d1 = DateTime.Parse(InputDate1.EditValue.ToString());
                        DateTime dateTime = Brivalin.Common.DateTimeEx.ServerTime.Date;
                        // The holiday lookup takes the date as an integer made by dropping the
                        // slashes from the yyyy/MM/dd text.
                        if (CommonServer.IsHoliday(order.Symbol, int.Parse(InputDate1.EditValue.ToString().Replace("/", ""))))
                        {
                            MsgBox.InfoMsgBox(this, "到期日不能是节假日");
                            return true;
                        }

                        if (DateTime.Compare(d1, dateTime) < 0)
                        {
                            MsgBox.InfoMsgBox(this, "到期日应大于TradeDate");
                            return true;
                        }
                        DateTime d3 = DateTime.Parse(InputDate2.EditValue.ToString());
                        if (!(DateTime.Compare(d1, d3) > 0))
                        {
                            MsgBox.InfoMsgBox(this, "到期日应大于定价日");
                            return true;
                        }
                        if (!(DateTime.Compare(dateTime, d3) < 0))
                        {
                            MsgBox.InfoMsgBox(this, "定价日应大于TradeDate");
                            return true;
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any parse failure in the checks above ends up here and is reported as a
                        // badly formatted date.
                        LogHelper.Warn("ValidateValues error:" + ex.Message);
                        MsgBox.InfoMsgBox(this, "请输入格式正确、完整的日期");
                        return true;
                    }
                }
                else
                {
                    MsgBox.InfoMsgBox(this, "请输入格式正确、完整的日期");
                    isValidate = true;
                }
            }
            else
            {
                MsgBox.InfoMsgBox(this, "9518");
                isValidate = true;
            }
            return isValidate;
        }

        /// <summary>
        /// 是否为有效的数值
        /// </summary>
        /// <param name="inputBox"></param>
        private Boolean ValidateAmount(InputBox inputBox)
        {

            // True only when the box has text that parses to a non-zero decimal. Empty text gives
            // false, and a parse error also gives false after a log entry.
            var isPamat = false;
            try
            {
                if (!String.IsNullOrEmpty(inputBox.Text))
                {
                    isPamat = !decimal.Zero.Equals(decimal.Parse(inputBox.EditValue.ToString()));
                }
                else
                {
                    isPamat = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Warn("ValidateAmount error:" + inputBox.EditValue.ToString());
            }
            return isPamat;
        }






        /// <summary>
        /// 委托
        /// </summary>
        private delegate void Simple();
        /// <summary>
        /// 加委托，设置页面是否可以编辑
        /// </summary>
        /// <param name="flag"></param>
        public void SetEnable(bool flag)
        {
            // Enables or disables every input of the ticket at once. A call from another thread is
            // re-dispatched to the UI thread with Invoke and the same flag.
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleBool myd = new Ats.Foundation.Utils.SimpleBool(this.SetEnable);
                this.Invoke(myd, new object[] { flag });
            }
            else
            {
                radioBuy.Enabled = flag;
                radioSell.Enabled = flag;
                comboBoxPair.Enabled = flag;
                comboBoxDT1.Enabled = flag;
                comboBoxDT2.Enabled = flag;
                InputDate1.Enabled = flag;
                InputDate2.Enabled = flag;
                inputAmount1.Enabled = flag;
                inputAmount2.Enabled = flag;
                comboBoxFixing.Enabled = flag;
                comboBoxCCY.Enabled = flag;
                textEdit1.Enabled = flag;
            }
        }
        /// <summary>
        /// 设置标题事件
        /// </summary>
        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDel ChangeTitle;
        /// <summary>
        /// 方法区整合对订单需要使用到的相关数据转换成可读的字符串
        /// 触发标题更新事件
        /// </summary>
        private void changeTitle()
        {
            if (this.InvokeRequired)
            {
                // Simple wraps parameterless methods so they can be passed to Invoke; most UI
                // helpers below use the same pattern.
                Simple m = new Simple(this.changeTitle);
                this.Invoke(m);
            }
            else
            {
                DateTime i = DateTime.Now;
                // The title is rebuilt and ChangeTitle raised only when the value date parses;
                // otherwise the old title stays.
                if (DateTime.TryParse(InputDate1.EditValue.ToString(), out i))
                {
                    String date = i.ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    String title = "";
                    if (m_language == 0)
                    {
                        // The format indices place the amount before the base currency. For pair
                        // AAA/BBB, amount 1000000, tenor 1M and a buy, the English title reads "I
                        // Buy 1000000 AAA vs BBB @ 1M (yyyy/MM/dd)".
                        title = string.Format("{0} {2} {1} vs {3} @ {4} ({5})",
                            radioBuy.Checked ? "我方买" : "我方卖", order.Symbol.Split('/')[0]
                            , inputAmount1.EditValue.ToString(),
                            order.Symbol.Split('/')[1], comboBoxDT1.Text, date);
                    }
                    else
                    {
                        title = string.Format("I {0} {2} {1} vs {3} @ {4} ({5})",
                            radioBuy.Checked ? "Buy" : "Sell", order.Symbol.Split('/')[0]
                            , inputAmount1.EditValue.ToString(),
                            order.Symbol.Split('/')[1], comboBoxDT1.Text, date);
                    }

                    labelTitle.Text = title;
                    if (ChangeTitle != null)
                    {
                        ChangeTitle(title);
                    }
                }
            }
        }

        public int OrderHeight { get; set; }
        public int OrderWidth { get; set; }
        private String pair = null;
        public virtual String Pair
        {
            get
            {
                // InquiryOrder's getter always returns an order, so this returns the order's
                // Symbol, which is null before a pair is set. checkIsHoliday uses it as the pair
                // for holiday lookups.
                String value = pair;
                if (InquiryOrder != null)
                    value = InquiryOrder.Symbol;
                return value;
            }
            set => pair = value;
        }
        public void RefreshPrice()
        {
            // Clears the comment box and reruns the pair flow, which fetches spot and points again
            // and redraws everything for the current pair.
            textEdit1.Clear();
            comboBoxPairClick();
        }


        private bool canSelected = true;
        public bool CanSelected { get => canSelected; set => canSelected = value; }

        public void OnNew(IInquiryOrder inquiryOrder)
        {

        }

        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
            // Only tips code "9523" is acted on; it reopens the ticket for editing with Submit and
            // Close.
            if ("9523".Equals(tipsCode))
            {
                btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
                SetEnable(true);

            }
        }
        private void setbtn1Enable(Boolean flag)
        {
            // setbtn1Enable and setbtn2Enable each toggle one button and marshal to the UI thread
            // in the same way as SetEnable.
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleBool myd = new Ats.Foundation.Utils.SimpleBool(this.setbtn1Enable);
                this.Invoke(myd, new object[] { flag });
            }
            else
            {
                btn1.Enabled = flag;
            }
        }
        private void setbtn2Enable(Boolean flag)
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleBool myd = new Ats.Foundation.Utils.SimpleBool(this.setbtn2Enable);
                this.Invoke(myd, new object[] { flag });
            }
            else
            {
                btn2.Enabled = flag;
            }
        }


        private void submitSend()
        {
            // Copies the MK values back into the side's spot and forward-point fields before
            // Submit. The submitted side then carries the values last stored in the MK fields by
            // getNewSpot, getNewPoint or OnNewPrice.
            NoSideNDF Side = order.NoSides[0];
            Side.BidSpot = Side.MKBidSpot;
            Side.AskSpot = Side.MKAskSpot;
            Side.AskForwardPoint = Side.MKAskForwardPoint;
            Side.BidForwardPoint = Side.MKBidForwardPoint;
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            // A price label showing NA blocks every btn1 action, including Print.
            if (labelPrice1.Text.Trim().Equals("NA"))
            {
                MsgBox.InfoMsgBox(this, "汇率NA，不允许提交");
                return;
            }
            Brivalin.DalreTor.Plugin.Trading.Order.CheckResult cR = null;
            // setOrder copies the controls into the order before the switch, so each action sees
            // the current inputs.
            setOrder();
            switch (btn1.InquiryOrderAction)
            {
                case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdrawn: return;
                case InquiryOrderAction.Price: return;
                case InquiryOrderAction.Submit:
                    if (Submit != null)
                    {
                        // Submit path: validation first, then a holiday check on the fixing date
                        // that setOrder has just written as yyyyMMdd, then submitSend and the
                        // Submit event. On "0000" the ticket is locked and btn1 becomes Withdraw.
                        if (!ValidateValues(false))
                        {

                            if (CommonServer.IsHoliday(order.Symbol, int.Parse(order.NoSides[0].FixingDate)))
                            {
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "定价日不能是节假日，请重新选择");
                                return;
                            }
                            submitSend();

                            cR = Submit(InquiryOrder);
                            if (cR.Code == "0000")
                            {
                                SetEnable(false);
                                btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            }
                        }

                    }
                    break;
                case InquiryOrderAction.Withdraw:
                    // On success, Withdraw reopens the ticket for editing and turns btn1 back into
                    // Submit.
                    if (Withdraw != null)
                    {
                        cR = Withdraw(order);
                        if (cR.Code == "0000")
                        {
                            SetEnable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Submit;

                        }
                    }
                    break;

                case InquiryOrderAction.Accept:
                    // On success, Accept disables both buttons; OnComplete later enables them
                    // again with Print and Close.
                    if (Accept != null)
                    {
                        cR = Accept(order);
                        if (cR.Code == "0000")
                        {
                            setbtn1Enable(false);
                            setbtn2Enable(false);
                        }
                    }
                    break;

                case InquiryOrderAction.Print:
                    // Print opens the confirmation dialog modally for the current order.
                    NDFCM cm = new NDFCM();
                    cm.InquiryOrder = InquiryOrder;
                    cm.ShowDialog();
                    break;
            }
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            Brivalin.DalreTor.Plugin.Trading.Order.CheckResult cR = null;
            // On success, Close restores the editable Submit/Close state. On success, Reject
            // offers Withdraw and Close and redraws the price.
            switch (btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (Close != null)
                    {
                        cR = Close(order);
                        if (cR.Code == "0000")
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
                        cR = Reject(order);
                        if (cR.Code == "0000")
                        {
                            setbtn1Enable(true);
                            setbtn2Enable(true);
                            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw;
                            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
                            setLablePrice();
                            labelPriceColor();

                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 1 selects the English texts for titles and side labels, and 0 selects the Chinese ones.
        /// </summary>
        private int m_language = EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.EN_US ? 1 : 0;
        private bool isPair = false;
        bool pairFlag = false;
        private void comboBoxPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cal raises pairFlag while it writes the pair text, so loading an order does not
            // trigger the full comboBoxPairClick refresh.
            if (pairFlag)
                return;
            if (isPair) return;
            comboBoxPairClick();
        }

        private void comboBoxPairClick()
        {
            // Full refresh for the pair in the combo, in this order because each step reads what
            // the earlier ones set: decimal places, symbol id, value-date map, value and fixing
            // dates, labels, prices, title, settlement list and fixing-source list.
            order.Symbol = comboBoxPair.Text;

            getDPS();

            // Single throws unless exactly one symbol in symbolList matches, so the combo text
            // must be one of the loaded pairs.
            order.NoSides[0].SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();

            setValueDateDic();
            // A Broken value date is kept as typed. Any other tenor is resolved again to its date
            // for the new pair, with both guards raised so the tenor and date handlers stay quiet,
            // and the side's ValueDate is rewritten as yyyyMMdd.
            if (!order.NoSides[0].ValueDateTenor.Equals("Broken"))
            {
                if (ValueDateDic.ContainsKey(comboBoxDT1.Text))
                {
                    isTenor = true;
                    isDate = true;
                    InputDate1.EditValue = DateTime.ParseExact(ValueDateDic[comboBoxDT1.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    order.NoSides[0].ValueDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", CultureInfo.InvariantCulture.DateTimeFormat);
                    isTenor = false;
                    isDate = false;
                }

            }

            // Fixing dates depend on the value date just set, so they are rebuilt after it. The
            // fixing date box then follows the fixing tenor with its handler suppressed.
            setFixingDate();

            if (ValueFixingDateDic.ContainsKey(comboBoxDT2.Text))
            {
                isInputDate2 = true;
                InputDate2.EditValue = DateTime.ParseExact(ValueFixingDateDic[comboBoxDT2.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                isInputDate2 = false;
            }
            lableSidePair();
            lableMargin();
            getNewPrice();
            changeTitle();
            setSettlementCCY();
            setFixingSource();

        }

        private void comboBoxDT1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tenor chosen in the combo, unless the change came from a typed date. The date box is
            // set from the map, and an unknown tenor leaves it unchanged. isTenor keeps
            // InputDate1_EditValueChanged from mapping the date back. side.ValueDate is not
            // written here; setOrder reads it from the date box later.
            if (!isDate)
            {
                NoSideNDF side = order.NoSides[0];
                isTenor = true;
                if (ValueDateDic.ContainsKey(comboBoxDT1.Text))
                {
                    InputDate1.EditValue = DateTime.ParseExact(ValueDateDic[comboBoxDT1.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                }
                else
                {

                }

                // The points are fetched for the new tenor, then the price label and the counter
                // amount are recomputed from them, then the title and fixing dates are rebuilt.
                getNewPoint();
                decimal pow = decimal.Parse(Math.Pow(10, side.Dps).ToString());

                setLablePrice();


                setAmount1();
                changeTitle();

                setFixingDate();
                if (ValueFixingDateDic.ContainsKey(comboBoxDT2.Text))
                {
                    isInputDate2 = true;
                    InputDate2.EditValue = DateTime.ParseExact(ValueFixingDateDic[comboBoxDT2.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    isInputDate2 = false;
                }
                isTenor = false;

            }
        }
        private void InputDate1_EditValueChanged(object sender, EventArgs e)
        {
            // Date typed by the user. It is mapped back to the tenor whose value date matches, or
            // to Broken when none does; if several tenors share the date, the last one enumerated
            // wins. The date is stored on the side as yyyyMMdd, and then the points, order price,
            // amounts and title are refreshed.
            if (!isTenor)
            {
                NoSideNDF side = order.NoSides[0];
                isDate = true;
                if (!String.IsNullOrEmpty(InputDate1.Text))
                {
                    try
                    {
                        String inputdate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        if (ValueDateDic.ContainsValue(inputdate))
                        {
                            foreach (String key in ValueDateDic.Keys)
                            {
                                if (ValueDateDic[key].Equals(inputdate))
                                {
                                    comboBoxDT1.Text = key;
                                }
                            }
                        }
                        else
                        {
                            comboBoxDT1.Text = "Broken";
                        }

                        side.ValueDateTenor = comboBoxDT1.Text;
                        side.ValueDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", CultureInfo.InvariantCulture.DateTimeFormat);
                        getNewPoint();
                        // A buy (Side 1) takes the ask and a sell takes the bid. getAmount reads
                        // this price to derive the counter amount unless that side is NA.
                        order.Price = side.Side == 1 ? side.AskPrice.ToString() : side.BidPrice.ToString();

                        setLablePrice();
                        getAmount(side);
                        setAmount();
                        changeTitle();
                    }
                    catch (Exception ex)
                    {

                    }

                    // Any exception in the block above is dropped, and the fixing dates are still
                    // rebuilt from whatever the date box holds.
                    setFixingDate();
                    if (ValueFixingDateDic.ContainsKey(comboBoxDT2.Text))
                    {
                        isInputDate2 = true;
                        InputDate2.EditValue = DateTime.ParseExact(ValueFixingDateDic[comboBoxDT2.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        isInputDate2 = false;
                    }
                    isDate = false;
                }

            }
        }

        private void comboBoxFixing_EditValueChanged(object sender, EventArgs e)
        {

            // FixingSource follows the fixing combo, both on edit and on selection change.
            order.NoSides[0].FixingSource = comboBoxFixing.Text;

        }


        private bool isShow = false;

        private void comboBoxDT2_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Fixing tenor chosen. The fixing date box is set from V-1 or V-2, with isTenor2
            // raised so the date handler does not map it back. The side then takes the tenor and
            // the box's date as yyyyMMdd, even when the tenor is not in the map.
            if (!isInputDate2)
            {
                NoSideNDF side = order.NoSides[0];
                isTenor2 = true;
                if (ValueFixingDateDic.ContainsKey(comboBoxDT2.Text))
                {
                    InputDate2.EditValue = DateTime.ParseExact(ValueFixingDateDic[comboBoxDT2.Text], "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                }
                else
                {

                }
                side.FixingDateTenor = comboBoxDT2.Text;
                side.FixingDate = DateTime.Parse(InputDate2.EditValue.ToString()).ToString("yyyyMMdd", CultureInfo.InvariantCulture.DateTimeFormat);

                isTenor2 = false;

            }
        }
        private void InputDate2_EditValueChanged(object sender, EventArgs e)
        {
            // Fixing date typed. It is matched by value to V-1 or V-2, or labelled Other, then
            // stored on the side; parse errors are dropped. isInputDate2 keeps the combo handler
            // from overwriting the date while the tenor text is set.
            if (!isTenor2)
            {

                NoSideNDF side = order.NoSides[0];
                isInputDate2 = true;

                if (!String.IsNullOrEmpty(InputDate2.Text))
                {

                    try
                    {
                        String inputdate = DateTime.Parse(InputDate2.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);

                        if (ValueFixingDateDic.ContainsValue(inputdate))
                        {
                            foreach (String key in ValueFixingDateDic.Keys)
                            {
                                if (ValueFixingDateDic[key].Equals(inputdate))
                                {
                                    comboBoxDT2.Text = key;
                                }
                            }

                        }
                        else
                        {
                            comboBoxDT2.Text = "Other";
                        }
                        side.FixingDateTenor = comboBoxDT2.Text;
                        side.FixingDate = DateTime.Parse(InputDate2.EditValue.ToString()).ToString("yyyyMMdd", CultureInfo.InvariantCulture.DateTimeFormat);

                    }
                    catch (Exception ex)
                    {

                    }
                    isInputDate2 = false;
                }
            }

        }

        private void comboBoxCCY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Settlement currency code: index 1, the quote currency, gives "2". Any other index,
            // including no selection, gives "1".
            if (comboBoxCCY.SelectedIndex == 1)
                order.NoSides[0].SettlementCCY = "2";
            else
                order.NoSides[0].SettlementCCY = "1";
        }
        /// <summary>
        /// 币种精度
        /// </summary>
        private bool isPrecisionChange = false;

        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            // isPrecisionChange makes this handler return early while SetPrecision changes the
            // box.
            if (isPrecisionChange)
                return;
            NoSideNDF side = order.NoSides[0];
            // Typing the base amount makes it the deal amount (DealCCY "1"). The other amount is
            // amount × displayed rate / Quotation, with the same formula for buy and sell; for
            // example 1,000,000 × 7.1175 / 1 gives 7,117,500. A non-numeric price label such as NA
            // gives 0. isEditAmount1 stops inputAmount2's handler from converting back.
            if (!isEditAmount2)
            {
                isEditAmount1 = true;
                side.DealCCY = "1";
                if (!String.IsNullOrEmpty(inputAmount1.Text))
                {

                    decimal x = new Decimal();
                    if (radioBuy.Checked)
                    {
                        if (decimal.TryParse(labelPrice1.Text, out x))
                            inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * x / Quotation).ToString();
                        else
                            inputAmount2.Text = "0";
                    }
                    else
                    {
                        if (decimal.TryParse(labelPrice1.Text, out x))
                            inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * x / Quotation).ToString();
                        else
                            inputAmount2.Text = "0";
                    }
                    inputAmountColor();
                    changeTitle();
                    side.Amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                    side.Amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
                }
                else
                {
                    // Clearing this box clears the other one too.
                    inputAmount2.Text = "";
                }
                isEditAmount1 = false;
            }
        }
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (isPrecisionChange)
                return;
            NoSideNDF side = order.NoSides[0];
            // Mirror of the base-amount handler. The quote amount becomes the deal amount (DealCCY
            // "2") and the base is amount / rate × Quotation; for example 7,117,500 / 7.1175 × 1
            // gives 1,000,000.
            if (!isEditAmount1)//只对EditValue事件唯一的控件做这样的处理啊
            {
                isEditAmount2 = true;
                side.DealCCY = "2";
                if (!String.IsNullOrEmpty(inputAmount2.Text))
                {
                    decimal x = new Decimal();
                    if (radioBuy.Checked)
                    {
                        if (decimal.TryParse(labelPrice1.Text, out x))
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / x * Quotation).ToString();
                        else
                            inputAmount1.Text = "0";
                    }
                    else
                    {
                        if (decimal.TryParse(labelPrice1.Text, out x))
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / x * Quotation).ToString();
                        else
                            inputAmount1.Text = "0";
                    }
                    inputAmountColor();
                    changeTitle();
                    side.Amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                    side.Amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
                }
                else
                {
                    // Clearing the quote amount clears the base amount too.
                    inputAmount1.Text = "";
                }
                isEditAmount2 = false;

            }
        }


        private void radioBuySell_CheckedChanged(object sender, EventArgs e)
        {
            // Switching side changes whether the bid or the ask is shown, so the labels, price,
            // counter amount, colours and title are all rebuilt.
            NoSideNDF side = order.NoSides[0];
            lableSidePair();
            setLablePrice();
            setAmount1();
            labelPriceColor();
            changeTitle();
        }
        private void cal()
        {
            NoSideNDF side = order.NoSides[0];
            // Loads an assigned order into the ticket. A logged deal (IsFromDealLog "Y") is shown
            // read-only with Print and Close. Anything else is treated as a new request: pairs and
            // dates are loaded and the displayed rates are rebuilt from the stored MK fields
            // before defaults are filled.
            order.OrdType = "N";

            if (order.IsFromDealLog == "Y")
            {
                getDPS();
                if (side.Side == 1)
                    radioBuy.Checked = true;
                else
                    radioSell.Checked = true;

                // Both fixing guards are raised while the tenor and date are written, so neither
                // fixing handler fires and rewrites the stored values.
                isTenor2 = true;
                isInputDate2 = true;
                comboBoxDT2.Text = side.FixingDateTenor;
                InputDate2.Text = (DateTime.ParseExact(side.FixingDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
                isTenor2 = false;
                isInputDate2 = false;


                // SettlementCCY "1" shows the base currency; any other value shows the quote
                // currency.
                comboBoxCCY.Text = side.SettlementCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1];
                comboBoxFixing.Text = side.FixingSource;
                comboBoxPair.Text = order.Symbol;
                // The stored value tenor and date are shown as they are, with the value-date
                // handlers suppressed, so a logged deal is not repriced.
                isTenor = true;
                isDate = true;
                comboBoxDT1.Text = side.ValueDateTenor;
                InputDate1.Text = (DateTime.ParseExact(side.ValueDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
                isTenor = false;
                isDate = false;
                setLablePrice();
                lableMargin();
                lableSidePair();
                labelPriceColor();
                inputAmountColor();
                setAmount();
                changeTitle();
                SetEnable(false);
                btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Print;
                btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
            }
            else
            {
                // loadData must run first, because it fills symbolList, ly and ValueDateDic, which
                // the symbol fallback and the SPOT default read.
                loadData();

                Boolean flag = false;
                foreach (Ats.Model.YG.YgSymbolRt ygSymbolRt in ly)
                {
                    if (order.Symbol == ygSymbolRt.Symbol)
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    // An order whose symbol is not among the NDF pairs is moved to the first one.
                    // With no pairs at all, the symbol is left as it is.
                    if(ly != null && ly.Count > 0)
                        order.Symbol = ly[0].Symbol;
                }

                isBidNAN = false;
                isAskNAN = false;
                isBidFwdNAN = false;
                isAskFwdNAN = false;
                // Each missing MK value raises the matching NAN flag, so the label shows NA for
                // that side.
                if (!side.MKBidSpot.HasValue)
                    isBidNAN = true;
                if (!side.MKAskSpot.HasValue)
                    isAskNAN = true;
                if (!side.MKBidForwardPoint.HasValue)
                    isBidFwdNAN = true;
                if (!side.MKAskForwardPoint.HasValue)
                    isAskFwdNAN = true;

                // The displayed rates are rebuilt from the stored MK fields with the same margin
                // and spread rules as OnNewPrice; for example MK spot 7.1000 plus margin 25 /
                // 10000 gives 7.1025.
                decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                if (side.MKBidSpot.HasValue)
                    BidSpot = side.MKBidSpot + side.MKBidVolumeMargin / pow;
                if (side.MKAskSpot.HasValue)
                    AskSpot = side.MKAskSpot + side.MKAskVolumeMargin / pow;
                if (side.MKBidForwardPoint.HasValue)
                    BidForwardPoint = side.MKBidForwardPoint + side.MKBidFwdSpread;
                if (side.MKAskForwardPoint.HasValue)
                    AskForwardPoint = side.MKAskForwardPoint + side.MKAskFwdSpread;

                // A new request without a value date starts at SPOT, as the spot ticket does.
                if (string.IsNullOrEmpty(side.ValueDate) || string.IsNullOrEmpty(side.ValueDateTenor))
                {
                    side.ValueDateTenor = "SPOT";
                    // ValueDateDic holds yyyy/MM/dd and the side holds yyyyMMdd, so the slashes
                    // are removed.
                    side.ValueDate = ValueDateDic["SPOT"].Replace("/", "");
                }

                // The tenor and date are written with both guards raised, which stops the tenor
                // and date handlers from repricing before setup is done.
                isTenor = true;
                isDate = true;
                comboBoxDT1.Text = side.ValueDateTenor;
                InputDate1.EditValue = DateTime.ParseExact(side.ValueDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                isTenor = false;
                isDate = false;
                // Fixing dates are derived from the value date now in InputDate1, and the fixing
                // tenor combo is refilled with V-1 and V-2.
                setFixingDate();
                comboBoxDT2.Properties.Items.Clear();
                comboBoxDT2.Properties.Items.AddRange(ValueFixingDateDic.Keys.ToArray<String>());
                // An order with no stored fixing date gets V-1, the latest non-holiday day before
                // the value date.
                if (side.FixingDateTenor == null || side.FixingDate == null)
                {
                    if (side.ValueDate != null)
                    {
                        side.FixingDateTenor = "V-1";
                        side.FixingDate = ValueFixingDateDic["V-1"].Replace("/", "");
                    }
                }

                // A missing deal currency defaults to the base amount. This decides which box is
                // highlighted and which amount setAmount fills.
                if (side.DealCCY == null)
                {
                    side.DealCCY = "1";
                }

                if (side.Side == 1)
                {
                    radioBuy.Checked = true;
                }
                else
                {
                    radioSell.Checked = true;
                }
                comboBoxFixing.Text = side.FixingSource;
                comboBoxCCY.Text = side.SettlementCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1];
                // pairFlag stops comboBoxPair_SelectedIndexChanged from running the full pair
                // refresh while the order's own pair is shown.
                pairFlag = true;
                comboBoxPair.Text = order.Symbol;
                pairFlag = false;
                comboBoxDT2.Text = side.FixingDateTenor;
                setFixingSource();
                setLablePrice(); lableSidePair();
                setAmount();
                lableMargin();
                labelPriceColor();
                inputAmountColor();
                changeTitle();
                setSettlementCCY();
            }
        }


        private void loadData()
        {

            // Loads what a new request needs: the symbols from the cache, the NDF currency names
            // if still missing, the filtered pair list ly and the pair combo. It then builds value
            // dates, reads decimal places, resets the buttons and loads currency precisions.
            if (this.InvokeRequired)
            {
                Simple myd = new Simple(this.loadData);
                this.Invoke(myd);
            }
            else
            {
                symbolList = IYGSymbolRtCache.selectAllSymbolOfPerssion();
                if (list.Count <= 0)
                {
                    yc = this.IFXCDealBLLService.getNDFCurrency();
                    foreach (var model in yc)
                        list.Add(model.Shortname);
                }
                ly.Clear();
                // A symbol is kept if its text contains any NDF currency short name. The break
                // keeps a symbol from being added twice when both of its currencies match.
                foreach (Ats.Model.YG.YgSymbolRt ygSymbolRt in symbolList)
                {
                    foreach (String s in list)
                    {
                        if (ygSymbolRt.Symbol.Contains(s))
                        {
                            ly.Add(ygSymbolRt);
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
        }

        private void initBtn()
        {
            // Resets the panel to an editable ticket with both buttons enabled as Submit and
            // Close.
            SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
        }

        private void setValueDateDic()
        {
            if (this.InvokeRequired)
            {
                Simple myd = new Simple(this.setValueDateDic);
                this.Invoke(myd);
            }
            else
            {
                // Rebuilds the tenor-to-date maps for order.Symbol from today's server date. TN,
                // ON and SN go only into ValueDateDicSpec; every other term goes into ValueDateDic
                // and the value-date combo.
                ValueDateDic.Clear();
                ValueDateDicSpec.Clear();
                yt = IYGTerm.GetTerms();
                Boolean isFlag = true;
                String tomTod = "";
                // If the terms lack SPOT, a SPOT entry is still added: right after TOM, after TOD
                // when TOM is absent, or first when neither exists. ValueDateDic["SPOT"] is read
                // by getNewSpot, cal and setOrder.
                if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    isFlag = false;
                }

                if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    tomTod = "TOM";
                }
                else
                {
                    if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                    {
                        tomTod = "TOD";
                    }
                    else
                    {
                        if (!isFlag)
                        {
                            String val = ValueDate(order.Symbol, "SPOT");
                            ValueDateDic.Add("SPOT", val);
                        }
                    }
                }

                // For example, terms TOM and 1W without SPOT yield TOM, SPOT and 1W, while terms
                // TOD, SPOT and 1W yield TOD, SPOT and 1W.
                foreach (Ats.Model.YG.YgTerm ygTerm in yt)
                {
                    if (ygTerm.Shortname.Equals("TN") || ygTerm.Shortname.Equals("ON") || ygTerm.Shortname.Equals("SN"))
                    {
                        String valueSpec = ValueDate(order.Symbol, ygTerm.Shortname);
                        ValueDateDicSpec.Add(ygTerm.Shortname, valueSpec);
                    }
                    else
                    {
                        String val = ValueDate(order.Symbol, ygTerm.Shortname);
                        ValueDateDic.Add(ygTerm.Shortname, val);
                        if (ygTerm.Shortname == tomTod)
                        {
                            if (!isFlag)
                            {
                                String val2 = ValueDate(order.Symbol, "SPOT");
                                ValueDateDic.Add("SPOT", val2);
                            }
                        }
                    }
                }
                // The combo is refilled from the map's keys, so its items match the lookups in the
                // tenor and date handlers.
                comboBoxDT1.Properties.Items.Clear();
                comboBoxDT1.Properties.Items.AddRange(ValueDateDic.Keys.ToArray<String>());

            }
        }

        private void getDPS()
        {
            // Reads the decimal places, the two scaling counts and Quotation for order.Symbol, and
            // builds the matching format strings. It must run after each pair change and before
            // any price is computed or shown.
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

        private void lableSidePair()
        {
            if (this.InvokeRequired)
            {
                Simple myd = new Simple(this.lableSidePair);
                this.Invoke(myd);
            }
            else
            {
                NoSideNDF side = order.NoSides[0];

                // The side labels name the base currency with the chosen action and the quote
                // currency with the opposite one; a buy of AAA/BBB gives "I Buy AAA:" and "I Sell
                // BBB:".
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

                // The precision of both amount boxes is then set from the pair's two currencies.
                SetPrecision(order.Symbol.Split('/')[0], order.Symbol.Split('/')[1]);
            }
        }

        private void SetPrecision(string ccy1, string ccy2)
        {
            // Amount precision comes from each currency's Nodecimal, or 2 when the currency is
            // missing from ycList or has no value. isPrecisionChange makes both amount handlers
            // return early while the precision changes.
            isPrecisionChange = true;
            inputAmount1.Precision = 2;
            inputAmount2.Precision = 2;

            if (!string.IsNullOrEmpty(ccy1) && !string.IsNullOrEmpty(ccy2))
            {
                foreach (var ccy in ycList)
                {
                    if (ccy1 == ccy.Shortname)
                        inputAmount1.Precision = ccy.Nodecimal.HasValue ? (uint)ccy.Nodecimal.Value : 2;
                    if (ccy2 == ccy.Shortname)
                        inputAmount2.Precision = ccy.Nodecimal.HasValue ? (uint)ccy.Nodecimal.Value : 2;
                }
            }
            isPrecisionChange = false;
        }
        private void inputAmountColor()
        {
            if (this.InvokeRequired)
            {
                Simple h = new Simple(this.inputAmountColor);
                this.Invoke(h);
            }
            else
            {
                // Returns early while order is null, as it is during the constructor's first style
                // call.
                if (order == null)
                    return;
                NoSideNDF side = order.NoSides[0];

                // The box holding the deal amount (DealCCY "1" means the base amount) is
                // highlighted in the same cyan on both skins, and the other box gets the skin's
                // plain text colour. On dark skins, isShow records which box is highlighted for
                // the black-theme paint handlers.
                if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                {
                    inputAmount1.Properties.Appearance.BackColor = Color.Black;
                    inputAmount2.Properties.Appearance.BackColor = Color.Black;
                    if (side.DealCCY == "1")
                    {
                        inputAmount2.Properties.Appearance.ForeColor = Color.White;
                        inputAmount1.Properties.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00e5e5");
                        isShow = true;
                    }
                    else
                    {
                        inputAmount1.Properties.Appearance.ForeColor = Color.White;
                        inputAmount2.Properties.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00e5e5");
                        isShow = false;
                    }
                }
                else
                {
                    inputAmount1.Properties.Appearance.BackColor = Color.White;
                    inputAmount2.Properties.Appearance.BackColor = Color.White;

                    if (side.DealCCY == "1")
                    {
                        inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                        inputAmount1.Properties.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00e5e5");
                    }
                    else
                    {
                        inputAmount2.Properties.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00e5e5");
                        inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                    }
                }
            }
        }
        private void labelPriceColor()
        {
            if (this.InvokeRequired)
            {
                Simple i = new Simple(this.labelPriceColor);
                this.Invoke(i);
            }
            else
            {
                // Resets the background of the price labels to transparent.
                labelPrice1.Appearance.BackColor = System.Drawing.Color.Transparent;
                labelPrice1a.Appearance.BackColor = System.Drawing.Color.Transparent;
                labelPrice1b.Appearance.BackColor = System.Drawing.Color.Transparent;
            }
        }
        /// <summary>
        /// 点差
        /// </summary>
        private void lableMargin()
        {
            if (this.InvokeRequired)
            {
                Simple i = new Simple(this.lableMargin);
                this.Invoke(i);
            }
            else
            {
                // Every call puts the placeholder dashes back in the margin label; the leave
                // handlers below call this too.
                labelMargin.Text = "— —";
            }
        }

        private void getNewPrice()
        {
            NoSideNDF side = order.NoSides[0];
            // Full reprice. Spot comes first because getNewPoint adds the spot and reads the spot
            // NAN flags; the points come next, then the label, then the counter amount from the
            // new label.
            getNewSpot();
            getNewPoint();
            setLablePrice();
            setAmount1();
        }

        private void getAmount(NoSideNDF side)
        {
            // Derives the counter amount from order.Price, rounded to 2 places. When the base is
            // the deal amount, Amount2 = price × Amount1; otherwise Amount1 = Amount2 / price. If
            // the side in use (ask for a buy, bid for a sell) lacks spot or points, the counter
            // amount is set to zero instead.
            if (side.Side == 1 && (isAskNAN || isAskFwdNAN))
            {
                if (side.DealCCY == "1")
                    side.Amount2 = decimal.Zero;
                else
                    side.Amount1 = decimal.Zero;
            }
            else
            {
                if (side.Side == 2 && (isBidNAN || isBidFwdNAN))
                {
                    if (side.DealCCY == "1")
                        side.Amount2 = decimal.Zero;
                    else
                        side.Amount1 = decimal.Zero;
                }
                else
                {
                    if (side.DealCCY == "1")
                        side.Amount2 = decimal.Round(decimal.Parse(order.Price) * side.Amount1, 2);

                    else
                        side.Amount1 = decimal.Round(side.Amount2 / decimal.Parse(order.Price), 2);
                }
            }
        }

        private void getNewSpot()
        {
            // Fetches the spot quote for the SPOT date and the pair's offer group with Type "01".
            // Both NAN flags are cleared first and raised again for any side that comes back
            // missing.
            isBidNAN = false;
            isAskNAN = false;

            NoSideNDF side = order.NoSides[0];

            decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            Brivalin.Common.Price.PriceParas priceParas = new Brivalin.Common.Price.PriceParas
            {
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = true
            };
            Ats.Model.Pricing.ExtOfrPrice newPrice = IExtPrice.GetNewPrice(priceParas);
            if (newPrice != null)
            {
                // The raw spot is rounded to SpotDps into the MK fields. Missing margins become
                // zero and are stored on both the side and its MK copy.
                side.MKBidSpot = setDps(newPrice.Spot_Buy_Prc, SpotDps);
                side.MKAskSpot = setDps(newPrice.Spot_Sell_Prc, SpotDps);
                side.BidVolumeMargin = side.MKBidVolumeMargin = newPrice.Buy_Spreed.HasValue ? newPrice.Buy_Spreed.Value : decimal.Zero;
                side.AskVolumeMargin = side.MKAskVolumeMargin = newPrice.Sell_Spreed.HasValue ? newPrice.Sell_Spreed.Value : decimal.Zero;
                // Displayed spot = market spot + margin / 10^PointToSpotDps, rounded half away
                // from zero to SpotDps; for example 7.1000 + 25 / 10000 = 7.1025.
                if (side.MKBidSpot.HasValue)
                    BidSpot = decimal.Round(side.MKBidSpot.Value + side.MKBidVolumeMargin / pow,SpotDps,MidpointRounding.AwayFromZero);
                else
                    BidSpot = null;
                if (side.MKAskSpot.HasValue)
                    AskSpot = decimal.Round(side.MKAskSpot.Value + side.MKAskVolumeMargin / pow, SpotDps, MidpointRounding.AwayFromZero);
                else
                    AskSpot = null;

                if (!side.MKBidSpot.HasValue)
                    isBidNAN = true;
                if (!side.MKAskSpot.HasValue)
                    isAskNAN = true;
            }
            else
            {
                // With no quote at all, both sides become NA and every spot and margin value is
                // cleared.
                isBidNAN = true;
                isAskNAN = true;
                BidSpot = null;
                AskSpot = null;
                side.BidVolumeMargin = side.MKBidVolumeMargin = decimal.Zero;
                side.AskVolumeMargin = side.MKAskVolumeMargin = decimal.Zero;
                side.MKBidSpot = null;
                side.MKAskSpot = null;
            }
        }

        private Ats.Model.Pricing.ExtOfrPrice getTodTom1DPoint(string tenor)
        {

            // Short tenors are priced from special-term quotes: TOD combines ON and TN through
            // TenorUtils.getTodPoint, TOM uses TN and 1D uses SN. Any other tenor returns null.
            // Single throws if the term list lacks the needed term, and the ValueDateDicSpec
            // lookups throw if the map lacks it.
            if (tenor == "TOD")
            {
                Brivalin.Common.Price.PriceParas priceParasON = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDateDicSpec["ON"].Replace("/", ""),
                    Tenor = yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                Brivalin.Common.Price.PriceParas priceParasTN = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDateDicSpec["TN"].Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                Ats.Model.Pricing.ExtOfrPrice extOfrPriceON = IExtPrice.GetNewPrice(priceParasON);
                Ats.Model.Pricing.ExtOfrPrice extOfrPriceTN = IExtPrice.GetNewPrice(priceParasTN);

                decimal pow1 = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // The conversion below runs only when both the ON and TN quotes came back; if
                // either is missing, both go to getTodPoint unconverted.
                if (extOfrPriceON != null && extOfrPriceTN != null)
                {
                    // A quote with ISNDFCURRENCY "Y" and NDFQUOTETYPE "A" carries a rate in its
                    // swap-point fields. It is turned into points as (rate − market spot) ×
                    // 10^FwdToAllinDps, for example (7.1175 − 7.1000) × 10000 = 175. The quote
                    // objects are changed in place before they are combined.
                    if (extOfrPriceON.ISNDFCURRENCY == "Y" && extOfrPriceON.NDFQUOTETYPE == "A")
                    {
                        decimal? buy = extOfrPriceON.Buy_Swppt_Num;
                        decimal? sell = extOfrPriceON.Sell_Swppt_Num;
                        extOfrPriceON.Buy_Swppt_Num = ((buy - order.NoSides[0].MKBidSpot) * pow1);
                        extOfrPriceON.Sell_Swppt_Num = ((sell - order.NoSides[0].MKAskSpot) * pow1);
                    }
                    if (extOfrPriceTN.ISNDFCURRENCY == "Y" && extOfrPriceTN.NDFQUOTETYPE == "A")
                    {
                        decimal? buy = extOfrPriceTN.Buy_Swppt_Num;
                        decimal? sell = extOfrPriceTN.Sell_Swppt_Num;
                        extOfrPriceTN.Buy_Swppt_Num = ((buy - order.NoSides[0].MKBidSpot) * pow1);
                        extOfrPriceTN.Sell_Swppt_Num = ((sell - order.NoSides[0].MKAskSpot) * pow1);
                    }

                }
                return  TenorUtils.getTodPoint(extOfrPriceON, extOfrPriceTN);
            }
            else if (tenor == "TOM")
            {
                Brivalin.Common.Price.PriceParas priceParasTN = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDateDicSpec["TN"].Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                Ats.Model.Pricing.ExtOfrPrice extOfrPriceTN = IExtPrice.GetNewPrice(priceParasTN);

                decimal pow1 = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

                if (extOfrPriceTN != null)
                {
                    // Same rate-to-points conversion for the TN quote that prices TOM.
                    if (extOfrPriceTN.ISNDFCURRENCY == "Y" && extOfrPriceTN.NDFQUOTETYPE == "A")
                    {
                        decimal? buy = extOfrPriceTN.Buy_Swppt_Num;
                        decimal? sell = extOfrPriceTN.Sell_Swppt_Num;
                        extOfrPriceTN.Buy_Swppt_Num = ((buy - order.NoSides[0].MKBidSpot) * pow1);
                        extOfrPriceTN.Sell_Swppt_Num = ((sell - order.NoSides[0].MKAskSpot) * pow1);
                    }
                }
                return TenorUtils.getToMPoint(extOfrPriceTN) ;


            }
            else if (tenor == "1D")
            {
                Brivalin.Common.Price.PriceParas priceParasSN = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDateDicSpec["SN"].Replace("/", ""),
                    Tenor = yt.Single(obj => "SN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                Ats.Model.Pricing.ExtOfrPrice extOfrPriceSN = IExtPrice.GetNewPrice(priceParasSN);
                decimal pow1 = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

                if (extOfrPriceSN != null)
                {
                    // Same rate-to-points conversion for the SN quote that prices 1D.
                    if (extOfrPriceSN.ISNDFCURRENCY == "Y" && extOfrPriceSN.NDFQUOTETYPE == "A")
                    {
                        decimal? buy = extOfrPriceSN.Buy_Swppt_Num;
                        decimal? sell = extOfrPriceSN.Sell_Swppt_Num;
                        extOfrPriceSN.Buy_Swppt_Num = ((buy - order.NoSides[0].MKBidSpot) * pow1);
                        extOfrPriceSN.Sell_Swppt_Num = ((sell - order.NoSides[0].MKAskSpot) * pow1);
                    }
                }
                return TenorUtils.get1DPoint(extOfrPriceSN);
            }
            else
            {
                return null;
            }



        }

        private void getNewPoint()
        {
            // Prices the forward leg for the tenor in the combo and sets each side's all-in price.
            // It relies on getNewSpot having already set BidSpot, AskSpot and the spot NAN flags.
            isAskFwdNAN = false;
            isBidFwdNAN = false;
            NoSideNDF side = order.NoSides[0];



            // SPOT has zero points and no spreads, so the all-in price equals the displayed spot.
            if (comboBoxDT1.Text == "SPOT")
            {
                BidForwardPoint = decimal.Zero;
                AskForwardPoint = decimal.Zero;
                side.BidFwdSpread = side.MKBidFwdSpread = decimal.Zero;
                side.AskFwdSpread = side.MKAskFwdSpread = decimal.Zero;
                side.MKBidForwardPoint = decimal.Zero;
                side.MKAskForwardPoint = decimal.Zero;
                side.BidPrice = BidSpot;
                side.AskPrice = AskSpot;
            }
            else
            {
                DateTime i = DateTime.Now;
                String date = null;

                if (DateTime.TryParse(InputDate1.EditValue.ToString(), out i))
                {
                    date = i.ToString("yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }
                Ats.Model.Pricing.ExtOfrPrice newPrice = null;
                // TOD, TOM and 1D take their points from getTodTom1DPoint. Other tenors query by
                // value date and term code with Type "02"; Broken passes a null term, so the date
                // alone selects the quote.
                if (comboBoxDT1.Text == "TOD" || comboBoxDT1.Text == "TOM" || comboBoxDT1.Text == "1D")
                {
                    newPrice = getTodTom1DPoint(comboBoxDT1.Text);
                }
                else
                {
                    Brivalin.Common.Price.PriceParas priceParas = new Brivalin.Common.Price.PriceParas
                    {
                        Date = date,
                        Tenor = comboBoxDT1.Text == "Broken" ? null : yt.Single(obj => comboBoxDT1.Text.Equals(obj.Shortname)).TrmCd,
                        Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                        Symbol = order.Symbol,
                        Type = "02",
                        IsCache = true
                    };
                   
                    newPrice = IExtPrice.GetNewPrice(priceParas);
                }
                if (newPrice != null)
                {
                    decimal pow1 = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

                    // Short tenors are excluded here because getTodTom1DPoint already turned their
                    // rate quotes into points. Other rate quotes get the same (rate − spot) ×
                    // 10^FwdToAllinDps conversion, without rounding, while point quotes are
                    // rounded to FwdPointDps.
                    if (newPrice.ISNDFCURRENCY == "Y" && newPrice.NDFQUOTETYPE == "A" && (comboBoxDT1.Text != "TOD" && comboBoxDT1.Text != "TOM" && comboBoxDT1.Text != "1D"))
                    {
                        decimal? buy = newPrice.Buy_Swppt_Num;
                        decimal? sell = newPrice.Sell_Swppt_Num;
                        side.MKBidForwardPoint = (buy - side.MKBidSpot) * pow1;
                        side.MKAskForwardPoint = (sell - side.MKAskSpot) * pow1;

                    }
                    else
                    {
                        side.MKBidForwardPoint = setDps(newPrice.Buy_Swppt_Num, FwdPointDps);
                        side.MKAskForwardPoint = setDps(newPrice.Sell_Swppt_Num, FwdPointDps);
                    }

                    side.MKBidFwdSpread = side.BidFwdSpread = newPrice.Buy_Spreed.HasValue ? newPrice.Buy_Spreed.Value : decimal.Zero;
                    side.MKAskFwdSpread = side.AskFwdSpread = newPrice.Sell_Spreed.HasValue ? newPrice.Sell_Spreed.Value : decimal.Zero;

                    // The displayed points add the spread and are rounded half away from zero to
                    // FwdPointDps.
                    if (side.MKBidForwardPoint.HasValue)
                        BidForwardPoint = decimal.Round(side.MKBidForwardPoint.Value + side.MKBidFwdSpread, FwdPointDps, MidpointRounding.AwayFromZero);
                    else
                        BidForwardPoint = null;
                    if (side.MKAskForwardPoint.HasValue)
                        AskForwardPoint = decimal.Round(side.MKAskForwardPoint.Value + side.MKAskFwdSpread, FwdPointDps, MidpointRounding.AwayFromZero);
                    else
                        AskForwardPoint = null;


                    if (!side.MKBidForwardPoint.HasValue)
                        isBidFwdNAN = true;
                    if (!side.MKAskForwardPoint.HasValue)
                        isAskFwdNAN = true;

                    // All-in price = displayed spot + displayed points / 10^FwdToAllinDps, for
                    // example 7.1025 + 150 / 10000 = 7.1175. It is null when that side's spot or
                    // points are missing.
                    if (!isBidNAN && !isBidFwdNAN)
                        side.BidPrice = BidSpot + BidForwardPoint / pow1;
                    else
                        side.BidPrice = null;
                    if (!isAskNAN && !isAskFwdNAN)
                        side.AskPrice = AskSpot + AskForwardPoint / pow1;
                    else
                        side.AskPrice = null;

                }
                else
                {
                    // With no forward quote, both sides lose their points and their all-in price.
                    isBidFwdNAN = true;
                    isAskFwdNAN = true;
                    BidForwardPoint = null;
                    AskForwardPoint = null;
                    side.BidFwdSpread = side.MKBidFwdSpread = decimal.Zero;
                    side.AskFwdSpread = side.MKAskFwdSpread = decimal.Zero;
                    side.MKBidForwardPoint = null;
                    side.MKAskForwardPoint = null;
                    side.BidPrice = null;
                    side.AskPrice = null;
                }
            }
        }

        private decimal? setDps(decimal? value, int dps)
        {
            // Rounds to dps places, half away from zero, and keeps null as null; for example
            // 7.12345 at 4 places gives 7.1235.
            if (!value.HasValue)
                return null;
            else
            {
                return decimal.Round(value.Value, dps, MidpointRounding.AwayFromZero);
            }
        }

        private void setAmount()
        {
            if (this.InvokeRequired)
            {
                Simple i = new Simple(this.setAmount);
                this.Invoke(i);
            }
            else
            {
                NoSideNDF side = order.NoSides[0];
                // Writes only the stored deal amount into its box: the quote box when DealCCY is
                // "2", otherwise the base box. No guard is raised here.
                if (side.DealCCY == "2")
                {
                    inputAmount2.Text = side.Amount2.ToString();
                }
                else
                {
                    inputAmount1.Text = side.Amount1.ToString();
                }
            }
        }
        private void setAmount2()
        {
            if (this.InvokeRequired)
            {
                Simple j = new Simple(this.setAmount2);
                this.Invoke(j);
            }
            else
            {
                // Both edit guards are raised while both stored amounts are written, so neither
                // amount handler converts one into the other.
                isEditAmount1 = true;
                isEditAmount2 = true;
                NoSideNDF side = order.NoSides[0];
                inputAmount1.Text = side.Amount1.ToString();
                inputAmount2.Text = side.Amount2.ToString();
                isEditAmount1 = false;
                isEditAmount2 = false;
            }
        }
        private void setAmount1()
        {
            if (this.InvokeRequired)
            {
                Simple j = new Simple(this.setAmount1);
                this.Invoke(j);
            }
            else
            {
                decimal amount1 = new decimal();
                decimal amount2 = new decimal();
                NoSideNDF side = order.NoSides[0];
                // Recomputes the counter amount from the displayed price with the same formulas as
                // the amount handlers. If either box is empty, both amounts stay 0 and both boxes
                // show 0; an NA price gives a counter amount of 0.
                if (!String.IsNullOrEmpty(inputAmount1.Text) && !String.IsNullOrEmpty(inputAmount2.Text))
                {
                    if (side.DealCCY == "1")
                    {
                        amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                        amount2 = radioBuy.Checked ? (labelPrice1.Text == "NA" ? decimal.Zero : decimal.Parse(labelPrice1.Text) * decimal.Parse(inputAmount1.EditValue.ToString()) / Quotation) : (labelPrice1.Text == "NA" ? decimal.Zero : decimal.Parse(inputAmount1.EditValue.ToString()) * decimal.Parse(labelPrice1.Text) / Quotation);
                    }
                    else
                    {
                        amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
                        amount1 = radioBuy.Checked ? (labelPrice1.Text == "NA" ? decimal.Zero : decimal.Parse(inputAmount2.EditValue.ToString()) / decimal.Parse(labelPrice1.Text) * Quotation) : (labelPrice1.Text == "NA" ? decimal.Zero : decimal.Parse(inputAmount2.EditValue.ToString()) / decimal.Parse(labelPrice1.Text) * Quotation);
                    }
                }
                // Both boxes are written with the guards raised, so the amount handlers do not run
                // the conversion a second time.
                isEditAmount1 = true;
                isEditAmount2 = true;
                inputAmount1.Text = amount1.ToString();
                inputAmount2.Text = amount2.ToString();
                isEditAmount1 = false;
                isEditAmount2 = false;
            }
        }

        private void setSettlementCCY()
        {
            if (this.InvokeRequired)
            {
                Simple j = new Simple(this.setSettlementCCY);
                this.Invoke(j);
            }
            else
            {
                NoSideNDF side = order.NoSides[0];
                // Refills the settlement combo with the pair's two currencies, then selects the
                // base for code "1" and the quote otherwise.
                comboBoxCCY.Properties.Items.Clear();
                comboBoxCCY.Properties.Items.AddRange(order.Symbol.Split('/'));

                if (side.SettlementCCY == "1")
                {
                    comboBoxCCY.SelectedIndex = 0;
                }
                else
                    comboBoxCCY.SelectedIndex = 1;
                // the order takes the currency shown even when the index was already there (no change event)
                comboBoxCCY_SelectedIndexChanged(comboBoxCCY, EventArgs.Empty);
            }
        }

        private void setFixingSource()
        {
            if (this.InvokeRequired)
            {
                Simple j = new Simple(this.setFixingSource);
                this.Invoke(j);
            }
            else
            {
                System.Collections.Generic.List<Ats.Model.YG.YgPairkeys> ygPairkeysList = IFXCDealBLLService.SelectYgPairkeysByPair(order.Symbol);
                // Fills the fixing-source combo with the quote instruments listed for the pair,
                // showing null entries as empty, and selects the first. The text is cleared first,
                // so a pair with no entries leaves the combo blank.
                comboBoxFixing.Text = "";
                comboBoxFixing.Properties.Items.Clear();
                if (ygPairkeysList.Count > 0)
                {
                    comboBoxFixing.Properties.Items.AddRange(ygPairkeysList.Select(obj => obj.Quoteinstrument == null ? "" : obj.Quoteinstrument).ToArray());
                    comboBoxFixing.SelectedIndex = 0;
                }
            }
        }

        private void setLablePrice()
        {
            if (this.InvokeRequired)
            {
                Simple myd = new Simple(this.setLablePrice);
                this.Invoke(myd);
            }
            else
            {
                NoSideNDF side = order.NoSides[0];
                // Shows the all-in price for the side chosen by the radios (a sell shows the bid,
                // a buy the ask), with the spot and the points below it.
                if (radioSell.Checked)
                {
                    if (isBidNAN || isBidFwdNAN)
                    {
                        // For an NA side the first row grows, the font gets larger and the detail
                        // labels are emptied; btn1_Click checks for this NA text.
                        this.tableLayoutPanel5.RowStyles[0].Height = 55;
                        this.tableLayoutPanel5.RowStyles[1].Height = 3;
                        labelPrice1.Appearance.Font = new System.Drawing.Font("微软雅黑", 19f, System.Drawing.FontStyle.Bold);
                        labelPrice1.Text = "NA";
                        labelPrice1a.Text = "";
                        labelPrice1b.Text = "";
                    }
                    else
                    {
                        this.tableLayoutPanel5.RowStyles[0].Height = 35;
                        this.tableLayoutPanel5.RowStyles[1].Height = 23;
                        labelPrice1.Appearance.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Bold);
                        // The all-in price uses SpotDps + FwdPointDps decimals, so 4 and 2 give
                        // format N6.
                        labelPrice1.Text = ((decimal)side.BidPrice).ToString("N" + (SpotDps + FwdPointDps).ToString());
                        labelPrice1a.Text = string.Format(spotDps, BidSpot);
                        labelPrice1b.Text = string.Format(fwdPointDps, BidForwardPoint);
                    }
                }
                else
                {
                    if (isAskNAN || isAskFwdNAN)
                    {
                        this.tableLayoutPanel5.RowStyles[0].Height = 55;
                        this.tableLayoutPanel5.RowStyles[1].Height = 3;
                        labelPrice1.Appearance.Font = new System.Drawing.Font("微软雅黑", 19f, System.Drawing.FontStyle.Bold);
                        labelPrice1.Text = "NA";
                        labelPrice1a.Text = "";
                        labelPrice1b.Text = "";
                    }
                    else
                    {
                        this.tableLayoutPanel5.RowStyles[0].Height = 35;
                        this.tableLayoutPanel5.RowStyles[1].Height = 23;
                        labelPrice1.Appearance.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Bold);
                        labelPrice1.Text = ((decimal)side.AskPrice).ToString("N" + (SpotDps + FwdPointDps).ToString());
                        labelPrice1a.Text = string.Format(spotDps, AskSpot);
                        labelPrice1b.Text = string.Format(fwdPointDps, AskForwardPoint);
                    }
                }
            }
        }
        private void setLablePrice1()
        {
            if (this.InvokeRequired)
            {
                Simple myd = new Simple(this.setLablePrice1);
                this.Invoke(myd);
            }
            else
            {
                // Price display after a dealer quote. It picks ask or bid by the side's stored
                // Side rather than by the radios, resets both layout tables to normal heights,
                // hides the second price row and clears the highlight colours.
                this.tableLayoutPanel4.RowStyles[0].Height = 35;
                this.tableLayoutPanel4.RowStyles[1].Height = 23;
                this.tableLayoutPanel5.RowStyles[0].Height = 35;
                this.tableLayoutPanel5.RowStyles[1].Height = 23;

                labelPrice1.Appearance.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Bold);
                labelPrice2.Appearance.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Bold);

                NoSideNDF side = order.NoSides[0];
                labelPrice1.Text = (side.Side == 1 ? (decimal)side.AskPrice : (decimal)side.BidPrice).ToString("N" + (SpotDps + FwdPointDps).ToString());
                labelPrice1a.Text = (side.Side == 1 ? string.Format(spotDps, AskSpot) : string.Format(spotDps, BidSpot));
                labelPrice1b.Text = (side.Side == 1 ? string.Format(fwdPointDps, AskForwardPoint) : string.Format(fwdPointDps, BidForwardPoint));
                labelPrice2.Visible = false;
                labelPrice2a.Visible = false;
                labelPrice2b.Visible = false;
                labelPrice1.Appearance.BackColor = System.Drawing.Color.Transparent;
                labelPrice1a.Appearance.BackColor = System.Drawing.Color.Transparent;
                labelPrice1b.Appearance.BackColor = System.Drawing.Color.Transparent;
            }
        }

        private void setFixingDate()
        {
            if (this.InvokeRequired)
            {
                Simple j = new Simple(this.setFixingDate);
                this.Invoke(j);
            }
            else
            {
                try
                {
                    DateTime i = DateTime.Now;
                    // An unparseable value date leaves the existing map as it is. An exception
                    // shows a load error message instead of propagating.
                    if (DateTime.TryParse(InputDate1.EditValue.ToString(), out i))
                    {
                        ValueFixingDateDic.Clear();
                        String val1 = null;
                        String val2 = null;
                        // V-1 is the latest non-holiday day before the value date, and V-2 is the
                        // latest non-holiday day before V-1. For example, a Monday value date with
                        // Sunday and Saturday as holidays gives Friday as V-1, and Thursday as V-2
                        // if Thursday is a working day.
                        DateTime m1 = i.AddDays(-1);
                        val1 = checkIsHoliday(m1.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
                        m1 = DateTime.Parse(val1);
                        m1 = m1.AddDays(-1);
                        val2 = checkIsHoliday(m1.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
                        ValueFixingDateDic.Clear();
                        // Clearing before adding leaves exactly two entries, V-1 and V-2, which
                        // the fixing combo lists.
                        ValueFixingDateDic.Add("V-1", val1);
                        ValueFixingDateDic.Add("V-2", val2);
                    }
                }
                catch (Exception em)
                {
                    MsgBox.InfoMsgBox("加载错误，请重新打开交易单");
                }
            }
        }

        private string checkIsHoliday(String date)
        {
            // Steps back one day at a time, recursively, until the pair's calendar reports a
            // working day, and returns that day as yyyy/MM/dd. A working day is returned
            // unchanged.
            string val = date;
            if (CommonServer.IsHoliday(Pair, int.Parse(date.Replace("/", ""))))
            {
                DateTime m1 = DateTime.Parse(date);
                m1 = m1.AddDays(-1);
                val = checkIsHoliday(m1.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
            }
            return val;
        }
        private String ValueDate(String pair, String period)
        {
            // Returns the value date of a tenor for the pair as yyyy/MM/dd. ICalender counts it
            // from today's server date, which is passed as a yyyyMMdd integer.
            String val = "";
            String val1 = "";
            val1 = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
            val = ICalender.AdvanceDateSimple(pair, int.Parse(val1), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return val;
        }


        private void setOrder()
        {
            // Copies the ticket into the order before every btn1 action: symbol id (only if
            // missing), market-data group, side (1 buy, 2 sell), spot, value and fixing dates as
            // yyyyMMdd, amounts when both boxes have text, remaining quantities, taker identity,
            // price and comment. Both date boxes must parse, or DateTime.Parse throws.
            NoSideNDF side = order.NoSides[0];
            if (String.IsNullOrEmpty(side.SymbolID))
                side.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
            side.Side = radioBuy.Checked ? 1 : 2;
            // The spot date always comes from the SPOT entry, whatever tenor is chosen.
            side.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            side.ValueDate = DateTime.Parse(InputDate1.EditValue.ToString()).ToString("yyyyMMdd", CultureInfo.InvariantCulture.DateTimeFormat);
            side.ValueDateTenor = comboBoxDT1.Text;
            if (!String.IsNullOrEmpty(inputAmount1.Text) && !String.IsNullOrEmpty(inputAmount2.Text))
            {

                side.Amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                side.Amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
            }

            side.FixingDateTenor = comboBoxDT2.Text;
            side.FixingDate = DateTime.Parse(InputDate2.EditValue.ToString()).ToString("yyyyMMdd", CultureInfo.InvariantCulture.DateTimeFormat);
            // The remaining quantities start as the full base and quote amounts.
            side.RemainLastQty = side.Amount1;
            side.RemainCalLastQty = side.Amount2;
            order.TakerID = LocalEnv.UserInfo.UserName;
            order.TakerGroup = LocalEnv.UserInfo.GroupName;

            // The price is the all-in ask for a buy and the all-in bid for a sell, or "0" when
            // that price is missing.
            order.Price = side.Side == 1 ? (side.AskPrice.HasValue ? side.AskPrice.Value.ToString() : "0") : (side.BidPrice.HasValue ? side.BidPrice.Value.ToString() : "0");//买价还是卖价
            order.OrdType = "N";
            order.TypeOfEvent = "F";

            decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // spotRate表示即期汇率  
            // fwdPoint 表示远期点差
            side.spotRate = side.Side == 1 ? AskSpot : BidSpot;
            // As with the price, the points come from the ask side for a buy (Side 1) and the bid
            // side for a sell (Side 2).
            side.fwdPoint = side.Side == 2 ? BidForwardPoint : AskForwardPoint;

            //保存备注
            order.Comments = textEdit1.Text;
        }

        private void inputAmount1_Leave(object sender, EventArgs e)
        {
            // Leaving an amount, tenor or date box puts the placeholder back in the margin label.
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

        private void comboBoxFixing_SelectedIndexChanged(object sender, EventArgs e)
        {
            order.NoSides[0].FixingSource = comboBoxFixing.Text;
        }

        private void comboBoxDT1_Paint(object sender, PaintEventArgs e)
        {
            // The paint handlers draw rounded borders over the editors through FilletUtil. The
            // resize handlers invalidate the whole panel so the borders are redrawn at the new
            // size.
            FilletUtil.Draw(e.Graphics, comboBoxDT1);
        }
        private void comboBoxDT1_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void InputDate1_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, InputDate1);
        }

        private void InputDate1_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void comboBoxPair_Paint(object sender, PaintEventArgs e)
        {

            FilletUtil.Draw(e.Graphics, comboBoxPair);
        }

        private void comboBoxPair_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void comboBoxFixing_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, comboBoxFixing);
        }

        private void comboBoxFixing_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void comboBoxDT2_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, comboBoxDT2);
        }

        private void comboBoxDT2_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
        private void InputDate2_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, InputDate2);
        }

        private void InputDate2_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void comboBoxCCY_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, comboBoxCCY);
        }

        private void comboBoxCCY_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void inputAmount1_Paint(object sender, PaintEventArgs e)
        {
            // Under the black theme the amount boxes use Draw2 with isShow, and inputAmount2 gets
            // !isShow. One box is therefore drawn as the highlighted deal amount, matching
            // inputAmountColor.
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    FilletUtil.Draw2(e.Graphics, inputAmount1, isShow);
                    break;
                default:
                    FilletUtil.Draw(e.Graphics, inputAmount1);
                    break;

            }
        }

        private void inputAmount1_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void inputAmount2_Paint(object sender, PaintEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    FilletUtil.Draw2(e.Graphics, inputAmount2, !isShow);
                    break;
                default:
                    FilletUtil.Draw(e.Graphics, inputAmount2);
                    break;
            }

        }

        private void inputAmount2_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void textEdit1_Paint(object sender, PaintEventArgs e)
        {
            FilletUtil.Draw(e.Graphics, textEdit1);
        }
    }
}
