/*
 * Drives the panel for extending an existing FX swap deal. The host hands in the original order
 * through InquiryOrder, and cal then does one of two things: it restores a saved extension from
 * the deal log, or it makes the original far leg the new near leg, loads value dates, decimal
 * places and symbol data, and prices the new far leg. The user picks a tenor or date and types an
 * amount in either currency. The change handlers keep both amounts, the remaining quantity in the
 * summary and the error marks in step, and guard flags stop code-made edits from re-entering them.
 * btn1 and btn2 change meaning with their InquiryOrderAction, and the On* callbacks reset those
 * actions and the enabled state; all work reads and writes the NoSideSwap at NoSides[0].
 */
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Plugin.Imp;
using Brivalin.YG.Plugin.Trading.FX.Confirm;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.YG.Plugin.Trading.Properties;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Common.Calender;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.YG.BaseData;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Brivalin.YG.Plugin.Trading.FX.Swap.Taker
{
    public partial class TCSwapExtensionUI : IPluginDevImpl, ITakerPanel
    {
        /// <summary>
        /// Services the host sets before the order is assigned, because the InquiryOrder setter
        /// runs cal, which uses them at once. IExtPrice supplies quotes, ICalender turns tenors
        /// into value dates, IYGTerm lists tenors, IYGPair gives decimal places and the quotation
        /// unit, and IYGSymbolRtCache gives the permitted symbols.
        /// </summary>
        public IExtPrice IExtPrice { get; set; }
        public ICalender ICalender { get; set; }
        public IYGTerm IYGTerm { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        private IFXCDealBLLService iFXCDealBLLService;
        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return this.iFXCDealBLLService; }
            set { this.iFXCDealBLLService = value; }
        }
        /// <summary>
        /// These start at 4 decimal places and a unit of 100, and getDPS replaces them from IYGPair
        /// for the order's symbol. The place counts are used as powers of ten, so 4 gives a divisor
        /// of 10000, which turns forward points or volume margin into rate units.
        /// </summary>
        private int SpotDps = 4;
        private int FwdPointDps = 4;
        private int FwdToAllinDps = 4;
        private int PointToSpotDps = 4;
        private int Quotation = 100;
        /// <summary>
        /// Maps a tenor short name to its value date in yyyy/MM/dd form. setValueDateDic fills it
        /// and its keys feed the tenor combo. Lookups by SPOT or by tenor throw
        /// KeyNotFoundException when the key is absent.
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// Composite format strings of the form {0:N&lt;places&gt;}, built in getDPS from the four
        /// decimal place counts.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        /// <summary>
        /// Permitted symbols and the term list. Entries are picked with Single, by symbol or by
        /// short name, to get symbol, group, instrument and term codes, so each lookup must match
        /// exactly one entry.
        /// </summary>
        private List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();
        private List<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();

        /// <summary>
        /// dealtCcy is 0 until a dealt side is known, then 1 for the first currency of the pair and
        /// 2 for the second. dealCCY holds that currency's code for the summary.
        /// </summary>
        private int dealtCcy;
        /// <summary>
        /// Captured from the original order in LoadData. lastDate is the original far date, which
        /// becomes the near date of the extension and the lower bound for the new date.
        /// </summary>
        private string dealID;
        private string tradeDate;
        private string lastDate;
        private string dealCCY;
        private string lastTenor;
        private string pair;

        /// <summary>
        /// A flag is set when the latest spot, near forward or offset forward quote is missing for
        /// that side. A buy (Side 1) checks the Ask spot and Ask forward flags plus the offset Bid
        /// flag; a sell (Side 2) checks the Bid ones plus the offset Ask flag. Any set flag blanks
        /// the price and forces the counter amount to 0.
        /// </summary>
        private bool isBidNAN = false;
        private bool isAskNAN = false;

        private bool isBidFwdNAN = false;
        private bool isAskFwdNAN = false;

        private bool isOffsetBidFwdNAN = false;
        private bool isOffsetAskFwdNAN = false;

        /// <summary>
        /// Re-entrancy guards. isEditAmount stops the amount handlers while code writes an amount.
        /// isSelected and isInputDate keep the tenor combo handler and the date handler from
        /// triggering each other.
        /// </summary>
        private bool isEditAmount = false;

        private bool isSelected = false;

        private bool isInputDate = false;

        /// <summary>
        /// Summary of the original deal and its remaining quantity. It is created here and placed
        /// into tableLayoutPanel1 by loadData.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI summaryUI = new DealSummaryUI();

        /// <summary>
        /// The original all-in price, far amounts and remaining quantities, captured in LoadData.
        /// The remaining quantities cap what may be extended and are what the ALL buttons fill in.
        /// </summary>
        private decimal lastAllIn = 0;
        private decimal amount1 = 0;
        private decimal amount2 = 0;
        private decimal lastRemain1 = 0;
        private decimal lastRemain2 = 0;

        #region 变量
        /// <summary>
        /// The order being extended. All code reads and writes its first NoSideSwap, so NoSides
        /// must hold at least one entry.
        /// </summary>
        private FXCSwapOrder order = null;
        private bool canSelected = false;
        #endregion

        /// <summary>
        /// Delegate types passed to Invoke, so that a method called off the UI thread runs itself
        /// again on it.
        /// </summary>
        private delegate void DelRefreshAmount();
        private delegate void Simple();
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleLable();
        private delegate void SimplePrice();
        private delegate void Simplestr(decimal str1, decimal str2);

        /// <summary>
        /// Applies the current skin colours at once, and again whenever the skin changes.
        /// </summary>
        public TCSwapExtensionUI()
        {
            InitializeComponent();

            LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            LookAndFeel_StyleChanged(null, null);
            this.Load += TCSwapExtensionUI_Load;
        }

        private void TCSwapExtensionUI_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Places the summary control, loads the permitted symbols, builds the value-date table,
        /// reads decimal places and resets the buttons. order and its Symbol must already be set,
        /// because setValueDateDic and getDPS work against order.Symbol. It runs before LoadData,
        /// which writes into the summary.
        /// </summary>
        private void loadData()
        {
            this.tableLayoutPanel1.Controls.Add(this.summaryUI);
            this.summaryUI.Dock = DockStyle.Fill;

            this.symbolList = this.IYGSymbolRtCache.selectAllSymbolOfPerssion();
            this.setValueDateDic();
            this.getDPS();
            this.initBtn();
        }

        /// <summary>
        /// Reads the four decimal place counts and the quotation unit for the order's symbol. The
        /// counts serve as exponents of ten and as rounding places, so this must run before any
        /// price or amount is computed.
        /// </summary>
        private void getDPS()
        {
            //获取即期、点、远期保留小数位数
            this.SpotDps = this.IYGPair.GetDps(this.order.Symbol);
            this.FwdPointDps = this.IYGPair.GetFwdDps(this.order.Symbol);
            //远期转全价、商机转即起保留小数位数
            this.FwdToAllinDps = this.IYGPair.GetFwdswaptospotadjPctg(this.order.Symbol);
            this.PointToSpotDps = this.IYGPair.GetpointTospotadjPctg(this.order.Symbol);
            this.spotDps = "{0:N" + this.SpotDps + "}";
            this.fwdPointDps = "{0:N" + this.FwdPointDps + "}";
            this.fwdToAllinDps = "{0:N" + this.FwdToAllinDps + "}";
            this.pointToSpotDps = "{0:N" + this.PointToSpotDps + "}";
            //获取货币对报价单位,比如USDJPY报价单位就是100，其他的都是1
            this.Quotation = this.IYGPair.GetQuotation(this.order.Symbol);
        }

        /// <summary>
        /// Rebuilds ValueDateDic from the term list and loads its keys into the tenor combo, moving
        /// to the UI thread when needed.
        /// </summary>
        private void setValueDateDic()
        {
            if (this.InvokeRequired)
            {
                Simple d = new Simple(setValueDateDic);
                this.Invoke(d);
            }
            else
            {
                //计算所有可选交割日，并添加到Dictionary中
                ValueDateDic.Clear();
                this.yt = this.IYGTerm.GetTerms();
                // spotFlag records whether the term list already holds SPOT. special names TOM if
                // present, else TOD; a computed SPOT entry is added right after that term, between
                // the short dates and the longer tenors. With neither TOM nor TOD present, the
                // computed SPOT is added before any term.
                bool spotFlag = true;
                string special = "";
                if (!this.yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    spotFlag = false;
                }
                if (this.yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    special = "TOM";
                }
                else if (this.yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                {
                    special = "TOD";
                }
                else
                {
                    if (!spotFlag)
                    {
                        string spot = this.ValueDate(this.order.Symbol, "SPOT");
                        this.ValueDateDic.Add("SPOT", spot);
                    }
                }
                // TN, ON and SN get no entry. A duplicate short name in the term list makes
                // Dictionary.Add throw.
                foreach (var item in this.yt)
                {
                    if (item.Shortname == "TN" || item.Shortname == "ON" || item.Shortname == "SN")
                    {
                        continue;
                    }
                    string vd = this.ValueDate(this.order.Symbol, item.Shortname);
                    this.ValueDateDic.Add(item.Shortname, vd);
                    if (item.Shortname == special)
                    {
                        if (!spotFlag)
                        {
                            string spot = this.ValueDate(this.order.Symbol, "SPOT");
                            this.ValueDateDic.Add("SPOT", spot);
                        }
                    }
                }
                // The combo lists exactly the keys of ValueDateDic, so any choice taken from the
                // list can be looked up in it.
                this.cobBoxType.Properties.Items.Clear();
                this.cobBoxType.Properties.Items.AddRange(this.ValueDateDic.Keys.ToArray());
            }
        }

        /// <summary>
        /// Skins whose name ends in Dark get white labels and group titles on dark grey price
        /// boxes. All other skins get black labels, blue group titles and light grey boxes.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                this.inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                this.lbType.Appearance.BackColor = Color.FromArgb(69, 189, 108);
                this.labelControl1.Appearance.ForeColor = Color.White;
                this.labelControl2.Appearance.ForeColor = Color.White;
                this.labelControl3.Appearance.ForeColor = Color.White;
                this.lbPair1.Appearance.ForeColor = Color.White;
                this.lbPair2.Appearance.ForeColor = Color.White;
                this.groupBox1.ForeColor = Color.White;
                this.groupBox3.ForeColor = Color.White;
                this.txAllin.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                this.txFwds.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                this.txspotRate.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                this.txAllin.Properties.Appearance.ForeColor = Color.White;
                this.txFwds.Properties.Appearance.ForeColor = Color.White;
                this.txspotRate.Properties.Appearance.ForeColor = Color.White;
            }
            else
            {
                this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                this.inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                this.lbType.Appearance.BackColor = Color.FromArgb(69, 189, 108);
                this.labelControl1.Appearance.ForeColor = Color.Black;
                this.labelControl2.Appearance.ForeColor = Color.Black;
                this.labelControl3.Appearance.ForeColor = Color.Black;
                this.lbPair1.Appearance.ForeColor = Color.Black;
                this.lbPair2.Appearance.ForeColor = Color.Black;
                this.groupBox1.ForeColor = Color.Blue;
                this.groupBox3.ForeColor = Color.Blue;
                this.txAllin.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
                this.txFwds.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
                this.txspotRate.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
                this.txAllin.Properties.Appearance.BackColor = Color.FromArgb(245, 245, 247);
                this.txFwds.Properties.Appearance.BackColor = Color.FromArgb(245, 245, 247);
                this.txspotRate.Properties.Appearance.BackColor = Color.FromArgb(245, 245, 247);
            }
        }

        /// <summary>
        /// Prepares the panel for a newly assigned order. An order reopened from the deal log is
        /// shown as it was saved. Any other order has its far leg turned into the new near leg, and
        /// the panel is loaded, prefilled and priced from that order's quote.
        /// </summary>
        private void cal()
        {
            //修改时候带入原始单的值
            NoSideSwap noSideSwap = this.order.NoSides[0];
            // Deal-log branch. All three guard flags are raised around the writes, so the combo,
            // date and amount handlers do not recompute dates, prices or amounts from the saved
            // values.
            if (this.order.IsFromDealLog == "Y")
            {
                this.getDPS();
                this.setTitle();
                // A buy (Side 1) shows the Ask spot and a sell shows the Bid spot; the saved
                // OffsetPoint and Price are shown as they are.
                this.txspotRate.Text = noSideSwap.Side == 1 ? this.change4(noSideSwap.AskSpot) : this.change4(noSideSwap.BidSpot);
                this.txFwds.Text = this.change4(noSideSwap.OffsetPoint);
                this.txAllin.Text = this.change4(decimal.Parse(this.order.Price));

                this.isInputDate = true;
                this.isSelected = true;
                this.cobBoxType.Text = noSideSwap.NearDateTenor;
                // The saved NearDate is in yyyyMMdd form and is converted to the yyyy/MM/dd form
                // used by the value dates.
                this.InputDate.EditValue = DateTime.ParseExact(noSideSwap.NearDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                this.isInputDate = false;
                this.isSelected = false;

                this.isEditAmount = true;
                this.inputAmount1.EditValue = noSideSwap.NearAmount1.ToString();
                this.inputAmount2.EditValue = noSideSwap.NearAmount2.ToString();
                this.isEditAmount = false;
            }
            else
            {
                // The order of these calls matters. loadData builds dates, decimals and the
                // summary. LoadData captures the original far leg into the last* fields and clears
                // Gid. InitLable then needs the symbol for the currency labels.
                this.loadData();
                this.LoadData();
                this.InitLable();
                // The remaining quantity of the original dealt currency is prefilled. Writing it
                // runs that amount's change handler, which fills the other amount and the summary.
                if (noSideSwap.DealCCY == "1")
                {
                    this.inputAmount1.Text = noSideSwap.RemainLastQty.ToString();
                }
                else
                {
                    this.inputAmount2.Text = noSideSwap.RemainCalLastQty.ToString();
                }

                // The date box starts at the original far date, expected here in yyyy/MM/dd form.
                // Its change handler compares that date with lastDate, which is equal at this
                // point, and marks it as too early. ClearErrors removes that mark, so the panel
                // opens with no error shown until the user picks a later date.
                this.InputDate.EditValue = DateTime.ParseExact(noSideSwap.FarDate, "yyyy/MM/dd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                this.dxErrorProvider1.ClearErrors();
                this.ChangeBackColor();

                // Offset points come from the opposite side of the original far leg: the offset
                // Ask takes the Bid far points and spread, and the offset Bid takes the Ask ones.
                // The MK* copies keep the same quote as the market reference.
                noSideSwap.offsetMKAskFwdPoint = noSideSwap.offsetAskFwdPoint = noSideSwap.BidForwardPoint2;
                noSideSwap.offsetMKBidFwdPoint = noSideSwap.offsetBidFwdPoint = noSideSwap.AskForwardPoint2;
                noSideSwap.offsetMKAskFwdSpread = noSideSwap.offsetAskFwdSpread = noSideSwap.BidFwdSpread2;
                noSideSwap.offsetBidFwdSpread = noSideSwap.offsetMKBidFwdSpread = noSideSwap.AskFwdSpread2;
                noSideSwap.MKBidSpot = noSideSwap.BidSpot;
                noSideSwap.MKAskSpot = noSideSwap.AskSpot;
                noSideSwap.MKAskVolumeMargin = noSideSwap.AskVolumeMargin;
                noSideSwap.MKBidVolumeMargin = noSideSwap.BidVolumeMargin;
                noSideSwap.MKBidForwardPoint2 = noSideSwap.BidForwardPoint2;
                noSideSwap.MKAskForwardPoint2 = noSideSwap.AskForwardPoint2;
                noSideSwap.MKAskFwdSpread2 = noSideSwap.AskFwdSpread2;
                noSideSwap.MKBidFwdSpread2 = noSideSwap.BidFwdSpread2;

                // Both divisors are 10 raised to a decimal place count, so 4 places give 10000.
                decimal fwdToAllinCt = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                decimal pointToSpot = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                // A sell (Side 2) shows Bid spot plus margin, and Ask far points plus spread.
                // Example with both divisors at 10000: MKBidSpot 6.2600 with margin 6 gives
                // 6.2606. Points of 14.32 with spread 0 add 14.32 / 10000 = 0.001432, so the
                // all-in is 6.262032, which change4 shows as 6.2620.
                if (noSideSwap.Side == 2)
                {
                    this.txspotRate.Text = change4(noSideSwap.MKBidSpot + noSideSwap.MKBidVolumeMargin / pointToSpot);
                    this.txFwds.Text = change4(noSideSwap.MKAskForwardPoint2 + noSideSwap.MKAskFwdSpread2);
                    this.txAllin.Text = change4(noSideSwap.MKBidSpot + noSideSwap.MKBidVolumeMargin / pointToSpot + (noSideSwap.MKAskForwardPoint2 + noSideSwap.MKAskFwdSpread2) / fwdToAllinCt);
                    noSideSwap.OffsetPoint = noSideSwap.MKAskForwardPoint2 + noSideSwap.MKAskFwdSpread2;
                }
                else
                {

                    // A buy (Side 1) mirrors this with the Ask spot and the Bid far points.
                    // OffsetPoint keeps the unrounded sum for later pricing.
                    this.txspotRate.Text = change4(noSideSwap.MKAskSpot + noSideSwap.MKAskVolumeMargin / pointToSpot);
                    this.txFwds.Text = change4(noSideSwap.MKBidForwardPoint2 + noSideSwap.MKBidFwdSpread2);
                    this.txAllin.Text = change4(noSideSwap.MKAskSpot + noSideSwap.MKAskVolumeMargin / pointToSpot + (noSideSwap.MKBidForwardPoint2 + noSideSwap.MKBidFwdSpread2) / fwdToAllinCt);
                    noSideSwap.OffsetPoint = noSideSwap.MKBidForwardPoint2 + noSideSwap.MKBidFwdSpread2;
                }
                // The extension gets event type R. Its spot date is set to the original far date
                // and its trade date to today's local date as yyyyMMdd.
                this.order.TypeOfEvent = "R";
                noSideSwap.SpotDate = noSideSwap.FarDate;
                this.order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            }
        }

        private void setValueDate()
        {
            //此处不用
        }

        /// <summary>
        /// Returns the value date of a tenor for the pair, counted by ICalender.AdvanceDateSimple
        /// from today's server date. It is formatted as yyyy/MM/dd with the invariant culture, so
        /// it matches the combo lookups and the string comparison in the date handler.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string date = "";
            string today = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
            date = ICalender.AdvanceDateSimple(pair, int.Parse(today), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return date;
        }

        /// <summary>
        /// Sets the title and the two currency labels by splitting the symbol at '/'. A symbol
        /// without that separator makes indexing the second part throw.
        /// </summary>
        private void InitLable()
        {
            if (this.InvokeRequired)
            {
                SimpleLable d = new SimpleLable(InitLable);
                this.Invoke(d);
            }
            else
            {
                this.lbType.Text = this.setTitle();
                this.lbPair1.Text = this.order.Symbol.Split('/')[0];
                this.lbPair2.Text = this.order.Symbol.Split('/')[1];
            }
        }

        /// <summary>
        /// Builds the header from the symbol, the direction (Buy/Sell for Side 1, otherwise
        /// Sell/Buy) and the near tenor. The handlers call it again whenever NearDateTenor changes.
        /// </summary>
        private string setTitle()
        {
            NoSideSwap noSideSwap = this.order.NoSides[0];
            return string.Format("展期:  {0}  {1}  {2}", this.order.Symbol, noSideSwap.Side == 1 ? "Buy/Sell" : "Sell/Buy", noSideSwap.NearDateTenor);
        }

        /// <summary>
        /// Captures the original deal as the limits for an extension: its far date, tenor, amounts,
        /// price and remaining quantities go into the last* fields. Orders from the deal log skip
        /// this. The summary gets side code "2" for a Side 1 deal and "1" otherwise, with zero
        /// change. Gid then moves to FatherExecId and is cleared, so the order submitted later
        /// carries the original's id only as FatherExecId.
        /// </summary>
        private void LoadData()
        {
            if (this.order != null)
            {
                if (this.order.IsFromDealLog == "Y")
                {
                    return;
                }
                NoSideSwap noSideSwap = order.NoSides[0];
                this.dealID = this.order.Gid;
                this.tradeDate = this.order.TradeDate;
                this.lastDate = noSideSwap.FarDate;
                this.lastTenor = noSideSwap.FarDateTenor;
                this.amount1 = noSideSwap.FarAmount1;
                this.amount2 = noSideSwap.FarAmount2;
                this.lastAllIn = decimal.Parse(this.order.Price);
                this.lastRemain1 = noSideSwap.RemainLastQty;
                this.lastRemain2 = noSideSwap.RemainCalLastQty;
                this.dealCCY = noSideSwap.DealCCY == "1" ? this.order.Symbol.Split('/')[0] : this.order.Symbol.Split('/')[1];
                this.dealtCcy = noSideSwap.DealCCY == "1" ? 1 : 2;
                this.summaryUI.SetDeal(this.dealID, this.tradeDate, this.lastDate, this.amount1, this.amount2, this.lastAllIn, this.order.Symbol, this.order.NoSides[0].Side == 1 ? "2" : "1", this.dealCCY);
                this.summaryUI.SetDeal(0, 0);
                this.order.FatherExecId = this.order.Gid;
                this.order.Gid = null;
            }
        }

        /// <summary>
        /// Formats with N4: four decimals with the current culture's group separators, so 6.262032
        /// becomes 6.2620. A null value returns null.
        /// </summary>
        private string change4(decimal? dc)
        {
            if (dc.HasValue)
            {
                return dc.Value.ToString("N4");
            }
            return null;
        }

        /// <summary>
        /// Returns the panel to its editable start: inputs and both buttons enabled, btn1 set to
        /// Submit and btn2 to Close.
        /// </summary>
        private void initBtn()
        {
            this.SetEnable(true);
            this.setbtn1Enable(true);
            this.setbtn2Enable(true);
            this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Pushes the remaining first-currency and second-currency amounts into the summary, on the
        /// UI thread.
        /// </summary>
        private void setDealDel(decimal str1, decimal str2)
        {
            if (this.InvokeRequired)
            {
                Simplestr d = new Simplestr(setDealDel);
                this.Invoke(d, str1, str2);
            }
            else
            {
                if (this.summaryUI != null)
                {
                    this.summaryUI.SetDeal(str1, str2);
                }
            }
        }

        /// <summary>
        /// Highlights the dealt currency's label and amount box in pale yellow and colours the
        /// other amount box to suit the skin. Nothing changes while dealtCcy is 0 or the dealt
        /// amount is empty.
        /// </summary>
        private void ChangeBackColor()
        {
            if (this.dealtCcy != 0)
            {
                if (this.dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
                {
                    this.lbPair1.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    this.inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                    this.lbPair2.Appearance.BackColor = Color.FromName("#333333");
                    if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
                        this.lbPair1.ForeColor = Color.Black;
                        this.inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        this.inputAmount2.Properties.Appearance.ForeColor = Color.White;
                    }
                    else
                    {
                        this.inputAmount2.Properties.Appearance.BackColor = Color.White;
                        this.inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                    }
                }
                else if (this.dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
                {
                    this.lbPair2.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    this.inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    this.inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                    this.lbPair1.Appearance.BackColor = Color.FromName("#333333");
                    if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
                        this.lbPair2.ForeColor = Color.Black;
                        this.inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        this.inputAmount1.Properties.Appearance.ForeColor = Color.White;
                    }
                    else
                    {
                        this.inputAmount1.Properties.Appearance.BackColor = Color.White;
                        this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Turns all price, tenor, date and amount inputs on or off together. btn1 and btn2 are set
        /// separately by setbtn1Enable and setbtn2Enable.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(SetEnable);
                this.Invoke(d, flag);
            }
            else
            {
                this.txspotRate.Enabled = flag;
                this.txFwds.Enabled = flag;
                this.txAllin.Enabled = flag;
                this.btnRefresh.Enabled = flag;
                this.cobBoxType.Enabled = flag;
                this.InputDate.Enabled = flag;
                this.inputAmount1.Enabled = flag;
                this.inputAmount2.Enabled = flag;
                this.simpleButton1.Enabled = flag;
                this.simpleButton2.Enabled = flag;
            }
        }

        public event ChangedStrDel ChangeTitle;
        /// <summary>
        /// Raises ChangeTitle with one line holding direction, base currency, near amount, quote
        /// currency, near tenor and near date. The date is sliced from yyyyMMdd into yyyy/MM/dd, so
        /// NearDate must have at least eight characters or Substring throws.
        /// </summary>
        private void changeTitle()
        {
            string time = this.order.NoSides[0].NearDate.Substring(0, 4) + "/" + this.order.NoSides[0].NearDate.Substring(4, 2) + "/" + this.order.NoSides[0].NearDate.Substring(6, 2);
            string s = string.Format("I {0} {1} {2} vs {3} @ {4} ({5})", this.order.NoSides[0].Side == 1 ? "Buy" : "Sell", this.order.Symbol.Split('/')[0], this.order.NoSides[0].NearAmount1.ToString(), this.order.Symbol.Split('/')[1], this.order.NoSides[0].NearDateTenor, time);
            if (this.ChangeTitle != null)
            {
                ChangeTitle(s);
            }
        }

        /// <summary>
        /// Recomputes the counter amount from the current quote while the dealt amount stays fixed.
        /// isEditAmount keeps the amount handlers from reacting to this write.
        /// </summary>
        private void RefreshAmount1()
        {
            if (this.InvokeRequired)
            {
                DelRefreshAmount d = RefreshAmount1;
                this.Invoke(d, null);
            }
            else
            {
                NoSideSwap noSide = this.order.NoSides[0];
                decimal pointToSpot = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                decimal fwdToAllinCt = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                this.isEditAmount = true;
                if (this.dealtCcy != 0)
                {
                    // rate = spot + margin / 10^PointToSpotDps + OffsetPoint / 10^FwdToAllinDps,
                    // using the Ask side for a buy and the Bid side for a sell. Example: 6.2600 +
                    // 5/10000 + 20/10000 = 6.2625.
                    decimal? price = noSide.Side == 1 ? noSide.AskSpot + noSide.AskVolumeMargin / pointToSpot + noSide.OffsetPoint / fwdToAllinCt : noSide.BidSpot + noSide.BidVolumeMargin / pointToSpot + noSide.OffsetPoint / fwdToAllinCt;
                    decimal price1 = decimal.Parse(price.ToString());
                    if (this.dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
                    {
                        // First currency dealt: second = first × rate / Quotation. Example:
                        // 1,000,000 × 6.2625 / 1 = 6,262,500; with a unit of 100 the result is
                        // divided by 100.
                        this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price1 / this.Quotation).ToString();
                    }
                    else if (this.dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
                    {
                        // Second currency dealt: first = second / rate × Quotation. A zero rate
                        // gives 0 instead of dividing by zero.
                        if (price1 != 0)
                        {
                            this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price1 * this.Quotation).ToString();
                        }
                        else
                        {
                            this.inputAmount1.Text = "0";
                        }
                    }
                }
                this.isEditAmount = false;
            }
        }

        /// <summary>
        /// Shows the quoted spot plus margin, the offset points, and the all-in worked out as in
        /// RefreshAmount1, each rounded to four places for display.
        /// </summary>
        private void InitNewPrice()
        {
            if (this.InvokeRequired)
            {
                SimplePrice d = new SimplePrice(InitNewPrice);
                this.Invoke(d);
            }
            else
            {
                NoSideSwap noSide = this.order.NoSides[0];
                decimal pointToSpot = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                decimal fwdToAllinCt = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());

                this.txspotRate.Text = change4(noSide.Side == 1 ? noSide.AskSpot + noSide.AskVolumeMargin / pointToSpot : noSide.BidSpot + noSide.BidVolumeMargin / pointToSpot);
                this.txFwds.Text = change4(noSide.OffsetPoint);
                this.txAllin.Text = change4(noSide.Side == 1 ? noSide.AskSpot + noSide.AskVolumeMargin / pointToSpot + noSide.OffsetPoint / fwdToAllinCt : noSide.BidSpot + noSide.BidVolumeMargin / pointToSpot + noSide.OffsetPoint / fwdToAllinCt);
            }
        }

        /// <summary>
        /// 输入值校验
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            // Returns true when something is wrong, so callers go ahead only on false. At least
            // one amount must be a non-zero number. If so, the new date must be after the original
            // far date; lastDate is first converted from yyyyMMdd to yyyy/MM/dd and stored back.
            // If neither amount is valid, a message is shown and focus moves to the dealt amount
            // box.
            bool valid = false;
            if (this.ValidateAmount(this.inputAmount1) || this.ValidateAmount(this.inputAmount2))
            {
                if (!string.IsNullOrEmpty(this.lastDate))
                {
                    if (this.lastDate.Length == 8)
                    {
                        this.lastDate = DateTime.ParseExact(this.lastDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    }
                    if (DateTime.Parse(this.InputDate.EditValue.ToString()) <= DateTime.Parse(this.lastDate))
                    {
                        this.dxErrorProvider1.SetError(this.InputDate, "日期要大于原始交易到期日期");
                        valid = true;
                    }
                }
            }
            else
            {
                MsgBox.InfoMsgBox(this, "9518");
                if (this.dealtCcy != 0)
                {
                    if (this.dealtCcy == 1)
                    {
                        this.inputAmount1.Focus();
                    }
                    else if (this.dealtCcy == 2)
                    {
                        this.inputAmount2.Focus();
                    }
                }
                valid = true;
            }
            return valid;
        }

        /// <summary>
        /// 金额检查
        /// </summary>
        /// <param name="inputBox"></param>
        /// <returns></returns>
        private bool ValidateAmount(InputBox inputBox)
        {
            // True only for a non-empty box whose value parses to a non-zero decimal. A parse
            // failure is logged and counts as invalid.
            bool ret = false;
            try
            {
                ret = string.IsNullOrEmpty(inputBox.Text) ? false : !System.Decimal.Zero.Equals(decimal.Parse(inputBox.EditValue.ToString()));
            }
            catch (Exception)
            {
                LogHelper.Warn("ValidateAmount error:" + inputBox.EditValue.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Enables or disables btn1 from any thread; setbtn2Enable does the same for btn2.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(setbtn1Enable);
                this.Invoke(d, new object[] { flag });
            }
            else
            {
                this.btn1.Enabled = flag;
            }
        }

        private void setbtn2Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(setbtn2Enable);
                this.Invoke(d, new object[] { flag });
            }
            else
            {
                this.btn2.Enabled = flag;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// btn2 either closes the order or rejects a received quote, depending on its current
        /// action. After a Close the panel returns to Submit/Close; after a Reject, btn1 becomes
        /// Withdraw. Either change happens only when the handler's result code is "0000".
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            CheckResult ret = null;
            switch (this.btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (this.Close != null)
                    {
                        ret = this.Close(this.order);
                        if (ret.Code == "0000")
                        {
                            this.initBtn();
                        }
                    }
                    break;
                case InquiryOrderAction.Reject:
                    if (this.Reject != null)
                    {
                        ret = this.Reject(this.order);
                        if (ret.Code == "0000")
                        {
                            this.setbtn1Enable(true);
                            this.setbtn2Enable(true);
                            this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// btn1 acts only when ValidateValues reports no problem. Print shows the confirmation
        /// dialog for the order. Every other action stops first if any error mark is set; otherwise
        /// it copies the amounts into the far leg, works out spotRate and the two forward point
        /// figures, and then dispatches on the current action.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            CheckResult ret = null;
            if (!this.ValidateValues(false))
            {
                if (InquiryOrderAction.Print == this.btn1.InquiryOrderAction)
                {
                    SwapCM confirm = new SwapCM();
                    confirm.InquiryOrder = this.InquiryOrder;
                    confirm.ShowDialog();
                }
                else
                {
                    // The error marks come from the amount, combo and date handlers. Any of them
                    // blocks every action here except Print.
                    if (this.dxErrorProvider1.HasErrors)
                    {
                        return;
                    }
                    NoSideSwap noSide = this.order.NoSides[0];
                    // The entered amounts become both the new far amounts and the remaining
                    // quantities.
                    noSide.FarAmount1 = decimal.Parse(this.inputAmount1.EditValue.ToString());
                    noSide.FarAmount2 = decimal.Parse(this.inputAmount2.EditValue.ToString());
                    noSide.RemainLastQty = noSide.FarAmount1;
                    noSide.RemainCalLastQty = noSide.FarAmount2;
                    decimal pointToSpot = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());

                    // spotRate is the dealt-side spot plus margin and stays null when the quote is
                    // missing. Example: AskSpot 6.2600 and margin 5 with divisor 10000 give
                    // 6.2605.
                    if (noSide.Side == 1)
                        noSide.spotRate = noSide.AskSpot == null ? noSide.AskSpot : (noSide.AskSpot + noSide.AskVolumeMargin / pointToSpot);
                    else
                        noSide.spotRate = noSide.BidSpot == null ? noSide.BidSpot : (noSide.BidSpot + noSide.BidVolumeMargin / pointToSpot);

                    // fwdPoint uses the near points of the same side, and fwdPoint2 the far points
                    // of the opposite side, each plus its spread; either is null when its points
                    // are missing.
                    noSide.fwdPoint = noSide.Side == 1 ? (noSide.AskForwardPoint == null ? noSide.AskForwardPoint : (noSide.AskForwardPoint + noSide.AskFwdSpread)) : (noSide.BidForwardPoint == null ? noSide.BidForwardPoint : (noSide.BidForwardPoint + noSide.BidFwdSpread));
                    noSide.fwdPoint2 = noSide.Side == 1 ? (noSide.BidForwardPoint2 == null ? noSide.BidForwardPoint2 : (noSide.BidForwardPoint2 + noSide.BidFwdSpread2)) : (noSide.AskForwardPoint2 == null ? noSide.AskForwardPoint2 : (noSide.AskForwardPoint2 + noSide.AskFwdSpread2));

                    switch (this.btn1.InquiryOrderAction)
                    {
                        // Submit fills the order through setOrder before raising the event. On
                        // code "0000" the inputs lock and btn1 becomes Withdraw; a successful
                        // Withdraw reverses both.
                        case InquiryOrderAction.Submit:
                            if (this.Submit != null)
                            {
                                this.setOrder();
                                ret = this.Submit(this.order);
                                if (ret.Code == "0000")
                                {
                                    this.SetEnable(false);
                                    this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                                }
                            }
                            break;
                        case InquiryOrderAction.Withdraw:
                            if (this.Withdraw != null)
                            {
                                ret = this.Withdraw(this.order);
                                if (ret.Code == "0000")
                                {
                                    this.SetEnable(true);
                                    this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                                }
                            }
                            break;
                        // A successful Accept disables both buttons. OnComplete is what re-enables
                        // them, with btn1 set to Print.
                        case InquiryOrderAction.Accept:
                            if (this.Accept != null)
                            {
                                ret = this.Accept(this.order);
                                if (ret.Code == "0000")
                                {
                                    this.setbtn1Enable(false);
                                    this.setbtn2Enable(false);
                                }
                            }
                            break;
                        case InquiryOrderAction.Print:
                            SwapCM confirm = new SwapCM();
                            confirm.InquiryOrder = this.InquiryOrder;
                            confirm.ShowDialog();
                            break;
                        case InquiryOrderAction.Withdrawn:
                            //已经撤单不操作
                            break;
                        case InquiryOrderAction.Price:

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a typed first-currency amount. It makes the first currency the dealt one,
        /// derives the second amount, and shows in the summary what would remain of the original
        /// deal. Any exception ends the handler without a message.
        /// </summary>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.isEditAmount)
                {
                    NoSideSwap noSide = order.NoSides[0];
                    this.dxErrorProvider1.ClearErrors();
                    // When the needed quote is missing, the counter amount is forced to 0, but the
                    // remaining quantity is still checked.
                    if (((this.isBidNAN || this.isBidFwdNAN || this.isOffsetAskFwdNAN) && noSide.Side == 2) || ((this.isAskNAN || this.isAskFwdNAN || this.isOffsetBidFwdNAN) && noSide.Side == 1))
                    {
                        // isEditAmount is raised before the writes, so setting the second amount
                        // does not run that amount's own handler.
                        this.isEditAmount = true;
                        noSide.DealCCY = "1";
                        this.dealtCcy = 1;
                        this.inputAmount2.Text = "0";
                        this.ChangeBackColor();
                        decimal left = 0;
                        decimal right = 0;
                        if (!string.IsNullOrEmpty(this.inputAmount1.Text))
                        {
                            // remaining = original remaining − entered, and its counter value uses
                            // the original all-in. Example: remaining 1,000,000, entered 400,000,
                            // lastAllIn 6.25 and Quotation 1 give 600,000 and 3,750,000. Entering
                            // 1,200,000 gives −200,000 and marks both boxes as over the maximum.
                            left = this.lastRemain1 - decimal.Parse(this.inputAmount1.EditValue.ToString());
                            right = left * this.lastAllIn / this.Quotation;
                            this.setDealDel(left, right);
                        }
                        else
                        {
                            this.setDealDel(this.lastRemain1, this.lastRemain2);
                        }
                        if (left < 0)
                        {
                            this.dxErrorProvider1.SetError(this.inputAmount1, "超过最大购买量");
                        }
                        if (right < 0)
                        {
                            this.dxErrorProvider1.SetError(this.inputAmount2, "超过最大购买量");
                        }
                        this.isEditAmount = false;
                        return;
                    }
                    this.isEditAmount = true;
                    noSide.DealCCY = "1";
                    this.dealtCcy = 1;
                    this.ChangeBackColor();
                    // Normal case: second = first × order.Price / Quotation, or 0 when no price is
                    // set. Clearing the first amount clears the second.
                    if (!string.IsNullOrEmpty(this.inputAmount1.Text))
                    {
                        if (!string.IsNullOrEmpty(this.order.Price))
                        {
                            decimal price = decimal.Parse(this.order.Price);
                            this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price / this.Quotation).ToString();
                        }
                        else
                        {
                            this.inputAmount2.Text = "0";
                        }
                        decimal left = 0;
                        decimal right = 0;
                        if (!string.IsNullOrEmpty(this.inputAmount1.Text))
                        {
                            left = this.lastRemain1 - decimal.Parse(this.inputAmount1.EditValue.ToString());
                            right = left * this.lastAllIn / this.Quotation;
                            this.setDealDel(left, right);
                        }
                        else
                        {
                            this.setDealDel(this.lastRemain1, this.lastRemain2);
                        }
                        if (left < 0)
                        {
                            this.dxErrorProvider1.SetError(this.inputAmount1, "超过最大购买量");
                        }
                        if (right < 0)
                        {
                            this.dxErrorProvider1.SetError(this.inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        this.inputAmount2.Text = "";
                    }
                    this.isEditAmount = false;
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Mirror of the first-currency handler, with the second currency dealt.
        /// </summary>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.isEditAmount)
            {
                NoSideSwap noSide = order.NoSides[0];
                this.dxErrorProvider1.ClearErrors();
                if (((this.isBidNAN || this.isBidFwdNAN || this.isOffsetAskFwdNAN) && noSide.Side == 2) || ((this.isAskNAN || this.isAskFwdNAN || this.isOffsetBidFwdNAN) && noSide.Side == 1))
                {
                    this.isEditAmount = true;
                    noSide.DealCCY = "2";
                    this.dealtCcy = 2;
                    this.inputAmount1.Text = "0";
                    this.ChangeBackColor();
                    decimal left = 0;
                    decimal right = 0;
                    if (!string.IsNullOrEmpty(this.inputAmount2.Text))
                    {
                        if (this.lastAllIn != 0)
                        {
                            // Here the remaining first amount is the remaining second divided by
                            // lastAllIn, with no Quotation factor. Example: remaining 6,250,000,
                            // entered 2,500,000 and lastAllIn 6.25 give 3,750,000 and 600,000.
                            // When lastAllIn is 0, the summary stays as it was and no mark is set.
                            right = this.lastRemain2 - decimal.Parse(this.inputAmount2.EditValue.ToString());
                            left = right / this.lastAllIn;
                            this.setDealDel(left, right);
                        }
                    }
                    else
                    {
                        this.setDealDel(this.lastRemain1, this.lastRemain2);
                    }
                    if (left < 0)
                    {
                        this.dxErrorProvider1.SetError(this.inputAmount1, "超过最大购买量！");
                    }
                    if (right < 0)
                    {
                        this.dxErrorProvider1.SetError(this.inputAmount2, "超过最大购买量");
                    }
                    this.isEditAmount = false;
                }
                else
                {
                    this.isEditAmount = true;
                    noSide.DealCCY = "2";
                    this.dealtCcy = 2;
                    this.ChangeBackColor();
                    if (!string.IsNullOrEmpty(this.inputAmount2.Text))
                    {
                        if (!string.IsNullOrEmpty(this.order.Price))
                        {
                            decimal price = decimal.Parse(this.order.Price);
                            // first = second / order.Price × Quotation.
                            this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price * this.Quotation).ToString();
                        }
                        else
                        {
                            this.inputAmount1.Text = "0";
                        }
                        decimal left = 0;
                        decimal right = 0;
                        if (!string.IsNullOrEmpty(this.inputAmount1.Text))
                        {
                            if (this.lastAllIn != 0)
                            {
                                right = this.lastRemain2 - decimal.Parse(this.inputAmount2.EditValue.ToString());
                                left = right / this.lastAllIn;
                                this.setDealDel(left, right);
                            }
                        }
                        else
                        {
                            this.setDealDel(this.lastRemain1, this.lastRemain2);
                        }
                        if (left < 0)
                        {
                            this.dxErrorProvider1.SetError(this.inputAmount1, "超过最大购买量！");
                        }
                        if (right < 0)
                        {
                            this.dxErrorProvider1.SetError(this.inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // Clearing the second amount clears the first and shows the full remaining
                        // quantity again in the summary.
                        this.inputAmount1.Text = "";
                        this.setDealDel(this.lastRemain1, this.lastRemain2);
                    }
                    this.isEditAmount = false;
                }
            }
        }

        /// <summary>
        /// The ALL buttons fill in the full remaining quantity, which runs the amount handler for
        /// that currency.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.inputAmount1.Text = this.lastRemain1.ToString();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.inputAmount2.Text = this.lastRemain2.ToString();
        }

        /// <summary>
        /// Handles a tenor picked in the combo. It moves the date box to that tenor's value date,
        /// with isSelected keeping the date handler from running. It then stores the tenor and date
        /// as the leg's near fields, refreshes the title, and marks the date when it is not after
        /// the original far date. The combo text must be a ValueDateDic key, or the lookup throws.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.isInputDate)
            {
                this.isSelected = true;
                this.dxErrorProvider1.SetError(this.InputDate, "");
                string tenor = this.cobBoxType.Text.Trim();
                this.InputDate.EditValue = this.ValueDateDic[tenor];
                this.order.NoSides[0].NearDateTenor = tenor;
                this.order.NoSides[0].NearDate = this.ValueDateDic[tenor].Replace("/", "");
                this.lbType.Text = this.setTitle();
                if (!string.IsNullOrEmpty(this.lastDate))
                {
                    this.RefreshPrice();
                    // lastDate may still be in yyyyMMdd form; it is converted once to yyyy/MM/dd
                    // and stored in that form.
                    if (this.lastDate.Length == 8)
                    {
                        this.lastDate = DateTime.ParseExact(this.lastDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    }
                    if (DateTime.Parse(this.ValueDateDic[tenor]) <= DateTime.Parse(this.lastDate))
                    {
                        this.dxErrorProvider1.SetError(this.InputDate, "日期要大于原始交易到期日期");
                    }
                }
                this.isSelected = false;
            }
        }

        /// <summary>
        /// Handles a typed or picked date. It stores the date as NearDate in yyyyMMdd, selects the
        /// tenor whose value date matches or shows Broken when none does, refreshes the title, and
        /// marks the date when it is not after the original far date. isInputDate keeps the combo
        /// handler from firing back, and an unparsable date is ignored.
        /// </summary>
        private void InputDate1_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.isSelected)
            {
                this.isInputDate = true;
                this.dxErrorProvider1.SetError(this.InputDate, "");
                if (!string.IsNullOrEmpty(this.InputDate.Text))
                {
                    try
                    {
                        string date = DateTime.Parse(this.InputDate.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        this.order.NoSides[0].NearDate = date.Replace("/", "");
                        bool found = false;
                        foreach (string key in this.ValueDateDic.Keys)
                        {
                            // Value dates are compared as yyyy/MM/dd strings, which only match
                            // because ValueDate formats with the invariant culture.
                            if (this.ValueDateDic[key].Equals(date))
                            {
                                this.cobBoxType.Text = key;
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            // Broken stands for a date that matches no standard tenor, and it is
                            // passed on as NearDateTenor.
                            this.cobBoxType.Text = "Broken";
                        }
                        this.order.NoSides[0].NearDateTenor = this.cobBoxType.Text;
                        this.lbType.Text = this.setTitle();
                        if (!string.IsNullOrEmpty(this.lastDate))
                        {
                            this.RefreshPrice();
                            if (this.lastDate.Length == 8)
                            {
                                this.lastDate = DateTime.ParseExact(this.lastDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                            }
                            if (DateTime.Parse(this.InputDate.EditValue.ToString()) <= DateTime.Parse(this.lastDate))
                            {
                                this.dxErrorProvider1.SetError(this.InputDate, "日期要大于原始交易远端到期日期");
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                this.isInputDate = false;
            }
        }

        /// <summary>
        /// Fixed identifier for this kind of panel.
        /// </summary>
        public string SecurityType
        {
            get { return "FXSWAPExtension"; }
        }

        /// <summary>
        /// The buttons and OnChange raise these with the current order, and the code in the
        /// returned CheckResult decides whether the panel changes state.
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
        /// Only the TimeOut change type is handled. It raises Reject and, on code "0000", sets the
        /// buttons to Withdraw and Close.
        /// </summary>
        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
            if (changeType == "TimeOut")
            {
                CheckResult ret = null;
                ret = this.Reject(this.order);
                if (ret.Code == "0000")
                {
                    this.setbtn1Enable(true);
                    this.setbtn2Enable(true);
                    this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                    this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                }
            }
        }

        /// <summary>
        /// Locks the inputs and both buttons.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            this.setbtn1Enable(false);
            this.setbtn2Enable(false);
        }

        /// <summary>
        /// After a withdraw the inputs stay locked, while btn1 as Withdraw and btn2 as Close stay
        /// usable.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            this.setbtn1Enable(true);
            this.setbtn2Enable(true);
            this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Takes the quoted order, refreshes the title, and turns the buttons into Accept and
        /// Reject. It then recomputes the counter amount and the displayed prices from the quote.
        /// If the order is not an FXCSwapOrder, order becomes null and nothing else happens.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            this.order = inquiryOrder as FXCSwapOrder;
            if (this.order != null)
            {
                NoSideSwap noSide = this.order.NoSides[0];
                this.changeTitle();
                this.setbtn1Enable(true);
                this.setbtn2Enable(true);
                this.btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                this.btn2.InquiryOrderAction = InquiryOrderAction.Reject;
                this.RefreshAmount1();
                this.InitNewPrice();
            }
        }

        /// <summary>
        /// Close, time-out and completion each set the buttons and inputs directly, whatever state
        /// the panel was in.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
            this.SetEnable(true);
        }

        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
            this.SetEnable(true);
        }

        /// <summary>
        /// Completion locks the inputs and leaves the buttons enabled as Print and Close.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            this.btn1.InquiryOrderAction = InquiryOrderAction.Print;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
            this.setbtn1Enable(true);
            this.setbtn2Enable(true);
        }

        /// <summary>
        /// The getter creates an empty order with one NoSideSwap when none is set, so NoSides[0] is
        /// present whenever an order is read through it. The setter runs cal only for a swap order
        /// that has a symbol.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                if (this.order == null)
                {
                    this.order = new FXCSwapOrder();
                    this.order.NoSides = new List<NoSideSwap>();
                    NoSideSwap noSide = new NoSideSwap();
                    this.order.NoSides.Add(noSide);
                }
                return this.order;
            }
            set
            {
                this.order = value as FXCSwapOrder;
                if (this.order != null && this.order.Symbol != null)
                {
                    this.cal();
                }
            }
        }

        public int OrderHeight { get; set; }

        public int OrderWidth { get; set; }

        /// <summary>
        /// The InquiryOrder getter never returns null, so this returns the order's Symbol, creating
        /// an empty order first if none exists.
        /// </summary>
        public virtual string Pair
        {
            get
            {
                string result = this.pair;
                if (this.InquiryOrder != null)
                {
                    result = this.InquiryOrder.Symbol;
                }
                return result;
            }
            set { this.pair = value; }
        }

        public bool CanSelected
        {
            get { return this.canSelected; }
            set { this.canSelected = value; }
        }

        public void OnNew(IInquiryOrder inquiryOrder)
        {
        }

        /// <summary>
        /// Only tips code "9523" is acted on; it resets the panel to editable Submit/Close.
        /// </summary>
        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
            if ("9523".Equals(tipsCode))
            {
                this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                this.SetEnable(true);
            }
        }

        public void RefreshPrice()
        {
        }

        /// <summary>
        /// Works out the offset leg's forward points against the original all-in. When the needed
        /// quote is missing, OffsetPx becomes 0 and OffsetPoint null. Otherwise OffsetPx =
        /// dealt-side spot + opposite-side offset points / ct.
        /// </summary>
        private void setOffsetPoint()
        {
            NoSideSwap noSideSwap = order.NoSides[0];
            if (((this.isBidNAN || this.isBidFwdNAN || this.isOffsetAskFwdNAN) && noSideSwap.Side == 2) || ((this.isAskNAN || this.isAskFwdNAN || this.isOffsetBidFwdNAN) && noSideSwap.Side == 1))
            {
                order.NoSides[0].OffsetPx = 0;
                this.order.NoSides[0].OffsetPoint = null;
            }
            else
            {
                decimal ct = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                order.NoSides[0].OffsetPx = noSideSwap.Side == 1 ? noSideSwap.AskSpot.Value + noSideSwap.offsetBidFwdPoint.Value / ct : noSideSwap.BidSpot.Value + noSideSwap.offsetAskFwdPoint.Value / ct;

                // This branch tests order.Side, not the leg's Side. For Side 2, a positive gap a =
                // lastAllIn − OffsetPx is taken off the Bid near points. Example: ct 10000,
                // lastAllIn 6.2620 and OffsetPx 6.2600 give a = 0.0020, so 35 points become 35 −
                // 20 = 15, rounded to FwdPointDps away from zero. A gap of zero or less leaves the
                // points unchanged.
                if (this.order.Side == 2)
                {
                    decimal a = this.lastAllIn - order.NoSides[0].OffsetPx.Value;
                    if (a > 0)
                    {
                        this.order.NoSides[0].OffsetPoint = decimal.Round(order.NoSides[0].BidForwardPoint.Value - a * ct, this.FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        this.order.NoSides[0].OffsetPoint = this.order.NoSides[0].BidForwardPoint;
                    }
                }
                else
                {
                    // Any other side adds a negative gap to the Ask near points. Example:
                    // lastAllIn 6.2600 and OffsetPx 6.2620 give a = −0.0020, so 30 points become
                    // 30 + 20 = 50.
                    decimal a = this.lastAllIn - order.NoSides[0].OffsetPx.Value;
                    if (a < 0)
                    {
                        this.order.NoSides[0].OffsetPoint = decimal.Round(order.NoSides[0].AskForwardPoint.Value - a * ct, this.FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        this.order.NoSides[0].OffsetPoint = this.order.NoSides[0].AskForwardPoint;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the forward quote for the original far tenor. A standard tenor takes its value
        /// date from ValueDateDic. A Broken one keeps the original day count, so 92 days between
        /// trade date and far date gives today plus 92; lastDate and tradeDate must then both be
        /// yyyyMMdd strings.
        /// </summary>
        private void getOffsetPrice()
        {
            string date = "";
            if (this.lastTenor != "Broken")
            {
                date = this.ValueDateDic[this.lastTenor].Replace("/", "");
            }
            else
            {
                int days = (DateTime.ParseExact(lastDate, "yyyyMMdd", null) - DateTime.ParseExact(tradeDate, "yyyyMMdd", null)).Days;
                DateTime date1 = DateTime.Now;
                date1 = date1.AddDays(days);
                date = date1.ToString("yyyyMMdd");
            }
            // Single throws unless exactly one term matches lastTenor and exactly one permitted
            // symbol matches the order's symbol.
            Brivalin.Common.Price.PriceParas para = new Brivalin.Common.Price.PriceParas
            {
                Date = date,
                Tenor = this.lastTenor == "Broken" ? null : this.yt.Single(obj => this.lastTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = this.order.Symbol,
                Type = "02",
                IsCache = true
            };
            Ats.Model.Pricing.ExtOfrPrice p = IExtPrice.GetNewPrice(para);
            NoSideSwap noSide = this.order.NoSides[0];
            this.isOffsetAskFwdNAN = false;
            this.isOffsetBidFwdNAN = false;
            // A valid quote sets the MK* market points and spreads, with a null spread counted as
            // 0, and sets points = market + spread; either side whose points are null gets its
            // flag. No quote, or an invalid one, nulls both sides and zeroes the spreads.
            if (p != null)
            {
                if (p.IsValid)
                {
                    noSide.offsetMKBidFwdPoint = p.Buy_Swppt_Num;
                    noSide.offsetMKAskFwdPoint = p.Sell_Swppt_Num;
                    noSide.offsetBidFwdSpread = noSide.offsetMKBidFwdSpread = p.Buy_Spreed == null ? decimal.Zero : p.Buy_Spreed.Value;
                    noSide.offsetAskFwdSpread = noSide.offsetMKAskFwdSpread = p.Sell_Spreed == null ? decimal.Zero : p.Sell_Spreed.Value;
                    noSide.offsetBidFwdPoint = noSide.offsetMKBidFwdPoint == null ? null : noSide.offsetMKBidFwdPoint + noSide.offsetMKBidFwdSpread;
                    noSide.offsetAskFwdPoint = noSide.offsetMKAskFwdPoint == null ? null : noSide.offsetMKAskFwdPoint + noSide.offsetMKAskFwdSpread;

                    if (noSide.offsetBidFwdPoint == null)
                        this.isOffsetBidFwdNAN = true;
                    if (noSide.offsetAskFwdPoint == null)
                        this.isOffsetAskFwdNAN = true;
                }
                else
                {
                    this.isOffsetAskFwdNAN = true;
                    this.isOffsetBidFwdNAN = true;
                    noSide.offsetBidFwdPoint = null;
                    noSide.offsetAskFwdPoint = null;
                    noSide.offsetBidFwdSpread = noSide.offsetMKBidFwdSpread = decimal.Zero;
                    noSide.offsetAskFwdSpread = noSide.offsetMKAskFwdSpread = decimal.Zero;
                    noSide.offsetMKBidFwdPoint = null;
                    noSide.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                this.isOffsetAskFwdNAN = true;
                this.isOffsetBidFwdNAN = true;
                noSide.offsetBidFwdPoint = null;
                noSide.offsetAskFwdPoint = null;
                noSide.offsetBidFwdSpread = noSide.offsetMKBidFwdSpread = decimal.Zero;
                noSide.offsetAskFwdSpread = noSide.offsetMKAskFwdSpread = decimal.Zero;
                noSide.offsetMKBidFwdPoint = null;
                noSide.offsetMKAskFwdPoint = null;
            }
        }

        /// <summary>
        /// Fetches the spot quote for the SPOT value date, so ValueDateDic must hold SPOT. BidSpot
        /// and AskSpot = market spot + spread / pointToSpot; for example 6.2600 + 5 / 10000 =
        /// 6.2605. A missing side sets its flag, and no quote or an invalid one clears both sides.
        /// </summary>
        private void getNewSpot()
        {
            NoSideSwap noSide = this.order.NoSides[0];
            decimal pointToSpot = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            Brivalin.Common.Price.PriceParas para = new Brivalin.Common.Price.PriceParas
            {
                Date = this.ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache=true
            };
            Ats.Model.Pricing.ExtOfrPrice p = IExtPrice.GetNewPrice(para);
            this.isBidNAN = false;
            this.isAskNAN = false;
            if (p != null)
            {
                if (p.IsValid)
                {
                    noSide.MKBidSpot = p.Spot_Buy_Prc;
                    noSide.MKAskSpot = p.Spot_Sell_Prc;
                    noSide.BidVolumeMargin = noSide.MKBidVolumeMargin = p.Buy_Spreed == null ? decimal.Zero : p.Buy_Spreed.Value;
                    noSide.AskVolumeMargin = noSide.MKAskVolumeMargin = p.Sell_Spreed == null ? decimal.Zero : p.Sell_Spreed.Value;
                    noSide.BidSpot = noSide.MKBidSpot == null ? null : noSide.MKBidSpot + noSide.MKBidVolumeMargin / pointToSpot;
                    noSide.AskSpot = noSide.MKAskSpot == null ? null : noSide.MKAskSpot + noSide.MKAskVolumeMargin / pointToSpot;

                    if (noSide.BidSpot == null)
                        this.isBidNAN = true;
                    if (noSide.AskSpot == null)
                        this.isAskNAN = true;
                }
                else
                {
                    this.isBidNAN = true;
                    this.isAskNAN = true;
                    noSide.BidSpot = null;
                    noSide.AskSpot = null;
                    noSide.BidVolumeMargin = noSide.MKBidVolumeMargin = decimal.Zero;
                    noSide.AskVolumeMargin = noSide.MKAskVolumeMargin = decimal.Zero;
                    noSide.MKBidSpot = null;
                    noSide.MKAskSpot = null;
                }
            }
            else
            {
                this.isBidNAN = true;
                this.isAskNAN = true;
                noSide.BidSpot = null;
                noSide.AskSpot = null;
                noSide.BidVolumeMargin = noSide.MKBidVolumeMargin = decimal.Zero;
                noSide.AskVolumeMargin = noSide.MKAskVolumeMargin = decimal.Zero;
                noSide.MKBidSpot = null;
                noSide.MKAskSpot = null;
            }
        }

        /// <summary>
        /// Fetches forward points for the near date and tenor, sending no term code for Broken, and
        /// then works out the all-in prices. It reads isBidNAN, isAskNAN, BidSpot and AskSpot, so
        /// getNewSpot has to run before it.
        /// </summary>
        private void getNewPoint()
        {
            Brivalin.Common.Price.PriceParas para = new Brivalin.Common.Price.PriceParas
            {
                Date = this.order.NoSides[0].NearDate,
                Tenor = this.order.NoSides[0].NearDateTenor == "Broken" ? null : this.yt.Single(obj => this.order.NoSides[0].NearDateTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = this.order.Symbol,
                Type = "02",
                IsCache = true
            };
            Ats.Model.Pricing.ExtOfrPrice p = this.IExtPrice.GetNewPrice(para);
            NoSideSwap noSide = this.order.NoSides[0];
            this.isAskFwdNAN = false;
            this.isBidFwdNAN = false;
            if (p != null)
            {
                if (p.IsValid)
                {
                    noSide.MKBidForwardPoint = p.Buy_Swppt_Num;
                    noSide.MKAskForwardPoint = p.Sell_Swppt_Num;
                    noSide.BidFwdSpread = noSide.MKBidFwdSpread = p.Buy_Spreed == null ? decimal.Zero : p.Buy_Spreed.Value;
                    noSide.AskFwdSpread = noSide.MKAskFwdSpread = p.Sell_Spreed == null ? decimal.Zero : p.Sell_Spreed.Value;
                    noSide.BidForwardPoint = noSide.MKBidForwardPoint == null ? null : noSide.MKBidForwardPoint + noSide.MKBidFwdSpread;
                    noSide.AskForwardPoint = noSide.MKAskForwardPoint == null ? null : noSide.MKAskForwardPoint + noSide.MKAskFwdSpread;

                    if (noSide.BidForwardPoint == null)
                        this.isBidFwdNAN = true;
                    if (noSide.AskForwardPoint == null)
                        this.isAskFwdNAN = true;

                    decimal fwdToAllinCt = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());

                    // all-in = spot + points / 10^FwdToAllinDps for each side, both with and
                    // without the spread. Example: 6.2605 + 14.32 / 10000 = 6.261932. The result
                    // is null when either part is missing.
                    if (!isBidNAN && !isBidFwdNAN)
                    {
                        noSide.BidPrice = noSide.BidSpot + noSide.BidForwardPoint / fwdToAllinCt;
                        noSide.MKBidPrice = noSide.MKBidSpot + noSide.MKBidForwardPoint / fwdToAllinCt;
                    }
                    else
                    {
                        noSide.BidPrice = null;
                        noSide.MKBidPrice = null;
                    }

                    if (!isAskNAN && !isAskFwdNAN)
                    {
                        noSide.AskPrice = noSide.AskSpot + noSide.AskForwardPoint / fwdToAllinCt;
                        noSide.MKAskPrice = noSide.MKAskSpot + noSide.MKAskForwardPoint / fwdToAllinCt;
                    }
                    else
                    {
                        noSide.AskPrice = null;
                        noSide.MKAskPrice = null;
                    }
                }
                else
                {
                    this.isBidFwdNAN = true;
                    this.isAskFwdNAN = true;
                    noSide.BidForwardPoint = null;
                    noSide.AskForwardPoint = null;
                    noSide.BidFwdSpread = noSide.MKBidFwdSpread = decimal.Zero;
                    noSide.AskFwdSpread = noSide.MKAskFwdSpread = decimal.Zero;
                    noSide.MKBidForwardPoint = null;
                    noSide.MKAskForwardPoint = null;
                    noSide.BidPrice = null;
                    noSide.AskPrice = null;
                    noSide.MKBidPrice = null;
                    noSide.MKAskPrice = null;
                }
            }
            else
            {
                this.isBidFwdNAN = true;
                this.isAskFwdNAN = true;
                noSide.BidForwardPoint = null;
                noSide.AskForwardPoint = null;
                noSide.BidFwdSpread = noSide.MKBidFwdSpread = decimal.Zero;
                noSide.AskFwdSpread = noSide.MKAskFwdSpread = decimal.Zero;
                noSide.MKBidForwardPoint = null;
                noSide.MKAskForwardPoint = null;
                noSide.BidPrice = null;
                noSide.AskPrice = null;
                noSide.MKBidPrice = null;
                noSide.MKAskPrice = null;
            }
        }

        /// <summary>
        /// Shows NA in all three boxes and clears order.Price when a needed quote is missing.
        /// Otherwise it shows the dealt-side spot and OffsetPoint and adds them into the all-in.
        /// The four-place text goes into order.Price and the unrounded sum into AskAllIn or
        /// BidAllIn.
        /// </summary>
        private void setPrice()
        {
            if (this.InvokeRequired)
            {
                Simple d = new Simple(setPrice);
                this.Invoke(d);
            }
            else
            {
                NoSideSwap noSide = this.order.NoSides[0];
                if (((this.isBidNAN || this.isBidFwdNAN || this.isOffsetAskFwdNAN) && noSide.Side == 2) || ((this.isAskNAN || this.isAskFwdNAN || this.isOffsetBidFwdNAN) && noSide.Side == 1))
                {
                    this.txspotRate.Text = "NA";
                    this.txFwds.Text = "NA";
                    this.txAllin.Text = "NA";
                    this.order.Price = "";
                }
                else
                {
                    this.txspotRate.Text = change4(noSide.Side == 1 ? noSide.AskSpot : noSide.BidSpot);
                    this.txFwds.Text = change4(noSide.OffsetPoint);
                    decimal ct = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                    // The displayed all-in is built from the four-place texts of the two boxes
                    // above, not from the raw values.
                    this.txAllin.Text = change4(decimal.Parse(this.txspotRate.Text) + decimal.Parse(txFwds.Text) / ct);
                    this.order.Price = this.txAllin.Text;
                    if (noSide.Side == 1)
                    {
                        noSide.AskAllIn = noSide.AskSpot.Value + (noSide.OffsetPoint.Value / ct);
                    }
                    else
                    {
                        noSide.BidAllIn = noSide.BidSpot.Value + (noSide.OffsetPoint.Value / ct);
                    }
                }
            }
        }

        /// <summary>
        /// Works like RefreshAmount1 but prices from order.Price, which must then hold a number.
        /// When a quote is missing, the counter amount is set to 0.
        /// </summary>
        private void RefreshAmount()
        {
            if (this.InvokeRequired)
            {
                DelRefreshAmount d = RefreshAmount;
                this.Invoke(d, null);
            }
            else
            {
                this.isEditAmount = true;
                if (((this.isBidNAN || this.isBidFwdNAN || this.isOffsetAskFwdNAN) && this.order.NoSides[0].Side == 2) || ((this.isAskNAN || this.isAskFwdNAN || this.isOffsetBidFwdNAN) && this.order.NoSides[0].Side == 1))
                {
                    if (this.dealtCcy != 0)
                    {
                        if (this.dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
                        {
                            this.inputAmount2.Text = "0";
                        }
                        else if (this.dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
                        {
                            this.inputAmount1.Text = "0";
                        }
                    }
                    this.isEditAmount = false;
                }
                else
                {
                    if (this.dealtCcy != 0)
                    {
                        decimal price1 = decimal.Parse(this.order.Price);
                        if (this.dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
                        {
                            this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price1 / this.Quotation).ToString();
                        }
                        else if (this.dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
                        {
                            if (price1 != 0)
                            {
                                this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price1 * this.Quotation).ToString();
                            }
                            else
                            {
                                this.inputAmount1.Text = "0";
                            }
                        }
                    }
                    this.isEditAmount = false;
                }
            }
        }

        /// <summary>
        /// Fills in the extension before Submit. Near date and tenor are the original far ones; far
        /// date and tenor come from the date box and the combo; the amounts become far amounts and
        /// remaining quantities. Symbol id and group come from the permitted symbol list, and
        /// ValueDateDic must hold SPOT.
        /// </summary>
        private void setOrder()
        {
            NoSideSwap noSide = this.order.NoSides[0];
            noSide.SymbolID = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            this.order.MDGroup = this.symbolList.Single(obj => this.order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
            noSide.SpotDate = this.ValueDateDic["SPOT"].Replace("/", "");
            noSide.NearDate = this.lastDate.Replace("/", "");
            noSide.NearDateTenor = this.lastTenor;
            noSide.FarDateTenor = this.cobBoxType.Text;
            noSide.FarDate = DateTime.Parse(this.InputDate.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            noSide.FarAmount1 = decimal.Parse(this.inputAmount1.EditValue.ToString());
            noSide.FarAmount2 = decimal.Parse(this.inputAmount2.EditValue.ToString());
            noSide.RemainLastQty = noSide.FarAmount1;
            noSide.RemainCalLastQty = noSide.FarAmount2;
        }
    }
}
