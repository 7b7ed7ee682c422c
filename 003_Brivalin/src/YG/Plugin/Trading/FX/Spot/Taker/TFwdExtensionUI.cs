/*
 * Drives a rollover screen for an existing FX deal: the host assigns an order through
 * InquiryOrder, and cal() either redisplays a logged deal as it stands or loads terms, decimals
 * and the original deal's figures, pre-fills amounts and shows spot, forward points and all-in
 * rate. The user then picks a tenor or types a value date and enters an amount in one of two
 * currency boxes. The handlers keep order.NoSides[0], the other amount box and the summary's
 * remaining amounts in step, using the isEditAmount, isSelected and isInputDate flags to stop the
 * handlers from re-triggering each other. The two buttons raise Submit, Withdraw, Accept, Close or
 * Reject, and the host's callbacks (OnNewPrice, OnComplete, OnHold and the rest) switch which
 * action each button carries. The service properties must be set before an order with a Symbol is
 * assigned, since cal() uses them at once, and nearly every method reads order.NoSides[0], so the
 * order needs at least one side.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.LookAndFeel;
using Brivalin.DalreTor.Plugin.Trading.FX.Spot;
using Brivalin.Quariro.Utils.UI.UserControls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

using DevExpress.XtraEditors;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.Calender;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Common;
using static Brivalin.Common.DateTimeEx;
using Brivalin.Common.YG.BaseData;
using Brivalin.Plugin.Imp;
using Brivalin.Plugin;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.Order;
using System.Globalization;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.YG.Plugin.Trading.FX.Confirm;


namespace Brivalin.YG.Plugin.Trading.FX.Spot.Taker
{
    public partial class TFwdExtensionUI : Brivalin.Plugin.Imp.IPluginDevImpl, ITakerPanel
    {
        /// <summary>
        /// 即期API服务
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }

        /// <summary>
        /// 日历API服务
        /// </summary>
        public Brivalin.Common.Calender.ICalender ICalender { get; set; }

        /// <summary>
        /// 期限API服务
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }

        /// <summary>
        /// 货币对API服务
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }

        /// <summary>
        /// Supplies the symbol list in loadData; that list later resolves instrument group and
        /// symbol ids with Single, so the order's symbol must appear in it exactly once.
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        public TFwdExtensionUI()
        {
            // InitializeComponent must come first because the style handler below writes to
            // controls it creates.
            InitializeComponent();
            LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            // Applies the current skin once right away; the handler ignores its arguments, so
            // passing nulls is fine.
            LookAndFeel_StyleChanged(null, null);
            this.Load += TFwdExtensionUI_Load;
        }

        private void TFwdExtensionUI_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picks text colours by skin. Any skin whose name ends in "Dark" gets white label and
        /// group box text, and all others get black labels with blue group box captions. lbType
        /// gets the same green in both branches.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                lbType.Appearance.BackColor = Color.FromArgb(69, 189, 108);
                labelControl1.Appearance.ForeColor = Color.White;
                labelControl2.Appearance.ForeColor = Color.White;
                labelControl3.Appearance.ForeColor = Color.White;
                lbPair1.Appearance.ForeColor = Color.White;
                lbPair2.Appearance.ForeColor = Color.White;
                groupBox1.ForeColor = Color.White;
                groupBox2.ForeColor = Color.White;
            }
            else
            {
                lbType.Appearance.BackColor = Color.FromArgb(69, 189, 108);
                labelControl1.Appearance.ForeColor = Color.Black;
                labelControl2.Appearance.ForeColor = Color.Black;
                labelControl3.Appearance.ForeColor = Color.Black;
                lbPair1.Appearance.ForeColor = Color.Black;
                lbPair2.Appearance.ForeColor = Color.Black;
                groupBox1.ForeColor = Color.Blue;
                groupBox2.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Maps each tenor short name to its value date as "yyyy/MM/dd". setValueDateDic builds it;
        /// the tenor combo, the date-to-tenor reverse lookup and setOrder read it, and its indexer
        /// throws KeyNotFoundException for a name that was never added.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        IFXCDealBLLService iFXCDealBLLService;

        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }

        /// <summary>
        /// Symbols the user may trade, loaded in loadData and searched by Symbol for OfrGrpgId,
        /// SymbolId and SymbolGroupId.
        /// </summary>
        private List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();
        /// <summary>
        /// Terms from IYGTerm.GetTerms(); they feed the tenor dictionary and map a short name to
        /// its TrmCd for price requests.
        /// </summary>
        private List<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();

        /// <summary>
        /// Set when the latest spot request gave no usable bid (isBidNAN) or ask (isAskNAN) price.
        /// </summary>
        private bool isBidNAN = false;
        private bool isAskNAN = false;

        /// <summary>
        /// Set when the forward request for the new value date gave no usable bid or ask points.
        /// </summary>
        private bool isBidFwdNAN = false;
        private bool isAskFwdNAN = false;

        /// <summary>
        /// Set when the forward request for the original tenor gave no usable points. For Side 2
        /// the bid spot, bid forward and offset ask flags are checked together, and for Side 1 the
        /// ask spot, ask forward and offset bid flags; if any in the group is set, prices show "NA"
        /// and amount conversions fall back to zero.
        /// </summary>
        private bool isOffsetBidFwdNAN = false;
        private bool isOffsetAskFwdNAN = false;

        /// <summary>
        /// Decimal counts from IYGPair. FwdToAllinDps and PointToSpotDps serve as powers of ten:
        /// with FwdToAllinDps = 4, 25 forward points add 25 / 10^4 = 0.0025 to a rate.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        private int FwdToAllinDps;
        private int PointToSpotDps;

        /// <summary>
        /// Divisor in the amount conversions, amount2 = amount1 * price / Quotation; a value of 0
        /// makes those conversions throw DivideByZeroException.
        /// </summary>
        private int Quotation;

        /// <summary>
        /// Format strings such as "{0:N4}", built from the decimal counts in getDPS.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;

        /// <summary>
        /// Which box the user is typing in: 1 for inputAmount1 (first currency of the symbol), 2
        /// for inputAmount2. The other box is derived from it.
        /// </summary>
        private int dealtCcy;

        /// <summary>
        /// The order being edited; the InquiryOrder property assigns and creates it.
        /// </summary>
        private FXCSpotOrder order = null;

        /// <summary>
        /// Fills the panel for a newly assigned order. Logged deals are redisplayed from their
        /// stored values, and all other orders go through the full load, pre-fill and rate
        /// calculation.
        /// </summary>
        private void cal()
        {
            NoSideSpot noside = order.NoSides[0];
            decimal multiple, pointMultiple;
            // For a logged deal, the stored figures are shown as they are, and the guard flags are
            // raised so that setting the combo, date and amounts does not run the change handlers.
            if (order.IsFromDealLog == "Y")
            {
                getDPS();
                setTitle();
                // Side 1 ("Buy" in the title) shows the ask spot, any other side the bid spot.
                txspotRate.Text = noside.Side == 1 ? change4(noside.AskSpot) : change4(noside.BidSpot);
                txFwds.Text = change4(noside.OffsetPoint);
                // order.Price must parse as a decimal here or a FormatException escapes.
                txAllin.Text = change4(Decimal.Parse(order.Price));
                // isInputDate makes the combo handler skip, and isSelected makes the date handler
                // skip, so neither rewrites the order's tenor or value date.
                isInputDate = true;

                isSelected = true;
                cobBoxType.Text = noside.ValueDateTenor;
                // Logged deals carry their value date in "yyyy/MM/dd" form, unlike the "yyyyMMdd"
                // form parsed in the other branch.
                this.InputDate.EditValue = DateTime.ParseExact(noside.ValueDate, "yyyy/MM/dd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                isInputDate = false;
                isSelected = false;
                // Set while the amounts are written so both amount handlers return at once.
                isEditAmount = true;
                inputAmount1.EditValue = noside.Amount1.ToString();
                inputAmount2.EditValue = noside.Amount2.ToString();
                isEditAmount = false;
            }
            else
            {
                // loadData must run first: it builds ValueDateDic and the decimal counts, which
                // the date change below and the rate maths need. LoadData then captures the
                // original deal's remaining amounts, which the amount handlers use.
                loadData();
                LoadData();
                InitLable();

                // Pre-fills whichever box was the original dealt currency with its remaining
                // quantity. isEditAmount is false here, so the amount change handlers are free to
                // react.
                if (noside.DealCCY == "1")
                {
                    inputAmount1.Text = noside.RemainLastQty.ToString();
                }
                else
                {
                    inputAmount2.Text = noside.RemainCalLastQty.ToString();
                }
                // Setting the date also reaches InputDate_EditValueChanged, which looks the date
                // up in ValueDateDic to pick a tenor. ParseExact throws unless the value date is
                // exactly eight digits.
                this.InputDate.EditValue = DateTime.ParseExact(noside.ValueDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                // The pre-filled date equals lastDate, which the date checks flag as not later
                // than the original; clearing here drops that initial error.
                dxErrorProvider1.ClearErrors();
                ChangeBackColor();
                // Seeds the offset points crosswise: offset ask points come from the bid forward
                // points and offset bid points from the ask forward points, each with the matching
                // spread.
                noside.offsetMKAskFwdPoint = noside.offsetAskFwdPoint = noside.BidForwardPoint;
                noside.offsetMKBidFwdPoint = noside.offsetBidFwdPoint = noside.AskForwardPoint;
                noside.offsetMKAskFwdSpread = noside.offsetAskFwdSpread = noside.BidFwdSpread;
                noside.offsetBidFwdSpread = noside.offsetMKBidFwdSpread = noside.AskFwdSpread;
                // Copies current prices into the MK fields so the display below works from one
                // consistent set.
                noside.MKBidSpot = noside.BidSpot;
                noside.MKAskSpot = noside.AskSpot;
                noside.MKAskVolumeMargin = noside.AskVolumeMargin;
                noside.MKBidVolumeMargin = noside.BidVolumeMargin;
                noside.MKBidForwardPoint = noside.BidForwardPoint;
                noside.MKAskForwardPoint = noside.AskForwardPoint;
                noside.MKAskFwdSpread = noside.AskFwdSpread;
                noside.MKBidFwdSpread = noside.BidFwdSpread;

                #region 计算
                // 10^FwdToAllinDps computed as a double and parsed back to decimal; for 4 this
                // gives 10000m.
                multiple = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                pointMultiple = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                if (noside.Side == 1)
                {
                    // Worked example for Side 1: MKAskSpot 6.4500, margin 5, pointMultiple 10000
                    // gives spot 6.4505; points 120 plus spread 3 give 123; all-in = 6.4505 + 123
                    // / 10000 = 6.4628. .Value throws if the spot is null.
                    txspotRate.Text = change4(noside.MKAskSpot.Value + noside.MKAskVolumeMargin / pointMultiple);
                    txFwds.Text = change4(noside.MKAskForwardPoint + noside.MKAskFwdSpread);
                    txAllin.Text = change4((noside.MKAskSpot.Value + noside.MKAskVolumeMargin / pointMultiple) + (noside.MKAskForwardPoint + noside.MKAskFwdSpread) / multiple);
                    // OffsetPoint keeps the side's total forward points (points plus spread),
                    // which setPrice and InitNewPrice later show.
                    noside.OffsetPoint = noside.AskForwardPoint + noside.AskFwdSpread;
                }
                else
                {
                    txspotRate.Text = change4(noside.MKBidSpot + noside.MKBidVolumeMargin / pointMultiple);
                    txFwds.Text = change4(noside.MKBidForwardPoint + noside.MKBidFwdSpread);
                    txAllin.Text = change4((noside.MKBidSpot.Value + noside.MKBidVolumeMargin / pointMultiple) + (noside.MKBidForwardPoint + noside.MKBidFwdSpread) / multiple);
                    noside.OffsetPoint = noside.BidForwardPoint + noside.BidFwdSpread;
                }
                // Marks the order with event type "R", moves the old value date into SpotDate and
                // stamps today's local date as the trade date.
                order.TypeOfEvent = "R";
                noside.SpotDate = noside.ValueDate;
                order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                #endregion
            }
        }

        /// <summary>
        /// Returns null for null, otherwise the value formatted "N4" in the current culture, so
        /// 1234.5 becomes "1,234.5000" in a culture that uses a comma group separator. setPrice
        /// later parses such text back.
        /// </summary>
        private string change4(decimal? dc)
        {
            if (dc != null)
                return decimal.Parse(dc.ToString()).ToString("N4");
            return null;
        }


        #region 取日期
        /// <summary>
        /// Takes today's server date as a yyyyMMdd integer, asks ICalender.AdvanceDateSimple for
        /// the date of period for pair (passing 2 as its last argument) and formats the result as
        /// "yyyy/MM/dd" with the invariant culture.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string valueDate = "";
            string tradeDate = "";
            tradeDate = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
            valueDate = ICalender.AdvanceDateSimple(pair, Int32.Parse(tradeDate), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return valueDate;
        }
        #endregion



        private delegate void SimpleLable();

        /// <summary>
        /// Runs on the UI thread, re-entering itself through a synchronous Invoke. It sets the
        /// title and splits a symbol such as "USD/CNY" into the two currency labels; a symbol
        /// without '/' throws IndexOutOfRangeException.
        /// </summary>
        private void InitLable()
        {
            if (this.InvokeRequired)
            {
                SimpleLable simplelable = new SimpleLable(InitLable);
                this.Invoke(simplelable);
            }
            else
            {
                lbType.Text = setTitle();
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    lbPair1.Text = order.Symbol.Split('/')[0];
                    lbPair2.Text = order.Symbol.Split('/')[1];
                }
            }
        }

        /// <summary>
        /// Builds the heading from symbol, side (1 is "Buy", anything else "Sell") and tenor, so it
        /// must be called again whenever the tenor changes.
        /// </summary>
        private string setTitle()
        {
            NoSideSpot noside = order.NoSides[0];
            string title = string.Format("展期:  {0}  {1}  {2}", order.Symbol, noside.Side == 1 ? "Buy" : "Sell", noside.ValueDateTenor);
            return title;
        }

        /// <summary>
        /// Returns the panel to its editable starting state: inputs and both buttons enabled, btn1
        /// on Submit and btn2 on Close.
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
        /// All-in price of the original deal, captured in LoadData. The amount handlers use it to
        /// turn a remaining first-currency amount into the second currency, and setOffsetPoint
        /// compares it with the new rate.
        /// </summary>
        decimal lastAllIn = 0m;

        /// <summary>
        /// Quantities still open on the original deal. The remainder shown in the summary is these
        /// minus what is entered, and the ALL buttons copy them into the boxes.
        /// </summary>
        decimal lastRemain1, lastRemain2;

        #region 改变背景色并更改是否能输入的状态
        private delegate void Simple();
        /// <summary>
        /// Highlights the box of the dealt currency and its label in light yellow, but only when
        /// that box holds text; an empty box leaves all colours as they were. The other box gets
        /// dark grey with white text in a Dark skin, or white with black text otherwise.
        /// </summary>
        private void ChangeBackColor()
        {
            if (this.InvokeRequired)
            {
                Simple mplefun = new Simple(ChangeBackColor);
                this.Invoke(mplefun);
            }
            else
            {
                //dealtCcy = 1:控制1 的输入框，2:控制 2 的输入框
                if (dealtCcy == 1)
                {
                    if (!String.IsNullOrEmpty(inputAmount1.Text))
                    {
                        lbPair1.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                        inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                        inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                        lbPair2.Appearance.BackColor = Color.FromName("#333333");
                        if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                        {
                            lbPair1.ForeColor = Color.Black;
                            inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                            inputAmount2.Properties.Appearance.ForeColor = Color.White;
                        }
                        else
                        {
                            inputAmount2.Properties.Appearance.BackColor = Color.White;
                            inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                        }
                    }
                }
                else if (dealtCcy == 2)
                {
                    if (!String.IsNullOrEmpty(inputAmount2.Text))
                    {
                        lbPair2.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                        inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                        inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                        lbPair1.Appearance.BackColor = Color.FromName("#333333");
                        if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                        {
                            lbPair2.ForeColor = Color.Black;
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
        }
        #endregion

        private delegate void Simplestr(decimal str1, decimal str2);
        /// <summary>
        /// Sends the two remaining amounts to the summary panel on the UI thread; it does nothing
        /// while summaryUI is null.
        /// </summary>
        private void setDealDel(decimal str1, decimal str2)
        {
            if (this.InvokeRequired)
            {
                Simplestr simplstr = new Simplestr(setDealDel);
                this.Invoke(simplstr, str1, str2);
            }
            else
            {
                if (summaryUI != null)
                {
                    summaryUI.SetDeal(str1, str2);
                }
            }
        }

        /// <summary>
        /// UI-thread setup for a new order. It places the summary panel in the full-width row of
        /// the layout, loads permitted symbols, builds the tenor dictionary, reads the decimal
        /// counts and resets the buttons; later steps need the results of each.
        /// </summary>
        private void loadData()
        {
            if (this.InvokeRequired)
            {
                Simple mplefun = new Simple(loadData);
                this.Invoke(mplefun);
            }
            else
            {
                tableLayoutPanel2.Controls.Add(summaryUI);
                summaryUI.Dock = DockStyle.Fill;
                symbolList = IYGSymbolRtCache.selectAllSymbolOfPerssion();
                setValueDateDic();
                getDPS();
                initBtn();
            }
        }

        /// <summary>
        /// Reads the pair's decimal counts and Quotation for order.Symbol. Everything that builds a
        /// power-of-ten multiple or converts amounts depends on this having run for the current
        /// symbol.
        /// </summary>
        private void getDPS()
        {
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);

            spotDps = "{0:N" + (SpotDps).ToString() + "}";
            fwdPointDps = "{0:N" + (FwdPointDps).ToString() + "}";
            fwdToAllinDps = "{0:N" + (FwdToAllinDps).ToString() + "}";
            pointToSpotDps = "{0:N" + (PointToSpotDps).ToString() + "}";
            Quotation = IYGPair.GetQuotation(order.Symbol);
        }

        /// <summary>
        /// Rebuilds ValueDateDic and the tenor combo from the current terms, skipping TN, ON and
        /// SN. A missing SPOT term is added after TOM, else after TOD, else first. For example,
        /// terms ON, TN, TOM, 1W, 1M give TOM, SPOT, 1W, 1M, so a "SPOT" key exists after every
        /// run.
        /// </summary>
        private void setValueDateDic()
        {
            if (this.InvokeRequired)
            {
                Simple mplefun = new Simple(setValueDateDic);
                this.Invoke(mplefun);
            }
            else
            {
                ValueDateDic.Clear();
                yt = IYGTerm.GetTerms();
                bool existSpot = true;
                string label = "";
                if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    existSpot = false;
                }
                // TOM is preferred to TOD as the place to insert SPOT when both exist.
                if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    label = "TOM";
                }
                else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                {
                    label = "TOD";
                }
                else
                {
                    // With neither TOM nor TOD, SPOT is added before any term.
                    if (!existSpot)
                    {
                        string lasttemString = ValueDate(order.Symbol, "SPOT");
                        ValueDateDic.Add("SPOT", lasttemString);
                    }
                }
                string tem;
                foreach (Ats.Model.YG.YgTerm m in yt)
                {
                    if (m.Shortname == "TN" || m.Shortname == "ON" || m.Shortname == "SN")
                    {
                        continue;
                    }
                    else
                    {
                        tem = ValueDate(order.Symbol, m.Shortname);
                        // Dictionary.Add throws ArgumentException if two terms share a short name,
                        // or if the term list names SPOT alongside the inserted one.
                        ValueDateDic.Add(m.Shortname, tem);
                        if (m.Shortname == label)
                        {
                            if (!existSpot)
                            {
                                string lasttemString = ValueDate(order.Symbol, "SPOT");
                                ValueDateDic.Add("SPOT", lasttemString);
                            }
                        }
                    }
                }
                // The combo offers exactly the dictionary's keys, so any tenor the user selects
                // can be looked up there.
                cobBoxType.Properties.Items.Clear();
                cobBoxType.Properties.Items.AddRange(ValueDateDic.Keys.ToArray<string>());
            }
        }
        /// <summary>
        /// Currency code of the original dealt side, shown in the summary.
        /// </summary>
        string dealCCY;
        /// <summary>
        /// Figures of the original deal captured in LoadData. lastDate starts as yyyyMMdd, and the
        /// date checks rewrite it to "yyyy/MM/dd" the first time they see eight characters.
        /// </summary>
        string dealID, //第1行，交易单号
        tradeDate,
        lastDate, //第2行 
        lastTenor, //第2行
        pair;
        /// <summary>
        /// Original amounts in the first and second currency, passed to the summary.
        /// </summary>
        decimal amount1 = 0m;
        decimal amount2 = 0m;

        /// <summary>
        /// 界面摘要
        /// </summary>
        DealSummaryUI summaryUI = new DealSummaryUI();

        /// <summary>
        /// Captures the original deal before it is rolled over. It fills the summary with the
        /// deal's data, resets the summary's remaining figures to zero, then moves Gid into
        /// FatherExecId and clears Gid so the submitted order is linked to the original. A second
        /// run would copy the already cleared Gid, so it must run once per order.
        /// </summary>
        private void LoadData()
        {
            if (order != null)
            {
                if (order.IsFromDealLog == "Y")
                {
                }
                else
                {
                    NoSideSpot noside = order.NoSides[0];
                    dealID = order.Gid; // 交易单号
                    tradeDate = order.TradeDate; // 基础交易日期
                    lastDate = noside.ValueDate; // 基础交易起息日期
                    lastTenor = noside.ValueDateTenor;
                    amount1 = noside.Amount1;
                    amount2 = noside.Amount2;
                    // order.Price must parse as a decimal; an empty price throws FormatException.
                    lastAllIn = decimal.Parse(order.Price);
                    lastRemain1 = noside.RemainLastQty;
                    lastRemain2 = noside.RemainCalLastQty;
                    // DealCCY "1" selects the first currency of the symbol, anything else the
                    // second.
                    dealCCY = noside.DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1];
                    dealtCcy = noside.DealCCY == "1" ? 1 : 2;
                    // 最大交易金额
                    summaryUI.SetDeal(dealID, tradeDate, lastDate, amount1, amount2, lastAllIn, order.Symbol, order.NoSides[0].Side.ToString(), dealCCY);
                    //计算出最大交易金额
                    summaryUI.SetDeal(0m, 0m);
                    //更改父级交易单
                    order.FatherExecId = order.Gid;
                    order.Gid = null;
                }
            }
        }


        public void RefreshPrice()
        {
        }

        /// <summary>
        /// Works out the new rate (OffsetPx) and the points to show (OffsetPoint) unless a price in
        /// the side's group is missing, in which case both become null. The branch is chosen by
        /// order.Side: for Side 2, if the original all-in 6.4700 exceeds an OffsetPx of 6.4650, the
        /// 0.0050 gap times 10000 is 50 points, so BidForwardPoint 120 becomes 70. Otherwise the
        /// bid points are used unchanged.
        /// </summary>
        private void setOffsetPoint()
        {
            NoSideSpot noside = order.NoSides[0];
            if (!(((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && noside.Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && noside.Side == 1)))
            {
                decimal multiple = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Side 1 pairs the ask spot with the offset bid points, other sides pair the bid
                // spot with the offset ask points; .Value throws if any of them is null.
                noside.OffsetPx = noside.Side == 1 ? noside.AskSpot.Value + noside.offsetBidFwdPoint.Value / multiple : noside.BidSpot.Value + noside.offsetAskFwdPoint.Value / multiple;
                if (order.Side == 2)
                {
                    decimal Buy_AllIn = lastAllIn - noside.OffsetPx.Value;
                    if (Buy_AllIn > 0)
                    {
                        noside.OffsetPoint = decimal.Round(noside.BidForwardPoint.Value - Buy_AllIn * multiple, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        noside.OffsetPoint = noside.BidForwardPoint;
                    }
                }
                else
                {
                    // Mirror case: a new rate above the original makes Sell_AllIn negative, so
                    // subtracting it adds points. An original of 6.4600 against 6.4700 adds 100
                    // points to AskForwardPoint.
                    decimal Sell_AllIn = lastAllIn - noside.OffsetPx.Value;
                    if (Sell_AllIn < 0)
                    {
                        noside.OffsetPoint = decimal.Round(noside.AskForwardPoint.Value - Sell_AllIn * multiple, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        noside.OffsetPoint = noside.AskForwardPoint; 
                    }
                }
            }
            else
            {
                noside.OffsetPx = null;
                noside.OffsetPoint = null;
            }
        }

        /// <summary>
        /// Fetches forward points for the original deal's tenor, dated from today, into the offset
        /// fields and sets the offset NAN flags.
        /// </summary>
        private void getOffsetPrice()
        {
            #region 取日期
            string tempString;
            // A named tenor takes its date from ValueDateDic, so lastTenor must be one of its
            // keys. A "Broken" tenor keeps the original gap between trade and value date: a 14-day
            // gap gives today plus 14 days. Both dates must still be in yyyyMMdd form for
            // ParseExact.
            if (lastTenor != "Broken")
            {
                tempString = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                int daysDiff = (DateTime.ParseExact(lastDate, "yyyyMMdd", null) - DateTime.ParseExact(tradeDate, "yyyyMMdd", null)).Days;
                tempString = DateTime.Now.AddDays(daysDiff).ToString("yyyyMMdd");
            }
            #endregion
            #region 取期限
            // Broken dates send no tenor; otherwise the TrmCd of the one term with that short name
            // is sent, and Single throws if there are none or several.
            PriceParas logParas = new PriceParas()
            {
                Date = tempString,
                Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd
            };
            #endregion
            #region 取品种类型
            string instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString();
            #endregion

            #region 取远期价格

            logParas.Instrument = instrument;
            logParas.Symbol = order.Symbol;
            // A forward request of type "02" for this user, allowing cached prices.
            logParas.Type = "02";
            logParas.UserName = LocalEnv.UserInfo.UserName;
            logParas.IsCache = true;
            PriceParas paras = logParas;
            Ats.Model.Pricing.ExtOfrPrice price = IExtPrice.GetNewPrice(paras);
            var temOrder = order.NoSides[0];
            // Flags are reset first so each request decides them afresh.
            isOffsetAskFwdNAN = false;
            isOffsetBidFwdNAN = false;
            if (price != null)
            {
                if (price.IsValid)
                {
                    // Missing spreads count as zero. Each offset point is the market point plus
                    // its spread, and a missing market point leaves the offset null and sets its
                    // NAN flag.
                    temOrder.offsetMKBidFwdPoint = price.Buy_Swppt_Num;
                    temOrder.offsetMKAskFwdPoint = price.Sell_Swppt_Num;
                    temOrder.offsetMKBidFwdSpread = temOrder.offsetBidFwdSpread = price.Buy_Spreed == null ? decimal.Zero : price.Buy_Spreed.Value;
                    temOrder.offsetMKAskFwdSpread = temOrder.offsetAskFwdSpread = price.Sell_Spreed == null ? decimal.Zero : price.Sell_Spreed.Value;
                    if (temOrder.offsetMKBidFwdPoint != null)
                    {
                        temOrder.offsetBidFwdPoint = temOrder.offsetMKBidFwdPoint + temOrder.offsetMKBidFwdSpread;
                    }
                    else
                    {
                        temOrder.offsetBidFwdPoint = null;
                    }
                    if (temOrder.offsetMKAskFwdPoint != null)
                    {
                        temOrder.offsetAskFwdPoint = temOrder.offsetMKAskFwdPoint + temOrder.offsetMKAskFwdSpread;
                    }
                    else
                    {
                        temOrder.offsetAskFwdPoint = null;
                    }
                    if (temOrder.offsetBidFwdPoint == null)
                        isOffsetBidFwdNAN = true;
                    if (temOrder.offsetAskFwdPoint == null)
                        isOffsetAskFwdNAN = true;
                }
                else
                {
                    // An invalid price and a missing price are handled alike: both sides are
                    // cleared and flagged, and spreads reset to zero.
                    isOffsetAskFwdNAN = true;
                    isOffsetBidFwdNAN = true;
                    temOrder.offsetBidFwdPoint = null;
                    temOrder.offsetAskFwdPoint = null;
                    temOrder.offsetMKBidFwdSpread = temOrder.offsetBidFwdSpread = decimal.Zero;
                    temOrder.offsetMKAskFwdSpread = temOrder.offsetAskFwdSpread = decimal.Zero;
                    temOrder.offsetMKBidFwdPoint = null;
                    temOrder.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                isOffsetAskFwdNAN = true;
                isOffsetBidFwdNAN = true;
                temOrder.offsetBidFwdPoint = null;
                temOrder.offsetAskFwdPoint = null;
                temOrder.offsetMKBidFwdSpread = temOrder.offsetBidFwdSpread = decimal.Zero;
                temOrder.offsetMKAskFwdSpread = temOrder.offsetAskFwdSpread = decimal.Zero;
                temOrder.offsetMKBidFwdPoint = null;
                temOrder.offsetMKAskFwdPoint = null;
            }
            #endregion
        }
        /// <summary>
        /// Fetches a spot quote dated at the SPOT value date into the side's spot fields and sets
        /// isBidNAN and isAskNAN. ValueDateDic must already be built.
        /// </summary>
        private void getNewSpot()
        {
            var oneNoside = order.NoSides[0];
            //           取下一步交割日的即期价格
            decimal multiple = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

            string tempString;
            string instrument;
            tempString = ValueDateDic["SPOT"].Replace("/", "");
            PriceParas logParas = new PriceParas()
            {
                Date = tempString
            };
            instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString();

            #region 取即期奖牌价格
            logParas.Instrument = instrument;
            // The symbol comes through the InquiryOrder getter, which creates an empty order if
            // none is set.
            logParas.Symbol = InquiryOrder.Symbol;
            logParas.Type = "01";
            logParas.IsCache = true;
            PriceParas paras = logParas;
            Ats.Model.Pricing.ExtOfrPrice price = IExtPrice.GetNewPrice(paras);
            isBidNAN = false;
            isAskNAN = false;
            if (price != null)
            {
                if (price.IsValid)
                {
                    oneNoside.MKBidSpot = price.Spot_Buy_Prc;
                    oneNoside.MKAskSpot = price.Spot_Sell_Prc;
                    // A missing spread counts as zero. Each usable spot is the market price plus
                    // spread / 10^PointToSpotDps: 6.4500 with spread 5 and PointToSpotDps 4 gives
                    // 6.4505.
                    oneNoside.BidVolumeMargin = oneNoside.MKBidVolumeMargin = price.Buy_Spreed == null ? decimal.Zero : price.Buy_Spreed.Value;
                    oneNoside.AskVolumeMargin = oneNoside.MKAskVolumeMargin = price.Sell_Spreed == null ? decimal.Zero : price.Sell_Spreed.Value;
                    if (oneNoside.MKBidSpot != null)
                    {
                        oneNoside.BidSpot = oneNoside.MKBidSpot + oneNoside.MKBidVolumeMargin / multiple;
                    }
                    else
                    {
                        oneNoside.BidSpot = null;
                    }
                    if (oneNoside.MKAskSpot != null)
                    {
                        oneNoside.AskSpot = oneNoside.MKAskSpot + oneNoside.MKAskVolumeMargin / multiple;
                    }
                    else
                    {
                        oneNoside.AskSpot = null;
                    }
                    if (oneNoside.BidSpot == null)
                        isBidNAN = true;
                    if (oneNoside.AskSpot == null)
                        isAskNAN = true;
                }
                else
                {
                    // An invalid or missing quote clears both spots, zeroes the margins and flags
                    // both sides.
                    isBidNAN = true;
                    isAskNAN = true;
                    oneNoside.BidSpot = null;
                    oneNoside.AskSpot = null;
                    oneNoside.BidVolumeMargin = oneNoside.MKBidVolumeMargin = decimal.Zero;
                    oneNoside.AskVolumeMargin = oneNoside.MKAskVolumeMargin = decimal.Zero;
                    oneNoside.MKBidSpot = null;
                    oneNoside.MKAskSpot = null;
                }
            }
            else
            {
                isBidNAN = true;
                isAskNAN = true;
                oneNoside.BidSpot = null;
                oneNoside.AskSpot = null;
                oneNoside.BidVolumeMargin = oneNoside.MKBidVolumeMargin = decimal.Zero;
                oneNoside.AskVolumeMargin = oneNoside.MKAskVolumeMargin = decimal.Zero;
                oneNoside.MKBidSpot = null;
                oneNoside.MKAskSpot = null;
            }
            #endregion
        }


        /// <summary>
        /// Refreshes forward points and all-in prices for the order's current value date. SPOT
        /// needs no forward request: points and spreads become zero and each price equals its spot.
        /// </summary>
        private void getNewPoint()
        {
            NoSideSpot oneNoside = order.NoSides[0];

            #region 取新的点值
            if (order.NoSides[0].ValueDateTenor == "SPOT")
            {
                oneNoside.BidForwardPoint = decimal.Zero;
                oneNoside.AskForwardPoint = decimal.Zero;
                oneNoside.MKBidFwdSpread = oneNoside.BidFwdSpread = decimal.Zero;
                oneNoside.MKAskFwdSpread = oneNoside.AskFwdSpread = decimal.Zero;
                oneNoside.MKBidForwardPoint = decimal.Zero;
                oneNoside.MKAskForwardPoint = decimal.Zero;
                oneNoside.BidPrice = oneNoside.BidSpot;
                oneNoside.AskPrice = oneNoside.AskSpot;
                oneNoside.MKAskPrice = oneNoside.MKAskSpot;
                oneNoside.MKBidPrice = oneNoside.MKBidSpot;
            }
            else
            {
                #region 取期限
                // The request uses the order's yyyyMMdd value date, and a tenor code unless the
                // tenor is "Broken"; Single throws unless exactly one term matches.
                PriceParas logParas = new PriceParas()
                {
                    Date = order.NoSides[0].ValueDate,
                    Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd
                };
                #endregion
                #region 取品种类型
                string instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString();
                #endregion

                #region 取远期价格

                logParas.Instrument = instrument;
                logParas.Symbol = order.Symbol;
                logParas.Type = "02";

                logParas.IsCache = true;
                PriceParas paras = logParas;

                Ats.Model.Pricing.ExtOfrPrice price = IExtPrice.GetNewPrice(paras);
                isAskFwdNAN = false;
                isBidFwdNAN = false;
                if (price != null)
                {
                    if (price != null)
                    {
                        if (price.IsValid)
                        {
                            // Market points and spreads are stored; each usable point is market
                            // point plus spread, and a missing one is flagged.
                            oneNoside.MKBidForwardPoint = price.Buy_Swppt_Num;
                            oneNoside.MKAskForwardPoint = price.Sell_Swppt_Num;
                            oneNoside.MKBidFwdSpread = oneNoside.BidFwdSpread = price.Buy_Spreed == null ? decimal.Zero : price.Buy_Spreed.Value;
                            oneNoside.MKAskFwdSpread = oneNoside.AskFwdSpread = price.Sell_Spreed == null ? decimal.Zero : price.Sell_Spreed.Value;
                            if (oneNoside.MKBidForwardPoint != null)
                            {
                                oneNoside.BidForwardPoint = oneNoside.MKBidForwardPoint + oneNoside.MKBidFwdSpread;
                            }
                            else
                            {
                                oneNoside.BidForwardPoint = null;
                            }
                            if (oneNoside.MKAskForwardPoint != null)
                            {
                                oneNoside.AskForwardPoint = oneNoside.MKAskForwardPoint + oneNoside.MKAskFwdSpread;
                            }
                            else
                            {
                                oneNoside.AskForwardPoint = null;
                            }
                            if (oneNoside.BidForwardPoint == null)
                                isBidFwdNAN = true;
                            if (oneNoside.AskForwardPoint == null)
                                isAskFwdNAN = true;
                            #region 点差转为全价
                            // All-in = spot + points / 10^FwdToAllinDps, built only when neither
                            // spot nor points of that side is flagged. It reads isBidNAN and
                            // isAskNAN, so getNewSpot must run first.
                            decimal multiple = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                            if (!isBidNAN && !isBidFwdNAN)
                            {
                                oneNoside.BidPrice = oneNoside.BidSpot + oneNoside.BidForwardPoint / multiple;
                                oneNoside.MKBidPrice = oneNoside.MKBidSpot + oneNoside.MKBidForwardPoint / multiple;
                            }
                            else
                            {
                                oneNoside.BidPrice = null;
                                oneNoside.MKBidPrice = null;
                            }
                            if (!isAskNAN && !isAskFwdNAN)
                            {
                                oneNoside.AskPrice = oneNoside.AskSpot + oneNoside.AskForwardPoint / multiple;
                                oneNoside.MKAskPrice = oneNoside.MKAskSpot + oneNoside.MKAskForwardPoint / multiple;
                            }
                            else
                            {
                                oneNoside.AskPrice = null;
                                oneNoside.MKAskPrice = null;
                            }
                            #endregion
                        }
                        else
                        {
                            // An invalid quote clears every point, spread and price on both sides
                            // and flags both.
                            isAskFwdNAN = true;
                            isBidFwdNAN = true;
                            oneNoside.BidForwardPoint = null;
                            oneNoside.AskForwardPoint = null;
                            oneNoside.MKBidFwdSpread = oneNoside.BidFwdSpread = decimal.Zero;
                            oneNoside.MKAskFwdSpread = oneNoside.AskFwdSpread = decimal.Zero;
                            oneNoside.MKBidForwardPoint = null;
                            oneNoside.MKAskForwardPoint = null;
                            oneNoside.BidPrice = null;
                            oneNoside.AskPrice = null;
                            oneNoside.MKBidPrice = null;
                            oneNoside.MKAskPrice = null;
                        }
                    }
                    else
                    {
                        isAskFwdNAN = true;
                        isBidFwdNAN = true;
                        oneNoside.BidForwardPoint = null;
                        oneNoside.AskForwardPoint = null;
                        oneNoside.MKBidFwdSpread = oneNoside.BidFwdSpread = decimal.Zero;
                        oneNoside.MKAskFwdSpread = oneNoside.AskFwdSpread = decimal.Zero;
                        oneNoside.MKBidForwardPoint = null;
                        oneNoside.MKAskForwardPoint = null;
                        oneNoside.BidPrice = null;
                        oneNoside.AskPrice = null;
                        oneNoside.MKBidPrice = null;
                        oneNoside.MKAskPrice = null;
                    }
                }
                #endregion
            }
            #endregion
        }

        private delegate void SimplePrice();
        /// <summary>
        /// Shows the side's spot, the OffsetPoint and their all-in on the UI thread, and stores the
        /// all-in text as order.Price. If a price in the side's group is missing, every box shows
        /// "NA" and order.Price becomes empty.
        /// </summary>
        private void setPrice()
        {
            if (this.InvokeRequired)
            {
                SimplePrice mplefun = new SimplePrice(setPrice);
                this.Invoke(mplefun);
            }
            else
            {
                NoSideSpot noSide = order.NoSides[0];
                if (!(((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && noSide.Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && noSide.Side == 1)))
                {
                    txspotRate.Text = change4(noSide.Side == 1 ? noSide.AskSpot : noSide.BidSpot);
                    txFwds.Text = change4(noSide.OffsetPoint);
                    decimal multiple = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    // The all-in is built from the already rounded display texts: spot "6.4505"
                    // and points "123.0000" give 6.4505 + 0.0123 = "6.4628".
                    txAllin.Text = change4(decimal.Parse(txspotRate.Text) + decimal.Parse(txFwds.Text) / multiple);
                    order.Price = this.txAllin.Text;
                    if (noSide.Side == 1)
                    {
                        // The stored side all-in uses the unrounded spot and OffsetPoint, so it
                        // can differ from the displayed text in later decimals.
                        noSide.AskAllIn = noSide.AskSpot + noSide.OffsetPoint / multiple;
                    }
                    else
                    {
                        noSide.BidAllIn = noSide.BidSpot + noSide.OffsetPoint / multiple;
                    }
                }
                else
                {
                    txspotRate.Text = "NA";
                    txFwds.Text = "NA";
                    txAllin.Text = "NA";
                    order.Price = "";
                }
            }
        }

        private delegate void DelRefreshAmount();
        /// <summary>
        /// Recomputes the box that is not being typed in from order.Price, guarded by isEditAmount
        /// so the amount handlers stay quiet. With amount1 1000000, price 6.4628 and Quotation 1,
        /// amount2 becomes 6462800. A zero price gives amount1 "0", and a missing side price sets
        /// the other box to "0".
        /// </summary>
        private void RefreshAmount()
        {
            if (this.InvokeRequired)
            {
                DelRefreshAmount delrefreshAmount = new DelRefreshAmount(RefreshAmount);
                this.Invoke(delrefreshAmount);
            }
            else
            {
                isEditAmount = true;
                if (!(((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && order.NoSides[0].Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && order.NoSides[0].Side == 1)))
                {
                    if (dealtCcy == 1)
                    {
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * decimal.Parse(order.Price) / Quotation).ToString();
                        }
                    }
                    else if (dealtCcy == 2)
                    {
                        if (!string.IsNullOrEmpty(inputAmount2.Text))
                        {
                            if (decimal.Parse(order.Price) != 0)
                            {
                                inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / decimal.Parse(order.Price) * Quotation).ToString();
                            }
                            else
                            {
                                inputAmount1.Text = "0";
                            }
                        }
                    }
                }
                else
                {
                    if (dealtCcy == 1)
                    {
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            inputAmount2.Text = "0";
                        }
                    }
                    else if (dealtCcy == 2)
                    {
                        if (!string.IsNullOrEmpty(inputAmount2.Text))
                        {
                            inputAmount1.Text = "0";
                        }
                    }
                }
                isEditAmount = false;
            }
        }
        /// <summary>
        /// True while code itself writes to the amount boxes; both amount handlers return
        /// immediately while it is set.
        /// </summary>
        private bool isEditAmount = false;
        /// <summary>
        /// 标识是否正在通过选期限设置日期
        /// </summary>
        private bool isSelected = false;
        /// <summary>
        /// When the user picks a tenor, copies its date into the date box and the order and
        /// refreshes the title. isSelected stops the date handler from mapping the new date back to
        /// a tenor. It skips entirely while isInputDate is set, so the date handler can set the
        /// combo text, including "Broken", without this lookup.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isInputDate)
            {
                isSelected = true;
                dxErrorProvider1.SetError(InputDate, "");
                string temString = cobBoxType.Text.Trim();
                // The indexer throws if the combo text is not a key of ValueDateDic.
                this.InputDate.EditValue = ValueDateDic[temString];
                order.NoSides[0].ValueDateTenor = temString;
                order.NoSides[0].ValueDate = ValueDateDic[temString].Replace("/", "");
                lbType.Text = setTitle();
                if (!string.IsNullOrEmpty(lastDate))
                {
                    RefreshPrice();
                    // lastDate is converted once from yyyyMMdd to the slashed form so
                    // DateTime.Parse can compare it with the box's value.
                    if (lastDate.Length == 8)
                    {
                        lastDate = DateTime.ParseExact(lastDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    }
                    // A value date on or before the original deal's value date is flagged on the
                    // date box; the flag stays until cleared and blocks btn1.
                    if (DateTime.Parse(this.InputDate.EditValue.ToString()) <= DateTime.Parse(lastDate))
                    {
                        dxErrorProvider1.SetError(InputDate, "日期要大于原始交易到期日期");
                    }
                }
                isSelected = false;
            }
        }
        private bool isInputDate = false;


        /// <summary>
        /// When a date is typed, stores it in the order as yyyyMMdd and selects the first tenor
        /// whose date matches exactly, or "Broken" if none does. isInputDate keeps the combo
        /// handler from writing a dictionary date back over the typed one.
        /// </summary>
        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {
            if (!isSelected)
            {
                isInputDate = true;
                dxErrorProvider1.SetError(InputDate, "");
                if (!String.IsNullOrEmpty(InputDate.Text))
                {
                    try
                    {
                        // Parsing, lookup and comparison all run inside the try; any exception is
                        // caught and ignored, leaving whatever was assigned before it.
                        string temString = DateTime.Parse(this.InputDate.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        order.NoSides[0].ValueDate = temString.Replace("/", "");
                        bool isFind = false;
                        foreach (string tem in ValueDateDic.Keys)
                        {
                            if (ValueDateDic[tem].Equals(temString))
                            {
                                cobBoxType.Text = tem;
                                isFind = true;
                                break;
                            }
                        }
                        if (!isFind)
                        {
                            string backOldTerm = cobBoxType.Text;
                            cobBoxType.Text = "Broken";

                        }
                        order.NoSides[0].ValueDateTenor = cobBoxType.Text;
                        lbType.Text = setTitle();
                        if (!string.IsNullOrEmpty(lastDate))
                        {
                            RefreshPrice();
                            if (lastDate.Length == 8)
                            {
                                lastDate = DateTime.ParseExact(lastDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                            }
                            if (DateTime.Parse(this.InputDate.EditValue.ToString()) <= DateTime.Parse(lastDate))
                            {
                                dxErrorProvider1.SetError(InputDate, "日期要大于原始交易到期日期");
                            }
                        }
                    }
                    catch (Exception exx) { }
                }
                isInputDate = false;
            }
        }

        /// <summary>
        /// Handles typing in the first-currency box. It makes currency 1 the dealt one, recomputes
        /// the second box and pushes the remaining amounts to the summary. dbAmount1 = lastRemain1
        /// - entered and dbAmount2 = dbAmount1 * lastAllIn / Quotation, so 1000000 remaining,
        /// 400000 entered, 6.45 and Quotation 1 give 600000 and 3870000.
        /// </summary>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            if (!isEditAmount)
            {
                NoSideSpot noside = order.NoSides[0];
                dxErrorProvider1.ClearErrors();
                // With a missing price in the side's group, the second box is forced to "0" but
                // the summary's remaining amounts are still worked out from the original all-in.
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && noside.Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && noside.Side == 1))
                {
                    isEditAmount = true;
                    noside.DealCCY = "1";
                    dealtCcy = 1;
                    inputAmount2.Text = "0";
                    ChangeBackColor();
                    decimal dbAmount1;
                    decimal dbAmount2;
                    dbAmount1 = decimal.Zero;
                    dbAmount2 = decimal.Zero;
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        // An empty box reports the full remaining amounts instead.
                        dbAmount1 = lastRemain1 - decimal.Parse(inputAmount1.EditValue.ToString());
                        dbAmount2 = dbAmount1 * lastAllIn / Quotation;
                        setDealDel(dbAmount1, dbAmount2);
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    // A negative remainder, as when 1200000 is entered against 1000000 remaining,
                    // flags both boxes as exceeding the maximum.
                    if (dbAmount1 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                    }
                    if (dbAmount2 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    }
                    isEditAmount = false;
                }
                else
                {
                    isEditAmount = true;
                    noside.DealCCY = "1";
                    dealtCcy = 1;
                    ChangeBackColor();
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            // The second amount uses the current order.Price; with no price set it
                            // falls back to "0".
                            inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * decimal.Parse(order.Price) / Quotation).ToString();

                        }
                        else
                        {
                            inputAmount2.Text = "0";
                        }
                        decimal dbAmount1 = decimal.Zero;
                        decimal dbAmount2 = decimal.Zero;
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            dbAmount1 = lastRemain1 - decimal.Parse(inputAmount1.EditValue.ToString());
                            dbAmount2 = dbAmount1 * lastAllIn / Quotation;
                            setDealDel(dbAmount1, dbAmount2);
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (dbAmount1 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                        }
                        if (dbAmount2 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // Clearing the first box clears the second too, but the summary keeps its
                        // last figures.
                        inputAmount2.Text = "";
                    }
                    isEditAmount = false;
                }
            }
        }

        /// <summary>
        /// Mirror of the first-currency handler for currency 2. Here dbAmount2 = lastRemain2 -
        /// entered and dbAmount1 = dbAmount2 / lastAllIn, without Quotation: 6450000 remaining less
        /// 3225000 entered at 6.45 leaves 3225000 and 500000. With lastAllIn 0 the summary is not
        /// updated.
        /// </summary>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (!isEditAmount)
            {
                NoSideSpot noside = order.NoSides[0];
                dxErrorProvider1.ClearErrors();
                // The remainder is computed only when inputAmount2 holds text.
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && noside.Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && noside.Side == 1))
                {
                    isEditAmount = true;
                    noside.DealCCY = "2";
                    dealtCcy = 2;
                    inputAmount1.Text = "0";
                    ChangeBackColor();
                    decimal dbAmount1;
                    decimal dbAmount2;
                    dbAmount1 = decimal.Zero;
                    dbAmount2 = decimal.Zero;
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (lastAllIn != 0)
                        {
                            dbAmount2 = lastRemain2 - decimal.Parse(inputAmount2.EditValue.ToString());
                            dbAmount1 = dbAmount2 / lastAllIn;
                            setDealDel(dbAmount1, dbAmount2);
                        }
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    if (dbAmount1 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                    }
                    if (dbAmount2 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    }
                    isEditAmount = false;
                }
                else
                {
                    isEditAmount = true;
                    noside.DealCCY = "2";
                    dealtCcy = 2;
                    ChangeBackColor();
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            // The first amount is entered / price * Quotation; with no price set
                            // it falls back to "0".
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / decimal.Parse(order.Price) * Quotation).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                        decimal dbAmount1 = decimal.Zero;
                        decimal dbAmount2 = decimal.Zero;
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            if (lastAllIn != 0)
                            {
                                dbAmount2 = lastRemain2 - decimal.Parse(inputAmount2.EditValue.ToString());
                                dbAmount1 = dbAmount2 / lastAllIn;
                                setDealDel(dbAmount1, dbAmount2);
                            }
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (dbAmount1 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                        }
                        if (dbAmount2 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // Clearing the second box clears the first and shows the full remaining
                        // amounts.
                        inputAmount1.Text = "";
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    isEditAmount = false;
                }
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs btn1's current action. ValidateValues returns false when at least one amount is
        /// usable, so the body runs only then, and any error left on the provider (date or amount)
        /// stops it. Print opens the confirmation dialog. Every other action first stores the
        /// side's spot rate and forward points on the order.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            CheckResult check = null;
            if (!ValidateValues(false))
            {
                if (dxErrorProvider1.HasErrors)
                {
                    return;
                }
                if (btn1.InquiryOrderAction == InquiryOrderAction.Print)
                {
                    SpotFwdCM printCM = new SpotFwdCM();
                    printCM.InquiryOrder = InquiryOrder;
                    printCM.ShowDialog();
                }
                else
                {
                    #region 售价计算
                    NoSideSpot noside = order.NoSides[0];
                    decimal multiple = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                    // spotRate is the side's spot plus margin / 10^PointToSpotDps, and fwdPoint is
                    // points plus spread; either stays null when its base price is null.
                    noside.spotRate = noside.Side != 1 ? (noside.BidSpot == null ? null : noside.BidSpot + noside.BidVolumeMargin / multiple) : (noside.AskSpot == null ? null : noside.AskSpot + noside.AskVolumeMargin / multiple);

                    noside.fwdPoint = noside.Side != 1 ? (noside.BidForwardPoint == null ? null : noside.BidForwardPoint + noside.BidFwdSpread) : (noside.AskForwardPoint == null ? null : noside.AskForwardPoint + noside.AskFwdSpread);
                    #endregion
                    switch (btn1.InquiryOrderAction)
                    {
                        case InquiryOrderAction.Submit:
                            if (Submit != null)
                            {
                                // setOrder copies the panel's inputs into the order just before
                                // Submit is raised. Only a result code of "0000" locks the inputs
                                // and turns btn1 into Withdraw.
                                setOrder();
                                check = Submit(order);
                                if (check.Code == "0000")
                                {
                                    SetEnable(false);
                                    btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                                }
                            }
                            break;
                        case InquiryOrderAction.Withdraw:
                            if (Withdraw != null)
                            {
                                // A successful withdraw unlocks the inputs and turns btn1 back
                                // into Submit.
                                check = Withdraw(order);
                                if (check.Code == "0000")
                                {
                                    SetEnable(true);
                                    btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                                }
                            }
                            break;
                        case InquiryOrderAction.Accept:
                            if (Accept != null)
                            {
                                // A successful accept disables both buttons; later changes arrive
                                // through the host callbacks.
                                check = Accept(order);
                                if (check.Code == "0000")
                                {
                                    setbtn1Enable(false);
                                    setbtn2Enable(false);
                                }
                            }
                            break;
                        case InquiryOrderAction.Print:
                            SpotFwdCM printSpotCM = new SpotFwdCM();
                            printSpotCM.InquiryOrder = InquiryOrder;
                            printSpotCM.ShowDialog();
                            break;
                        case InquiryOrderAction.Withdrawn:
                            break;
                        case InquiryOrderAction.Price:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the first box with the full remaining quantity, which runs its change handler and
        /// the recalculation.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            inputAmount1.Text = lastRemain1.ToString();
        }

        /// <summary>
        /// Same for the second box with the remaining second-currency quantity.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            inputAmount2.Text = lastRemain2.ToString();
        }

        /// <summary>
        /// Raised with the current order by the button actions and by OnChange; each handler
        /// returns a CheckResult whose Code decides whether the panel changes state.
        /// </summary>
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Accept;

        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Reject;

        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Submit;

        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Withdraw;

        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Close;

        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Exercised;

        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Expiry;

        #region ITakerPanel

        /// <summary>
        /// Fixed identifier of this panel's security type.
        /// </summary>
        public string SecurityType
        {
            get { return "FXFWDExtension"; }
        }

        public void OnExercised(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
        }

        /// <summary>
        /// A "TimeOut" change raises Reject. On success both buttons are re-enabled as Withdraw and
        /// Close, while the inputs keep their current state.
        /// </summary>
        public void OnChange(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder, string changeType)
        {
            if ("TimeOut".Equals(changeType))//报价失效
            {
                CheckResult check = null;
                check = Reject(order);
                if (check.Code == "0000")
                {
                    setbtn1Enable(true);
                    setbtn2Enable(true);
                    btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                    btn2.InquiryOrderAction = InquiryOrderAction.Close;
                }
            }
        }

        /// <summary>
        /// Locks every input and both buttons.
        /// </summary>
        public void OnHold(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(false);
            setbtn2Enable(false);
        }

        /// <summary>
        /// Keeps inputs locked but enables both buttons as Withdraw and Close.
        /// </summary>
        public void OnWithDraw(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        #region inquiryOrder操作

        /// <summary>
        /// Takes a new quote from the host. It replaces the current order with the incoming one
        /// (anything other than an FXCSpotOrder leaves order null and does nothing), raises the
        /// title event, turns the buttons into Accept and Reject, recomputes the other amount from
        /// the new price and shows the quoted rates. The incoming Price must parse as a decimal.
        /// </summary>
        public void OnNewPrice(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
            order = inquiryOrder as FXCSpotOrder;
            if (order != null)
            {
                NoSideSpot noside = order.NoSides[0];
                changeTitle();

                setbtn1Enable(true);
                setbtn2Enable(true);
                btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                btn2.InquiryOrderAction = InquiryOrderAction.Reject;
                RefreshAmount1();
                InitNewPrice();
            }
        }

        /// <summary>
        /// Returns the panel to editable Submit and Close.
        /// </summary>
        public void OnClose(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            SetEnable(true);
        }

        /// <summary>
        /// Same reset as OnClose.
        /// </summary>
        public void OnTimeOut(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            SetEnable(true);
        }

        /// <summary>
        /// Keeps inputs locked and offers Print and Close.
        /// </summary>
        public void OnComplete(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);
        }


        /// <summary>
        /// The getter never returns null: without an order it creates an empty FXCSpotOrder with
        /// one side, so NoSides[0] is always there. The setter keeps only FXCSpotOrder values and
        /// runs cal() only when a Symbol is set, so an order without a symbol is stored without
        /// filling the panel.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                if (order == null)
                {
                    order = new FXCSpotOrder();
                    order.NoSides = new List<NoSideSpot>();
                    NoSideSpot noside = new NoSideSpot();
                    order.NoSides.Add(noside);
                }
                return order;
            }
            set
            {
                order = value as FXCSpotOrder;
                if (order != null && order.Symbol != null)
                {
                    cal();
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns true only when neither amount is usable, after showing message "9518" and
        /// focusing the dealt box. Otherwise it returns false and only records a date error when
        /// the new date is not after the original, so callers must also check the error provider.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            bool re = false;
            if (ValidateAmount(inputAmount1) || ValidateAmount(inputAmount2))
            {
                if (!string.IsNullOrEmpty(lastDate))
                {
                    if (lastDate.Length == 8)
                    {
                        lastDate = DateTime.ParseExact(lastDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    }
                    if (DateTime.Parse(this.InputDate.EditValue.ToString()) <= DateTime.Parse(lastDate))
                    {
                        dxErrorProvider1.SetError(InputDate, "日期要大于原始交易到期日期");
                    }
                }
            }
            else
            {
                MsgBox.InfoMsgBox(this, "9518");
                if (dealtCcy == 1)
                {
                    inputAmount1.Focus();
                }
                else if (dealtCcy == 2)
                {
                    inputAmount2.Focus();
                }
                re = true;
            }
            return re;
        }

        /// <summary>
        /// An amount is usable when the box has text that parses to a nonzero decimal. A parse
        /// failure is logged and counts as unusable.
        /// </summary>
        private bool ValidateAmount(Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox)
        {
            bool re = false;
            try
            {
                re = !string.IsNullOrEmpty(inputBox.Text) && !(decimal.Zero.Equals(decimal.Parse(inputBox.EditValue.ToString())));
            }
            catch (Exception exx)
            {
                LogHelper.Warn("ValidateAmount error:" + inputBox.EditValue.ToString());
            }
            return re;
        }


        private delegate void SimpleBool(bool flag);
        /// <summary>
        /// Enables or disables the rate boxes, refresh button, tenor, date, both amounts and both
        /// ALL buttons on the UI thread; btn1 and btn2 are switched separately.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool mplefun = new SimpleBool(SetEnable);
                this.Invoke(mplefun, flag);
            }
            else
            {
                txspotRate.Enabled = flag;
                txFwds.Enabled = flag;
                txAllin.Enabled = flag;
                btnRefresh.Enabled = flag;
                cobBoxType.Enabled = flag;
                InputDate.Enabled = flag;
                inputAmount1.Enabled = flag;
                inputAmount2.Enabled = flag;
                simpleButton1.Enabled = flag;
                simpleButton2.Enabled = flag;
            }
        }

        #endregion

        #region ITakerPanelEvent

        /// <summary>
        /// Receives the panel's one-line summary of the current order.
        /// </summary>
        public event ChangedStrDel ChangeTitle;
        /// <summary>
        /// Builds a line such as "I Buy USD 1000000 vs CNY @ 1M (...)" with the yyyyMMdd value date
        /// re-cut as "yyyy/MM/dd". Substring throws if the value date is shorter than eight
        /// characters.
        /// </summary>
        private void changeTitle()
        {
            string temValueDate = order.NoSides[0].ValueDate.Substring(0, 4) + "/" + order.NoSides[0].ValueDate.Substring(4, 2) + "/" + order.NoSides[0].ValueDate.Substring(6, 2);

            string temStr = string.Format("I {0} {1} {2} vs {3} @ {4} ({5})",
                    order.NoSides[0].Side == 1 ? "Buy" : "Sell",
                    order.Symbol.Split('/')[0],
                    order.NoSides[0].Amount1.ToString(),
                    order.Symbol.Split('/')[1],
                    order.NoSides[0].ValueDateTenor,
                    temValueDate);
            if (ChangeTitle != null)
            {
                ChangeTitle(temStr);
            }
        }


        #endregion

        #region TakerPanel
        /// <summary>
        /// Size hints kept for the host; nothing here reads them.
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
        /// Reading goes through the InquiryOrder getter, which creates an empty order when none is
        /// set, so the result is that order's Symbol, which may be null.
        /// </summary>
        virtual public string Pair
        {
            get
            {
                string re = pair;
                if (InquiryOrder != null)
                {
                    re = InquiryOrder.Symbol;
                }
                return re;
            }
            set
            {
                pair = value;
            }
        }

        private bool canSelected = false;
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

        #endregion

        #region ITakerPanelExt
        public void OnNew(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder)
        {
        }

        /// <summary>
        /// Tip code "9523" resets the panel to editable Submit and Close; other codes are ignored.
        /// </summary>
        public void OnTips(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder, string tipsCode)
        {
            if ("9523".Equals(tipsCode))
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
            }
        }

        #endregion

        /// <summary>
        /// Enables or disables btn1 on the UI thread.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool mplefun = new SimpleBool(setbtn1Enable);
                this.Invoke(mplefun, flag);
            }
            else
            {
                btn1.Enabled = flag;
            }
        }

        /// <summary>
        /// Enables or disables btn2 on the UI thread.
        /// </summary>
        private void setbtn2Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool mplefun = new SimpleBool(setbtn2Enable);
                this.Invoke(mplefun, flag);
            }
            else
            {
                btn2.Enabled = flag;
            }
        }

        #region 刷新金额，因从对手方读到的信息填充
        /// <summary>
        /// Recomputes the other amount from a freshly quoted order.Price, without the missing-price
        /// checks RefreshAmount makes. When dealtCcy is 1 the price is parsed before the box is
        /// checked, so it must be a valid decimal even if the box is empty; for currency 2 a zero
        /// price gives "0".
        /// </summary>
        private void RefreshAmount1()
        {
            if (this.InvokeRequired)
            {
                DelRefreshAmount delrefreshAmount = new DelRefreshAmount(RefreshAmount1);
                this.Invoke(delrefreshAmount);
            }
            else
            {
                isEditAmount = true;
                if (dealtCcy == 1)
                {
                    decimal allin = decimal.Parse(order.Price);
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * allin / Quotation).ToString();
                    }
                }
                else if (dealtCcy == 2)
                {
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        decimal allin = decimal.Parse(order.Price);
                        if (allin != 0)
                        {
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / allin * Quotation).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                    }
                }
                isEditAmount = false;
            }
        }

        /// <summary>
        /// Shows a new quote: the side's spot plus margin / 10^PointToSpotDps, the OffsetPoint and
        /// the quoted order.Price. .Value throws if that side's spot is null.
        /// </summary>
        private void InitNewPrice()
        {
            if (this.InvokeRequired)
            {
                SimplePrice simpleprice = new SimplePrice(InitNewPrice);
                this.Invoke(simpleprice);
            }
            else
            {
                decimal multiple = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal multipleAll = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                NoSideSpot noSide = order.NoSides[0];
                txspotRate.Text = change4(noSide.Side == 1 ? noSide.AskSpot.Value + noSide.AskVolumeMargin / multiple : noSide.BidSpot.Value + noSide.BidVolumeMargin / multiple);
                txFwds.Text = change4(noSide.OffsetPoint);
                txAllin.Text = change4(decimal.Parse(order.Price));
            }
        }
        #endregion
        #region 设置要提交的数据

        /// <summary>
        /// Copies the panel's inputs into the order before submission: symbol ids from the symbol
        /// list, SpotDate from the SPOT entry of ValueDateDic, value date as yyyyMMdd, tenor from
        /// the combo text and both amounts. The remaining quantities are reset to the new amounts.
        /// Both boxes must hold numbers, since both are parsed.
        /// </summary>
        private void setOrder()
        {
            var noside = order.NoSides[0];
            noside.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
            noside.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            noside.ValueDate = DateTime.Parse(this.InputDate.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            noside.ValueDateTenor = cobBoxType.Text;
            noside.Amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
            noside.Amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
            noside.RemainLastQty = noside.Amount1;
            noside.RemainCalLastQty = noside.Amount2;
        }

        #endregion

        /// <summary>
        /// Runs btn2's action. A successful Close restores the editable Submit and Close state. A
        /// successful Reject leaves the inputs as they are and turns the buttons into Withdraw and
        /// Close.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            CheckResult check = null;
            switch (btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (Close != null)
                    {
                        check = Close(order);
                        if (check.Code == "0000")
                        {
                            initBtn();
                        }
                    }
                    break;
                case InquiryOrderAction.Reject:
                    if (Reject != null)
                    {
                        check = Reject(order);
                        if (check.Code == "0000")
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

    }
}
