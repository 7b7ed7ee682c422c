/*
 * A maker panel for one FX spot or forward inquiry that shows a market price and a client price
 * side by side and keeps the client price equal to market price plus a point margin. Setting
 * InquiryOrder drives the flow: it builds the deal summary rows, loads the symbol's decimal-place
 * settings, raises the title, and fills labels, prices and control styles. The change handlers of
 * the price and margin controls recompute each other, and shared bool flags stop them from
 * looping. changeTitlePrice reads the edited controls back into the order's first leg, then
 * rebuilds the title, price and amounts. Lastest re-fetches the spot price and redraws it, so it
 * needs InquiryOrder to have been set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.Frame.Utils;
using Brivalin.Common;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.Price;
using Ats.Model.Pricing;
using System.Globalization;
using System.Linq;
using Ats.Model.YG;
using Brivalin.Common.YG.BaseData;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.YG.Plugin.Trading.FX.Spot.Maker
{
    /// <summary>
    /// Every price and amount it reads or writes lives on order.NoSides[0]. Any call that needs
    /// order throws until InquiryOrder has been assigned an FXCSpotOrder.
    /// </summary>
    public class MCSpotUI1 : XtraUserControl, IMakerPanel
    {
        #region ===========================    Spot专用属性  =====================
        /// <summary>
        /// Per-symbol decimal settings loaded by getDps. SpotDps is the display precision of every
        /// price control. PointToSpotDps is the power of ten that turns a point margin into a
        /// price, and FwdToAllinDps does the same for forward points. Quotation divides or
        /// multiplies amounts in changeTitlePrice.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        private int FwdToAllinDps;
        private int PointToSpotDps;
        private int Quotation;
        /// <summary>
        /// Composite format strings built from the counts above, for example "{0:N4}" when SpotDps
        /// is 4. The change handlers pass them to string.Format.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;

        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }

        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        public IYGPair IYGPair { get; set; }

        public IFXCDealBLLService IFXCDealBLLService { get; set; }

        /// <summary>
        /// Filled at the end of cal from the symbol group of the leg's SymbolID. getNewSpot needs
        /// exactly one entry whose Symbol equals order.Symbol.
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        #endregion

        /// <summary>
        /// Holds null when the assigned inquiry order is not an FXCSpotOrder, because of the "as"
        /// cast in the InquiryOrder setter.
        /// </summary>
        FXCSpotOrder order = null;

        /// <summary>
        /// Stored only when ChangeTitle has a subscriber. changeTitlePrice splits it on '@', so it
        /// must already hold a title built by cal.
        /// </summary>
        string currentTitle = null;

        /// <summary>
        /// Built once per order assignment. changeTitlePrice does not rebuild it, so later price
        /// edits do not show in these rows.
        /// </summary>
        IList<SummaryRow> _dealSummary = null;

        int orderHeight = 0;
        int orderWidth = 0;

        /// <summary>
        /// 0 picks the Chinese texts for the title, labels and summary. Any other language gives 1,
        /// the English texts.
        /// </summary>
        private int m_language = EnvDef.CurrentLanguageType == LanguageType.CN ? 0 : 1;

        private System.ComponentModel.IContainer components = null;

        public MCSpotUI1()
        {
            InitializeComponent();
            this.Load += MCSpotUI_Load;

            // Theme events are removed again in Dispose. Calling the handler once applies the
            // current theme at construction, while order is still null.
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;


            ThemeAndMainColor_ThemeChanged(null, null);
        }

        void ThemeAndMainColor_MainColorChanged(object sender, StyleEventArgs e)
        {
        }

        /// <summary>
        /// A theme other than black or white changes no colours here. Once an order exists,
        /// InitControl is run again so the price controls pick up the new theme's colour codes.
        /// </summary>
        void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.labelControl1.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    this.lbPairM.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    this.lbPairC.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    this.labelControl2.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.lbValueDate.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    // This final assignment overrides the three colours set just above. Under the
                    // black theme only labelControl2 and lbValueDate keep a solid fill.
                    this.labelControl1.BackColor = this.lbPairM.BackColor = this.lbPairC.BackColor = Color.Transparent;
                    break;
                case "white":
                    this.labelControl1.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.lbPairM.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.lbPairC.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.labelControl2.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.lbValueDate.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    break;
                default:
                    break;
            }
            if (order != null && order.NoSides[0] != null)
            {
                InitControl(order.NoSides[0].Side);
            }
        }

        void MCSpotUI_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Must run before any price is drawn, because InitControl and RefreshPrice use SpotDps and
        /// the handlers use spotDps and PointToSpotDps. cal calls it first for that reason.
        /// </summary>
        private void getDps()
        {
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            // With SpotDps 4 this gives "{0:N4}", which string.Format turns into a group-separated
            // number with four decimals.
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
            Quotation = IYGPair.GetQuotation(order.Symbol);
        }

        #region IMakerPanel 成员

        public string SecurityType
        {
            get
            {
                return "FXSPOT/FXFWD";
            }
        }

        /// <summary>
        /// The setter's order of steps matters: initSummary reads the raw order, then cal loads the
        /// decimal counts and fills every control.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                order = value as FXCSpotOrder;
                initSummary();
                cal();
            }
        }

        /// <summary>
        /// Accepts any state whatever the flag.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        delegate void SimpleBool(bool flag);
        /// <summary>
        /// Calls from a non-UI thread are marshalled with a blocking Invoke, and the method
        /// re-enters itself on the UI thread.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool simple = new SimpleBool(SetEnable);
                this.Invoke(simple, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }

        public event ChangedStrDel ChangeTitle;

        public event ChangedStrDel ChangePrice;

        /// <summary>
        /// With no subscriber, neither the event fires nor currentTitle is updated.
        /// </summary>
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle.Invoke(str);
            }
        }

        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        /// <summary>
        /// Fetches a fresh spot price into the leg and redraws both price rows. It needs symbolList
        /// and the decimal counts set by an earlier InquiryOrder assignment.
        /// </summary>
        public void Lastest()
        {
            getNewSpot();
            InitPrice();
        }
        #endregion

        #region ========================= 方法 ==================
        /// <summary>
        /// 获取最新即期价
        /// </summary>
        private void getNewSpot()
        {
            // Instrument comes from the OfrGrpgId of the single symbolList entry matching the
            // order's symbol. Single throws when none or more than one entry matches. IsCache
            // false asks for a price that does not come from a cache.
            NoSideSpot noside = order.NoSides[0];
            decimal factor = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            PriceParas paras = new PriceParas()
            {
                Date = order.NoSides[0].SpotDate,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),   //MC从YgSymbolRt表的OfrgrpgID获取品种名称
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false
            };
            ExtOfrPrice price = IExtPrice.GetNewPrice(paras);
            if (price != null)
            {
                // Both the working spot and its MK copy get the same rounded value. The MK copy is
                // what initSummary reports as the market rate.
                noside.BidSpot = noside.MKBidSpot = setDps(price.Spot_Buy_Prc, SpotDps);
                noside.AskSpot = noside.MKAskSpot = setDps(price.Spot_Sell_Prc, SpotDps);
            }
            else
            {
                // With no price, all four spot fields become null, so InitPrice draws "0" in both
                // price rows.
                noside.BidSpot = noside.AskSpot = noside.MKBidSpot = noside.MKAskSpot = null;
            }
        }
        /// <summary>
        /// Rounds half away from zero. At 4 places, 6.12345 becomes 6.1235, where banker's rounding
        /// would give 6.1234.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            if (value == null)
                return null;
            return decimal.Round(value.Value, dps, MidpointRounding.AwayFromZero);
        }


        public void changeTitlePrice()
        {
            // Copies the edited control values into the leg before anything is derived, so the
            // title and amounts use what the maker entered.
            setOrder();
            decimal factor = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            NoSideSpot noSideSpot = order.NoSides[0];
            // Index 1 is the text after the first '@'. Titles from cal always end with "@" and a
            // formatted price, so the else branch normally runs and replaces that price.
            if (currentTitle.Split('@')[1] == "")
            {
                // Client price is spot plus margin over 10^PointToSpotDps. For example, bid 6.1234
                // with margin 25 and PointToSpotDps 4 gives 6.1234 + 25/10000 = 6.1259. When the
                // leg's Side is Sell, the ask values are used instead.
                currentTitle = currentTitle + (noSideSpot.Side != (int)FXOrderSide.Sell ? (noSideSpot.BidSpot + noSideSpot.BidVolumeMargin / factor).ToString() : (noSideSpot.AskSpot + noSideSpot.AskVolumeMargin / factor).ToString());
                order.Price = (noSideSpot.Side != (int)FXOrderSide.Sell ? (noSideSpot.BidSpot + noSideSpot.BidVolumeMargin / factor).ToString() : (noSideSpot.AskSpot + noSideSpot.AskVolumeMargin / factor).ToString());
            }
            else
            {
                currentTitle = currentTitle.Split('@')[0] + "@" + (noSideSpot.Side != (int)FXOrderSide.Sell ? (noSideSpot.BidSpot + noSideSpot.BidVolumeMargin / factor).ToString() : (noSideSpot.AskSpot + noSideSpot.AskVolumeMargin / factor).ToString());
                order.Price = (noSideSpot.Side != (int)FXOrderSide.Sell ? (noSideSpot.BidSpot + noSideSpot.BidVolumeMargin / factor).ToString() : (noSideSpot.AskSpot + noSideSpot.AskVolumeMargin / factor).ToString());
            }
            // A forward tenor deals at the all-in: the client spot plus the client's forward points
            // (fwdPoint, scaled by 10^FwdToAllinDps), so the title and the amounts below use it.
            if (noSideSpot.ValueDateTenor != "SPOT")
            {
                order.Price = (decimal.Parse(order.Price) + noSideSpot.fwdPoint / decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString())).ToString();
                currentTitle = currentTitle.Split('@')[0] + "@" + order.Price;
                // the ticket shows and deals its side's all-in: AskPrice for side 1, else BidPrice
                if (noSideSpot.Side == 1)
                    noSideSpot.AskPrice = decimal.Parse(order.Price);
                else
                    noSideSpot.BidPrice = decimal.Parse(order.Price);
            }
            string dps = "{0:N2}";
            // DealCCY "1" means Amount1 is dealt and Amount2 is derived, rounded to 2 places. For
            // example, Amount1 1,000,000 at price 6.1259 with Quotation 1 gives Amount2
            // 6,125,900.00.
            if (noSideSpot.DealCCY == "1")
                noSideSpot.Amount2 = decimal.Parse(string.Format(dps, noSideSpot.Amount1 * decimal.Parse(order.Price) / Quotation));
            else
            {
                // A missing or zero price leaves Amount1 as it is, which avoids dividing by zero
                // below.
                if (string.IsNullOrEmpty(order.Price) || decimal.Parse(order.Price) == 0)
                {
                }
                else
                {
                    // Inverse of the branch above: Amount2 / price * Quotation, formatted to 2
                    // places and parsed back.
                    noSideSpot.Amount1 = decimal.Parse(string.Format(dps, noSideSpot.Amount2 / decimal.Parse(order.Price) * Quotation));
                }

            }

            changeTitle(currentTitle);
        }



        public int OrderHeight
        {
            get
            {
                return orderHeight;
            }

            set
            {
                orderHeight = value;
            }
        }

        public int OrderWidth
        {
            get
            {
                return orderWidth;
            }

            set
            {
                orderWidth = value;
            }
        }

        /// <summary>
        /// Any exception while building the rows is logged and swallowed. _dealSummary then holds
        /// the rows added before the failure.
        /// </summary>
        private void initSummary()
        {                                 
            try
            {
                string ValueDate = order.NoSides[0].ValueDate; 
                // The two language branches add the same rows in the same order; only the labels
                // and the buy/sell words differ.
                _dealSummary = new List<SummaryRow>();

                if (m_language == 0)
                {                 
                    _dealSummary.Add(new SummaryRow("客户:", this.InquiryOrder.TakerID));
                    _dealSummary.Add(new SummaryRow("客户组:", this.InquiryOrder.TakerGroup));
                    _dealSummary.Add(new SummaryRow("客户类型:", this.IFXCDealBLLService.IsYmClients(order.TakerID) == true ? "个人客户" : "机构客户"));
                    _dealSummary.Add(new SummaryRow("交易员:", LocalEnv.UserInfo.UserName));
                    _dealSummary.Add(new SummaryRow("交易员所在组:", LocalEnv.UserInfo.GroupName));
                    _dealSummary.Add(new SummaryRow("", ""));
                    _dealSummary.Add(new SummaryRow("交易类型:", "FXSPOT"));
                    _dealSummary.Add(new SummaryRow("货币对:", order.Symbol));
                    // Date strings are expected as yyyyMMdd; the two Inserts turn YYYYMMDD into
                    // YYYY/MM/DD. A price that is empty shows as "NA".
                    _dealSummary.Add(new SummaryRow("描述:", string.Format("{0} {1} {2} VS {3} {4}({5}) @{6}", order.NoSides[0].Side == 2 ? "我方买" : "我方卖",
                        order.NoSides[0].Amount1.ToString("N2"), order.Symbol.Split('/')[0], order.Symbol.Split('/')[1],
                        order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/"), order.NoSides[0].ValueDateTenor, string.IsNullOrEmpty(order.Price) ? "NA" : order.Price)));
                    _dealSummary.Add(new SummaryRow("交易货币:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                    // The sign follows order.Side. When it is 2, Amount1 is positive and Amount2
                    // negative, for example "1,000,000.00/-6,125,900.00". Otherwise the signs
                    // swap.
                    _dealSummary.Add(new SummaryRow("交易量:", (order.Side == 2 ? order.NoSides[0].Amount1.ToString("N2") + "/" + (-1 * order.NoSides[0].Amount2).ToString("N2") : (-1 * order.NoSides[0].Amount1).ToString("N2") + "/" + order.NoSides[0].Amount2.ToString("N2"))));
                    _dealSummary.Add(new SummaryRow("产品分组:", this.IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                    _dealSummary.Add(new SummaryRow("即期起息日:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                    // The market spot side is chosen by order.Side, while the client rate row
                    // always shows spotRate as set by setOrder.
                    _dealSummary.Add(new SummaryRow("即期价:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                    _dealSummary.Add(new SummaryRow("即期点差:", order.Side == 2 ? order.NoSides[0].MKBidVolumeMargin.ToString() : order.NoSides[0].MKAskVolumeMargin.ToString()));
                    _dealSummary.Add(new SummaryRow("客户即期全价:", ConvertToString(order.NoSides[0].spotRate)));
                }
                else
                {                  
                    _dealSummary.Add(new SummaryRow("Client:", this.InquiryOrder.TakerID));
                    _dealSummary.Add(new SummaryRow("Client Group:", this.InquiryOrder.TakerGroup));
                    _dealSummary.Add(new SummaryRow("Client Type:", this.IFXCDealBLLService.IsYmClients(order.TakerID) == true ? "个人客户" : "机构客户"));
                    _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
                    _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
                    _dealSummary.Add(new SummaryRow("", ""));
                    _dealSummary.Add(new SummaryRow("Type:", "FXSPOT"));
                    _dealSummary.Add(new SummaryRow("Symbol:", order.Symbol));
                    _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2} VS {3} {4}({5}) @{6}", order.NoSides[0].Side == 2 ? "Buy" : "Sell",
                        order.NoSides[0].Amount1.ToString("N2"), order.Symbol.Split('/')[0], order.Symbol.Split('/')[1],
                        order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/"), order.NoSides[0].ValueDateTenor, string.IsNullOrEmpty(order.Price) ? "NA" : order.Price)));
                    _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                    _dealSummary.Add(new SummaryRow("Deal Amount:", (order.Side == 2 ? order.NoSides[0].Amount1.ToString("N2") + "/" + (-1 * order.NoSides[0].Amount2).ToString("N2") : (-1 * order.NoSides[0].Amount1).ToString("N2") + "/" + order.NoSides[0].Amount2.ToString("N2"))));
                    _dealSummary.Add(new SummaryRow("Instrument:", this.IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                    _dealSummary.Add(new SummaryRow("Spot Date:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("Spot Rate:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                    _dealSummary.Add(new SummaryRow("Spot Spread:", order.Side == 2 ? order.NoSides[0].MKBidVolumeMargin.ToString() : order.NoSides[0].MKAskVolumeMargin.ToString()));
                    _dealSummary.Add(new SummaryRow("Client Spot Rate:", ConvertToString(order.NoSides[0].spotRate)));
                }
            }
            catch (Exception MyEx)
            {
                LogHelper.Error(MyEx);
            }
        }


        /// <summary>
        /// Null shows as "NA", matching the empty-price text in the description row.
        /// </summary>
        private string ConvertToString(decimal? value)
        {
            if (value == null)
                return "NA";
            else
                return value.Value.ToString();
        }

        /// <summary>
        /// 计算显示
        /// </summary>
        private void cal()
        {
            // Decimal counts are loaded first because the title, labels, prices and control styles
            // below depend on them. The symbol list is loaded last, and its failure is only
            // logged.
            getDps();
            NoSideSpot noSideSpot = order.NoSides[0];
            if (m_language == 0)
            {
                // Placeholders 2 and 1 are swapped, so the amount comes before the base currency.
                // The result reads like "Bank Buy 1000000 USD vs CNY YYYY/MM/DD(SPOT) @6.1259".
                // order.Price must parse as a decimal and is shown to 4 places.
                changeTitle(string.Format("{0} {2} {1} vs {3} {4}({5}) @{6}", noSideSpot.Side == (int)FXOrderSide.Sell ? "银行卖" : "银行买", order.Symbol.Split('/')[0], noSideSpot.Amount1.ToString(),
                    order.Symbol.Split('/')[1], DateTime.ParseExact(noSideSpot.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo), noSideSpot.ValueDateTenor, decimal.Parse(order.Price).ToString("N" + 4)));
            }
            else
            {
                changeTitle(string.Format("Bank {0} {2} {1} vs {3} {4}({5}) @{6}", noSideSpot.Side == (int)FXOrderSide.Sell ? "Sell" : "Buy", order.Symbol.Split('/')[0], noSideSpot.Amount1.ToString(),
                    order.Symbol.Split('/')[1], DateTime.ParseExact(noSideSpot.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo), noSideSpot.ValueDateTenor, decimal.Parse(order.Price).ToString("N" + 4)));
            }
            InitLable();
            InitPrice();
            InitControl(noSideSpot.Side);
            try
            {
                if (!string.IsNullOrEmpty(noSideSpot.SymbolID))
                {
                    getSymbolList(decimal.Parse(noSideSpot.SymbolID));
                }
            }
            catch (Exception MyEx)
            {
                LogHelper.Error(MyEx);
            }
        }

        /// <summary>
        /// Resolves the leg's symbol, then replaces symbolList with every symbol in that symbol's
        /// group.
        /// </summary>
        private void getSymbolList(decimal symbolId)
        {
            var symbol = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbol.SymbolGroupId);
        }

        delegate void Simple();
        /// <summary>
        /// Marshals to the UI thread like SetEnable. In English the pair labels are built from the
        /// symbol with '/' replaced by '.'.
        /// </summary>
        private void InitLable()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(InitLable);
                this.Invoke(simple);
            }
            else
            {

                if (m_language == 0)
                {
                    this.lbPairM.Text = "基准价格/点差";
                    this.lbPairC.Text = "客户价格/点差";
                }
                else
                {
                    this.lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                    this.lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";

                }


                this.lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
        }

        delegate void SimpleControl(int a);
        /// <summary>
        /// Runs on the UI thread. It gives all four price controls SpotDps decimals, and under the
        /// black or white theme it enables editing only on priceControl4 and marginControl2.
        /// </summary>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl simple = new SimpleControl(InitControl);
                this.Invoke(simple, a);
            }
            else
            {
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;

                // In the black branch, the later assignments to priceControl2 and priceControl4
                // replace the colour codes set just above.
                switch (ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        priceControl1.Color = "51";
                        priceControl2.Color = "L";
                        priceControl3.Color = "51";
                        priceControl4.Color = "L";
                        priceControl4.EditEnable = true;
                        marginControl1.Color = "B";
                        marginControl2.Color = "B";
                        marginControl2.EditEnable = true;

                        priceControl2.Color = "d";
                        priceControl4.Color = "D";
                        break;
                    case "white":
                        priceControl1.Color = "G";
                        priceControl2.Color = "Y";
                        priceControl3.Color = "G";
                        priceControl4.Color = "C";
                        priceControl4.EditEnable = true;
                        marginControl1.Color = "G";
                        marginControl2.Color = "C";
                        marginControl2.EditEnable = true;
                        break;
                    default:
                        break;
                }
            }
        }

        delegate void SimplePrice();
        /// <summary>
        /// 更新价格
        /// </summary>
        private void InitPrice()
        {
            // Side 2 draws the bid values, any other side the ask values. Each automated write is
            // wrapped in a flag so the change handlers do not recompute from stale control values.
            if (this.InvokeRequired)
            {
                SimplePrice simple = new SimplePrice(InitPrice);
                this.Invoke(simple);
            }
            else
            {
                NoSideSpot noSideSpot = order.NoSides[0];
                // With PointToSpotDps 4 this is 10000; the margin is divided by it to get a price
                // offset.
                decimal PointFactor = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());                                
                if (noSideSpot.Side == 2)
                {
                    // While this flag is set, priceControl2_PriceChanged returns early. Otherwise
                    // it would rebuild priceControl4 from the old margin before the new one is
                    // written below.
                    isPriceControl12 = true;

                    if (noSideSpot.BidSpot != null)
                        RefreshPrice(priceControl2, noSideSpot.BidSpot.ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl2, "0", SpotDps);

                    isPriceControl12 = false;
                    if (noSideSpot.BidSpot != null)
                        RefreshPrice(priceControl4, (noSideSpot.BidSpot + noSideSpot.BidVolumeMargin / PointFactor).ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl4, "0", SpotDps);

                    // Set around the margin write so marginControl2_ValueChanged skips its
                    // recompute of priceControl4, which was already drawn from the same values.
                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", noSideSpot.BidVolumeMargin);
                    isMargin2Changed = false;
                }
                else
                {
                    isPriceControl12 = true;
                    if (noSideSpot.AskSpot != null)
                        RefreshPrice(priceControl2, noSideSpot.AskSpot.ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl2, "0", SpotDps);

                    isPriceControl12 = false;
                    if (noSideSpot.AskSpot != null)
                        RefreshPrice(priceControl4, (noSideSpot.AskSpot + noSideSpot.AskVolumeMargin / PointFactor).ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl4, "0", SpotDps);

                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", noSideSpot.AskVolumeMargin);
                    isMargin2Changed = false;
                }
            }
        }

        delegate void SimpleDps(PriceControl1 obj, string str1, int a);
        /// <summary>
        /// Splits a price into a big part (Value1) and a small part (Value2) for display; PriceMask
        /// describes the big part. The split is made on '.', after formatting with the current
        /// culture's N format.
        /// </summary>
        private void RefreshPrice(PriceControl1 priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps simple = new SimpleDps(RefreshPrice);
                this.Invoke(simple, priceControl, price, dps);
            }
            else
            {
                price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
                priceControl.Price = price;

                // Below 2 decimals there is no tail to split off. For example, dps 0 turns
                // "1234.4" into "1,234", all of it in Value1.
                if (dps < 2)
                {
                    priceControl.PriceMask = "N0";
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0];
                        priceControl.Value2 = price.Split('.')[1];
                    }
                    else
                    {
                        priceControl.Value1 = price;
                    }
                }
                else
                {
                    priceControl.PriceMask = "f" + (dps - 2).ToString();
                    if (price.Contains("."))
                    {
                        // Value1 keeps dps-2 decimals and Value2 gets the rest. With dps 4,
                        // "6.1259" gives Value1 "6.12", and removing that leaves Value2 "59". An
                        // empty remainder shows as "00".
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0,dps-2);
                        string value2 = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(value2))
                        {
                            priceControl.Value2 = value2;
                        }else
                        {
                            priceControl.Value2 = "00";
                        }
                    }
                    else
                    {
                        priceControl.Value1 = price;
                        priceControl.Value2 = "00";
                    }
                }
            }
        }

        /// <summary>
        /// Keeps priceControl3 equal to priceControl1 plus marginControl1 points, using the same
        /// factor as InitPrice.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (isPriceControl12) return;
            decimal factor = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(this.marginControl1.Value) / factor), SpotDps);
        }

        /// <summary>
        /// Same rule for the other row: priceControl4 = priceControl2 + marginControl2 /
        /// 10^PointToSpotDps. It is skipped while InitPrice is writing priceControl2.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (isPriceControl12) return;
            decimal factor = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(this.marginControl2.Value) / factor), SpotDps);
        }

        /// <summary>
        /// When the client price is edited directly, the margin is derived back from it.
        /// isPrice3Changed stops marginControl1_ValueChanged from recomputing the price just
        /// entered.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal factor = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                // For example, 6.1259 - 6.1234 = 0.0025, and times 10000 that is 25 points, shown
                // as "25" by N0.
                decimal valueDiff = (decimal.Parse(obj) - decimal.Parse(this.priceControl1.Price)) * factor;
                marginControl1.Value = string.Format("{0:N0}", valueDiff);
                isPrice3Changed = false;
            }
        }

        /// <summary>
        /// Reverse path for the edited client price: marginControl2 = (priceControl4 -
        /// priceControl2) * 10^PointToSpotDps, guarded by isPrice4Changed. It returns early while
        /// the margin handler is the one updating priceControl4.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal factor = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                decimal valueDiff = (decimal.Parse(obj) - decimal.Parse(this.priceControl2.Price)) * factor;
                this.marginControl2.Value = string.Format("{0:N0}", valueDiff);
                isPrice4Changed = false;
            }
        }

        /// <summary>
        /// A margin edit rebuilds priceControl3 from priceControl1. isMargin1Changed stops
        /// priceControl3_PriceChanged from deriving the margin again.
        /// </summary>
        private void marginControl1_ValueChanged(string obj)
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal factor = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(this.priceControl1.Price) + decimal.Parse(obj) / factor), SpotDps);
                isMargin1Changed = false;
            }
        }

        /// <summary>
        /// A margin edit rebuilds priceControl4 from priceControl2. isMargin2Changed stops
        /// priceControl4_PriceChanged from writing the margin back.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal factor = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(this.priceControl2.Price) + decimal.Parse(temp) / factor), SpotDps);
                isMargin2Changed = false;

            }
        }

        //priceControl3 发生变化
        bool isPrice3Changed = false;
        //priceControl4 发生变化
        bool isPrice4Changed = false;
        //marginControl1 发生变化
        bool isMargin1Changed = false;
        //marginControl2 发生变化
        bool isMargin2Changed = false;
        //两个PriceControl1 发生变化
        bool isPriceControl12 = false;

        /// <summary>
        /// Reads the displayed strings back with decimal.Parse, so each control must hold a
        /// parseable number. A Sell leg fills the ask fields and any other side fills the bid
        /// fields; spotRate gets the client price either way.
        /// </summary>
        private void setOrder()
        {
            NoSideSpot noSideSpot = order.NoSides[0];
            if (noSideSpot.Side == (int)FXOrderSide.Sell)
            {
                noSideSpot.AskSpot = decimal.Parse(this.priceControl2.Price);
                noSideSpot.AskVolumeMargin = decimal.Parse(this.marginControl2.Value);
                noSideSpot.spotRate = decimal.Parse(this.priceControl4.Price);
            }
            else
            {
                noSideSpot.BidSpot = decimal.Parse(this.priceControl2.Price);
                noSideSpot.BidVolumeMargin = decimal.Parse(this.marginControl2.Value);
                noSideSpot.spotRate = decimal.Parse(this.priceControl4.Price);
            }

        }
        #endregion

        /// <summary>
        /// Removes the theme subscriptions made in the constructor, so theme changes no longer call
        /// into this control after it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
                ThemeAndMainColor.MainColorChanged -= ThemeAndMainColor_MainColorChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column grid. The left column holds the title label, "SPOT" and the value
        /// date. The middle column holds the market price row (priceControl2, with priceControl1
        /// and marginControl1 in 0% columns). The right column holds the client row (priceControl3,
        /// priceControl4, marginControl2). Each price and margin control's change event is wired to
        /// its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblyMspot = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lbValueDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbPairM = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.marginControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lbPairC = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.priceControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.marginControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.tblyMspot.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblyMspot
            // 
            this.tblyMspot.ColumnCount = 3;
            this.tblyMspot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.99963F));
            this.tblyMspot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.99973F));
            this.tblyMspot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.00064F));
            this.tblyMspot.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tblyMspot.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tblyMspot.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tblyMspot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyMspot.Location = new System.Drawing.Point(0, 0);
            this.tblyMspot.Margin = new System.Windows.Forms.Padding(0);
            this.tblyMspot.Name = "tblyMspot";
            this.tblyMspot.RowCount = 3;
            this.tblyMspot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblyMspot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblyMspot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyMspot.Size = new System.Drawing.Size(577, 73);
            this.tblyMspot.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(201, 70);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Default;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(201, 35);
            this.labelControl1.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.lbValueDate, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 35);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(201, 35);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // lbValueDate
            // 
            this.lbValueDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDate.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbValueDate.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbValueDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbValueDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbValueDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Default;
            this.lbValueDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.lbValueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDate.Location = new System.Drawing.Point(100, 0);
            this.lbValueDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbValueDate.Name = "lbValueDate";
            this.lbValueDate.Size = new System.Drawing.Size(101, 35);
            this.lbValueDate.TabIndex = 1;
            this.lbValueDate.Text = "2013/10/14";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Default;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(100, 35);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "SPOT";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lbPairM, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(201, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(144, 70);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // lbPairM
            // 
            this.lbPairM.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairM.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairM.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbPairM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbPairM.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Default;
            this.lbPairM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairM.Location = new System.Drawing.Point(0, 0);
            this.lbPairM.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairM.Name = "lbPairM";
            this.lbPairM.Size = new System.Drawing.Size(144, 35);
            this.lbPairM.TabIndex = 1;
            this.lbPairM.Text = "USD.CNY-Market";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel5.Controls.Add(this.priceControl2, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.priceControl1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.marginControl1, 2, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 35);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(144, 35);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // priceControl2
            // 
            this.priceControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl2.Color = null;
            this.priceControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl2.Dps = 0;
            this.priceControl2.EditEnable = false;
            this.priceControl2.Editing1 = false;
            this.priceControl2.Editing2 = false;
            this.priceControl2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl2.IsNear = true;
            this.priceControl2.Location = new System.Drawing.Point(0, 0);
            this.priceControl2.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Size = new System.Drawing.Size(144, 35);
            this.priceControl2.TabIndex = 4;
            this.priceControl2.Value1 = "0.00";
            this.priceControl2.Value2 = "00";
            this.priceControl2.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(this.priceControl2_PriceChanged);
            // 
            // priceControl1
            // 
            this.priceControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl1.Color = "G";
            this.priceControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl1.Dps = 0;
            this.priceControl1.EditEnable = false;
            this.priceControl1.Editing1 = false;
            this.priceControl1.Editing2 = false;
            this.priceControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl1.IsNear = false;
            this.priceControl1.Location = new System.Drawing.Point(0, 0);
            this.priceControl1.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl1.Name = "priceControl1";
            this.priceControl1.Price = null;
            this.priceControl1.PriceMask = null;
            this.priceControl1.Size = new System.Drawing.Size(1, 35);
            this.priceControl1.TabIndex = 3;
            this.priceControl1.Value1 = "0.00";
            this.priceControl1.Value2 = "00";
            this.priceControl1.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(this.priceControl1_PriceChanged);
            // 
            // marginControl1
            // 
            this.marginControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl1.Color = "G";
            this.marginControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl1.EditEnable = false;
            this.marginControl1.Editing = false;
            this.marginControl1.IsNear = false;
            this.marginControl1.Location = new System.Drawing.Point(144, 0);
            this.marginControl1.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl1.MarginValue = null;
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Size = new System.Drawing.Size(1, 35);
            this.marginControl1.TabIndex = 5;
            this.marginControl1.Value = "0";
            this.marginControl1.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(this.marginControl1_ValueChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lbPairC, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(345, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(232, 70);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // lbPairC
            // 
            this.lbPairC.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairC.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairC.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.lbPairC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbPairC.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Default;
            this.lbPairC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairC.Location = new System.Drawing.Point(0, 0);
            this.lbPairC.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairC.Name = "lbPairC";
            this.lbPairC.Size = new System.Drawing.Size(232, 35);
            this.lbPairC.TabIndex = 2;
            this.lbPairC.Text = "USD.CNY-Client";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.tableLayoutPanel6.Controls.Add(this.priceControl4, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl3, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.marginControl2, 2, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 35);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(232, 35);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // priceControl4
            // 
            this.priceControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl4.Color = null;
            this.priceControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl4.Dps = 0;
            this.priceControl4.EditEnable = false;
            this.priceControl4.Editing1 = false;
            this.priceControl4.Editing2 = false;
            this.priceControl4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl4.IsNear = true;
            this.priceControl4.Location = new System.Drawing.Point(0, 0);
            this.priceControl4.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Size = new System.Drawing.Size(145, 35);
            this.priceControl4.TabIndex = 5;
            this.priceControl4.Value1 = "0.00";
            this.priceControl4.Value2 = "00";
            this.priceControl4.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(this.priceControl4_PriceChanged);
            // 
            // priceControl3
            // 
            this.priceControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl3.Color = "G";
            this.priceControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl3.Dps = 0;
            this.priceControl3.EditEnable = false;
            this.priceControl3.Editing1 = false;
            this.priceControl3.Editing2 = false;
            this.priceControl3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl3.IsNear = false;
            this.priceControl3.Location = new System.Drawing.Point(0, 0);
            this.priceControl3.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl3.Name = "priceControl3";
            this.priceControl3.Price = null;
            this.priceControl3.PriceMask = null;
            this.priceControl3.Size = new System.Drawing.Size(1, 35);
            this.priceControl3.TabIndex = 4;
            this.priceControl3.Value1 = "0.00";
            this.priceControl3.Value2 = "00";
            this.priceControl3.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(this.priceControl3_PriceChanged);
            // 
            // marginControl2
            // 
            this.marginControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl2.Color = null;
            this.marginControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl2.EditEnable = false;
            this.marginControl2.Editing = false;
            this.marginControl2.IsNear = true;
            this.marginControl2.Location = new System.Drawing.Point(145, 0);
            this.marginControl2.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Size = new System.Drawing.Size(87, 35);
            this.marginControl2.TabIndex = 6;
            this.marginControl2.Value = "0";
            this.marginControl2.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(this.marginControl2_ValueChanged);
            // 
            // MCSpotUI1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMspot);
            this.Name = "MCSpotUI1";
            this.Size = new System.Drawing.Size(577, 73);
            this.tblyMspot.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tblyMspot;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl lbValueDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lbPairM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        /// <summary>
        /// priceControl1, priceControl2 and marginControl1 sit in the market row. priceControl3,
        /// priceControl4 and marginControl2 sit in the client row, where priceControl4 and
        /// marginControl2 are the editable pair.
        /// </summary>
        private DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl2;
        private DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl1;
        private DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lbPairC;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl4;
        private DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl3;
        private DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl2;
    }
}
