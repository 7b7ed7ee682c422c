/*
 * Builds and runs an order that offsets an existing NDF deal, inside a WinForms taker panel.
 * Setting InquiryOrder with a symbol runs cal(). cal() either only displays a deal-log record, or
 * loads value dates, decimal settings and the original deal snapshot, in that order, and then
 * presets the offset amounts and prices. The host then drives the panel through the On* callbacks
 * and the Submit, Withdraw, Accept, Reject and Close events, and each step swaps the actions
 * carried by btn1 and btn2. State is shared through the order's first NoSides entry, the NAN flags
 * set by the price fetchers and the isEditAmount guard, which keeps the two amount boxes from
 * re-triggering each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.YG.BaseData;
using Brivalin.Common.Calender;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.FX;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.Price;
using Ats.Model.Pricing;

namespace Brivalin.YG.Plugin.Trading.FX.NDF.Taker
{
    public partial class NDFHedgeUI : Brivalin.Plugin.Imp.IPluginDevImpl, ITakerPanel
    {
        /// <summary>
        /// Backing field for the IFXCDealBLLService property; nothing else in this class reads it.
        /// </summary>
        IFXCDealBLLService iFXCDealBLLService;
        /// <summary>
        /// Maps a tenor short name such as "TOD" or "SPOT" to its value date as "yyyy/MM/dd".
        /// setValueDateDic fills it, and its keys become the tenor combo items. getNewSpot and
        /// setOrder need a "SPOT" entry, so it must be filled before either runs.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// Decimal places for the spot rate, as read by getDPS from IYGPair for the order symbol.
        /// getDPS also turns it into the spotDps format string.
        /// </summary>
        int SpotDps = 0;
        int FwdPointDps = 0;
        /// <summary>
        /// Power of ten that converts forward points into an all-in rate. With 4, points are
        /// divided by 10^4, so 250 points add 0.0250.
        /// </summary>
        int FwdToAllinDps = 0;
        /// <summary>
        /// Power of ten that converts a volume margin in points into spot units, used the same way
        /// as FwdToAllinDps.
        /// </summary>
        int PointToSpotDps = 0;
        /// <summary>
        /// Divisor in the amount conversion amount2 = amount1 * price / Quotation, and the
        /// multiplier in the reverse. With Quotation 1 and price 6.13, 1,000,000 becomes 6,130,000.
        /// getDPS reads it per symbol.
        /// </summary>
        int Quotation = 0;
        /// <summary>
        /// Symbols the user is permitted to trade. setOrder and the price fetchers look up a
        /// symbol's ids here with Single, so the order symbol must appear exactly once.
        /// </summary>
        List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();
        /// <summary>
        /// Format strings of the form "{0:N4}", built by getDPS from the integer precisions above.
        /// </summary>
        string spotDps;//小数点位数
        string fwdPointDps;
        string fwdToAllinDps;
        string pointToSpotDps;
        /// <summary>
        /// Term definitions from IYGTerm. getNewPoint and getOffsetPrice map a tenor short name to
        /// its TrmCd through this list.
        /// </summary>
        List<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();
        /// <summary>
        /// The six NAN flags mark a price part that could not be obtained. For a side-2 order the
        /// relevant ones are bid spot, bid forward and offset ask forward; for side 1 they are ask
        /// spot, ask forward and offset bid forward. When a relevant flag is set, prices show
        /// "NAN", the P/L is zero and the counter amount is forced to "0".
        /// </summary>
        bool isBidNAN = false;
        bool isAskNAN = false;
        bool isBidFwdNAN = false;
        bool isAskFwdNAN = false;
        bool isOffsetBidFwdNAN = false;
        bool isOffsetAskFwdNAN = false;
        /// <summary>
        /// isSelected is raised around tenor changes. isInputDate makes the tenor combo handler
        /// skip its work while cal fills the controls.
        /// </summary>
        bool isSelected = false;
        bool isInputDate = false;
        /// <summary>
        /// Raised while code writes to one amount box, so that the EditValueChanged handlers don't
        /// recompute each other in a loop.
        /// </summary>
        bool isEditAmount = false;

        /// <summary>
        /// Snapshot of the original deal taken by LoadData: its id, trade date, value date and
        /// tenor. getOffsetPrice uses the dates to rebuild a broken-date value date.
        /// </summary>
        string dealID;
        string tradeDate;
        string lastDate;

        /// <summary>
        /// dealCCY holds the code of the dealt currency, split from the symbol. dealtCcy holds the
        /// same choice as a number: 0 before any choice, 1 for the first currency, 2 for the
        /// second.
        /// </summary>
        string dealCCY;
        string lastTenor;
        int dealtCcy;

        string pair;

        /// <summary>
        /// Summary control placed in tableLayoutPanel2 by loadData. It receives the original deal
        /// once, then the remaining amounts through setDealDel.
        /// </summary>
        DealSummaryUI summaryUI = new DealSummaryUI();
        /// <summary>
        /// lastAllIn is the original deal price. amount1 and amount2 are its full amounts.
        /// </summary>
        decimal lastAllIn = 0;
        decimal amount1 = 0;
        decimal amount2 = 0;
        /// <summary>
        /// Remaining quantities of the original deal in each currency. They cap the offset amounts:
        /// a larger entry gives a negative remainder and an error on the box.
        /// </summary>
        decimal lastRemain1 = 0;
        decimal lastRemain2 = 0;


        /// <summary>
        /// Exposed only through CanSelected; nothing else in this class reads it.
        /// </summary>
        bool canSelected = false;

        /// <summary>
        /// Current order. The InquiryOrder getter creates an empty one with a single NoSides entry
        /// when it is null, and every method here works on NoSides[0].
        /// </summary>
        NDFOrder order = null;

        #region 属性
        /// <summary>
        /// Price source for getNewSpot, getNewPoint and getOffsetPrice.
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice
        {
            get;
            set;
        }

        /// <summary>
        /// Calendar used by ValueDate to move from the trade date to a tenor's value date.
        /// </summary>
        public Brivalin.Common.Calender.ICalender ICalender
        {
            get;
            set;

        }
        /// <summary>
        /// Term source read by setValueDateDic. IYGPair supplies precisions and the quotation
        /// divisor in getDPS.
        /// </summary>
        public IYGTerm IYGTerm
        {
            get;
            set;

        }
        public IYGPair IYGPair
        {
            get;
            set;
        }

        /// <summary>
        /// Cache of permitted symbols, read once per loadData into symbolList.
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache
        {
            get;
            set;
        }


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
        #endregion
        /// <summary>
        /// Builds the designer controls first, because the style handler touches them. It then
        /// applies the current skin once, by calling the style handler directly, so colours are
        /// right before any skin change.
        /// </summary>
        public NDFHedgeUI()
        {
            InitializeComponent();
            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            LookAndFeel_StyleChanged(null, null);

            this.Load += NDFHedgeUI_Load;

        }

        private void NDFHedgeUI_Load(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Recolours labels and group boxes for the active skin. Any skin whose name ends in "Dark"
        /// gets white label and group text; any other skin gets black labels and blue group titles.
        /// Amount text stays black in both.
        /// </summary>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                inputAmount2.Properties.Appearance.ForeColor = Color.Black;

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
                inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                inputAmount2.Properties.Appearance.ForeColor = Color.Black;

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
        /// Fills the panel from order. A record opened from the deal log only displays its stored
        /// figures. Otherwise the panel loads reference data, snapshots the original deal and
        /// prepares an offset on the same side. Offset fields take the opposite side's forward
        /// figures, and the display shows spot plus margin plus points.
        /// </summary>
        private void cal()
        {
            // Only the first leg is used; the order must hold at least one NoSides entry.
            NoSideNDF item = order.NoSides[0];

            // "Y" marks a record opened for viewing from the deal log: stored values are shown and
            // no reference data is loaded.
            if (order.IsFromDealLog == "Y")//从交易簿里查看从
            {
                // getDPS runs first because setTitle and the later formatting need the symbol's
                // precision settings.
                getDPS();
                setTitle();
                txspotRate.Text = (item.Side == 1 ? item.AskSpot : item.BidSpot).Value.ToString();
                txFwds.Text = item.OffsetPoint.ToString();
                txAllin.Text = order.Price;
                // Both guards stay raised while the tenor and date controls are filled, so the
                // combo handler does not look the "TOD" text up in ValueDateDic, which is empty on
                // this path.
                isInputDate = true;

                isSelected = true;
                cobBoxType.Text = "TOD";
                // The stored value date is "yyyyMMdd" and the date editor wants "yyyy/MM/dd", so
                // "20140316" is shown as "2014/03/16".
                InputDate.EditValue = DateTime.ParseExact(item.ValueDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                isInputDate = false;
                isSelected = false;


                // isEditAmount keeps the amount handlers from recomputing the stored amounts from
                // a price.
                isEditAmount = true;
                inputAmount1.EditValue = item.Amount1.ToString();
                inputAmount2.EditValue = item.Amount2.ToString();
                isEditAmount = false;
            }
            else//交易
            {
                // The order is fixed: loadData fills symbolList, ValueDateDic and the precisions;
                // LoadData then snapshots the deal and moves its Gid; InitLable needs the symbol
                // for the currency labels.
                loadData();
                LoadData();
                InitLable();

                // Presets the offset amount to the remaining quantity of the dealt currency.
                // isEditAmount is false here, so the amount handler fires and derives the other
                // amount.
                if (item.DealCCY == "1")
                    inputAmount1.Text = item.RemainLastQty.ToString();
                else
                    inputAmount2.Text = item.RemainCalLastQty.ToString();
                // cobBoxType.Text is set to "TOD" after loadData has filled ValueDateDic, so a
                // lookup of that key can succeed.
                cobBoxType.Text = "TOD";
                ChangeBackColor();
                // Crosses the sides: the offset ask takes the original bid forward point and
                // spread, and the offset bid takes the ask, both as working and MK copies.
                item.offsetAskFwdPoint = item.offsetMKAskFwdPoint = item.BidForwardPoint;
                item.offsetBidFwdPoint = item.offsetMKBidFwdPoint = item.AskForwardPoint;
                item.offsetAskFwdSpread = item.offsetMKAskFwdSpread = item.BidFwdSpread;
                item.offsetMKBidFwdSpread = item.offsetBidFwdSpread = item.AskFwdSpread;
                // Seeds the MK market copies from the order's own spot, margin and forward
                // figures, so the display below starts from the original deal's quote.
                item.MKBidSpot = item.BidSpot;
                item.MKAskSpot = item.AskSpot;
                item.MKAskVolumeMargin = item.AskVolumeMargin;
                item.MKBidVolumeMargin = item.BidVolumeMargin;
                item.MKBidForwardPoint = item.BidForwardPoint;
                item.MKAskForwardPoint = item.AskForwardPoint;

                item.MKAskFwdSpread = item.AskFwdSpread;
                item.MKBidFwdSpread = item.BidFwdSpread;

                // The cancellation cost starts at zero until setPL has a price and amount to work
                // with.
                inputBox1.EditValue = "0";
                item.Pl = 0;

                // Each parse turns 10^n into a decimal multiplier. FwdToAllinDps 4 gives 10000, so
                // 250 points add 0.0250 to the rate.
                decimal repairMultipleFwdToAllin = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());//farward还原generic输入框
                decimal repairMultiplePointToSopt = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());//point 还原到 spot

                // Side 1 shows ask figures and sets OffsetPoint from the ask forward point; any
                // other side uses bid figures. Example: ask spot 6.1200, margin 5 with
                // PointToSpotDps 4, points 240 plus spread 10 with FwdToAllinDps 4 give 6.1205
                // spot, 250 fwds and 6.1455 all in.
                if (item.Side == 1)
                {
                    txspotRate.Text = (item.MKAskSpot.Value + item.MKAskVolumeMargin / repairMultiplePointToSopt).ToString();
                    txFwds.Text = (item.MKAskForwardPoint + item.MKAskFwdSpread).ToString();
                    txAllin.Text = (item.MKAskSpot.Value + item.MKAskVolumeMargin / repairMultiplePointToSopt + (item.MKAskForwardPoint + item.MKAskFwdSpread) / repairMultipleFwdToAllin).ToString();
                    item.OffsetPoint = item.AskForwardPoint;
                }
                else
                {
                    txspotRate.Text = (item.MKBidSpot + item.MKBidVolumeMargin / repairMultiplePointToSopt).ToString();
                    txFwds.Text = (item.MKBidForwardPoint + item.MKBidFwdSpread).ToString();
                    txAllin.Text = (item.MKBidSpot.Value + item.MKBidVolumeMargin / repairMultiplePointToSopt + (item.MKBidForwardPoint + item.MKBidFwdSpread) / repairMultipleFwdToAllin).ToString();
                    item.OffsetPoint = item.BidForwardPoint;
                }

                // Tags the order with event type "h", today's trade date and order type "N". The
                // spot date needs a "SPOT" key in ValueDateDic, which setValueDateDic either takes
                // from the terms or computes.
                order.TypeOfEvent = "h";

                item.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
                order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                order.OrdType = "N";
            }

        }

        /// <summary>
        /// Returns the value date for a tenor as "yyyy/MM/dd". The calendar advances from today's
        /// server date, passed as a yyyyMMdd integer such as 20140116.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string vdate = "";
            string tdate = "";
            tdate = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
            //2->SPOT start day

            vdate = ICalender.AdvanceDateSimple(pair, int.Parse(tdate), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            return vdate;
        }

        /// <summary>
        /// Loads reference data on the UI thread, re-invoking itself through Invoke when called
        /// from another thread. cal calls it before LoadData, because it fills symbolList,
        /// ValueDateDic and the precisions that later steps use.
        /// </summary>
        void loadData()
        {
            if (this.InvokeRequired)
            {
                Simple cb = new Simple(loadData);
                this.Invoke(cb);
            }
            else
            {
                // Places the deal summary in the layout row that the designer leaves empty.
                tableLayoutPanel2.Controls.Add(summaryUI);
                summaryUI.Dock = DockStyle.Fill;
                symbolList = IYGSymbolRtCache.selectAllSymbolOfPerssion();
                setValueDateDic();
                getDPS();
                initBtn();
            }
        }

        /// <summary>
        /// Reads four precisions and the quotation divisor for the order symbol, and turns each
        /// precision into a format string. SpotDps 4 becomes "{0:N4}", so 6.12345 shows as
        /// "6.1235". order.Symbol must be set first.
        /// </summary>
        private void getDPS()
        {
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" +FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" +PointToSpotDps.ToString() + "}";
            Quotation = IYGPair.GetQuotation(order.Symbol);
        }

        /// <summary>
        /// Rebuilds ValueDateDic and the tenor combo from the configured terms. TN, ON and SN are
        /// skipped. When the terms have no SPOT, a computed SPOT entry is inserted right after TOM,
        /// or after TOD when there is no TOM, or first when neither exists.
        /// </summary>
        void setValueDateDic()
        {
            if (this.InvokeRequired)
            {
                Simple cb = new Simple(setValueDateDic);
                this.Invoke(cb);
            }
            else
            {
                // Cleared first because Add throws on a key that already exists; a rebuild would
                // otherwise fail.
                ValueDateDic.Clear();

                yt = IYGTerm.GetTerms();
                // containSPOT records whether the terms have their own SPOT entry. minDateStr
                // names the term after which a computed SPOT is added.
                bool containSPOT = true;
                string minDateStr = "";  //标记距离交易日最近的Term
                if (!Enumerable.Select(yt,po=>po.Shortname).ToArray().Contains("SPOT"))
                {
                    containSPOT = false;
                }
                // TOM wins over TOD. Example: terms TOD, TOM, 1M without SPOT give keys TOD, TOM,
                // SPOT, 1M.
                if (Enumerable.Select(yt, po => po.Shortname).ToArray().Contains("TOM"))
                {
                    minDateStr = "TOM";
                }else if (Enumerable.Select(yt, po => po.Shortname).ToArray().Contains("TOD"))
                {
                    minDateStr = "TOD";
                }
                else
                {
                    // With neither TOM nor TOD, no term ever matches minDateStr, so the computed
                    // SPOT is added here, before the loop.
                    if (!containSPOT)
                    {
                        string SPOTValueDate = ValueDate(order.Symbol, "SPOT");
                        ValueDateDic.Add("SPOT", SPOTValueDate);
                    }
                }

                // Each remaining short name must be unique, because Add throws on a repeated key.
                foreach (var item in yt)
                {
                    if (item.Shortname == "TN" || item.Shortname == "ON" || item.Shortname == "SN")
                        continue;
                    string valueDate = ValueDate(order.Symbol, item.Shortname);
                    ValueDateDic.Add(item.Shortname, valueDate);
                    // When the term just added is the nearest short term, the computed SPOT goes
                    // in right after it.
                    if (item.Shortname == minDateStr)
                    {
                        if (!containSPOT)
                        {
                            string SPOTValueDate = ValueDate(order.Symbol, "SPOT");
                            ValueDateDic.Add("SPOT", SPOTValueDate);
                        }
                    }
                }

                // Combo items are replaced with the dictionary keys, so the tenors offered match
                // the value dates held.
                cobBoxType.Properties.Items.Clear();
                cobBoxType.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());
            }
        }

        /// <summary>
        /// Takes the snapshot of the original deal that the offset works against. It does nothing
        /// when there is no order or when the order is a deal-log record. cal calls it once, after
        /// loadData.
        /// </summary>
        void LoadData()
        {
            // Returns early so that a missing order never reaches the NoSides access below.
            if (order == null)
                return;
            if (order.IsFromDealLog == "Y")//从交易簿里查看从
                return;
            NoSideNDF item = order.NoSides[0];
            dealID = order.Gid;
            tradeDate = order.TradeDate;
            lastDate = item.ValueDate;
            lastTenor = item.ValueDateTenor;
            amount1 = item.Amount1;
            amount2 = item.Amount2;
            lastAllIn = decimal.Parse(order.Price);
            lastRemain1 = item.RemainLastQty;
            lastRemain2 = item.RemainCalLastQty;

            // DealCCY "1" selects the currency before the slash and any other value the one after;
            // "USD/CNY" with "2" gives "CNY".
            dealCCY = item.DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1];
            dealtCcy = item.DealCCY == "1" ? 1 : 2;

            // The first call passes the original deal to the summary; the second passes zeros for
            // the pair of amounts that setDealDel later updates.
            summaryUI.SetDeal(dealID, tradeDate, lastDate, amount1, amount2, lastAllIn, order.Symbol, order.NoSides[0].Side.ToString(), dealCCY);
            summaryUI.SetDeal(0, 0);

            // The original Gid moves to FatherExecId and Gid is cleared, so the order now refers
            // to the original deal only through FatherExecId. A second call would copy the null
            // Gid over it.
            order.FatherExecId = order.Gid;
            order.Gid = null;
        }

        /// <summary>
        /// Puts the panel in its ready state: price fields and ALL buttons enabled, both action
        /// buttons enabled, btn1 set to Submit and btn2 set to Close.
        /// </summary>
        void initBtn()
        {
            SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
        }

        /// <summary>
        /// Sets btn1.Enabled on the UI thread, re-invoking itself through Invoke when needed.
        /// setbtn2Enable does the same for btn2.
        /// </summary>
        void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool cb = new SimpleBool(setbtn1Enable);
                this.Invoke(cb, flag);
            }
            else
            {
                btn1.Enabled = flag;
            }
        }

        void setbtn2Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool cb = new SimpleBool(setbtn2Enable);
                this.Invoke(cb, flag);
            }
            else
            {
                btn2.Enabled = flag;
            }
        }

        #region 接口实现
        /// <summary>
        /// Identifies this panel's security type to the host as "NDFHedge".
        /// </summary>
        public string SecurityType
        {
            get { return "NDFHedge"; }
        }

        public string Gid
        {
            get;
            set;
        }

        /// <summary>
        /// Raised by the button handlers and by OnChange with the current order. The result's Code
        /// decides which buttons and actions follow; "0000" is the only code these handlers act on.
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
        /// price service通知发生变化
        /// </summary>
        /// <param name="inquiryOrder"></param>
        /// <param name="changeType"></param>
        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
            // Only the "TimeOut" change type is handled: the quote is rejected, and on code "0000"
            // btn1 becomes Withdraw and btn2 Close.
            if (changeType == "TimeOut")
            {
                CheckResult result = null;
                result = Reject(order);
                if (result.Code == "0000")
                {
                    setbtn1Enable(true);
                    setbtn2Enable(true);
                    btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw;
                    btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
                }
            }
        }

        /// <summary>
        /// 报价已经发送，锁定报价框
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            // A quote has been sent, so price fields, ALL buttons and both action buttons are
            // disabled until the host calls back.
            SetEnable(false);
            setbtn1Enable(false);
            setbtn2Enable(false);
        }

        /// <summary>
        /// 撤销成功
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            // After a withdraw the inputs stay disabled, both buttons are enabled, btn1 carries
            // Withdraw and btn2 Close.
            SetEnable(false);

            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
        }

        /// <summary>
        /// Takes the quoted order and switches the buttons to Accept and Reject. The handler does
        /// nothing when the order is not an NDFOrder. The title is refreshed, then the counter
        /// amount is recomputed from the new price before the price fields are shown.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            order = inquiryOrder as NDFOrder;
            if (order != null)
            {
                NoSideNDF item = order.NoSides[0];
                changeTitle();
                setbtn1Enable(true);
                setbtn2Enable(true);
                btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Accept;
                btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Reject;
                // RefreshAmount1 parses order.Price when a dealt currency is chosen, so the quoted
                // order must carry a numeric price.
                RefreshAmount1();
                InitNewPrice();

            }
        }

        /// <summary>
        /// Clears the tenor selection without running the tenor handler, which would look up an
        /// empty tenor. It then chooses the follow-up state from the close code.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            // The handler is detached so that setting SelectedIndex to -1 does not reach the
            // ValueDateDic lookup, and reattached right after.
            this.cobBoxType.SelectedIndexChanged -= comboBoxEdit1_SelectedIndexChanged;
            cobBoxType.SelectedIndex = -1;
            this.cobBoxType.SelectedIndexChanged += comboBoxEdit1_SelectedIndexChanged;
            // Any code other than "9503" leaves only Close available. "9503" reopens the panel
            // with Submit and Close, inputs and both buttons enabled.
            if (inquiryOrder.Code != "9503")
            {
                btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;

                SetEnable(false);

                setbtn1Enable(false);
                setbtn2Enable(true);
            }
            else
            {
                btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;

                SetEnable(true);

                setbtn1Enable(true);
                setbtn2Enable(true);
            }
        }

        /// <summary>
        /// On time-out btn1 returns to Submit and btn2 to Close, and the price fields are enabled
        /// again. The buttons' own enabled state is left as it was.
        /// </summary>
        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;

            SetEnable(true);
        }

        /// <summary>
        /// A completed deal disables the inputs and offers Print on btn1 and Close on btn2.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Print;
            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;

            setbtn1Enable(true);
            setbtn2Enable(true);
        }

        public int OrderHeight { get; set; }

        public int OrderWidth { get; set; }

        /// <summary>
        /// The getter reads through InquiryOrder, which creates an empty order when none exists, so
        /// it returns the order symbol and never the stored pair field. The setter only stores the
        /// field.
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
        /// Only tip code "9523" is handled; it resets the buttons to Submit and Close and enables
        /// the price fields.
        /// </summary>
        public void OnTips(IInquiryOrder inquiryOrder, String tipsCode)
        {
            if ("9523".Equals(tipsCode))
            {
                btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;

                SetEnable(true);
            }
        }


        /// <summary>
        /// The getter always returns an order: when none exists it builds an empty NDFOrder with
        /// one leg, so NoSides[0] is safe for callers. The setter keeps the value only if it is an
        /// NDFOrder, and runs cal only when it has a symbol.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                if (order == null)
                {
                    order = new NDFOrder();
                    order.NoSides = new List<NoSideNDF>();
                    NoSideNDF item = new NoSideNDF();
                    order.NoSides.Add(item);
                }
                return order;
            }
            set
            {
                order = value as NDFOrder;
                if (order != null)
                {
                    if (order.Symbol != null)
                    {
                        cal();
                    }
                }
            }
        }


        #endregion


        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool cb = new SimpleBool(SetEnable);
                this.Invoke(cb, flag);
            }
            else
            {
                txspotRate.Enabled = flag;//bid FwPoint
                txFwds.Enabled = flag;
                txAllin.Enabled = flag;//Allin
                btnRefresh.Enabled = flag;

                // The tenor combo, date editor and both amount boxes are disabled whatever flag
                // is; only the price fields, refresh button and ALL buttons follow it. Amounts can
                // still change through the ALL buttons and through code.
                cobBoxType.Enabled = false;
                InputDate.Enabled = false;
                inputAmount1.Enabled = false;
                inputAmount2.Enabled = false;
                simpleButton1.Enabled = flag;//Faward
                simpleButton2.Enabled = flag;//Amount
            }
        }

        /// <summary>
        /// 变更标题
        /// </summary>
        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// Builds the title and raises ChangeTitle when it has handlers. Example: side 1, USD/CNY,
        /// amount 1000000, tenor "1M", value date 20140316 give "I Buy USD 1000000 vs CNY @ 1M
        /// (2014/03/16)".
        /// </summary>
        void changeTitle()
        {
            // ValueDate must hold at least eight characters in yyyyMMdd form for these substrings.
            string vDate = order.NoSides[0].ValueDate.Substring(0, 4) + "/" + order.NoSides[0].ValueDate.Substring(4, 2) + "/" + order.NoSides[0].ValueDate.Substring(6, 2);
            string sTitle = string.Format("I {0} {1} {2} vs {3} @ {4} ({5})", order.NoSides[0].Side == 1 ? "Buy" : "Sell", order.Symbol.Split(new char[1] { '/' })[0], order.NoSides[0].Amount1.ToString(), order.Symbol.Split(new char[1] { '/' })[1], order.NoSides[0].ValueDateTenor, vDate);
            if (ChangeTitle != null)
            {
                ChangeTitle(sTitle);
            }
        }


        /// <summary>
        /// Returns false as soon as either amount box holds a non-zero value, and btn1_Click goes
        /// ahead only on false. When both are empty or zero, it shows message "9518", focuses the
        /// dealt currency's box and returns true.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            if (ValidateAmount(inputAmount1) || ValidateAmount(inputAmount2))
            {
                return false;
            }

            MsgBox.InfoMsgBox(this, "9518");

            if (dealtCcy != 0)
                if (dealtCcy == 1)
                    inputAmount1.Focus();
                else if (dealtCcy == 2)
                    inputAmount2.Focus();

            return true;
        }
        /// <summary>
        /// True when the box has text and its value parses to something other than zero; "0" and
        /// "0.00" both give false.
        /// </summary>
        private bool ValidateAmount(DevExpress.XtraEditors.TextEdit inputBox)
        {
            return !string.IsNullOrEmpty(inputBox.Text) && !decimal.Zero.Equals(decimal.Parse(inputBox.EditValue.ToString()));
        }

        /// <summary>
        /// Applies a tenor picked in the combo: the date editor, the leg's tenor and value date,
        /// and the title all follow ValueDateDic. The handler does nothing while cal has
        /// isInputDate raised.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isInputDate)
            {
                isSelected = true;
                string VDType = cobBoxType.Text.Trim();
                // The selected text must be a ValueDateDic key; the combo items are built from
                // those keys.
                InputDate.EditValue = ValueDateDic[VDType];
                order.NoSides[0].ValueDateTenor = VDType;
                // The leg stores the value date without slashes, so "2014/03/16" becomes
                // "20140316".
                order.NoSides[0].ValueDate = ValueDateDic[VDType].Replace("/", "");
                lbType.Text = setTitle();
                RefreshPrice();
                isSelected = false;
            }
        }

        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Recomputes everything that follows from an amount typed in the first currency. The first
        /// currency becomes the dealt one. The counter amount comes from the quote, or is "0" when
        /// a needed price part is NAN. The summary shows what remains of the original deal, and the
        /// boxes are flagged when the entry exceeds the remaining quantity.
        /// </summary>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            // isEditAmount is raised while this handler writes to inputAmount2, so that box's own
            // handler does not run back into this one.
            if (!isEditAmount)
            {
                
                NoSideNDF item = order.NoSides[0];
                // Old errors are cleared first; dxErrorProvider1.HasErrors later stops btn1_Click
                // from submitting.
                dxErrorProvider1.ClearErrors();
                // This NAN test is the same one used throughout: it is true when a price part
                // needed by the leg's side is missing.
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && item.Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && item.Side == 1))
                {
                    isEditAmount = true;
                    item.DealCCY = "1";
                    dealtCcy = 1;
                    // With no usable price the counter amount cannot be derived, so it is forced
                    // to "0".
                    inputAmount2.Text = "0";
                    ChangeBackColor();

                    decimal putin = 0;
                    decimal putout = 0;
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        // Remaining quantity after this offset, converted at the original price.
                        // Example: remaining 1,000,000, entry 400,000, lastAllIn 6.13, Quotation 1
                        // give 600,000 and 3,678,000.
                        putin = lastRemain1 - decimal.Parse(inputAmount1.EditValue.ToString());
                        putout = putin * lastAllIn / Quotation;

                        setDealDel(putin, putout);
                        setPL();
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    // A negative remainder means the entry exceeds what is left of the deal, and
                    // the box is flagged.
                    if (putin < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                    }
                    if (putout < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    }
                    isEditAmount = false;
                }
                else
                {
                    // With a usable quote the counter amount is entry * price / Quotation. When
                    // order.Price is empty, the counter amount is "0".
                    isEditAmount = true;
                    item.DealCCY = "1";
                    dealtCcy = 1;
                    ChangeBackColor();
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            decimal price = decimal.Parse(order.Price);
                            // Example: 400,000 at price 6.1455 with Quotation 1 sets the second
                            // box to 2,458,200.
                            inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * price
                                                 / Quotation).ToString();
                            setPL();
                        }
                        else
                        {
                            inputAmount2.Text = "0";
                        }

                        decimal putin1 = 0;
                        decimal putout1 = 0;
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            // The remainder uses lastAllIn, the original deal price, not the new
                            // quote, so the summary stays in the original deal's terms.
                            putin1 = lastRemain1 - decimal.Parse(inputAmount1.EditValue.ToString());
                            putout1 = putin1 * lastAllIn / Quotation;
                            setDealDel(putin1, putout1);
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (putin1 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                        }
                        if (putout1 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // An empty entry empties the counter box; the summary keeps its previous
                        // figures on this path.
                        inputAmount2.Text = "";
                    }
                    isEditAmount = false;
                }
            }
        }

        /// <summary>
        /// Mirror of the first amount handler for the second currency. The first currency amount is
        /// entry / price * Quotation, and the remaining quantity of the first currency is remainder
        /// / lastAllIn, with no Quotation factor.
        /// </summary>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (!isEditAmount)
            {
                
                NoSideNDF item = order.NoSides[0];
                dxErrorProvider1.ClearErrors();
                // Same NAN test as elsewhere: with a needed price part missing, the other amount
                // is forced to "0".
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && item.Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && item.Side == 1))
                {
                    isEditAmount = true;
                    item.DealCCY = "2";
                    dealtCcy = 2;
                    inputAmount1.Text = "0";
                    ChangeBackColor();

                    decimal putin = 0;
                    decimal putout = 0;
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        // lastAllIn must be non-zero because it is used as a divisor. When it is
                        // zero, the summary is not updated and both remainders stay 0.
                        if (lastAllIn != 0)
                        {
                            // Example: remaining 6,130,000, entry 3,065,000 and lastAllIn 6.13
                            // give 3,065,000 and 500,000 remaining.
                            putout = lastRemain2 - decimal.Parse(inputAmount2.EditValue.ToString());
                            putin = putout / lastAllIn;
                            setDealDel(putin, putout);
                            setPL();
                        }
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    if (putin < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                    }
                    if (putout < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    }

                    isEditAmount = false;
                }
                else
                {
                    isEditAmount = true;
                    item.DealCCY = "2";
                    dealtCcy = 2;
                    ChangeBackColor();
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            decimal price = decimal.Parse(order.Price);
                            // Example: 2,458,200 at price 6.1455 with Quotation 1 sets the first
                            // box to 400,000.
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / price
                                                 * Quotation).ToString();
                            setPL();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }

                        decimal putin1 = 0;
                        decimal putout1 = 0;
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            if (lastAllIn != 0)
                            {
                                putout1 = lastRemain2 - decimal.Parse(inputAmount2.EditValue.ToString());
                                putin1 = putout1 / lastAllIn;
                                setDealDel(putin1, putout1);
                            }
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (putin1 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                        }
                        if (putout1 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // An empty entry empties the other box and puts the full remaining
                        // quantities back into the summary.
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
        /// ALL fills the first box with the whole remaining quantity, which runs the amount handler
        /// as if typed. simpleButton2_Click does the same for the second currency.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            inputAmount1.Text = lastRemain1.ToString();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            inputAmount2.Text = lastRemain2.ToString();
        }

        /// <summary>
        /// Runs btn2's current action. Close, on code "0000", puts the panel back in its ready
        /// state. Reject, on "0000", turns btn1 into Withdraw and btn2 into Close. Any other action
        /// does nothing.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            switch (btn2.InquiryOrderAction)
            {
                case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close:
                    // The event runs only when the host has subscribed; without handlers, the
                    // buttons stay as they are.
                    if (Close != null)
                    {
                        result = Close(order);
                        if (result.Code == "0000")
                            initBtn();
                    }
                    break;
                case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Reject:
                    if (Reject != null)
                    {

                        result = Reject(order);

                        if (result.Code == "0000")
                        {
                            setbtn1Enable(true);
                            setbtn2Enable(true);
                            btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw;
                            btn2.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Close;
                            
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Runs btn1's current action once the amounts pass: Submit sends the order built by
        /// setOrder, Withdraw pulls it back, and Accept takes the quote. Each success, code "0000",
        /// moves the buttons and inputs to the next state.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {

            CheckResult result = null;

            // ValidateValues returns false when at least one amount is non-zero, so the body runs
            // only for a usable amount. A zero or empty pair only shows its message.
            if (!ValidateValues(false))
            {
                // Amounts above the remaining quantity were flagged by the amount handlers; their
                // errors block every btn1 action.
                if (dxErrorProvider1.HasErrors)
                {
                    return;
                }
                NoSideNDF item = order.NoSides[0];

                decimal repairMultiplePointToSopt = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());//point 还原到 spot

                // Side 1 takes ask figures and any other side bid figures: spot plus margin
                // divided by 10^PointToSpotDps, and forward point plus spread.
                item.spotRate = item.Side != 1 ? item.BidSpot + item.BidVolumeMargin / repairMultiplePointToSopt : item.AskSpot + item.AskVolumeMargin / repairMultiplePointToSopt;
                
                item.fwdPoint = item.Side != 1 ? item.BidForwardPoint + item.BidFwdSpread : item.AskForwardPoint + item.AskFwdSpread;

                switch (btn1.InquiryOrderAction)
                {
                    case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit:
                        if (Submit != null)
                        {
                            // setOrder copies ids, dates and amounts into the order before Submit
                            // sends it. After a successful submit, btn1 becomes Withdraw and the
                            // inputs are disabled.
                            setOrder();
                            result = Submit(order);
                            if (result.Code == "0000")
                            {
                                SetEnable(false);
                                btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw;
                            }
                        }
                        break;
                    case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw:
                        if (Withdraw != null)
                        {
                            result = Withdraw(order);
                            // A successful withdraw enables the inputs again and puts btn1 back to
                            // Submit.
                            if (result.Code == "0000")
                            {
                                SetEnable(true);
                                btn1.InquiryOrderAction = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
                            }
                        }
                        break;
                    case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Accept:
                        if (Accept != null)
                        {
                            
                            result = Accept(order);

                            // After a successful accept, both buttons stay disabled until the host
                            // calls back, for example through OnComplete.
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

        public void RefreshPrice()
        {
            

        }

        /// <summary>
        /// Sets the leg's offset price and offset point. OffsetPx is the spot plus the opposite
        /// side's offset forward point, converted to rate units. For order side 2, any amount by
        /// which the original price exceeds it is taken off the bid forward point. For other sides,
        /// any amount by which it exceeds the original price is added to the ask forward point.
        /// </summary>
        private void setOffsetPoint()
        {
            NoSideNDF item = order.NoSides[0];
            decimal repairMultipleFwdToAllin = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());//farward还原generic输入框

            // When a needed price part is missing, the offset price is zero and the offset point
            // is left empty.
            if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && item.Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && item.Side == 1))
            {
                order.NoSides[0].OffsetPx = 0;
                order.NoSides[0].OffsetPoint = null;
            }
            else
            {
                // Example: ask spot 6.1200 and offset bid points 500 with FwdToAllinDps 4 give
                // OffsetPx 6.1700.
                order.NoSides[0].OffsetPx = item.Side == 1 ? item.AskSpot.Value + item.offsetBidFwdPoint.Value / repairMultipleFwdToAllin : item.BidSpot.Value + item.offsetAskFwdPoint.Value / repairMultipleFwdToAllin;
                // This branch reads the order's Side, while the lines above read the leg's Side.
                if (order.Side == 2)
                {
                    // Example: lastAllIn 6.1300 and OffsetPx 6.1250 give n = 0.0050; with bid
                    // points 250 and multiplier 10000 the offset point is 250 - 50 = 200, rounded
                    // to FwdPointDps places away from zero.
                    decimal n = lastAllIn - order.NoSides[0].OffsetPx.Value;
                    if (n > 0)
                    {
                        order.NoSides[0].OffsetPoint = decimal.Round(order.NoSides[0].BidForwardPoint.Value - n * repairMultipleFwdToAllin, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        order.NoSides[0].OffsetPoint = order.NoSides[0].BidForwardPoint.Value;
                    }
                }
                else
                {
                    // Here a negative n means the offset price exceeds the original, and the
                    // difference is added: n = -0.0050 turns ask points 250 into 300.
                    decimal n = lastAllIn - order.NoSides[0].OffsetPx.Value;
                    if (n < 0)
                    {
                        order.NoSides[0].OffsetPoint = decimal.Round(order.NoSides[0].AskForwardPoint.Value - n * repairMultipleFwdToAllin, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        order.NoSides[0].OffsetPoint = order.NoSides[0].AskForwardPoint.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the forward quote for the original deal's tenor, as type "02", and stores it as
        /// the offset points: market point plus spread per side. It sets the offset NAN flags when
        /// the quote is missing, invalid or lacks a side.
        /// </summary>
        private void getOffsetPrice()
        {
            string valueDate;
            // A named tenor takes today's date for that tenor from ValueDateDic. "Broken" keeps
            // the original gap in days: trade date 20140101 and value date 20140302 give 60,
            // counted on from now.
            if (lastTenor != "Broken")
            {
                valueDate = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                int c = (DateTime.ParseExact(lastDate, "yyyyMMdd", null) - DateTime.ParseExact(tradeDate, "yyyyMMdd", null)).Days;
                DateTime now = DateTime.Now;
                now = now.AddDays(c);
                valueDate = now.ToString("yyyyMMdd");
            }

            PriceParas para = new PriceParas { Date = valueDate };
            // Single requires exactly one term with that short name, and exactly one permitted
            // entry for the symbol.
            para.Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd;
            decimal gid = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;

            para.Instrument = gid.ToString();
            para.Symbol = order.Symbol;
            para.Type = "02";
            para.UserName = Brivalin.Common.LocalEnv.UserInfo.UserName;
            para.IsCache = true;

            // Both offset NAN flags are cleared before the quote is read, so a result from an
            // earlier fetch does not carry over.
            ExtOfrPrice pdi = IExtPrice.GetNewPrice(para);

            NoSideNDF item = order.NoSides[0];
            isOffsetAskFwdNAN = false;
            isOffsetBidFwdNAN = false;
            if (pdi != null)
            {
                // A valid quote gives market points with spreads that default to 0 when absent. A
                // side whose market point is null leaves its offset point null and raises its
                // flag.
                if (pdi.IsValid)
                {

                    item.offsetMKBidFwdPoint = pdi.Buy_Swppt_Num;
                    item.offsetMKAskFwdPoint = pdi.Sell_Swppt_Num;
                    decimal point = item.offsetMKBidFwdSpread = item.offsetBidFwdSpread = pdi.Buy_Spreed.HasValue ? pdi.Buy_Spreed.Value : (decimal)0;
                    point = item.offsetMKAskFwdSpread = item.offsetAskFwdSpread = pdi.Sell_Spreed.HasValue ? pdi.Sell_Spreed.Value : (decimal)0;
                    item.offsetBidFwdPoint = item.offsetMKBidFwdPoint != null ? item.offsetMKBidFwdPoint.Value + item.offsetMKBidFwdSpread : (decimal?)null;
                    item.offsetAskFwdPoint = item.offsetMKAskFwdPoint != null ? item.offsetMKAskFwdPoint.Value + item.offsetMKAskFwdSpread : (decimal?)null;
                    if (item.offsetBidFwdPoint == null)
                        isOffsetBidFwdNAN = true;
                    if (item.offsetAskFwdPoint == null)
                        isOffsetAskFwdNAN = true;
                }
                else
                {
                    // An invalid quote and a missing quote clear every offset figure and raise
                    // both offset flags.
                    isOffsetAskFwdNAN = true;
                    isOffsetBidFwdNAN = true;
                    item.offsetBidFwdPoint = null;
                    item.offsetAskFwdPoint = null;
                    item.offsetBidFwdSpread = item.offsetMKBidFwdSpread = 0;
                    item.offsetAskFwdSpread = item.offsetMKAskFwdSpread = 0;
                    item.offsetMKBidFwdPoint = null;
                    item.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                isOffsetAskFwdNAN = true;
                isOffsetBidFwdNAN = true;
                item.offsetBidFwdPoint = null;
                item.offsetAskFwdPoint = null;
                item.offsetBidFwdSpread = item.offsetMKBidFwdSpread = 0;
                item.offsetAskFwdSpread = item.offsetMKAskFwdSpread = 0;
                item.offsetMKBidFwdPoint = null;
                item.offsetMKAskFwdPoint = null;
            }
        }

        /// <summary>
        /// Fetches the spot quote, as type "01", for the SPOT value date. It stores the raw market
        /// spot, the spreads as volume margins, and the spot plus margin as BidSpot and AskSpot. It
        /// sets isBidNAN and isAskNAN for sides that could not be priced.
        /// </summary>
        private void getNewSpot()
        {
            NoSideNDF item = order.NoSides[0];
            decimal repairMultiplePointToSopt = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());//point 还原到 spot

            // Needs a "SPOT" key in ValueDateDic, so setValueDateDic must have run.
            PriceParas para = new PriceParas { Date = ValueDateDic["SPOT"].Replace("/", "") };
            decimal gid = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            para.Instrument = gid.ToString();
            para.Symbol = InquiryOrder.Symbol;
            para.Type = "01";
            para.IsCache = true;
            ExtOfrPrice pri = IExtPrice.GetNewPrice(para);

            // Both spot flags are reset first; getNewPoint reads them, so getNewSpot must run
            // before it.
            isBidNAN = false;
            isAskNAN = false;
            if (pri != null)
            {
                if (pri.IsValid)
                {
                    item.MKBidSpot = pri.Spot_Buy_Prc;
                    item.MKAskSpot = pri.Spot_Sell_Prc;
                    decimal point = item.BidVolumeMargin = item.MKBidVolumeMargin = pri.Buy_Spreed.HasValue ? pri.Buy_Spreed.Value : (decimal)0;
                    point = item.AskVolumeMargin = item.MKAskVolumeMargin = pri.Sell_Spreed.HasValue ? pri.Sell_Spreed.Value : (decimal)0;
                    // Example: market bid 6.1200 and spread 5 with PointToSpotDps 4 give BidSpot
                    // 6.1205.
                    item.BidSpot = item.MKBidSpot != null ? item.MKBidSpot.Value + item.MKBidVolumeMargin / repairMultiplePointToSopt : (decimal?)null;
                    item.AskSpot = item.MKAskSpot != null ? item.MKAskSpot.Value + item.MKAskVolumeMargin / repairMultiplePointToSopt : (decimal?)null;

                    if (item.BidSpot == null)
                        isBidNAN = true;
                    if (item.AskSpot == null)
                        isAskNAN = true;
                }
                else
                {
                    // An invalid quote and a missing quote clear every spot figure and raise both
                    // spot flags.
                    isBidNAN = true;
                    isAskNAN = true;
                    item.BidSpot = null;
                    item.AskSpot = null;
                    item.BidVolumeMargin = item.MKBidVolumeMargin = 0;
                    item.AskVolumeMargin = item.MKAskVolumeMargin = 0;
                    item.MKBidSpot = null;
                    item.MKAskSpot = null;
                }
            }
            else
            {
                isBidNAN = true;
                isAskNAN = true;
                item.BidSpot = null;
                item.AskSpot = null;
                item.BidVolumeMargin = item.MKBidVolumeMargin = 0;
                item.AskVolumeMargin = item.MKAskVolumeMargin = 0;
                item.MKBidSpot = null;
                item.MKAskSpot = null;
            }
        }

        /// <summary>
        /// Fetches the forward quote for the leg's current tenor and value date, and sets forward
        /// points as market point plus spread. It then derives bid and ask all-in prices, which are
        /// spot plus points divided by 10^FwdToAllinDps, only when both spot and forward are
        /// available for that side.
        /// </summary>
        private void getNewPoint()
        {
            PriceParas para = new PriceParas { Date = order.NoSides[0].ValueDate };
            // A "Broken" tenor sends no tenor code, only the value date. Any other tenor must
            // match exactly one term.
            para.Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd;
            decimal gid = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            para.Instrument = gid.ToString();
            para.Symbol = order.Symbol;
            para.Type = "02";
            para.IsCache = true;
            ExtOfrPrice pdi = IExtPrice.GetNewPrice(para);

            NoSideNDF item = order.NoSides[0];
            isAskFwdNAN = false;
            isBidFwdNAN = false;
            if (pdi != null)
            {
                if (pdi.IsValid)
                {
                    item.MKBidForwardPoint = pdi.Buy_Swppt_Num;
                    item.MKAskForwardPoint = pdi.Sell_Swppt_Num;
                    decimal point = item.BidFwdSpread = item.MKBidFwdSpread = pdi.Buy_Spreed.HasValue ? pdi.Buy_Spreed.Value : (decimal)0;
                    point = item.AskFwdSpread = item.MKAskFwdSpread = pdi.Sell_Spreed.HasValue ? pdi.Sell_Spreed.Value : (decimal)0;
                    item.BidForwardPoint = item.MKBidForwardPoint != null ? item.MKBidForwardPoint.Value + item.MKBidFwdSpread : (decimal?)null;
                    item.AskForwardPoint = item.MKAskForwardPoint != null ? item.MKAskForwardPoint.Value + item.MKAskFwdSpread : (decimal?)null;
                    if (item.BidForwardPoint == null)
                        isBidFwdNAN = true;
                    if (item.AskForwardPoint == null)
                        isAskFwdNAN = true;

                    decimal repairMultipleFwdToAllin = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());//farward还原generic输入框

                    // Example: BidSpot 6.1205 and BidForwardPoint 250 with FwdToAllinDps 4 give
                    // BidPrice 6.1455. The MK variant does the same with the raw market figures.
                    if (!isBidNAN && !isBidFwdNAN)//bid score
                    {
                        item.BidPrice = item.BidSpot + item.BidForwardPoint / repairMultipleFwdToAllin;
                        item.MKBidPrice = item.MKBidSpot + item.MKBidForwardPoint / repairMultipleFwdToAllin;
                    }
                    else
                    {
                        item.BidPrice = null;
                        item.MKBidPrice = null;
                    }
                    if (!isAskNAN && !isAskFwdNAN)//ask score
                    {
                        item.AskPrice = item.AskSpot + item.AskForwardPoint / repairMultipleFwdToAllin;
                        item.MKAskPrice = item.MKAskSpot + item.MKAskForwardPoint / repairMultipleFwdToAllin;
                    }
                    else
                    {
                        item.AskPrice = null;
                        item.MKAskPrice = null;
                    }
                }
                else
                {
                    // An invalid quote and a missing quote clear forward points and all four
                    // prices, and raise both forward flags.
                    isBidFwdNAN = true;
                    isAskFwdNAN = true;
                    item.BidForwardPoint = null;
                    item.AskForwardPoint = null;
                    item.MKBidFwdSpread = item.BidFwdSpread = 0;
                    item.MKAskFwdSpread = item.AskFwdSpread = 0;
                    item.MKBidForwardPoint = null;
                    item.MKAskForwardPoint = null;
                    item.BidPrice = null;
                    item.AskPrice = null;
                    item.MKBidPrice = null;
                    item.MKAskPrice = null;
                }
            }
            else
            {
                isBidFwdNAN = true;
                isAskFwdNAN = true;
                item.BidForwardPoint = null;
                item.AskForwardPoint = null;
                item.MKBidFwdSpread = item.BidFwdSpread = 0;
                item.MKAskFwdSpread = item.AskFwdSpread = 0;
                item.MKBidForwardPoint = null;
                item.MKAskForwardPoint = null;
                item.BidPrice = null;
                item.AskPrice = null;
                item.MKBidPrice = null;
                item.MKAskPrice = null;
            }
        }

        /// <summary>
        /// Shows the leg's spot, offset point and all-in rate, and stores the all-in as order.Price
        /// and as the side's AllIn. When a needed price part is missing, it shows "NAN" and empties
        /// order.Price.
        /// </summary>
        private void setPrice()
        {
            if (this.InvokeRequired)
            {
                Simple cb = new Simple(setPrice);
                this.Invoke(cb);
            }
            else
            {
                NoSideNDF item = order.NoSides[0];

                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && item.Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && item.Side == 1))
                {
                    txspotRate.Text = "NAN";
                    txFwds.Text = "NAN";
                    txAllin.Text = "NAN";
                    order.Price = "";
                }
                else
                {
                    // Side 1 shows AskSpot and any other side BidSpot, both with SpotDps decimals.
                    txspotRate.Text = string.Format(spotDps, item.Side == 1 ? item.AskSpot : item.BidSpot);
                    txFwds.Text = string.Format(fwdPointDps, item.OffsetPoint);
                    decimal repairMultiple = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    // The all-in is built from the formatted display text, so it uses the rounded
                    // figures. Spot "6.1205" and points "250" with multiplier 10000 give 6.1455.
                    txAllin.Text = (decimal.Parse(txspotRate.Text) + decimal.Parse(txFwds.Text) / repairMultiple).ToString();
                    order.Price = txAllin.Text;
                    if (item.Side == 1)
                    {
                        item.AskAllIn = item.AskSpot.Value + item.OffsetPoint.Value / repairMultiple;
                    }
                    else
                    {
                        item.BidAllIn = item.BidSpot.Value + item.OffsetPoint.Value / repairMultiple;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the other amount from order.Price for the dealt currency, then the
        /// cancellation cost, with isEditAmount raised so the amount handlers stay quiet. With a
        /// needed price part missing, the other amount becomes "0" and the price is not parsed.
        /// </summary>
        private void RefreshAmount()
        {
            if (this.InvokeRequired)
            {
                DelRefreshAmount cb = new DelRefreshAmount(RefreshAmount);
                // Passing null as the argument array suits the parameterless delegate.
                this.Invoke(cb, null);
            }
            else
            {
                
                isEditAmount = true;
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && order.NoSides[0].Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && order.NoSides[0].Side == 1))
                {
                    if (dealtCcy != 0)
                    {
                        if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            inputAmount2.Text = "0";
                        }
                        else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                        {
                            inputAmount1.Text = "0";
                        }
                    }
                    setPL();
                    isEditAmount = false;
                    return;
                }

                if (dealtCcy != 0)
                {
                    // order.Price must be numeric here; the NAN path above returns before the
                    // parse because setPrice empties the price in that case.
                    decimal price = decimal.Parse(order.Price);
                    if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * price
                                             / Quotation).ToString();
                    }
                    else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (price != 0)
                        {
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / price
                                                 * Quotation).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                    }
                }
                setPL();
                isEditAmount = false;
            }
        }

        /// <summary>
        /// Passes the two remaining amounts to the summary control on the UI thread. The first is
        /// in the first currency and the second in the second.
        /// </summary>
        private void setDealDel(decimal str1, decimal str2)
        {
            if (this.InvokeRequired)
            {
                Simplestr cb = new Simplestr(setDealDel);
                this.Invoke(cb, str1, str2);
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
        /// Fills the price fields from a received quote: spot plus margin with SpotDps decimals,
        /// the offset point with FwdPointDps decimals, and the quoted order.Price unchanged as the
        /// all-in.
        /// </summary>
        private void InitNewPrice()
        {
            if (this.InvokeRequired)
            {
                SimplePrice cb = new SimplePrice(InitNewPrice);
                this.Invoke(cb);
            }
            else
            {
                decimal repairMultiplePointToSopt = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());//point 还原到 spot
                NoSideNDF item = order.NoSides[0];
                // Side 1 needs AskSpot and any other side BidSpot to hold a value, because .Value
                // is read.
                txspotRate.Text = string.Format(spotDps, item.Side == 1 ? item.AskSpot.Value + item.AskVolumeMargin / repairMultiplePointToSopt : item.BidSpot.Value + item.BidVolumeMargin / repairMultiplePointToSopt);
                txFwds.Text = string.Format(fwdPointDps, item.OffsetPoint);
                txAllin.Text = order.Price;
            }
        }

        /// <summary>
        /// Sets the title banner, and sets the currency labels from the symbol when it is present:
        /// "USD/CNY" labels the boxes "USD" and "CNY".
        /// </summary>
        private void InitLable()
        {
            if (this.InvokeRequired)
            {
                SimpleLable cb = new SimpleLable(InitLable);
                this.Invoke(cb);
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
        /// Copies the panel's entries into the leg before Submit: symbol and group ids, spot and
        /// value dates, tenor and both amounts. The remaining quantities are set to the full new
        /// amounts.
        /// </summary>
        private void setOrder()
        {
            NoSideNDF item = order.NoSides[0];
            // Both lookups use Single, so the symbol must appear exactly once in symbolList.
            item.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
            item.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            // The date editor holds "yyyy/MM/dd", so "2014/03/16" is stored as "20140316".
            item.ValueDate = DateTime.Parse(InputDate.EditValue.ToString()).ToString("yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            item.ValueDateTenor = cobBoxType.Text;
            item.Amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
            item.Amount2 = decimal.Parse(inputAmount2.EditValue.ToString());
            item.RemainLastQty = item.Amount1;
            item.RemainCalLastQty = item.Amount2;
        }

        /// <summary>
        /// Returns the banner text from symbol, side and tenor; side 1 reads "Buy" and any other
        /// side "Sell". Callers assign it to lbType themselves.
        /// </summary>
        private string setTitle()
        {
            NoSideNDF item = order.NoSides[0];
            return string.Format("取消:  {0}  {1}  {2}", order.Symbol, item.Side == 1 ? "Buy" : "Sell", item.ValueDateTenor);
        }

        /// <summary>
        /// Delegates used only to re-run the matching method on the UI thread through Invoke.
        /// </summary>
        private delegate void DelRefreshAmount();
        private delegate void Simple();
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleLable();
        private delegate void SimplePrice();
        private delegate void Simplestr(decimal str1, decimal str2);

        /// <summary>
        /// Computes the cancellation cost as first-currency amount times (offset price - original
        /// price). The box shows only losses, as a positive value, and shows "0" otherwise. The
        /// signed value is stored as the leg's Pl.
        /// </summary>
        private void setPL()
        {
            if (this.InvokeRequired)
            {
                Simple cb = new Simple(setPL);
                this.Invoke(cb);
            }
            else
            {
                // With a needed price part missing, the cost is zero.
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && order.NoSides[0].Side == 2) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && order.NoSides[0].Side == 1))
                {
                    inputBox1.Text = "0";
                    order.NoSides[0].Pl = 0;
                    return;
                }
                // With no offset price or an empty first amount, the box and Pl keep their
                // previous values.
                if (order.NoSides[0].OffsetPx != null && !string.IsNullOrEmpty(inputAmount1.Text))
                {
                    // Example: 1,000,000 * (6.1250 - 6.1300) = -5,000, shown as "5,000.00"; a
                    // positive result shows "0".
                    decimal pl = decimal.Parse(inputAmount1.EditValue.ToString()) * (order.NoSides[0].OffsetPx.Value - lastAllIn);
                    inputBox1.Text = pl < 0 ? Math.Abs(pl).ToString("N2") : "0";
                    order.NoSides[0].Pl = pl;
                }
            }
        }

        /// <summary>
        /// Shows the stored Pl without recomputing it, using the same rule: a negative value is
        /// shown as its magnitude, otherwise "0". Pl must hold a value; the trading path in cal
        /// sets it to 0.
        /// </summary>
        private void setPL1()
        {
            if (this.InvokeRequired)
            {
                Simple cb = new Simple(setPL1);
                this.Invoke(cb);
            }
            else
            {

                inputBox1.Text = order.NoSides[0].Pl.Value < 0 ? Math.Abs(order.NoSides[0].Pl.Value).ToString("N2") : "0";
            }
        }

        /// <summary>
        /// Same amount recalculation as RefreshAmount but without the NAN check. It ends by showing
        /// the stored cost through setPL1. OnNewPrice calls it, so the quoted order.Price must
        /// parse whenever a dealt currency is set.
        /// </summary>
        private void RefreshAmount1()
        {
            if (this.InvokeRequired)
            {
                DelRefreshAmount cb = new DelRefreshAmount(RefreshAmount1);
                this.Invoke(cb, null);
            }
            else
            {
                isEditAmount = true;

                // Nothing is recalculated before the user has picked a dealt currency.
                if (dealtCcy != 0)
                {
                    decimal price = decimal.Parse(order.Price);
                    if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * price
                                             / Quotation).ToString();
                    }
                    else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (price != 0)
                        {
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / price
                                                 * Quotation).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                    }
                }
                // The stored Pl is shown rather than recomputed, so the cost on screen is the one
                // the quote carried.
                setPL1();
                isEditAmount = false;
            }
        }

        /// <summary>
        /// Highlights the dealt currency's label and box in pale yellow. The other box gets dark
        /// grey with white text under a skin ending in "Dark", and white with black text otherwise.
        /// </summary>
        private void ChangeBackColor()
        {
            if (this.InvokeRequired)
            {
                Simple cb = new Simple(ChangeBackColor);
                this.Invoke(cb);
            }
            else
            {
                // Nothing changes until a dealt currency is chosen and its box holds text, so an
                // empty dealt box keeps the previous colours.
                if (dealtCcy != 0)
                {
                    if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        lbPair1.Appearance.BackColor = Color.FromArgb(0xff, 0xff, 0x99);
                        inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(0xff, 0xff, 0x99);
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
                            inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.White;
                            inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                        }
                    }
                    else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        lbPair2.Appearance.BackColor = Color.FromArgb(0xff, 0xff, 0x99);
                        inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(0xff, 0xff, 0x99);
                        inputAmount2.Properties.Appearance.ForeColor = Color.Black;

                        lbPair1.Appearance.BackColor = Color.FromName("#333333");
                        if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                        {
                            lbPair2.ForeColor = Color.Black;
                            inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                            inputAmount1.Properties.Appearance.ForeColor = Color.White; ;
                        }
                        else
                        {
                            inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.White;
                            inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                        }

                    }
                }
            }
        }
    }
}
