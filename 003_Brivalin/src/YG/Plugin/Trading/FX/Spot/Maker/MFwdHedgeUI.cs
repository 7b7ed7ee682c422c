/*
 * Runs a maker panel for a forward hedge order: market, client and all-in quote controls that
 * recompute each other as a trader edits them, a loss figure, and a deal summary. Setting
 * InquiryOrder calls initSummary, cal and LoadData in that order, and cal loads decimal places,
 * tenor value dates and the earlier position's price into fields that the handlers share. Client
 * values are kept equal to market values plus a margin or spread. The edited all-in rate, offset
 * point and price are written into the shared order. Paired Changed flags stop two controls
 * rewriting each other, and initFlag mutes handlers during loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.Price;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.Common;
using Ats.Model.YG;
using DevExpress.XtraEditors;
using Brivalin.Common.Calender;
using Brivalin.Common.YG.BaseData;
using System.Globalization;
using Ats.Model.Pricing;
using Ats.Foundation.Utils;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Quariro.Utils.UI.Inputbox;
namespace Brivalin.YG.Plugin.Trading.FX.Spot.Maker
{
    /// <summary>
    /// Every read of order assumes a FXCSpotOrder with at least one entry in NoSides, and every
    /// method here works only on NoSides[0].
    /// </summary>
    public class MFwdHedgeUI : XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// These services are assigned from outside and read without null checks: IYGPair by getDps
        /// and setPL, IYGTerm and ICalender by setValueDateDic, IYGSymbolRtCache by getSymbolList,
        /// and IExtPrice by the quote fetches. The ones cal uses must be set before InquiryOrder is
        /// assigned.
        /// </summary>
        public IExtPrice IExtPrice { get; set; }
        public ICalender ICalender { get; set; }
        public IYGTerm IYGTerm { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        /// <summary>
        /// initSummary reads both this field and the property, and cal reads the field; both give
        /// the same instance, which supplies the client type, the instrument group name and the
        /// earlier position.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;
        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }
        /// <summary>
        /// Symbols in the same group as the order's symbol, filled by getSymbolList. The quote
        /// requests pick the order's symbol out of it with Single, which throws unless exactly one
        /// entry matches.
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        /// <summary>
        /// Term list reloaded by setValueDateDic; the quote requests map a tenor short name to its
        /// TrmCd through it.
        /// </summary>
        private List<YgTerm> yt = new List<YgTerm>();
        /// <summary>
        /// Maps a tenor short name, SPOT always included, to its value date as yyyy/MM/dd. It is
        /// rebuilt for each order, searched by value in LoadData to name the earlier deal's tenor,
        /// and read by key in getSpot and getOffsetPrice.
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        private DealSummaryUI summaryUI = new DealSummaryUI();
        /// <summary>
        /// Position detail of the earlier deal that this hedge offsets, loaded in cal from the
        /// order's FatherExecId; LoadData and lastpx both depend on it, so cal has to run before
        /// LoadData.
        /// </summary>
        YgPositiondetailView po = null;
        /// <summary>
        /// Trade date and value date (both yyyyMMdd) and tenor of the earlier deal, copied from po
        /// by LoadData; getOffsetPrice uses them to date a Broken tenor.
        /// </summary>
        private string lastTradeDate = "";
        private string lastValueDate = "";
        private string lastTenor;
        /// <summary>
        /// Price of the earlier deal, 0 when po has none. Every offset check compares it with an
        /// offset all-in rate, and setPL measures the loss against it.
        /// </summary>
        private decimal lastpx = 0;
        private bool first = true;
        /// <summary>
        /// True only while InitPrice writes the market-side controls. The handlers that derive
        /// client values return early, so the client controls are then filled straight from the
        /// order.
        /// </summary>
        private bool initFlag = false;       
        /// <summary>
        /// Each flag is set while its handler writes into the paired control, so the handler of the
        /// control being written can see where the change came from and not write back. The pairs
        /// are 1 and 3 feeding 4, 2 and 6 feeding 5, 7 and 9 feeding 10, and 8 and 12 feeding 11.
        /// </summary>
        private bool ispoint1Changed = false;
        private bool ispoint2Changed = false;
        private bool ispoint3Changed = false;
        private bool ispoint4Changed = false;
        private bool ispoint5Changed = false;
        private bool ispoint6Changed = false;
        private bool ispoint7Changed = false;
        private bool ispoint8Changed = false;
        private bool ispoint9Changed = false;
        private bool ispoint10Changed = false;
        private bool ispoint11Changed = false;
        private bool ispoint12Changed = false;
        /// <summary>
        /// Same guard for the spot rows: priceControl3 and marginControl1 update each other, and so
        /// do priceControl4 and marginControl2.
        /// </summary>
        private bool isPrice1Changed = false;
        private bool isPrice2Changed = false;
        private bool isPrice3Changed = false;
        private bool isPrice4Changed = false;
        private bool isMargin1Changed = false;
        private bool isMargin2Changed = false;
        private FXCSpotOrder order = null;
        /// <summary>
        /// Decimal settings per pair, reloaded by getDps. SpotDps sets how many places spot prices
        /// show, and FwdPointDps sets the rounding of offset points. FwdToAllinDps and
        /// PointToSpotDps are exponents: points are divided by 10 to that power before being added
        /// to a rate, e.g. 4 turns 13.71 points into 0.001371.
        /// </summary>
        private int SpotDps = 2;
        private int FwdPointDps = 0;
        private int FwdToAllinDps = 0;
        private int PointToSpotDps = 0;
        /// <summary>
        /// Unit divisor used in changeTitlePrice, where the counter amount is Amount1 × price ÷
        /// Quotation.
        /// </summary>
        private int Quotation = 0;
        /// <summary>
        /// Composite format strings built from the counts above, e.g. SpotDps 4 gives "{0:N4}".
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        
        /// <summary>
        /// Rows built by initSummary each time an order is set; DealSummary returns this list,
        /// which is null until the first order arrives.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;

        #region 构造函数
        /// <summary>
        /// Subscribes each price, margin and point control to its recalculation handler and defers
        /// adding the summary panel to Load. The header and date labels get one background colour,
        /// which overrides the designer's colour.
        /// </summary>
        public MFwdHedgeUI()
        {
            InitializeComponent();
            priceControl1.PriceChanged += new PriceControl.PriceChangedDel(priceControl1_PriceChanged);
            priceControl2.PriceChanged += new PriceControl.PriceChangedDel(priceControl2_PriceChanged);
            priceControl3.PriceChanged += new PriceControl.PriceChangedDel(priceControl3_PriceChanged);
            priceControl4.PriceChanged += new PriceControl.PriceChangedDel(priceControl4_PriceChanged);
            marginControl1.ValueChanged += new MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            marginControl2.ValueChanged += new MarginControl.ValueChangedDel(marginControl2_ValueChanged);
            pointControl1.ValueChanged += new PointControl.ValueChangedDel(pointControl1_ValueChanged);
            pointControl2.ValueChanged += new PointControl.ValueChangedDel(pointControl2_ValueChanged);
            pointControl3.ValueChanged += new PointControl.ValueChangedDel(pointControl3_ValueChanged);
            pointControl4.ValueChanged += new PointControl.ValueChangedDel(pointControl4_ValueChanged);
            pointControl5.ValueChanged += new PointControl.ValueChangedDel(pointControl5_ValueChanged);
            pointControl6.ValueChanged += new PointControl.ValueChangedDel(pointControl6_ValueChanged);
            pointControl7.ValueChanged += new PointControl.ValueChangedDel(pointControl7_ValueChanged);
            pointControl8.ValueChanged += new PointControl.ValueChangedDel(pointControl8_ValueChanged);
            pointControl9.ValueChanged += new PointControl.ValueChangedDel(pointControl9_ValueChanged);
            pointControl10.ValueChanged += new PointControl.ValueChangedDel(pointControl10_ValueChanged);
            pointControl11.ValueChanged += new PointControl.ValueChangedDel(pointControl11_ValueChanged);
            pointControl12.ValueChanged += new PointControl.ValueChangedDel(pointControl12_ValueChanged);
            this.Load += new System.EventHandler(MFwdHedgeUI_Load);

            this.labelControl1.BackColor = Color.FromArgb(69, 189, 108);
            this.lbPairM.BackColor = Color.FromArgb(69, 189, 108);
            this.lbPairC.BackColor = Color.FromArgb(69, 189, 108);
            this.labelControl2.BackColor = Color.FromArgb(69, 189, 108);
            this.lbSpotDate.BackColor = Color.FromArgb(69, 189, 108);
            this.lbSettlType.BackColor = Color.FromArgb(69, 189, 108);
            this.lbValueDate.BackColor = Color.FromArgb(69, 189, 108);
            this.lbPairA.BackColor = Color.FromArgb(69, 189, 108);
            this.lbSettlTypeLast.BackColor = Color.FromArgb(69, 189, 108);
            this.lbValueDateLast.BackColor = Color.FromArgb(69, 189, 108);
            this.labelControl7.BackColor = Color.FromArgb(69, 189, 108);
            this.labelControl8.BackColor = Color.FromArgb(69, 189, 108);
        }
        #endregion

        #region 获取值
        /// <summary>
        /// Needs order.Symbol, so cal calls it first; InitPrice and every handler divide by powers
        /// built from these counts. For example, a forward-to-all-in setting of 4 makes the divisor
        /// 10000 wherever points meet an all-in rate.
        /// </summary>
        private void getDps()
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
        /// Places the summary panel in the top grid row, where LoadData later fills it through
        /// SetDeal1 and SetDeal.
        /// </summary>
        private void MFwdHedgeUI_Load(object sender, EventArgs e)
        {
            tableLayoutPanel9.Controls.Add(summaryUI);
        }
        #endregion

        #region 自动处理功能
        #region 点值
        /// <summary>
        /// Market bid points changed: client bid points in pointControl4 become these points plus
        /// the bid spread in pointControl3, e.g. 13.71 + (−5) = 8.71. If RefreshPoint makes
        /// pointControl4 raise its event, the flag stops that handler from recomputing the spread.
        /// </summary>
        private void pointControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;
            // The spread is read from PointValue when set, else from Value, because the designer
            // leaves PointValue null until RefreshPoint first writes it.
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue != null ?pointControl3.PointValue : pointControl3.Value)).ToString());
            ispoint1Changed = false;
        }

        /// <summary>
        /// Ask counterpart: client ask points in pointControl5 = market ask points + ask spread in
        /// pointControl6.
        /// </summary>
        private void pointControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value)).ToString());
            ispoint2Changed = false;
        }

        /// <summary>
        /// Bid spread edited: client bid points are rebuilt as spread plus market bid points and
        /// the bid all-in follows. Nothing happens while pointControl4 is the source, which breaks
        /// the loop between the two.
        /// </summary>
        private void pointControl3_ValueChanged(string temp)
        {
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;
                RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint3Changed = false;
            }

        }

        /// <summary>
        /// Client bid points edited. Unless pointControl1 or pointControl3 caused the change, the
        /// spread becomes client minus market points and the bid all-in is refreshed. For
        /// order.Side 2 the bid is then checked against the earlier deal.
        /// </summary>
        private void pointControl4_ValueChanged(string temp)
        {
            if(initFlag)
                return;
            if (!ispoint3Changed && !ispoint1Changed)
            {
                ispoint4Changed = true;
                RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }

            // The gap is lastpx minus the ask offset all-in, and only a positive gap lowers the
            // bid. Example with FwdToAllinDps 4: lastpx 6.1500 and lbAskAllInLast 6.1450 give
            // 0.0050, so lbBidAllIn 6.1313 becomes 6.1263, and points 13.71 become 13.71 − 50 =
            // −36.29 in pointControl16.
            if (order.Side == 2)
            {
                // Parsing the text of the double turns 10^FwdToAllinDps into an exact decimal
                // divisor, e.g. 4 gives 10000.
                decimal allToSpotDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

                decimal spotAllInrate = lastpx - decimal.Parse(lbAskAllInLast.Text);

                decimal newAllInRate = 0;
                if (spotAllInrate > 0)
                {
                    newAllInRate = decimal.Parse(lbBidAllIn.Text) - spotAllInrate;
                    RefreshPoint(pointControl16, (decimal.Parse(temp) - spotAllInrate * allToSpotDps).ToString());
                    labelControl4.Text = newAllInRate.ToString();
                    // OffsetPoint is rounded half away from zero to FwdPointDps places, e.g.
                    // −36.285 at two places gives −36.29. pointControl16 receives the unrounded
                    // value, which RefreshPoint trims to six places.
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - spotAllInrate * allToSpotDps, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = newAllInRate;
                    order.Price = newAllInRate.ToString();

                }
                else
                {
                    // With no positive gap the client bid stands: the order's price and offset
                    // point take the current bid all-in and bid points, and BidAllIn keeps its
                    // earlier value.
                    newAllInRate = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, (decimal.Parse(temp)).ToString());
                    labelControl4.Text = newAllInRate.ToString();
                    order.Price = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                // Recomputes the loss box, but only once cal has finished setting up the first
                // order.
                setInputPL1();
            }
        }

        /// <summary>
        /// Ask mirror of the pointControl4 handler for order.Side 1, checked against the bid offset
        /// all-in. Example: lastpx 6.1200 and lbBidAllInLast 6.1250 give a gap of −0.0050, so
        /// lbAskAllIn 6.1323 rises to 6.1373 and points 13.88 become 13.88 + 50 = 63.88.
        /// </summary>
        private void pointControl5_ValueChanged(string temp)
        {
            if(initFlag)
                return;
            if (!ispoint6Changed && !ispoint2Changed)
            {
                ispoint5Changed = true;
                RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }

            if (order.Side == 1)
            {
                decimal allToSpotDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());

                decimal spotAllInrate = lastpx - decimal.Parse(lbBidAllInLast.Text);

                decimal newAllInRate = 0;
                // Only a negative gap moves the ask; subtracting it raises both the rate and the
                // points.
                if (spotAllInrate < 0)
                {
                    newAllInRate = decimal.Parse(lbAskAllIn.Text) - spotAllInrate;
                    RefreshPoint(pointControl17, (decimal.Parse(temp) - spotAllInrate * allToSpotDps).ToString());
                    labelControl5.Text = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - spotAllInrate * allToSpotDps, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = newAllInRate;
                    order.Price = newAllInRate.ToString();

                }
                else
                {
                    newAllInRate = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, (decimal.Parse(temp)).ToString());
                    labelControl5.Text = newAllInRate.ToString();
                    order.Price = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                setInputPL1();
            }
        }

        /// <summary>
        /// Ask spread edited: client ask points = spread + market ask points, then the ask all-in
        /// is refreshed; skipped while pointControl5 is the source.
        /// </summary>
        private void pointControl6_ValueChanged(string temp)
        {
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;
                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }

        /// <summary>
        /// Market offset bid points: client offset bid points in pointControl10 = these + offset
        /// bid spread in pointControl9.
        /// </summary>
        private void pointControl7_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint7Changed = true;
            RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value)).ToString());
            ispoint7Changed = false;
        }

        /// <summary>
        /// Market offset ask points: client offset ask points in pointControl11 = these + offset
        /// ask spread in pointControl12.
        /// </summary>
        private void pointControl8_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint8Changed = true;
            RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value)).ToString());
            ispoint8Changed = false;
        }

        /// <summary>
        /// Offset bid spread edited: rebuilds pointControl10 from it and the market offset bid
        /// points. No all-in label is refreshed here; lbBidAllInLast is recomputed in the
        /// pointControl10 handler.
        /// </summary>
        private void pointControl9_ValueChanged(string temp)
        {
            if (!ispoint10Changed)
            {
                ispoint9Changed = true;
                RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());
                ispoint9Changed = false;
            }
        }

        /// <summary>
        /// Client offset bid points edited: unless pointControl7 or pointControl9 caused the
        /// change, the spread is reset to client minus market points. Then comes the offset label,
        /// and for order.Side 1 the ask check.
        /// </summary>
        private void pointControl10_ValueChanged(String obj)
        {
             if(initFlag)
                return;
            if (!ispoint9Changed && !ispoint7Changed)
            {
                ispoint10Changed = true;
                RefreshPoint(pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());
                ispoint10Changed = false;
            }
            int dps = order.NoSides[0].Dps;

            decimal allToSpotDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            // The bid offset all-in pairs these points with the client ask spot, e.g. 20 points at
            // four places + 6.1309 = 6.1329. It is recomputed on every call because the ask check
            // below compares lastpx with it.
            lbBidAllInLast.Text = (decimal.Parse(obj) / allToSpotDps + decimal.Parse(priceControl4.Price)).ToString();

            if (order.Side == 1)
            {
                decimal spotAllInrate = lastpx - decimal.Parse(lbBidAllInLast.Text);

                decimal newAllInRate = 0;
                if (spotAllInrate < 0)
                {
                    newAllInRate = decimal.Parse(lbAskAllIn.Text) - spotAllInrate;
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - spotAllInrate * allToSpotDps).ToString());
                    labelControl5.Text = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - spotAllInrate * allToSpotDps, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = newAllInRate;
                    order.Price = newAllInRate.ToString();                    
                }
                else
                {
                    newAllInRate = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value)).ToString());
                    labelControl5.Text = newAllInRate.ToString();
                    order.Price = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }
        }

        /// <summary>
        /// Client offset ask points: mirror of the pointControl10 handler, ending in the bid check
        /// for order.Side 2.
        /// </summary>
        private void pointControl11_ValueChanged(String obj)
        {
            if(initFlag)
                return;
            if (!ispoint12Changed && !ispoint8Changed)
            {
                ispoint11Changed = true;
                RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());
                ispoint11Changed = false;
            }

            decimal allToSpotDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            // The ask offset all-in pairs these points with the client bid spot in priceControl3.
            lbAskAllInLast.Text = (decimal.Parse(obj) / allToSpotDps + decimal.Parse(priceControl3.Price)).ToString();

            
            if (order.Side == 2)
            {
                decimal spotAllInrate = lastpx - decimal.Parse(lbAskAllInLast.Text);

                decimal newAllInRate = 0;
                if (spotAllInrate > 0)
                {
                    newAllInRate = decimal.Parse(lbBidAllIn.Text) - spotAllInrate;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - spotAllInrate * allToSpotDps).ToString());
                    labelControl4.Text = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - spotAllInrate * allToSpotDps, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = newAllInRate;
                    order.Price = newAllInRate.ToString();

                }
                else
                {
                    newAllInRate = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value)).ToString());
                    labelControl4.Text = newAllInRate.ToString();
                    order.Price = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                setInputPL1();
            }
        }

        /// <summary>
        /// Offset ask spread edited: rebuilds pointControl11 as spread plus market offset ask
        /// points, unless pointControl11 is the source.
        /// </summary>
        private void pointControl12_ValueChanged(string temp)
        {
            if (!ispoint11Changed)
            {
                ispoint12Changed = true;
                RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());
                ispoint12Changed = false;
            }
        }

        #endregion

        #region 价格
        /// <summary>
        /// Market bid spot: the client bid spot in priceControl3 becomes market bid +
        /// marginControl1 / 10^PointToSpotDps, shown with SpotDps places, e.g. 6.1288 + 5 / 10000 =
        /// 6.1293.
        /// </summary>
        private void priceControl1_PriceChanged(String obj)
        {
             if(initFlag)
                return;
            isPrice1Changed = true;
            // This local divisor shadows the format-string field, hence this.spotDps in the Format
            // call below.
            decimal spotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(this.spotDps, (decimal.Parse(obj) + decimal.Parse(this.marginControl1.Value) / spotDps)), SpotDps);
            isPrice1Changed = false;
        }

        /// <summary>
        /// Ask counterpart: priceControl4 = market ask + marginControl2 / 10^PointToSpotDps.
        /// </summary>
        private void priceControl2_PriceChanged(String obj)
        {
             if(initFlag)
                return;
            isPrice2Changed = true;
            decimal spotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(this.spotDps, (decimal.Parse(obj) + decimal.Parse(this.marginControl2.Value) / spotDps)), SpotDps);
            isPrice2Changed = false;
        }

        /// <summary>
        /// Client bid spot edited: unless marginControl1 caused it, the margin is recomputed in
        /// points, e.g. (6.1293 − 6.1288) × 10000 = 5, and the bid all-in follows.
        /// </summary>
        private void priceControl3_PriceChanged(String obj)
        {
            decimal allToSpotDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal spotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal tempNum = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * spotDps;                
                // N0 rounds the margin to whole points before it goes into the control.
                marginControl1.Value = string.Format("{0:N0}", tempNum);
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }
            
            // Rebuilt on every call because the ask offset all-in uses this bid spot, and the bid
            // check below reads it.
            lbAskAllInLast.Text = (decimal.Parse(pointControl11.Value) / allToSpotDps + decimal.Parse(priceControl3.Price)).ToString();

            
            
            if (order.Side == 2)
            {
                
                // As in the pointControl4 and pointControl11 handlers, only a positive gap changes
                // the bid offset.
                decimal spotAllInrate = lastpx - decimal.Parse(lbAskAllInLast.Text);

                decimal newAllInRate = 0;
                if (spotAllInrate > 0)
                {
                    newAllInRate = decimal.Parse(lbBidAllIn.Text) - spotAllInrate;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - spotAllInrate * allToSpotDps).ToString());                    
                    labelControl4.Text = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - spotAllInrate * allToSpotDps, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = newAllInRate;
                    order.Price = newAllInRate.ToString();
                    
                }
                else
                {
                    newAllInRate = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value)).ToString());
                    labelControl4.Text = newAllInRate.ToString();
                    order.Price = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                setInputPL1();
            }

        }

        /// <summary>
        /// Client ask spot edited: mirror of the priceControl3 handler. It resets marginControl2
        /// and the ask all-in, and it rebuilds lbBidAllInLast, which uses this ask spot. Then it
        /// runs the ask check for order.Side 1.
        /// </summary>
        private void priceControl4_PriceChanged(String obj)
        {
            decimal allToSpotDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal spotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());                
                decimal tempNum = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * spotDps;
                marginControl2.Value = string.Format("{0:N0}", tempNum);
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
            lbBidAllInLast.Text = (decimal.Parse(pointControl10.Value) / allToSpotDps + decimal.Parse(priceControl4.Price)).ToString();

                       
            if (order.Side == 1)
            {
                decimal spotAllInrate = lastpx - decimal.Parse(lbBidAllInLast.Text);

                decimal newAllInRate = 0;
                // As in the pointControl5, pointControl10 and lbAskAllIn handlers, only a negative
                // gap changes the ask offset.
                if (spotAllInrate < 0)
                {
                    newAllInRate = decimal.Parse(lbAskAllIn.Text) - spotAllInrate;
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - spotAllInrate * allToSpotDps).ToString());
                    labelControl5.Text = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - spotAllInrate * allToSpotDps, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = newAllInRate;
                    order.Price = newAllInRate.ToString();                    
                }
                else
                {
                    newAllInRate = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value)).ToString());
                    labelControl5.Text = newAllInRate.ToString();
                    order.Price = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }
        }
        #endregion

        #region 基差
        /// <summary>
        /// Bid margin edited: the client bid spot becomes market bid + margin / 10^PointToSpotDps,
        /// then the bid all-in is refreshed. The step is skipped while priceControl3 is the source,
        /// so the two do not update each other without end.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal spotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(this.spotDps, (decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / spotDps)), SpotDps);
                
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }

        }

        /// <summary>
        /// Ask margin edited: priceControl4 = market ask + margin / 10^PointToSpotDps, then the ask
        /// all-in, unless priceControl4 is the source.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal spotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());             
                RefreshPrice(priceControl4, string.Format(this.spotDps, (decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / spotDps)), SpotDps);
                
                RefreshAllin("Ask");                
                isMargin2Changed = false;
            }
        }
        #endregion

        #region 键盘
        /// <summary>
        /// The label click handlers only move keyboard focus to the clicked label.
        /// </summary>
        private void labelControl2_Click(object sender, EventArgs e)
        {
            labelControl2.Focus();
        }

        private void lbSpotDate_Click(object sender, EventArgs e)
        {
            lbSpotDate.Focus();
        }

        private void lbSettlType_Click(object sender, EventArgs e)
        {
            lbSettlType.Focus();
        }

        private void lbValueDate_Click(object sender, EventArgs e)
        {
            lbValueDate.Focus();
        }
        
        private void lbBidAllIn_Click(object sender, EventArgs e)
        {
            lbBidAllIn.Focus();
        }

        private void lbAskAllIn_Click(object sender, EventArgs e)
        {
            lbAskAllIn.Focus();
        }
        #endregion

        #region 文本改变事件
        /// <summary>
        /// Any change to the client ask all-in text, including one made by RefreshAllin("Ask"),
        /// reruns the ask check for order.Side 1, so the order's price follows the newest ask
        /// all-in.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 1)
            {
                decimal allToSpotDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal spotAllInrate = lastpx - decimal.Parse(lbBidAllInLast.Text);

                decimal newAllInRate = 0;
                if (spotAllInrate < 0)
                {
                    newAllInRate = decimal.Parse(lbAskAllIn.Text) - spotAllInrate;
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - spotAllInrate * allToSpotDps).ToString());
                    labelControl5.Text = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - spotAllInrate * allToSpotDps, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = newAllInRate;
                    order.Price = newAllInRate.ToString();                    
                }
                else
                {
                    newAllInRate = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value)).ToString());
                    labelControl5.Text = newAllInRate.ToString();
                    order.Price = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }         
        }

        /// <summary>
        /// Bid mirror: any change to lbBidAllIn reruns the bid check for order.Side 2.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 2)
            {
                decimal allToSpotDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal spotAllInrate = lastpx - decimal.Parse(lbAskAllInLast.Text);

                decimal newAllInRate = 0;
                if (spotAllInrate > 0)
                {
                    newAllInRate = decimal.Parse(lbBidAllIn.Text) - spotAllInrate;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - spotAllInrate * allToSpotDps).ToString());
                    labelControl4.Text = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - spotAllInrate * allToSpotDps, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = newAllInRate;
                    order.Price = newAllInRate.ToString();
                    
                }
                else
                {
                    newAllInRate = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value)).ToString());
                    labelControl4.Text = newAllInRate.ToString();
                    order.Price = newAllInRate.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                
                setInputPL1();
            }
        }

       
        #endregion
        #endregion
        #region Implement IMakerPanel
        private int orderHeight = 0;
        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }

        private int orderWidth = 0;

        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }

        public string SecurityType
        {
            get
            {
                return "FXFWDHedge";
            }
        }

        /// <summary>
        /// The setter casts to FXCSpotOrder, which leaves order null for any other type, then runs
        /// three steps in a fixed order. initSummary reads the incoming price and offset point
        /// before any handler changes them. cal fills po, lastpx and ValueDateDic, and LoadData
        /// needs all three.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get {  return order; }
            set { order = value as FXCSpotOrder;
                    initSummary();
                    cal(); 
                    LoadData();}
        }

        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        /// <summary>
        /// Splits the earlier position's quantities into client and bank currency amounts. When the
        /// base currency (the part before '/') is po.Currency, the remaining and last quantities
        /// map straight to client and bank; otherwise the roles swap.
        /// </summary>
        private void LoadData()
        {
            decimal preClntCcyCumlAmt = 0, preBankCcyCumlAmt = 0, clntCcyCumlAmt = 0, bankCcyCumlAmt = 0, thisDealCcyAmount=0, thisCallCcyAmount=0;
            if (order.Symbol.Split('/')[0] == po.Currency)
            {
                preClntCcyCumlAmt = po.Remaininglastqty.HasValue?po.Remaininglastqty.Value:0;
                preBankCcyCumlAmt = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value:0;
                clntCcyCumlAmt = po.Lastqty.HasValue?po.Lastqty.Value:0;
                bankCcyCumlAmt = po.Calculatedccylastqty.HasValue ? po.Calculatedccylastqty.Value:0;

            }
            else
            {
                preBankCcyCumlAmt = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value:0;
                preClntCcyCumlAmt = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value:0;
                bankCcyCumlAmt = po.Lastqty.HasValue ? po.Lastqty.Value : 0;
                clntCcyCumlAmt = po.Calculatedccylastqty.HasValue ? po.Calculatedccylastqty.Value:0;

            }
            // Dealt in base currency (DealCCY "1"): what is left is the previous client amount
            // minus Amount1, converted at lastpx, e.g. 1,000,000 − 400,000 = 600,000, × 6.15 =
            // 3,690,000. Otherwise the counter amount is taken from the bank side and divided by
            // lastpx, and it stays 0 when lastpx is 0.
            if (order.NoSides[0].DealCCY == "1")
            {
                thisDealCcyAmount = preClntCcyCumlAmt - order.NoSides[0].Amount1;
                thisCallCcyAmount = thisDealCcyAmount * lastpx;
            }
            else
            {
                thisCallCcyAmount = preBankCcyCumlAmt - order.NoSides[0].Amount2;
                if (lastpx != 0)
                {
                    thisDealCcyAmount = thisCallCcyAmount / lastpx;
                }
            }    

            decimal thisDealPrice = lastpx;
            lastTradeDate = po.Tradedate;
            lastValueDate = po.Settldate;
            lastTenor = po.Maturitymonthyear;
            // po.Settldate must be yyyyMMdd or ParseExact throws; it is shown as yyyy/MM/dd to
            // match the values in ValueDateDic.
            string lastValueStr = DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            lbValueDateLast.Text = lastValueStr;
            // The earlier tenor is the key whose computed value date equals the earlier settlement
            // date. If several keys match, the last one enumerated wins; with no match the tenor
            // shows as Broken.
            if (ValueDateDic.ContainsValue(DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)))
            {
                foreach(string key in ValueDateDic.Keys)
                {
                    if (ValueDateDic[key].Equals(lastValueStr))
                    {
                        lbSettlTypeLast.Text = key;
                    }
                }
            }
            else
            {
                lbSettlTypeLast.Text = "Broken";
            }
            // SetDeal1 receives the cumulative bank and client amounts, the earlier price and the
            // dealt currency chosen by DealCCY; SetDeal receives the remaining amounts computed
            // above.
            summaryUI.SetDeal1(order.FatherExecId, lastTradeDate, lastValueDate, bankCcyCumlAmt, clntCcyCumlAmt, thisDealPrice, order.Symbol, order.NoSides[0].Side.ToString(), order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);
            summaryUI.SetDeal(thisDealCcyAmount, thisCallCcyAmount);
        }

        /// <summary>
        /// Marshals to the UI thread with Invoke, then recomputes the loss only when firstOrder is
        /// true. cal sets that flag after InitPrice, so any handlers fired while the first order
        /// loads skip setPL, and cal calls setPL once itself.
        /// </summary>
        private void setInputPL1()
        {
            if (this.InvokeRequired)
            {
                Simple ite = new Simple(setInputPL1);
                this.Invoke(ite);
            }
            else
            {
                if(firstOrder)
                    setPL();
            }
        }

        /// <summary>
        /// Set by setPL for each missing order value; they hold state only between its checks.
        /// </summary>
        private bool isBidNAN = false;
        private bool isAskNAN = false;
        private bool isBidFwdNAN = false;
        private bool isAskFwdNAN = false;
        private bool isOffsetBidFwdNAN = false;
        private bool isOffsetAskFwdNAN = false;

        private bool firstOrder = false;

        /// <summary>
        /// The loss stays 0 when a value it needs is missing. For NoSides Side 2 that is the bid
        /// spot, the bid forward points or the offset ask points; for Side 1 it is the ask spot,
        /// the ask forward points or the offset bid points.
        /// </summary>
        private void setPL()
        {
            isBidNAN = false;
            isAskNAN = false;
            isBidFwdNAN = false;
            isAskFwdNAN = false;
            isOffsetBidFwdNAN = false;
            isOffsetAskFwdNAN = false;

            if (!order.NoSides[0].BidSpot.HasValue)
                isBidNAN = true;

            if (!order.NoSides[0].AskSpot.HasValue)
                isAskNAN = true;

            if (!order.NoSides[0].BidForwardPoint.HasValue)
                isBidFwdNAN = true;

            if (!order.NoSides[0].AskForwardPoint.HasValue)
                isAskFwdNAN = true;

            if (!order.NoSides[0].offsetBidFwdPoint.HasValue)
                isOffsetBidFwdNAN = true;

            if (!order.NoSides[0].offsetAskFwdPoint.HasValue)
                isOffsetAskFwdNAN = true;

            if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && order.NoSides[0].Side == 2
                || (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && order.NoSides[0].Side == 1)
            {
                inputBox1.Text = "0";
                order.NoSides[0].Pl = 0;
                return;
            }
            else
            {
                FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
                decimal dps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // OffsetPx is the rate of the offsetting leg: Side 1 pairs the ask spot with
                // offset bid points, other sides pair the bid spot with offset ask points, e.g.
                // 6.1300 + 100 / 10000 = 6.1400.
                order.NoSides[0].OffsetPx = order.NoSides[0].Side == 1 ?
                (order.NoSides[0].AskSpot.Value + order.NoSides[0].offsetBidFwdPoint.Value / dps) : (order.NoSides[0].BidSpot.Value + order.NoSides[0].offsetAskFwdPoint.Value / dps);

                if (order.NoSides[0].OffsetPx.HasValue && !string.IsNullOrEmpty(order.NoSides[0].Amount1.ToString()))
                {
                    // Pl = Amount1 × (OffsetPx − lastpx). The box shows only a loss, as a positive
                    // N2 number, while Pl keeps the sign, e.g. 1,000,000 × (6.1400 − 6.1500) =
                    // −10,000, shown as 10,000.00.
                    decimal tempPL = order.NoSides[0].Amount1 * (order.NoSides[0].OffsetPx.Value - lastpx);
                    inputBox1.Text = tempPL < 0 ? Math.Abs(tempPL).ToString("N2") : "0";
                    order.NoSides[0].Pl = tempPL;
                }

            }
        }
        /// <summary>
        /// Builds the label/value rows for the deal summary. The value date is expected as yyyyMMdd
        /// and is split by position into yyyy/MM/dd. For side 2 the Spot row reads BidSpot, and a
        /// missing bid spot is shown as empty.
        /// </summary>
        private void initSummary()
        {
            // vd must be at least eight characters long or the Substring calls at the end throw.
            string vd = order.NoSides[0].ValueDate;

            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", this.InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", this.InquiryOrder.TakerGroup));
            // The client type row shows one of two fixed texts, chosen by IsYmClients for the
            // taker.
            _dealSummary.Add(new SummaryRow("Client Type:", IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
            _dealSummary.Add(new SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("Type:", "FWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "Hedge"));
            _dealSummary.Add(new SummaryRow("", ""));
            // Description reads "I Buy" for Side 2 and "I Sell" otherwise. The currency and N2
            // amount come from DealCCY: "1" picks the base currency before '/' with Amount1; any
            // other value picks the counter currency with Amount2.
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1], string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2))));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2)));
            _dealSummary.Add(new SummaryRow("Instrument:", this.iFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
            _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].Side == 1 ? order.NoSides[0].AskSpot.ToString() : order.NoSides[0].BidSpot.ToString()));
            // The tenor names the row, so a 1M order gets a row titled "1M:" holding its offset
            // point.
            _dealSummary.Add(new SummaryRow(order.NoSides[0].ValueDateTenor + ":", order.NoSides[0].OffsetPoint.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            _dealSummary.Add(new SummaryRow("Value Date:", vd.Substring(0, 4) + "/" + vd.Substring(4, 2) + "/" + vd.Substring(6, 2) + "(" + order.NoSides[0].ValueDateTenor + ")"));
        }
        #endregion

        #region 报价
        /// <summary>
        /// Per-order setup in a fixed order: decimal places, tenor value dates, the earlier
        /// position and lastpx, then title, labels, prices and editable controls, the symbol list,
        /// and last the first loss figure.
        /// </summary>
        private void cal()
        {
            getDps();

            setValueDateDic();

            if (order != null)
            {
                po = new YgPositiondetailView();
                po = iFXCDealBLLService.SelectYgPositiondetailViewByFatherID(order.FatherExecId);
                // A position with no price leaves lastpx at 0, so every offset gap becomes minus
                // the offset all-in rate.
                lastpx = po.Lastpx.HasValue ? po.Lastpx.Value : 0;
                NoSideSpot side = order.NoSides[0];
                string amount1 = string.Format("{0:N2}", side.Amount1);
                string asset1 = order.Symbol.Split('/')[0];
                string asset2 = order.Symbol.Split('/')[1];
                asset1 = amount1 + " " + asset1;
                // Example: Side 1, Amount1 1000000, pair USD/CNY, tenor 1M and price 6.1313 give
                // "Bank Sell 1,000,000.00 USD vs CNY <value date>(1M) @6.1313". changeTitlePrice
                // later rewrites only the text after '@'.
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", side.Side == 1 ? "Sell"
                    : "Buy", asset1, asset2, DateTime.ParseExact(side.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo) + "(" + side.ValueDateTenor + ")", decimal.Parse(order.Price).ToString("N4")));
                InitLable(order);
                InitPrice(order);
                InitControl(side.Side);
                // A failed symbol lookup is logged and swallowed, which leaves symbolList as it
                // was, so setup still reaches setPL.
                try
                {
                    if (!string.IsNullOrEmpty(side.SymbolID))
                    {
                        getSymbolList(decimal.Parse(side.SymbolID));
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Error(e);
                }
                // Set before setPL so that later edits, routed through setInputPL1, also recompute
                // the loss.
                firstOrder = true;
                setPL();
            }
        }
        /// <summary>
        /// Finds the group of the order's symbol id and loads every symbol in that group; the quote
        /// requests later search this list for the order's symbol.
        /// </summary>
        private void getSymbolList(decimal symbolId)
        {
            YgSymbolRt symbol = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbol.SymbolGroupId);
        }

        #region 初始化表格
        /// <summary>
        /// Marshals to the UI thread, then writes the three column headers with '/' replaced by
        /// '.', e.g. USD/CNY gives USD.CNY-Market. It also shows the tenor, spot date and value
        /// date; both dates must be yyyyMMdd.
        /// </summary>
        private void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleLable ite = new SimpleLable(InitLable);
                this.Invoke(ite, obj);
            }
            else
            {
                FXCSpotOrder order = obj as FXCSpotOrder;
                NoSideSpot side = order.NoSides[0];
                #region 赋值
                this.lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                this.lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
                this.lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
                this.lbSettlType.Text = order.NoSides[0].ValueDateTenor;
                this.lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                this.lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                #endregion

            }
        }

        /// <summary>
        /// Market values are written with initFlag set, so their handlers leave the client controls
        /// alone. Client values are then written from the order as base plus margin or spread, with
        /// initFlag cleared, so any handlers they trigger run normally. Missing values show as 0.
        /// </summary>
        private void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice ite = new SimplePrice(InitPrice);
                this.Invoke(ite, obj);
            }
            else
            {
                // The divisor is 10^PointToSpotDps; it turns volume margins given in points into
                // spot amounts, e.g. margin 5 at four places adds 0.0005.
                decimal FwdToSpotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                #region 赋值
                FXCSpotOrder order = obj as FXCSpotOrder;
                NoSideSpot side = order.NoSides[0];
                initFlag = true;
                if(side.MKBidSpot.HasValue)
                    RefreshPrice(this.priceControl1, side.MKBidSpot.ToString(), SpotDps);
                else
                    RefreshPrice(this.priceControl1, "0", SpotDps);
                if(side.MKAskSpot.HasValue)
                    RefreshPrice(this.priceControl2, side.MKAskSpot.ToString(), SpotDps);
                else
                    RefreshPrice(this.priceControl2, "0", SpotDps);
                if(side.offsetMKBidFwdPoint.HasValue)
                    RefreshPoint(this.pointControl7, side.offsetMKBidFwdPoint.ToString());
                else
                    RefreshPoint(this.pointControl7, "0");
                if(side.offsetMKAskFwdPoint.HasValue)
                    RefreshPoint(this.pointControl8, side.offsetMKAskFwdPoint.ToString());
                else
                    RefreshPoint(this.pointControl8, "0");
                if(side.MKBidForwardPoint.HasValue)
                    RefreshPoint(this.pointControl1, side.MKBidForwardPoint.ToString());
                else
                    RefreshPoint(this.pointControl1, "0");
                if(side.MKAskForwardPoint.HasValue)
                    RefreshPoint(this.pointControl2, side.MKAskForwardPoint.ToString());
                else
                    RefreshPoint(this.pointControl2, "0");
                initFlag = false;

                if (side.BidSpot.HasValue)
                    RefreshPrice(this.priceControl3, (side.BidSpot.Value + side.BidVolumeMargin / FwdToSpotDps).ToString(), SpotDps);
                else
                    RefreshPrice(this.priceControl3, "0", SpotDps);
                if (side.AskSpot.HasValue)
                    RefreshPrice(this.priceControl4, (side.AskSpot + side.AskVolumeMargin / FwdToSpotDps).ToString(), SpotDps);
                else
                    RefreshPrice(this.priceControl4, "0", SpotDps);
                // Spots are written before points because the pointControl10 and pointControl11
                // handlers read priceControl4 and priceControl3 when they rebuild the offset
                // all-in labels.
                if (side.offsetBidFwdPoint.HasValue)
                    RefreshPoint(this.pointControl10, (side.offsetBidFwdPoint + side.offsetBidFwdSpread).ToString());
                else
                    RefreshPoint(this.pointControl10, "0");
                if (side.offsetAskFwdPoint.HasValue)
                    RefreshPoint(this.pointControl11, (side.offsetAskFwdPoint + side.offsetAskFwdSpread).ToString());
                else
                    RefreshPoint(this.pointControl11, "0");
                if (side.BidForwardPoint.HasValue)
                    RefreshPoint(this.pointControl4, (side.BidForwardPoint.Value + side.BidFwdSpread).ToString());
                else
                    RefreshPoint(this.pointControl4, "0");
                if (side.AskForwardPoint.HasValue)
                    RefreshPoint(this.pointControl5, (side.AskForwardPoint + side.AskFwdSpread).ToString());
                else
                    RefreshPoint(this.pointControl5, "0");
                #endregion
            }
        }

        /// <summary>
        /// Marshals to the UI thread, normalises the text with DecimalToString and writes it to
        /// PointValue and Value, so readers that prefer either property see the same number.
        /// </summary>
        private void RefreshPoint(PointControl pointControl, String str)
        {
            if (this.InvokeRequired)
            {
                PointDel ite = new PointDel(RefreshPoint);
                this.Invoke(ite, pointControl, str);
            }
            else
            {
                str = DecimalToString(str);
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }

        /// <summary>
        /// Reformats with at most six decimals and no trailing zeros, e.g. "13.7100" gives "13.71"
        /// and "0.12345678" gives "0.123457"; text that is not a decimal throws FormatException.
        /// </summary>
        public static string DecimalToString(string d)
        {
            return decimal.Parse(d).ToString("#0.######");
        }

        /// <summary>
        /// Recomputes one client all-in label as client spot + client points / 10^FwdToAllinDps,
        /// e.g. 6.1293 + 13.71 / 10000 = 6.130671. Any str other than "Bid" or "Ask" does nothing.
        /// Setting the label's text fires its TextChanged handler, which runs the offset check.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel ite = new AllInDel(RefreshAllin);
                this.Invoke(ite, str);
            }
            else
            {
                // The local shadows the field of the same name, so the exponent is read as
                // this.FwdToAllinDps.
                decimal FwdToAllinDps = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    lbBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value) / FwdToAllinDps).ToString();
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / FwdToAllinDps).ToString();
                }
            }
        }

        /// <summary>
        /// Marshals to the UI thread, then splits a price into the control's two display parts. At
        /// or above two places the first part keeps the integer and dps − 2 decimals with mask
        /// f(dps − 2), e.g. dps 4 and 6.12885 give "6.1289", split into "6.12" and "89". Below two
        /// places it splits at the decimal point with mask N0.
        /// </summary>
        private void RefreshPrice(PriceControl priceControl, String price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps ite = new SimpleDps(RefreshPrice);
                this.Invoke(ite, priceControl, price, dps);
            }
            else
            {
                // N rounds to dps places and adds group separators, e.g. 1234.5 at two places
                // gives 1,234.50 in an English culture.
                price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
                priceControl.Price = price;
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
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);

                        // The second part is whatever remains after the first part's text is
                        // removed from the whole price; if nothing remains it shows 00.
                        string temp = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(temp))
                        {
                            priceControl.Value2 = temp;
                        }
                        else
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
        /// Marshals to the UI thread, sets every spot control to SpotDps and opens one side for
        /// editing. Side 1 opens the client ask spot, ask margin, ask points and spread, offset bid
        /// spread and points, and shows pointControl17 and labelControl5. Otherwise the matching
        /// bid-side controls open and pointControl16 and labelControl4 show.
        /// </summary>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl ite = new SimpleControl(InitControl);
                this.Invoke(ite, a);
            }
            else
            {
                this.priceControl1.Dps = SpotDps;
                this.priceControl2.Dps = SpotDps;
                this.priceControl3.Dps = SpotDps;
                this.priceControl4.Dps = SpotDps;
                if (a == 1)
                {
                    this.priceControl1.Color = "G";
                    this.priceControl2.Color = "Y";
                    this.priceControl3.Color = "G";
                    this.priceControl4.Color = "C";
                    this.priceControl4.EditEnable = true;
                    this.marginControl1.Color = "G";
                    this.marginControl2.Color = "C";
                    this.marginControl2.EditEnable = true;
                    this.pointControl1.Color = "G";
                    this.pointControl2.Color = "Y";
                    this.pointControl3.Color = "G";
                    this.pointControl4.Color = "G";
                    this.pointControl5.Color = "C";
                    this.pointControl5.EditEnable = true;
                    this.pointControl6.Color = "C";
                    this.pointControl6.EditEnable = true;

                    this.lbBidAllIn.Appearance.BackColor = Color.LightGray;
                    this.lbAskAllIn.Appearance.BackColor = Color.OrangeRed;
                    this.pointControl7.Color = "Y";
                    this.pointControl8.Color = "G";
                    this.pointControl9.Color = "C";
                    this.pointControl9.EditEnable = true;
                    this.pointControl10.Color = "C";
                    this.pointControl10.EditEnable = true;
                    this.pointControl11.Color = "G";
                    this.pointControl12.Color = "G";
                    this.lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                    this.lbAskAllInLast.Appearance.BackColor = Color.LightGray;
                    this.pointControl17.Visible = true;
                    this.labelControl5.Visible = true;
                }
                else
                {
                    this.priceControl1.Color = "Y";
                    this.priceControl2.Color = "G";
                    this.priceControl3.Color = "C";
                    this.priceControl3.EditEnable = true;
                    this.priceControl4.Color = "G";
                    this.marginControl1.Color = "C";
                    this.marginControl1.EditEnable = true;
                    this.marginControl2.Color = "G";
                    this.pointControl1.Color = "Y";
                    this.pointControl2.Color = "G";
                    this.pointControl3.Color = "C";
                    this.pointControl3.EditEnable = true;
                    this.pointControl4.Color = "C";
                    this.pointControl4.EditEnable = true;
                    this.pointControl5.Color = "G";
                    this.pointControl6.Color = "G";

                    this.lbBidAllIn.Appearance.BackColor = Color.OrangeRed;
                    this.lbAskAllIn.Appearance.BackColor = Color.LightGray;
                    this.pointControl7.Color = "G";
                    this.pointControl8.Color = "Y";
                    this.pointControl9.Color = "G";
                    this.pointControl10.Color = "G";
                    this.pointControl11.Color = "C";
                    this.pointControl11.EditEnable = true;
                    this.pointControl12.Color = "C";
                    this.pointControl12.EditEnable = true;
                    this.lbBidAllInLast.Appearance.BackColor = Color.LightGray;
                    this.lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;
                    this.pointControl16.Visible = true;
                    this.labelControl4.Visible = true;
                }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Accepts every input whatever flag holds; no check is made.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool ite = new SimpleBool(SetEnable);
                this.Invoke(ite, flag);
            }
            else
            {
                this.Enabled = flag;
            }
        }
        #region MakerPanel
        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// Last title sent; it is stored only when ChangeTitle has a subscriber, so it stays null
        /// otherwise.
        /// </summary>
        private String currentTitle;
        private void changeTitle(String str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }
        /// <summary>
        /// Copies the edited controls into the order, then puts order.Price after '@' in the title.
        /// It recomputes the counter amount at that price: with DealCCY "1", Amount2 = Amount1 ×
        /// price ÷ Quotation to two places, e.g. 1,000,000 × 6.1263 ÷ 1 = 6,126,300.00. Otherwise
        /// Amount1 = Amount2 ÷ price × Quotation, skipped for an empty or zero price.
        /// </summary>
        public void changeTitlePrice()
        {
            setOrder();
            if (currentTitle.Split('@')[1] == "")
            {
                currentTitle = currentTitle + order.Price;
            }
            else
            {
                currentTitle = currentTitle.Split('@')[0] + "@" + order.Price;
            }
            if (order != null)
            {
                NoSideSpot side = order.NoSides[0];
                string format = "{0:N2}";
                if (side.DealCCY == "1")
                {
                    // Rounding goes through N2 text and decimal.Parse, whose default style accepts
                    // the group separators that N2 adds.
                    side.Amount2 = decimal.Parse(string.Format(format, side.Amount1 * decimal.Parse(order.Price) / Quotation));
                }
                else
                {
                    if (!String.IsNullOrEmpty(order.Price) && decimal.Parse(order.Price) != 0)
                        side.Amount1 = decimal.Parse(string.Format(format, side.Amount2 / decimal.Parse(order.Price) * Quotation));
                }
            }
            changeTitle(currentTitle);
        }

        public void Lastest()
        {
        }
        #region [获取市场行情]
        /// <summary>
        /// 获取市场行情
        /// </summary>
        private void getNewSpot()
        {
            // Asks IExtPrice for a fresh spot quote dated at SPOT from ValueDateDic, slashes
            // removed. A valid quote sets market bid and ask spot, and client spot = market +
            // market volume margin / 10^PointToSpotDps. A missing or invalid quote sets all four
            // values to null, which setPL treats as no loss.
            NoSideSpot side = order.NoSides[0];
            decimal spotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            #region 即期汇率
            //获取即期价格
            PriceParas requestParas = new PriceParas
            {
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false   //绕过读取缓存的报价数据
            };
            ExtOfrPrice quote = IExtPrice.GetNewPrice(requestParas);
            if (quote != null)
            {
                if (quote.IsValid)
                {
                    side.MKBidSpot = quote.Spot_Buy_Prc;
                    side.MKAskSpot = quote.Spot_Sell_Prc;
                    if (side.MKBidSpot != null)
                        side.BidSpot = side.MKBidSpot.Value + side.MKBidVolumeMargin / spotDps;
                    else
                        side.BidSpot = null;
                    if (side.MKAskSpot != null)
                        side.AskSpot = side.MKAskSpot.Value + side.MKAskVolumeMargin / spotDps;
                    else
                        side.AskSpot = null;
                }
                else
                {
                    side.BidSpot = null;
                    side.AskSpot = null;

                    side.MKBidSpot = null;
                    side.MKAskSpot = null;
                }
            }
            else
            {
                side.BidSpot = null;
                side.AskSpot = null;

                side.MKBidSpot = null;
                side.MKAskSpot = null;
            }
            #endregion
        }
        /// <summary>
        /// 获取市场行情
        /// </summary>
        private void getNewPoint()
        {
            // Fetches forward points for the order's value date. A Broken tenor sends no tenor
            // code; any other tenor sends the TrmCd of the only term whose short name matches.
            // Client points = market points + market forward spread.
            NoSideSpot side = order.NoSides[0];
            PriceParas requestParas = new PriceParas
            {
                Date = order.NoSides[0].ValueDate,

                Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false   //绕过读取缓存的报价数据
            };
            ExtOfrPrice quote = IExtPrice.GetNewPrice(requestParas);
            if (quote != null)
            {
                if (quote.IsValid)
                {
                    side.MKBidForwardPoint = quote.Buy_Swppt_Num;
                    side.MKAskForwardPoint = quote.Sell_Swppt_Num;
                    if (side.MKBidForwardPoint != null)
                        side.BidForwardPoint = side.MKBidForwardPoint + side.MKBidFwdSpread;
                    else
                        side.BidForwardPoint = null;
                    if (side.MKAskForwardPoint != null)
                        side.AskForwardPoint = side.MKAskForwardPoint + side.MKAskFwdSpread;
                    else
                        side.AskForwardPoint = null;
                    decimal AlLInToSpotDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    // All-in price = spot + points / 10^FwdToAllinDps, e.g. 6.1293 + 13.71 / 10000
                    // = 6.130671. It is set only when both values exist, so getNewSpot should run
                    // first or the order's older spot is used.
                    if (side.BidSpot.HasValue && side.BidForwardPoint.HasValue)
                    {
                        side.BidPrice = side.BidSpot + (side.BidForwardPoint / AlLInToSpotDps);
                        side.MKBidPrice = side.MKBidSpot + (side.MKBidForwardPoint / AlLInToSpotDps);
                    }
                    else
                    {
                        side.BidPrice = null;
                        side.MKBidPrice = null;
                    }
                    if (side.AskSpot.HasValue && side.AskForwardPoint.HasValue)
                    {
                        side.AskPrice = side.AskSpot + (side.AskForwardPoint / AlLInToSpotDps);
                        side.MKAskPrice = side.MKAskSpot + (side.MKAskForwardPoint / AlLInToSpotDps);
                    }
                    else
                    {
                        side.AskPrice = null;
                        side.MKAskPrice = null;
                    }
                }
                else
                {
                    side.BidForwardPoint = null;
                    side.AskForwardPoint = null;

                    side.MKBidForwardPoint = null;
                    side.MKAskForwardPoint = null;
                    side.BidPrice = null;
                    side.AskPrice = null;
                    side.MKBidPrice = null;
                    side.MKAskPrice = null;
                }
            }
            else
            {
                side.BidForwardPoint = null;
                side.AskForwardPoint = null;

                side.MKBidForwardPoint = null;
                side.MKAskForwardPoint = null;
                side.BidPrice = null;
                side.AskPrice = null;
                side.MKBidPrice = null;
                side.MKAskPrice = null;
            }


        }
        /// <summary>
        /// Fetches forward points for the earlier deal's tenor as seen from today, using the dates
        /// and tenor that LoadData stored. A named tenor takes its value date from ValueDateDic.
        /// The quote fills the offset market and client points (client = market + offset spread),
        /// and a missing or invalid quote clears them to null.
        /// </summary>
        private void getOffsetPrice()
        {
            string valueDate;
            if (lastTenor != "Broken")
            {
                valueDate = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                // A Broken tenor keeps the earlier deal's length in days, e.g. 30 days between
                // trade and value date gives today's local date plus 30.
                int days = (DateTime.ParseExact(lastValueDate, "yyyyMMdd", null) - DateTime.ParseExact(lastTradeDate, "yyyyMMdd", null)).Days;
                DateTime today = DateTime.Now;
                today = today.AddDays(days);
                valueDate = today.ToString("yyyyMMdd");

            }
            PriceParas requestParas = new PriceParas
            {
                Date = valueDate,
                Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false   //绕过读取缓存的报价数据
            };
            ExtOfrPrice quote = IExtPrice.GetNewPrice(requestParas);
            NoSideSpot side = order.NoSides[0];
            if (quote != null)
            {
                if (quote.IsValid)
                {
                    side.offsetMKBidFwdPoint = quote.Buy_Swppt_Num;
                    side.offsetMKAskFwdPoint = quote.Sell_Swppt_Num;
                    if (side.offsetMKBidFwdPoint != null)
                        side.offsetBidFwdPoint = side.offsetMKBidFwdPoint + side.offsetMKBidFwdSpread;
                    else
                        side.offsetBidFwdPoint = null;
                    if (side.offsetMKAskFwdPoint != null)
                        side.offsetAskFwdPoint = side.offsetMKAskFwdPoint + side.offsetMKAskFwdSpread;
                    else
                        side.offsetAskFwdPoint = null;

                }
                else
                {
                    side.offsetBidFwdPoint = null;
                    side.offsetAskFwdPoint = null;

                    side.offsetMKBidFwdPoint = null;
                    side.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                side.offsetBidFwdPoint = null;
                side.offsetAskFwdPoint = null;

                side.offsetMKBidFwdPoint = null;
                side.offsetMKAskFwdPoint = null;
            }

        }
        /// <summary>
        /// Rebuilds the tenor-to-value-date map for the order's pair: SPOT is added first when the
        /// term list lacks it, then every term by short name. A duplicate short name makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        private void setValueDateDic()
        {
            ValueDateDic.Clear();
            yt = IYGTerm.GetTerms();
            // The lambda's po is its own parameter and does not touch the position field.
            if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
            {
                string dt = ValueDate(order.Symbol, "SPOT");
                ValueDateDic.Add("SPOT", dt);
            }
            foreach (YgTerm t in yt)
            {

                string dt = ValueDate(order.Symbol, t.Shortname);
                ValueDateDic.Add(t.Shortname, dt);
            }
        }
        /// <summary>
        /// Parses the environment's SystemDate as an integer, advances it by the period through
        /// ICalender.AdvanceDateSimple with the fixed argument 2, and returns the result as
        /// yyyy/MM/dd in the invariant culture. A non-numeric SystemDate throws.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string valueDate = "";
            string dt = "";
            dt = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("SystemDate");
            valueDate = ICalender.AdvanceDateSimple(pair, int.Parse(dt), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return valueDate;
        }
        /// <summary>
        /// 获取Order
        /// </summary>
        private void setOrder()
        {
            // Writes the active side's controls back into the order. The market spot and points,
            // the margin and the spread are stored separately, together with the client all-in
            // price, so InitPrice can rebuild client figures by adding them again. Side 1 writes
            // ask values and offset bid points; any other side writes bid values and offset ask
            // points.
            NoSideSpot side = order.NoSides[0];
            decimal AlLInToSpotDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (side.Side == 1)
            {
                side.AskSpot = decimal.Parse(priceControl2.Price);
                side.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                side.AskForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                side.AskFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                side.offsetBidFwdPoint = decimal.Parse(pointControl7.PointValue != null ? pointControl7.PointValue : pointControl7.Value);
                side.offsetBidFwdSpread = decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value);
                side.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / AlLInToSpotDps;
            }
            else
            {
                side.BidSpot = decimal.Parse(priceControl1.Price);
                side.BidVolumeMargin = decimal.Parse(marginControl1.Value);
                side.BidForwardPoint = decimal.Parse(pointControl1.PointValue != null ? pointControl1.PointValue : pointControl1.Value);
                side.BidFwdSpread = decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value);
                side.offsetAskFwdPoint = decimal.Parse(pointControl8.PointValue != null ? pointControl8.PointValue : pointControl8.Value);
                side.offsetAskFwdSpread = decimal.Parse(pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value);
                side.BidPrice = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value) / AlLInToSpotDps;
            }
        }
        #endregion

        #endregion
        #region [委托]
        /// <summary>
        /// Signatures used with Control.Invoke, so each UI method can call itself again on the UI
        /// thread with the same arguments.
        /// </summary>
        private delegate void SimpleDps(PriceControl obj, string str1, int a);
        private delegate void PointDel(PointControl obj, string str);
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);
        private delegate void SimpleControl(int a);
        private delegate void AllInDel(string str);
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-column grid. Its second row holds the date column, the market column
        /// (priceControl1–2, marginControl1, pointControl1–3 and 7–9), the client column
        /// (priceControl3–4, marginControl2, pointControl4–6, 10–12 and 16–18) and the all-in
        /// labels. The top row hosts summaryUI, and the third row holds inputBox1, which is
        /// disabled and written only by setPL.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblyMFwd = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbAskAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbBidAllInLast = new DevExpress.XtraEditors.LabelControl();
            this.lbBidAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbAskAllInLast = new DevExpress.XtraEditors.LabelControl();
            this.lbPairA = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl16 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.marginControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.pointControl6 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.priceControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
            this.pointControl5 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.priceControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
            this.pointControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl17 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl18 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl10 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl11 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl12 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.lbPairC = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl15 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl14 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl13 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.marginControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
            this.priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
            this.pointControl7 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl8 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl9 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.lbPairM = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lbValueDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbSpotDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlTypeLast = new DevExpress.XtraEditors.LabelControl();
            this.lbValueDateLast = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.inputBox1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.tblyMFwd.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputBox1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tblyMFwd
            // 
            this.tblyMFwd.ColumnCount = 4;
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel4, 3, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel3, 2, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel10, 0, 2);
            this.tblyMFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyMFwd.Location = new System.Drawing.Point(0, 0);
            this.tblyMFwd.Margin = new System.Windows.Forms.Padding(0);
            this.tblyMFwd.Name = "tblyMFwd";
            this.tblyMFwd.RowCount = 5;
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyMFwd.Size = new System.Drawing.Size(546, 313);
            this.tblyMFwd.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbPairA, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(413, 80);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(133, 130);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.labelControl5, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.labelControl4, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllIn, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllInLast, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllIn, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllInLast, 1, 2);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 32);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(133, 98);
            this.tableLayoutPanel8.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl5.Appearance.Options.UseBackColor = true;
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(66, 78);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(66, 20);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "6.132288";
            this.labelControl5.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(0, 78);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(65, 20);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "6.131288";
            this.labelControl4.Visible = false;
            // 
            // lbAskAllIn
            // 
            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.lbAskAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbAskAllIn.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbAskAllIn.Appearance.Options.UseBackColor = true;
            this.lbAskAllIn.Appearance.Options.UseFont = true;
            this.lbAskAllIn.Appearance.Options.UseForeColor = true;
            this.lbAskAllIn.Appearance.Options.UseTextOptions = true;
            this.lbAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAskAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllIn.Location = new System.Drawing.Point(66, 40);
            this.lbAskAllIn.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbAskAllIn.Name = "lbAskAllIn";
            this.lbAskAllIn.Size = new System.Drawing.Size(66, 18);
            this.lbAskAllIn.TabIndex = 4;
            this.lbAskAllIn.Text = "6.132288";
            this.lbAskAllIn.TextChanged += new System.EventHandler(this.lbAskAllIn_TextChanged);
            this.lbAskAllIn.Click += new System.EventHandler(this.lbAskAllIn_Click);
            // 
            // lbBidAllInLast
            // 
            this.lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbBidAllInLast.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbBidAllInLast.Appearance.Options.UseBackColor = true;
            this.lbBidAllInLast.Appearance.Options.UseFont = true;
            this.lbBidAllInLast.Appearance.Options.UseForeColor = true;
            this.lbBidAllInLast.Appearance.Options.UseTextOptions = true;
            this.lbBidAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbBidAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBidAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllInLast.Location = new System.Drawing.Point(0, 59);
            this.lbBidAllInLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbBidAllInLast.Name = "lbBidAllInLast";
            this.lbBidAllInLast.Size = new System.Drawing.Size(65, 18);
            this.lbBidAllInLast.TabIndex = 5;
            this.lbBidAllInLast.Text = "0";
            // 
            // lbBidAllIn
            // 
            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbBidAllIn.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbBidAllIn.Appearance.Options.UseBackColor = true;
            this.lbBidAllIn.Appearance.Options.UseFont = true;
            this.lbBidAllIn.Appearance.Options.UseForeColor = true;
            this.lbBidAllIn.Appearance.Options.UseTextOptions = true;
            this.lbBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBidAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllIn.Location = new System.Drawing.Point(0, 40);
            this.lbBidAllIn.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbBidAllIn.Name = "lbBidAllIn";
            this.lbBidAllIn.Size = new System.Drawing.Size(65, 18);
            this.lbBidAllIn.TabIndex = 3;
            this.lbBidAllIn.Text = "6.131288";
            this.lbBidAllIn.TextChanged += new System.EventHandler(this.lbBidAllIn_TextChanged);
            this.lbBidAllIn.Click += new System.EventHandler(this.lbBidAllIn_Click);
            // 
            // lbAskAllInLast
            // 
            this.lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbAskAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbAskAllInLast.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbAskAllInLast.Appearance.Options.UseBackColor = true;
            this.lbAskAllInLast.Appearance.Options.UseFont = true;
            this.lbAskAllInLast.Appearance.Options.UseForeColor = true;
            this.lbAskAllInLast.Appearance.Options.UseTextOptions = true;
            this.lbAskAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbAskAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAskAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllInLast.Location = new System.Drawing.Point(66, 59);
            this.lbAskAllInLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbAskAllInLast.Name = "lbAskAllInLast";
            this.lbAskAllInLast.Size = new System.Drawing.Size(66, 18);
            this.lbAskAllInLast.TabIndex = 6;
            this.lbAskAllInLast.Text = "0";
            // 
            // lbPairA
            // 
            this.lbPairA.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairA.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairA.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairA.Appearance.Options.UseBackColor = true;
            this.lbPairA.Appearance.Options.UseFont = true;
            this.lbPairA.Appearance.Options.UseForeColor = true;
            this.lbPairA.Appearance.Options.UseTextOptions = true;
            this.lbPairA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairA.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairA.Location = new System.Drawing.Point(0, 0);
            this.lbPairA.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairA.Name = "lbPairA";
            this.lbPairA.Size = new System.Drawing.Size(133, 32);
            this.lbPairA.TabIndex = 3;
            this.lbPairA.Text = "USD.CNY-All In";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbPairC, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(272, 80);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(141, 130);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel7.Controls.Add(this.pointControl16, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.marginControl2, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl6, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.priceControl3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl5, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.priceControl4, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl4, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl17, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.pointControl18, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.pointControl10, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl11, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl12, 2, 2);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 32);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(141, 98);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // pointControl16
            // 
            this.pointControl16.Color = "G2";
            this.pointControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl16.EditEnable = false;
            this.pointControl16.Editing = false;
            this.pointControl16.IsNear = false;
            this.pointControl16.Location = new System.Drawing.Point(0, 78);
            this.pointControl16.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl16.Name = "pointControl16";
            this.pointControl16.PointValue = null;
            this.pointControl16.Size = new System.Drawing.Size(48, 20);
            this.pointControl16.TabIndex = 17;
            this.pointControl16.Value = "13.71";
            this.pointControl16.Visible = false;
            // 
            // marginControl2
            // 
            this.marginControl2.Color = "C";
            this.marginControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl2.EditEnable = false;
            this.marginControl2.Editing = false;
            this.marginControl2.IsNear = true;
            this.marginControl2.Location = new System.Drawing.Point(98, 1);
            this.marginControl2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Size = new System.Drawing.Size(42, 38);
            this.marginControl2.TabIndex = 10;
            this.marginControl2.Value = "5";
            // 
            // pointControl6
            // 
            this.pointControl6.Color = "C";
            this.pointControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl6.EditEnable = false;
            this.pointControl6.Editing = false;
            this.pointControl6.IsNear = true;
            this.pointControl6.Location = new System.Drawing.Point(98, 40);
            this.pointControl6.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl6.Name = "pointControl6";
            this.pointControl6.PointValue = null;
            this.pointControl6.Size = new System.Drawing.Size(42, 18);
            this.pointControl6.TabIndex = 13;
            this.pointControl6.Value = "5.00";
            // 
            // priceControl3
            // 
            this.priceControl3.Color = "G";
            this.priceControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl3.Dps = 0;
            this.priceControl3.EditEnable = false;
            this.priceControl3.Editing1 = false;
            this.priceControl3.Editing2 = false;
            this.priceControl3.IsNear = false;
            this.priceControl3.Location = new System.Drawing.Point(0, 1);
            this.priceControl3.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.priceControl3.Name = "priceControl3";
            this.priceControl3.Price = null;
            this.priceControl3.PriceMask = null;
            this.priceControl3.Size = new System.Drawing.Size(48, 38);
            this.priceControl3.TabIndex = 2;
            this.priceControl3.Value1 = "6.12";
            this.priceControl3.Value2 = "88";
            // 
            // pointControl5
            // 
            this.pointControl5.Color = "C";
            this.pointControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl5.EditEnable = false;
            this.pointControl5.Editing = false;
            this.pointControl5.IsNear = true;
            this.pointControl5.Location = new System.Drawing.Point(49, 40);
            this.pointControl5.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl5.Name = "pointControl5";
            this.pointControl5.PointValue = null;
            this.pointControl5.Size = new System.Drawing.Size(48, 18);
            this.pointControl5.TabIndex = 12;
            this.pointControl5.Value = "13.88";
            // 
            // priceControl4
            // 
            this.priceControl4.Color = "C";
            this.priceControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl4.Dps = 0;
            this.priceControl4.EditEnable = false;
            this.priceControl4.Editing1 = false;
            this.priceControl4.Editing2 = false;
            this.priceControl4.IsNear = true;
            this.priceControl4.Location = new System.Drawing.Point(49, 1);
            this.priceControl4.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Size = new System.Drawing.Size(48, 38);
            this.priceControl4.TabIndex = 3;
            this.priceControl4.Value1 = "6.13";
            this.priceControl4.Value2 = "09";
            // 
            // pointControl4
            // 
            this.pointControl4.Color = "G";
            this.pointControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl4.EditEnable = false;
            this.pointControl4.Editing = false;
            this.pointControl4.IsNear = false;
            this.pointControl4.Location = new System.Drawing.Point(0, 40);
            this.pointControl4.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl4.Name = "pointControl4";
            this.pointControl4.PointValue = null;
            this.pointControl4.Size = new System.Drawing.Size(48, 18);
            this.pointControl4.TabIndex = 11;
            this.pointControl4.Value = "13.71";
            // 
            // pointControl17
            // 
            this.pointControl17.Color = "G2";
            this.pointControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl17.EditEnable = false;
            this.pointControl17.Editing = false;
            this.pointControl17.IsNear = true;
            this.pointControl17.Location = new System.Drawing.Point(49, 78);
            this.pointControl17.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl17.Name = "pointControl17";
            this.pointControl17.PointValue = null;
            this.pointControl17.Size = new System.Drawing.Size(48, 20);
            this.pointControl17.TabIndex = 18;
            this.pointControl17.Value = "13.88";
            this.pointControl17.Visible = false;
            // 
            // pointControl18
            // 
            this.pointControl18.Color = "G2";
            this.pointControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl18.EditEnable = false;
            this.pointControl18.Editing = false;
            this.pointControl18.IsNear = true;
            this.pointControl18.Location = new System.Drawing.Point(98, 78);
            this.pointControl18.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl18.Name = "pointControl18";
            this.pointControl18.PointValue = null;
            this.pointControl18.Size = new System.Drawing.Size(42, 20);
            this.pointControl18.TabIndex = 19;
            this.pointControl18.Value = "5.00";
            this.pointControl18.Visible = false;
            // 
            // pointControl10
            // 
            this.pointControl10.Color = "G";
            this.pointControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl10.EditEnable = false;
            this.pointControl10.Editing = false;
            this.pointControl10.IsNear = false;
            this.pointControl10.Location = new System.Drawing.Point(0, 59);
            this.pointControl10.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl10.Name = "pointControl10";
            this.pointControl10.PointValue = null;
            this.pointControl10.Size = new System.Drawing.Size(48, 18);
            this.pointControl10.TabIndex = 14;
            this.pointControl10.Value = "0";
            // 
            // pointControl11
            // 
            this.pointControl11.Color = "G";
            this.pointControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl11.EditEnable = false;
            this.pointControl11.Editing = false;
            this.pointControl11.IsNear = true;
            this.pointControl11.Location = new System.Drawing.Point(49, 59);
            this.pointControl11.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl11.Name = "pointControl11";
            this.pointControl11.PointValue = null;
            this.pointControl11.Size = new System.Drawing.Size(48, 18);
            this.pointControl11.TabIndex = 15;
            this.pointControl11.Value = "0";
            // 
            // pointControl12
            // 
            this.pointControl12.Color = "G2";
            this.pointControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl12.EditEnable = false;
            this.pointControl12.Editing = false;
            this.pointControl12.IsNear = true;
            this.pointControl12.Location = new System.Drawing.Point(98, 59);
            this.pointControl12.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl12.Name = "pointControl12";
            this.pointControl12.PointValue = null;
            this.pointControl12.Size = new System.Drawing.Size(42, 18);
            this.pointControl12.TabIndex = 16;
            this.pointControl12.Value = "5.00";
            // 
            // lbPairC
            // 
            this.lbPairC.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairC.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairC.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairC.Appearance.Options.UseBackColor = true;
            this.lbPairC.Appearance.Options.UseFont = true;
            this.lbPairC.Appearance.Options.UseForeColor = true;
            this.lbPairC.Appearance.Options.UseTextOptions = true;
            this.lbPairC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairC.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairC.Location = new System.Drawing.Point(0, 0);
            this.lbPairC.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairC.Name = "lbPairC";
            this.lbPairC.Size = new System.Drawing.Size(141, 32);
            this.lbPairC.TabIndex = 3;
            this.lbPairC.Text = "USD.CNY-Client";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbPairM, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(131, 80);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(141, 130);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel6.Controls.Add(this.pointControl15, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl14, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl2, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl13, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl3, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.marginControl1, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.pointControl7, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.pointControl8, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.pointControl9, 2, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 32);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(141, 98);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // pointControl15
            // 
            this.pointControl15.Color = "G2";
            this.pointControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl15.EditEnable = false;
            this.pointControl15.Editing = false;
            this.pointControl15.IsNear = false;
            this.pointControl15.Location = new System.Drawing.Point(98, 78);
            this.pointControl15.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl15.Name = "pointControl15";
            this.pointControl15.PointValue = null;
            this.pointControl15.Size = new System.Drawing.Size(42, 20);
            this.pointControl15.TabIndex = 18;
            this.pointControl15.Value = "-5.00";
            this.pointControl15.Visible = false;
            // 
            // pointControl14
            // 
            this.pointControl14.Color = "G";
            this.pointControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl14.EditEnable = false;
            this.pointControl14.Editing = false;
            this.pointControl14.IsNear = true;
            this.pointControl14.Location = new System.Drawing.Point(49, 78);
            this.pointControl14.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl14.Name = "pointControl14";
            this.pointControl14.PointValue = null;
            this.pointControl14.Size = new System.Drawing.Size(48, 20);
            this.pointControl14.TabIndex = 17;
            this.pointControl14.Value = "13.88";
            this.pointControl14.Visible = false;
            // 
            // pointControl2
            // 
            this.pointControl2.Color = "Y";
            this.pointControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl2.EditEnable = false;
            this.pointControl2.Editing = false;
            this.pointControl2.IsNear = true;
            this.pointControl2.Location = new System.Drawing.Point(49, 40);
            this.pointControl2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl2.Name = "pointControl2";
            this.pointControl2.PointValue = null;
            this.pointControl2.Size = new System.Drawing.Size(48, 18);
            this.pointControl2.TabIndex = 11;
            this.pointControl2.Value = "13.88";
            // 
            // pointControl1
            // 
            this.pointControl1.Color = "G";
            this.pointControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl1.EditEnable = false;
            this.pointControl1.Editing = false;
            this.pointControl1.IsNear = false;
            this.pointControl1.Location = new System.Drawing.Point(0, 40);
            this.pointControl1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl1.Name = "pointControl1";
            this.pointControl1.PointValue = null;
            this.pointControl1.Size = new System.Drawing.Size(48, 18);
            this.pointControl1.TabIndex = 10;
            this.pointControl1.Value = "13.71";
            // 
            // pointControl13
            // 
            this.pointControl13.Color = "G";
            this.pointControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl13.EditEnable = false;
            this.pointControl13.Editing = false;
            this.pointControl13.IsNear = false;
            this.pointControl13.Location = new System.Drawing.Point(0, 78);
            this.pointControl13.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl13.Name = "pointControl13";
            this.pointControl13.PointValue = null;
            this.pointControl13.Size = new System.Drawing.Size(48, 20);
            this.pointControl13.TabIndex = 16;
            this.pointControl13.Value = "13.71";
            this.pointControl13.Visible = false;
            // 
            // pointControl3
            // 
            this.pointControl3.Color = "G2";
            this.pointControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl3.EditEnable = false;
            this.pointControl3.Editing = false;
            this.pointControl3.IsNear = false;
            this.pointControl3.Location = new System.Drawing.Point(98, 40);
            this.pointControl3.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl3.Name = "pointControl3";
            this.pointControl3.PointValue = null;
            this.pointControl3.Size = new System.Drawing.Size(42, 18);
            this.pointControl3.TabIndex = 12;
            this.pointControl3.Value = "-5.00";
            // 
            // marginControl1
            // 
            this.marginControl1.Color = "G";
            this.marginControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl1.EditEnable = false;
            this.marginControl1.Editing = false;
            this.marginControl1.IsNear = false;
            this.marginControl1.Location = new System.Drawing.Point(98, 1);
            this.marginControl1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.marginControl1.MarginValue = null;
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Size = new System.Drawing.Size(42, 38);
            this.marginControl1.TabIndex = 9;
            this.marginControl1.Value = "-5";
            // 
            // priceControl1
            // 
            this.priceControl1.Color = "G";
            this.priceControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl1.Dps = 0;
            this.priceControl1.EditEnable = false;
            this.priceControl1.Editing1 = false;
            this.priceControl1.Editing2 = false;
            this.priceControl1.IsNear = false;
            this.priceControl1.Location = new System.Drawing.Point(0, 1);
            this.priceControl1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.priceControl1.Name = "priceControl1";
            this.priceControl1.Price = null;
            this.priceControl1.PriceMask = null;
            this.priceControl1.Size = new System.Drawing.Size(48, 38);
            this.priceControl1.TabIndex = 0;
            this.priceControl1.Value1 = "6.12";
            this.priceControl1.Value2 = "88";
            // 
            // priceControl2
            // 
            this.priceControl2.Color = "Y";
            this.priceControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl2.Dps = 0;
            this.priceControl2.EditEnable = false;
            this.priceControl2.Editing1 = false;
            this.priceControl2.Editing2 = false;
            this.priceControl2.IsNear = true;
            this.priceControl2.Location = new System.Drawing.Point(49, 1);
            this.priceControl2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Size = new System.Drawing.Size(48, 38);
            this.priceControl2.TabIndex = 1;
            this.priceControl2.Value1 = "6.12";
            this.priceControl2.Value2 = "99";
            // 
            // pointControl7
            // 
            this.pointControl7.Color = "G";
            this.pointControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl7.EditEnable = false;
            this.pointControl7.Editing = false;
            this.pointControl7.IsNear = false;
            this.pointControl7.Location = new System.Drawing.Point(0, 59);
            this.pointControl7.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl7.Name = "pointControl7";
            this.pointControl7.PointValue = null;
            this.pointControl7.Size = new System.Drawing.Size(48, 18);
            this.pointControl7.TabIndex = 13;
            this.pointControl7.Value = "0";
            // 
            // pointControl8
            // 
            this.pointControl8.Color = "G";
            this.pointControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl8.EditEnable = false;
            this.pointControl8.Editing = false;
            this.pointControl8.IsNear = true;
            this.pointControl8.Location = new System.Drawing.Point(49, 59);
            this.pointControl8.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl8.Name = "pointControl8";
            this.pointControl8.PointValue = null;
            this.pointControl8.Size = new System.Drawing.Size(48, 18);
            this.pointControl8.TabIndex = 14;
            this.pointControl8.Value = "0";
            // 
            // pointControl9
            // 
            this.pointControl9.Color = "G2";
            this.pointControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl9.EditEnable = false;
            this.pointControl9.Editing = false;
            this.pointControl9.IsNear = false;
            this.pointControl9.Location = new System.Drawing.Point(98, 59);
            this.pointControl9.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl9.Name = "pointControl9";
            this.pointControl9.PointValue = null;
            this.pointControl9.Size = new System.Drawing.Size(42, 18);
            this.pointControl9.TabIndex = 15;
            this.pointControl9.Value = "-5.00";
            // 
            // lbPairM
            // 
            this.lbPairM.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairM.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairM.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairM.Appearance.Options.UseBackColor = true;
            this.lbPairM.Appearance.Options.UseFont = true;
            this.lbPairM.Appearance.Options.UseForeColor = true;
            this.lbPairM.Appearance.Options.UseTextOptions = true;
            this.lbPairM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairM.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairM.Location = new System.Drawing.Point(0, 0);
            this.lbPairM.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairM.Name = "lbPairM";
            this.lbPairM.Size = new System.Drawing.Size(141, 32);
            this.lbPairM.TabIndex = 2;
            this.lbPairM.Text = "USD.CNY-Market";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 80);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(131, 130);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(131, 32);
            this.labelControl1.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel5.Controls.Add(this.labelControl8, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelControl7, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.lbValueDate, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbSettlType, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbSpotDate, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbSettlTypeLast, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.lbValueDateLast, 1, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 32);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(131, 98);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl8.Appearance.Options.UseBackColor = true;
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(58, 78);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(72, 20);
            this.labelControl8.TabIndex = 8;
            this.labelControl8.Text = "2013/10/16";
            this.labelControl8.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl7.Appearance.Options.UseBackColor = true;
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Location = new System.Drawing.Point(0, 78);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(57, 20);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "Swap Pts";
            this.labelControl7.Visible = false;
            // 
            // lbValueDate
            // 
            this.lbValueDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbValueDate.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbValueDate.Appearance.Options.UseBackColor = true;
            this.lbValueDate.Appearance.Options.UseFont = true;
            this.lbValueDate.Appearance.Options.UseForeColor = true;
            this.lbValueDate.Appearance.Options.UseTextOptions = true;
            this.lbValueDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbValueDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbValueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDate.Location = new System.Drawing.Point(58, 40);
            this.lbValueDate.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbValueDate.Name = "lbValueDate";
            this.lbValueDate.Size = new System.Drawing.Size(72, 18);
            this.lbValueDate.TabIndex = 4;
            this.lbValueDate.Text = "2013/10/16";
            this.lbValueDate.Click += new System.EventHandler(this.lbValueDate_Click);
            // 
            // lbSettlType
            // 
            this.lbSettlType.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbSettlType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSettlType.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlType.Appearance.Options.UseBackColor = true;
            this.lbSettlType.Appearance.Options.UseFont = true;
            this.lbSettlType.Appearance.Options.UseForeColor = true;
            this.lbSettlType.Appearance.Options.UseTextOptions = true;
            this.lbSettlType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbSettlType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSettlType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlType.Location = new System.Drawing.Point(0, 40);
            this.lbSettlType.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbSettlType.Name = "lbSettlType";
            this.lbSettlType.Size = new System.Drawing.Size(57, 18);
            this.lbSettlType.TabIndex = 2;
            this.lbSettlType.Text = "1M";
            this.lbSettlType.Click += new System.EventHandler(this.lbSettlType_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 1);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(57, 38);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "SPOT";
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // lbSpotDate
            // 
            this.lbSpotDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbSpotDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSpotDate.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSpotDate.Appearance.Options.UseBackColor = true;
            this.lbSpotDate.Appearance.Options.UseFont = true;
            this.lbSpotDate.Appearance.Options.UseForeColor = true;
            this.lbSpotDate.Appearance.Options.UseTextOptions = true;
            this.lbSpotDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSpotDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSpotDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSpotDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSpotDate.Location = new System.Drawing.Point(58, 1);
            this.lbSpotDate.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbSpotDate.Name = "lbSpotDate";
            this.lbSpotDate.Size = new System.Drawing.Size(72, 38);
            this.lbSpotDate.TabIndex = 3;
            this.lbSpotDate.Text = "2013/9/16";
            this.lbSpotDate.Click += new System.EventHandler(this.lbSpotDate_Click);
            // 
            // lbSettlTypeLast
            // 
            this.lbSettlTypeLast.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbSettlTypeLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSettlTypeLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlTypeLast.Appearance.Options.UseBackColor = true;
            this.lbSettlTypeLast.Appearance.Options.UseFont = true;
            this.lbSettlTypeLast.Appearance.Options.UseForeColor = true;
            this.lbSettlTypeLast.Appearance.Options.UseTextOptions = true;
            this.lbSettlTypeLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbSettlTypeLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlTypeLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSettlTypeLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlTypeLast.Location = new System.Drawing.Point(0, 59);
            this.lbSettlTypeLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbSettlTypeLast.Name = "lbSettlTypeLast";
            this.lbSettlTypeLast.Size = new System.Drawing.Size(57, 18);
            this.lbSettlTypeLast.TabIndex = 5;
            this.lbSettlTypeLast.Text = "1M";
            // 
            // lbValueDateLast
            // 
            this.lbValueDateLast.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDateLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbValueDateLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbValueDateLast.Appearance.Options.UseBackColor = true;
            this.lbValueDateLast.Appearance.Options.UseFont = true;
            this.lbValueDateLast.Appearance.Options.UseForeColor = true;
            this.lbValueDateLast.Appearance.Options.UseTextOptions = true;
            this.lbValueDateLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDateLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbValueDateLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbValueDateLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDateLast.Location = new System.Drawing.Point(58, 59);
            this.lbValueDateLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbValueDateLast.Name = "lbValueDateLast";
            this.lbValueDateLast.Size = new System.Drawing.Size(72, 18);
            this.lbValueDateLast.TabIndex = 6;
            this.lbValueDateLast.Text = "2013/10/16";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tblyMFwd.SetColumnSpan(this.tableLayoutPanel9, 4);
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(546, 80);
            this.tableLayoutPanel9.TabIndex = 4;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tblyMFwd.SetColumnSpan(this.tableLayoutPanel10, 3);
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.01453F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.98547F));
            this.tableLayoutPanel10.Controls.Add(this.inputBox1, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelControl32, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 210);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(413, 30);
            this.tableLayoutPanel10.TabIndex = 5;
            // 
            // inputBox1
            // 
            this.inputBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputBox1.EditValue = "";
            this.inputBox1.Enabled = false;
            this.inputBox1.EnterMoveNextControl = true;
            this.inputBox1.Location = new System.Drawing.Point(158, 1);
            this.inputBox1.Margin = new System.Windows.Forms.Padding(1);
            this.inputBox1.Name = "inputBox1";
            this.inputBox1.Precision = 2u;
            this.inputBox1.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.inputBox1.Properties.Appearance.Options.UseFont = true;
            this.inputBox1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputBox1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputBox1.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.inputBox1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputBox1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputBox1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputBox1.Properties.AutoHeight = false;
            this.inputBox1.Properties.Mask.EditMask = "(\\d){0,20}(\\.\\d{0,2}){0,1}";
            this.inputBox1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.inputBox1.Size = new System.Drawing.Size(254, 28);
            this.inputBox1.TabIndex = 12;
            this.inputBox1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            // 
            // labelControl32
            // 
            this.labelControl32.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl32.Location = new System.Drawing.Point(102, 8);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(52, 14);
            this.labelControl32.TabIndex = 11;
            this.labelControl32.Text = "违约成本:";
            // 
            // MFwdHedgeUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMFwd);
            this.Name = "MFwdHedgeUI";
            this.Size = new System.Drawing.Size(546, 313);
            this.tblyMFwd.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputBox1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tblyMFwd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lbPairM;
        private DevExpress.XtraEditors.LabelControl lbPairA;
        private DevExpress.XtraEditors.LabelControl lbPairC;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbSettlType;
        private DevExpress.XtraEditors.LabelControl lbSpotDate;
        private DevExpress.XtraEditors.LabelControl lbValueDate;
        /// <summary>
        /// priceControl3 and priceControl4 are the client bid and ask spots under the lbPairC
        /// header; priceControl1 and priceControl2 below are the market spots under lbPairM.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl1;
        private DevExpress.XtraEditors.LabelControl lbBidAllIn;
        private DevExpress.XtraEditors.LabelControl lbAskAllIn;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl7;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl8;
        private DevExpress.XtraEditors.LabelControl lbSettlTypeLast;
        private DevExpress.XtraEditors.LabelControl lbValueDateLast;
        /// <summary>
        /// Offset all-in rates that the offset checks compare with lastpx; each is rebuilt from
        /// offset points and the opposite client spot.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbBidAllInLast;
        private DevExpress.XtraEditors.LabelControl lbAskAllInLast;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl10;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl11;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl12;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl9;
        /// <summary>
        /// pointControl16 and pointControl17 show the adjusted offset points for order.Side 2 and
        /// 1, beside labelControl4 and labelControl5 with the matching rates; InitControl makes one
        /// pair visible.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl16;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl6;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl17;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl18;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl15;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl14;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl13;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        /// <summary>
        /// Shows the loss computed by setPL as a positive figure, or 0.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        #endregion
    }
}
