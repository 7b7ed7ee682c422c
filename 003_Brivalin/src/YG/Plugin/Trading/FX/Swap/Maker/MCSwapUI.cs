/*
 * Drives an FX swap quoting panel laid out in rows for title, spot, near leg, far leg and swap
 * points; each data row has columns for tenor, date, market bid and ask, a bid margin, client bid
 * and ask, an ask margin, and bid and ask all-in rates. Setting InquiryOrder runs cal, which reads
 * the pair's precisions, fills the controls from the order's first side, raises the title and then
 * builds the deal summary; Lastest refetches spot and forward points from the price service and
 * repaints them. Each edit handler recomputes a partner value (client = market + margin, margin =
 * client − market) and then the affected all-in label. Paired boolean flags stop a derived change
 * from being calculated back, and initFlag silences all handlers while market values load.
 * changeTitlePrice copies the screen back into the order through setOrder, rewrites the title's
 * price and recomputes the leg amounts, and every method that touches controls re-invokes itself
 * on the UI thread when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.YG.Plugin.Trading.FX.Swap.Maker
{
    using ComControl = Brivalin.DalreTor.Plugin.Trading.FX.ComControl;

    public partial class MCSwapUI : DevExpress.XtraEditors.XtraUserControl, Brivalin.DalreTor.Plugin.Trading.Order.Maker.IMakerPanel
    {
        /// <summary>
        /// Decimal places for spot prices from IYGPair.GetDps; every RefreshPrice call passes it,
        /// so with 4 the four spot cells show values such as 6.0523.
        /// </summary>
        private int SpotDps = 0;
        /// <summary>
        /// Rounding precision applied through setDps to forward points fetched in getNearNewPoint
        /// and getFarNewPoint.
        /// </summary>
        private int FwdPointDps = 0;
        /// <summary>
        /// Power of ten that turns forward points into price units for all-in rates: with 4, a
        /// client point of 14.32 adds 14.32 / 10000 = 0.001432 to the client spot.
        /// </summary>
        private int FwdToAllinDps = 0;
        /// <summary>
        /// Power of ten that turns spot margins into price units: with 4, a margin of -5 moves the
        /// client spot by -0.0005, and a spot gap of -0.0003 becomes a margin of -3.
        /// </summary>
        private int PointToSpotDps = 0;
        /// <summary>
        /// Divisor for converting between the two leg amounts in changeTitlePrice; it stays 0 until
        /// getDps runs, so an order must have been set first.
        /// </summary>
        private int Quotation = 0;
        /// <summary>
        /// Composite format strings that getDps builds from the matching integers, e.g. SpotDps 4
        /// gives "{0:N4}"; they are null until an order is set.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        private int orderHeight;
        private int orderWidth;

        /// <summary>
        /// Services assigned by the host after construction and never checked for null here:
        /// IYGPair is needed before InquiryOrder is set, IYGTerm before the Load event, and
        /// IExtPrice, ICalender and IYGSymbolRtCache before Lastest.
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }
        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }
        public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }
        public Brivalin.Common.Calender.ICalender ICalender { get; set; }
        public IFXCDealBLLService IFXCDealBLLService { get; set; }
        public int OrderHeight { get => orderHeight; set => orderHeight = value; }
        public int OrderWidth { get => orderWidth; set => orderWidth = value; }

        /// <summary>
        /// Symbols of the order's symbol group, filled by getSymbolList; each price request picks
        /// the entry whose Symbol equals the order's, and Single throws unless exactly one matches.
        /// </summary>
        private List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();
        /// <summary>
        /// Terms loaded on Load; tenor codes are looked up by Shortname with Single, so a missing
        /// or duplicated short name throws.
        /// </summary>
        private List<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();

        /// <summary>
        /// Re-entrancy guards, one per point control: a handler raises its own flag while it pushes
        /// a derived value into a partner control, and the partner's handler skips when it sees
        /// that flag, so a margin edit that updates the client point does not recompute the margin
        /// from it.
        /// </summary>
        private bool nBidPointMChanged = false;
        private bool nAskPointMChanged = false;
        private bool nPointMargin1Changed = false;
        private bool nBidPointCChanged = false;
        private bool nAskPointCChanged = false;
        private bool nPointMargin2Changed = false;
        private bool fBidPointMChanged = false;
        private bool fAskPointMChanged = false;
        private bool fPointMargin1Changed = false;
        private bool fBidPointCChanged = false;
        private bool fAskPointCChanged = false;
        private bool fPointMargin2Changed = false;
        private bool BidSwapPtsMChanged = false;
        private bool AskSwapPtsMChanged = false;
        private bool SPointMargin1Changed = false;
        private bool BidSwapPtsCChanged = false;
        private bool AskSwapPtsCChanged = false;
        private bool SPointMargin2Changed = false;

        /// <summary>
        /// The same guards for the spot row; priceControl3 and marginControl1, and priceControl4
        /// and marginControl2, check each other's flags.
        /// </summary>
        private bool isPrice1Changed = false;
        private bool isPrice2Changed = false;
        private bool isPrice3Changed = false;
        private bool isPrice4Changed = false;
        private bool isMargin1Changed = false;
        private bool isMargin2Changed = false;

        /// <summary>
        /// Order being quoted; it becomes null when InquiryOrder is given an object of another
        /// type, because the setter casts with as.
        /// </summary>
        private Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder order = null;
        /// <summary>
        /// While true, every edit handler returns at once; InitPrice sets it so that loading market
        /// values triggers no derived recalculation.
        /// </summary>
        private bool initFlag = false;


        public MCSwapUI()
        {
            // The designer-created controls must exist before the handlers below are attached to
            // them.
            InitializeComponent();

            // Spot-row wiring: market prices (1, 2), client prices (3, 4) and the bid and ask spot
            // margins.
            priceControl1.PriceChanged += new ComControl.PriceControl1.PriceChangedDel(priceControl1_PriceChanged);
            priceControl2.PriceChanged += new ComControl.PriceControl1.PriceChangedDel(priceControl2_PriceChanged);
            priceControl3.PriceChanged += new ComControl.PriceControl1.PriceChangedDel(priceControl3_PriceChanged);
            priceControl4.PriceChanged += new ComControl.PriceControl1.PriceChangedDel(priceControl4_PriceChanged);
            marginControl1.ValueChanged += new ComControl.MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            marginControl2.ValueChanged += new ComControl.MarginControl.ValueChangedDel(marginControl2_ValueChanged);
            // Point wiring for the near (n), far (f) and swap-points rows; each control gets its
            // own handler so the right partner cell and all-in label are updated.
            nBidPointM.ValueChanged += new ComControl.PointControl.ValueChangedDel(nBidPointM_ValueChanged);
            nAskPointM.ValueChanged += new ComControl.PointControl.ValueChangedDel(nAskPointM_ValueChanged);
            nPointMargin1.ValueChanged += new ComControl.PointControl.ValueChangedDel(nPointMargin1_ValueChanged);
            nBidPointC.ValueChanged += new ComControl.PointControl.ValueChangedDel(nBidPointC_ValueChanged);
            nAskPointC.ValueChanged += new ComControl.PointControl.ValueChangedDel(nAskPointC_ValueChanged);
            nPointMargin2.ValueChanged += new ComControl.PointControl.ValueChangedDel(nPointMargin2_ValueChanged);
            fBidPointM.ValueChanged += new ComControl.PointControl.ValueChangedDel(fBidPointM_ValueChanged);
            fAskPointM.ValueChanged += new ComControl.PointControl.ValueChangedDel(fAskPointM_ValueChanged);
            fPointMargin1.ValueChanged += new ComControl.PointControl.ValueChangedDel(fPointMargin1_ValueChanged);
            fBidPointC.ValueChanged += new ComControl.PointControl.ValueChangedDel(fBidPointC_ValueChanged);
            fAskPointC.ValueChanged += new ComControl.PointControl.ValueChangedDel(fAskPointC_ValueChanged);
            fPointMargin2.ValueChanged += new ComControl.PointControl.ValueChangedDel(fPointMargin2_ValueChanged);
            BidSwapPtsM.ValueChanged += new ComControl.PointControl.ValueChangedDel(BidSwapPtsM_ValueChanged);
            AskSwapPtsM.ValueChanged += new ComControl.PointControl.ValueChangedDel(AskSwapPtsM_ValueChanged);
            SPointMargin1.ValueChanged += new ComControl.PointControl.ValueChangedDel(SPointMargin1_ValueChanged);
            BidSwapPtsC.ValueChanged += new ComControl.PointControl.ValueChangedDel(BidSwapPtsC_ValueChanged);
            AskSwapPtsC.ValueChanged += new ComControl.PointControl.ValueChangedDel(AskSwapPtsC_ValueChanged);
            SPointMargin2.ValueChanged += new ComControl.PointControl.ValueChangedDel(SPointMargin2_ValueChanged);



            // The two static theme subscriptions are removed again in Dispose. The direct call
            // applies the current theme's label colours now, and with no order yet it skips
            // InitControl.
            Load += MCSwapUI_Load;
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            Brivalin.Frame.Utils.ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        /// <summary>
        /// Main-colour changes do nothing here; only theme changes recolour the panel.
        /// </summary>
        private void ThemeAndMainColor_MainColorChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
        }

        /// <summary>
        /// Recolours the header, date and tenor labels for the "black" or "white" theme (any other
        /// theme name leaves them unchanged), then reapplies the side-dependent cell colours
        /// through InitControl once an order is loaded.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    labelControl1.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    lbMarket.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    lbClient.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    labelControl2.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    lbSpotDate.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    lbNearTenor.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    lbNSettlDate.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    lbAllin.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    lbFarTenor.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    lbFSettlDate.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    labelControl3.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    lbSwapTenor.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    break;
                case "white":
                    labelControl1.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    lbMarket.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    lbClient.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    labelControl2.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    lbSpotDate.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    lbNearTenor.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    lbNSettlDate.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    lbAllin.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    lbFarTenor.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    lbFSettlDate.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    labelControl3.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    lbSwapTenor.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    break;
            }
            // The order needs a first side, because InitControl picks colours and editable cells
            // by that side's Side value.
            if (order != null && order.NoSides[0]!=null)
            {
                InitControl(order.NoSides[0].Side);
            }
        }

        /// <summary>
        /// Terms are loaded here and not in the constructor, because IYGTerm is a settable property
        /// that is still null during construction; fetching near or far points before Load leaves
        /// yt empty, and the Single lookups throw.
        /// </summary>
        private void MCSwapUI_Load(object sender, System.EventArgs e)
        {
            yt = IYGTerm.GetTerms();
        }

        /// <summary>
        /// Reads the pair's precisions and quotation for the current order symbol and prebuilds the
        /// N-format strings; it dereferences order, so it only works once an order is set.
        /// </summary>
        private void getDps()
        {
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            // E.g. SpotDps 4 gives "{0:N4}", which formats 6.0523 as "6.0523" and adds culture
            // group separators at 1000 and above.
            spotDps = "{0:N" + SpotDps + "}";
            fwdPointDps = "{0:N" + FwdPointDps + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps + "}";
            Quotation = IYGPair.GetQuotation(order.Symbol);
        }

        /// <summary>
        /// Market near bid point edited: client near bid = new market point + near bid margin, e.g.
        /// 14.32 + (-5) = 9.32, then the near bid all-in label is recalculated. The margin is read
        /// from PointValue when set, otherwise from Value.
        /// </summary>
        private void nBidPointM_ValueChanged(string temp)
        {
            if (initFlag) return;
            nBidPointMChanged = true;
            RefreshPoint(nBidPointC, (decimal.Parse(temp) + decimal.Parse(nPointMargin1.PointValue != null ? nPointMargin1.PointValue : nPointMargin1.Value)).ToString());
            RefreshAllin("NBid");
            nBidPointMChanged = false;
        }

        /// <summary>
        /// Ask-side mirror: client near ask = market near ask point + nPointMargin2, then the near
        /// ask all-in label.
        /// </summary>
        private void nAskPointM_ValueChanged(string temp)
        {
            if (initFlag) return;
            nAskPointMChanged = true;
            RefreshPoint(nAskPointC, (decimal.Parse(temp) + decimal.Parse(nPointMargin2.PointValue != null ? nPointMargin2.PointValue : nPointMargin2.Value)).ToString());
            RefreshAllin("NAsk");
            nAskPointMChanged = false;
        }

        /// <summary>
        /// Near bid margin edited: client near bid = margin + market point. It is skipped while
        /// nBidPointC_ValueChanged is the source, because that handler just derived this margin
        /// from the client point.
        /// </summary>
        private void nPointMargin1_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!nBidPointCChanged)
            {
                nPointMargin1Changed = true;
                RefreshPoint(nBidPointC, (decimal.Parse(temp) + decimal.Parse(nBidPointM.Value)).ToString());
                RefreshAllin("NBid");
                nPointMargin1Changed = false;
            }

        }

        /// <summary>
        /// Client near bid point edited: margin = client − market, e.g. 10.00 − 14.32 = -4.32. It
        /// is skipped when the margin or market handler caused the change, since their margin is
        /// already consistent.
        /// </summary>
        private void nBidPointC_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!nPointMargin1Changed && !nBidPointMChanged)
            {
                nBidPointCChanged = true;
                RefreshPoint(nPointMargin1, (decimal.Parse(temp) - decimal.Parse(nBidPointM.Value)).ToString());
                RefreshAllin("NBid");
                nBidPointCChanged = false;
            }

        }

        /// <summary>
        /// Ask-side version: nPointMargin2 = client near ask − market near ask, guarded by the
        /// ask-side flags in the same way.
        /// </summary>
        private void nAskPointC_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!nPointMargin2Changed && !nAskPointMChanged)
            {
                nAskPointCChanged = true;
                RefreshPoint(nPointMargin2, (decimal.Parse(temp) - decimal.Parse(nAskPointM.Value)).ToString());
                RefreshAllin("NAsk");
                nAskPointCChanged = false;
            }
        }

        /// <summary>
        /// Near ask margin edited: client near ask = margin + market near ask, unless the
        /// client-point handler produced this margin.
        /// </summary>
        private void nPointMargin2_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!nAskPointCChanged)
            {
                nPointMargin2Changed = true;
                RefreshPoint(nAskPointC, (decimal.Parse(temp) + decimal.Parse(nAskPointM.Value)).ToString());
                RefreshAllin("NAsk");
                nPointMargin2Changed = false;
            }

        }

        /// <summary>
        /// Far-leg counterpart of nBidPointM_ValueChanged: client far bid = market far bid +
        /// fPointMargin1, then the far bid all-in label.
        /// </summary>
        private void fBidPointM_ValueChanged(string temp)
        {
            if (initFlag) return;
            fBidPointMChanged = true;
            RefreshPoint(fBidPointC, (decimal.Parse(temp) + decimal.Parse(fPointMargin1.PointValue != null ? fPointMargin1.PointValue : fPointMargin1.Value)).ToString());
            RefreshAllin("FBid");
            fBidPointMChanged = false;
        }

        /// <summary>
        /// Far ask: client far ask = market far ask + fPointMargin2, then the far ask all-in label.
        /// </summary>
        private void fAskPointM_ValueChanged(string temp)
        {
            if (initFlag) return;
            fAskPointMChanged = true;
            RefreshPoint(fAskPointC, (decimal.Parse(temp) + decimal.Parse(fPointMargin2.PointValue != null ? fPointMargin2.PointValue : fPointMargin2.Value)).ToString());
            RefreshAllin("FAsk");
            fAskPointMChanged = false;
        }


        /// <summary>
        /// Far bid margin edited: client far bid = margin + market far bid, unless
        /// fBidPointC_ValueChanged is the source.
        /// </summary>
        private void fPointMargin1_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!fBidPointCChanged)
            {
                fPointMargin1Changed = true;
                RefreshPoint(fBidPointC, (decimal.Parse(temp) + decimal.Parse(fBidPointM.Value)).ToString());
                RefreshAllin("FBid");
                fPointMargin1Changed = false;
            }
        }

        /// <summary>
        /// Client far bid edited: fPointMargin1 = client − market, unless the margin or market
        /// handler is already running.
        /// </summary>
        private void fBidPointC_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!fPointMargin1Changed && !fBidPointMChanged)
            {
                fBidPointCChanged = true;
                RefreshPoint(fPointMargin1, (decimal.Parse(temp) - decimal.Parse(fBidPointM.Value)).ToString());
                RefreshAllin("FBid");
                fBidPointCChanged = false;
            }
        }

        /// <summary>
        /// Client far ask edited: fPointMargin2 = client − market far ask, with the same guard
        /// pattern.
        /// </summary>
        private void fAskPointC_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!fPointMargin2Changed && !fAskPointMChanged)
            {
                fAskPointCChanged = true;
                RefreshPoint(fPointMargin2, (decimal.Parse(temp) - decimal.Parse(fAskPointM.Value)).ToString());
                RefreshAllin("FAsk");
                fAskPointCChanged = false;
            }
        }

        /// <summary>
        /// Far ask margin edited: client far ask = margin + market far ask, unless the client
        /// handler produced this margin.
        /// </summary>
        private void fPointMargin2_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!fAskPointCChanged)
            {
                fPointMargin2Changed = true;
                RefreshPoint(fAskPointC, (decimal.Parse(temp) + decimal.Parse(fAskPointM.Value)).ToString());
                RefreshAllin("FAsk");
                fPointMargin2Changed = false;
            }
        }

        /// <summary>
        /// The six swap-points row handlers have empty bodies, so edits in that row change no other
        /// value; the row's controls are created hidden.
        /// </summary>
        private void BidSwapPtsM_ValueChanged(string temp)
        {
        }

        private void AskSwapPtsM_ValueChanged(string temp)
        {
        }

        private void SPointMargin1_ValueChanged(string temp)
        {
        }

        private void BidSwapPtsC_ValueChanged(string temp)
        {
        }

        private void AskSwapPtsC_ValueChanged(string temp)
        {
        }

        private void SPointMargin2_ValueChanged(string temp)
        {

        }

        /// <summary>
        /// Market bid spot edited: client bid spot = market + margin / 10^PointToSpotDps, e.g.
        /// 6.0523 + (-5 / 10000) = 6.0518, formatted to SpotDps places. This handler does not
        /// refresh the all-in labels itself.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice1Changed = true;
            // Math.Pow returns a double, so the power of ten goes through its string form to
            // become a decimal; PointToSpotDps 4 gives 10000.
            decimal asd = decimal.Parse(System.Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(obj) + (decimal.Parse(marginControl1.Value) / asd)), SpotDps);
            isPrice1Changed = false;
        }

        /// <summary>
        /// Ask-side counterpart: client ask spot (priceControl4) = market ask spot + marginControl2
        /// / 10^PointToSpotDps.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice2Changed = true;
            decimal asd = decimal.Parse(System.Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(obj) + (decimal.Parse(marginControl2.Value) / asd)), SpotDps);
            isPrice2Changed = false;
        }

        /// <summary>
        /// Client bid spot edited: the bid margin becomes (client − market) × 10^PointToSpotDps,
        /// shown as a whole number, e.g. (6.0520 − 6.0523) × 10000 = -3. The client bid spot feeds
        /// both the near bid and far ask all-ins, so both labels are refreshed. It is skipped when
        /// marginControl1_ValueChanged wrote the price.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            if (initFlag) return;
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal asd = decimal.Parse(System.Math.Pow(10, PointToSpotDps).ToString());
                decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * asd;
                // isPrice3Changed is already raised, so marginControl1_ValueChanged skips and this
                // margin does not reprice priceControl3.
                marginControl1.Value = string.Format("{0:N0}", temp);
                RefreshAllin("NBid");
                RefreshAllin("FAsk");
                isPrice3Changed = false;
            }
        }

        /// <summary>
        /// Client ask spot edited: marginControl2 = (client − market ask) × 10^PointToSpotDps, then
        /// the near ask and far bid all-ins, which both build on the client ask spot.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            if (initFlag) return;
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal asd = decimal.Parse(System.Math.Pow(10, PointToSpotDps).ToString());
                decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * asd;
                marginControl2.Value = string.Format("{0:N0}", temp);
                RefreshAllin("NAsk");
                RefreshAllin("FBid");
                isPrice4Changed = false;
            }
        }

        /// <summary>
        /// Bid spot margin edited: client bid spot = market bid spot + margin / 10^PointToSpotDps,
        /// then the near bid and far ask all-ins. It is skipped when priceControl3_PriceChanged
        /// wrote this margin.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal asd = decimal.Parse(System.Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(priceControl1.Price) + (decimal.Parse(temp) / asd)), SpotDps);
                RefreshAllin("NBid");
                RefreshAllin("FAsk");
                isMargin1Changed = false;
            }
        }

        /// <summary>
        /// Ask spot margin edited: priceControl4 = market ask spot + margin / 10^PointToSpotDps,
        /// then the near ask and far bid all-ins, unless priceControl4's handler wrote the margin.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal asd = decimal.Parse(System.Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(priceControl2.Price) + (decimal.Parse(temp) / asd)), SpotDps);
                RefreshAllin("NAsk");
                RefreshAllin("FBid");
                isMargin2Changed = false;
            }
        }

        /// <summary>
        /// IMakerPanel
        /// </summary>
        public string SecurityType => "FXSWAP";

        /// <summary>
        /// The value must be a non-null FXCSwapOrder, because getDps inside cal reads order.Symbol
        /// before any null check. cal fills the controls first, then initSummary builds the summary
        /// from the same order.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder { get => order; set { order = value as Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder; cal(); initSummary(); } }

        /// <summary>
        /// Summary rows rebuilt by initSummary on each order assignment; it stays null until a run
        /// gets far enough to create the list.
        /// </summary>
        private IList<Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow> _dealSummary = null;

        public IList<Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow> DealSummary => _dealSummary;

        /// <summary>
        /// Builds the label/value rows of the deal summary from the order, its first side and the
        /// logged-in user. Any exception is swallowed, so DealSummary is then either the previous
        /// list (when the failure comes before the new list is created) or a new list holding only
        /// the rows added before the failure.
        /// </summary>
        private void initSummary()
        {
            try
            {
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap tempSide = order.NoSides[0];
                // Side 2 uses the bid spot and forward point, any other side the ask ones. A null
                // spot formats to an empty string and a null point's ToString is empty, and either
                // case leaves allin as "NA".
                string spot = string.Format(spotDps, tempSide.Side == 2 ? tempSide.BidSpot : tempSide.AskSpot);
                string point = (tempSide.Side == 2 ? tempSide.BidForwardPoint : tempSide.AskForwardPoint).ToString();
                // Example: spot 6.0523, point 14.32 and FwdToAllinDps 4 give allin 6.0523 + 14.32
                // / 10000 = 6.053732.
                decimal dps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                string allin = "NA";
                decimal sDouble;
                sDouble = 0;
                if (decimal.TryParse(spot, out sDouble))
                {
                    if (!string.IsNullOrEmpty(point))
                        allin = (sDouble + decimal.Parse(point) / dps).ToString();
                }


                _dealSummary = new List<Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow>();
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Client:", InquiryOrder.TakerID));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Client Group:", InquiryOrder.TakerGroup));
                // The client type reads individual client when IsYmClients is true for the taker,
                // otherwise institutional client.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Client Type:", IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("", ""));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Type:", "FXSWAP"));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Event:", "FXSWAP"));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Symbol:", order.Symbol));
                // Description, e.g. side 2 with 1000000 USD/CNY over 1M/2M: "I Buy/Sell
                // 1,000,000.00 USD VS CNY 1M/2M @6.053732/" followed by the far Price2. The symbol
                // must contain '/', or the Split index throws.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Description:",
                    string.Format("I {0} {1} {2} VS {3} {4}/{5} @{6}/{7}",
                    order.NoSides[0].Side == 2 ? "Buy/Sell" : "Sell/Buy"
                    , order.NoSides[0].NearAmount1.ToString("N2")
                    , order.Symbol.Split('/')[0]
                    , order.Symbol.Split('/')[1]
                    , order.NoSides[0].NearDateTenor
                    , order.NoSides[0].FarDateTenor
                    , allin
                    , ConvertToString(order.NoSides[0].Price2))));
                // DealCCY "1" means the symbol's first currency is dealt; any other value picks
                // the second.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                // For order.Side 2 the near amounts show as +amount1/-amount2, otherwise as
                // -amount1/+amount2; the far row switches on order.Side 1 instead, so for sides 1
                // and 2 the two legs carry opposite signs.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Near Amount:",
            order.Side == 2 ? order.NoSides[0].NearAmount1.ToString("N2") + "/" + (-order.NoSides[0].NearAmount2).ToString("N2") : (-order.NoSides[0].NearAmount1).ToString("N2") + "/" + order.NoSides[0].NearAmount2.ToString("N2")));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Far Amount:",
                    order.Side == 1 ? order.NoSides[0].FarAmount1.ToString("N2") + "/" + (-order.NoSides[0].FarAmount2).ToString("N2") : (-order.NoSides[0].FarAmount1).ToString("N2") + "/" + order.NoSides[0].FarAmount2.ToString("N2")));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Instrument:", IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                // The dates are stored as yyyyMMdd; inserting '/' at index 4 and then at index 7
                // gives yyyy/MM/dd.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Spot Date:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Near Date:", order.NoSides[0].NearDate.Insert(4, "/").Insert(7, "/")));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Far Date:", order.NoSides[0].FarDate.Insert(4, "/").Insert(7, "/")));
                // Market-side spot figures follow order.Side: 2 shows the bid spot and spread, any
                // other value the ask ones.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Spot Rate:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Spot Spread:", order.Side == 2 ? order.NoSides[0].MKBidVolumeMargin.ToString() : order.NoSides[0].MKAskVolumeMargin.ToString()));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Client Spot Rate:", ConvertToString(order.NoSides[0].spotRate)));
                // Near/far pairs cross sides: for order.Side 2 the near bid figure is paired with
                // the far ask figure, otherwise near ask with far bid, matching the opposite
                // directions of the two legs.
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Near/Far Spread:", order.Side == 2 ? order.NoSides[0].MKBidFwdSpread.ToString() + "/" + order.NoSides[0].MKAskFwdSpread2.ToString() : order.NoSides[0].MKAskFwdSpread.ToString() + "/" + order.NoSides[0].MKBidFwdSpread2.ToString()));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Near/Far PTS:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidForwardPoint) + "/" + ConvertToString(order.NoSides[0].MKAskForwardPoint2) : ConvertToString(order.NoSides[0].MKAskForwardPoint) + "/" + ConvertToString(order.NoSides[0].MKBidForwardPoint2)));
                _dealSummary.Add(new Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow("Near/Far Allin Rate:", allin + "/" + ConvertToString(order.NoSides[0].Price2)));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Nullable formatting helper: the value's default string, or "NA" when it has no value.
        /// </summary>
        private string ConvertToString(decimal? value)
        {
            if (value.HasValue)
                return value.Value.ToString();
            else
                return "NA";
        }

        /// <summary>
        /// Loads the current order into the panel. Precisions come first because InitPrice and
        /// InitControl use them, then come the prices (unless the order came from the deal log),
        /// the title, the labels, the side colours and finally the symbol group used by later price
        /// requests.
        /// </summary>
        private void cal()
        {
            getDps();

            if (order != null)
            {
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap tempSide = order.NoSides[0];
                // Deal-log orders skip InitPrice, so the price and point cells keep whatever they
                // showed before.
                if (order.IsFromDealLog == "Y")
                {
                }
                else
                {
                    InitPrice(order);
                }
                // Title, e.g. side 1 with USD/CNY: "Bank Sell/Buy 1000000 USD vs CNY 1M/2M
                // @6.0537". Placeholder {2} is the amount and {1} the base currency, and
                // order.Price must parse as a decimal, shown with four decimals.
                changeTitle(string.Format("Bank {0} {2} {1} vs {3} {4}/{5} @{6}",
                    tempSide.Side == 1 ? "Sell/Buy" : "Buy/Sell"
                    , order.Symbol.Split('/')[0], tempSide.NearAmount1.ToString()
                    , order.Symbol.Split('/')[1]
                    , tempSide.NearDateTenor
                    , tempSide.FarDateTenor
                    , decimal.Parse(order.Price).ToString("N4")
                    ));
                InitLable(order);
                InitControl(tempSide.Side);
                // Symbol-group lookup failures are only logged, but Lastest later needs symbolList
                // to contain the order's symbol.
                try
                {
                    if (!string.IsNullOrEmpty(tempSide.SymbolID))
                    {
                        getSymbolList(decimal.Parse(tempSide.SymbolID));
                    }
                }
                catch (Exception e)
                {
                    Brivalin.Common.LogHelper.Error(e);
                }
            }
        }

        /// <summary>
        /// Finds the cache row for symbolId, then loads every symbol of its group into symbolList;
        /// a null row throws inside the caller's try and is logged there.
        /// </summary>
        private void getSymbolList(decimal symbolId)
        {
            Ats.Model.YG.YgSymbolRt symbol = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbol.SymbolGroupId);
        }

        #region 初始化页面
        /// <summary>
        /// The Init, Refresh and SetEnable methods below share one pattern: off the UI thread they
        /// re-invoke themselves synchronously through Control.Invoke with a matching delegate, and
        /// on the UI thread they do the work.
        /// </summary>
        private delegate void SimpleLable(Object obj);
        /// <summary>
        /// Writes the header captions, spot date and tenor/settlement labels. For a near tenor
        /// containing SPOT (case-insensitive) the near row and swap row are collapsed to height 0,
        /// and only the far labels are filled.
        /// </summary>
        private void InitLable(Object obj)
        {
            if (base.InvokeRequired)
            {
                SimpleLable sh = new SimpleLable(InitLable);
                base.Invoke(sh, new Object[] { obj });
            }
            else
            {
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder order = obj as Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder;
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];

                // Header captions use the symbol with '/' replaced by '.', e.g. USD/CNY becomes
                // USD.CNY-Market.
                lbMarket.Text = order.Symbol.Replace("/", ".") + "-Market";
                lbClient.Text = order.Symbol.Replace("/", ".") + "-Client";
                lbAllin.Text = order.Symbol.Replace("/", ".") + "-All In";
                // SpotDate must be exactly yyyyMMdd or ParseExact throws; the far date below also
                // accepts yyyy/MM/dd.
                lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                if (noSide.NearDateTenor.ToUpper().Contains("SPOT"))
                {
                    // Row 2 of tblyMSwap holds tblyNear and row 4 holds tblySwap.
                    tblyMSwap.RowStyles[2].Height = 0;
                    tblyMSwap.RowStyles[4].Height = 0;
                    lbFarTenor.Text = noSide.FarDateTenor;
                    lbFSettlDate.Text = DateTime.ParseExact(order.NoSides[0].FarDate, new string[] { "yyyyMMdd", "yyyy/MM/dd" }, null, System.Globalization.DateTimeStyles.None).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                    lbNearTenor.Text = noSide.NearDateTenor;
                    lbFarTenor.Text = noSide.FarDateTenor;
                    lbNSettlDate.Text = DateTime.ParseExact(order.NoSides[0].NearDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    lbFSettlDate.Text = DateTime.ParseExact(order.NoSides[0].FarDate, new string[] { "yyyyMMdd", "yyyy/MM/dd" }, null, System.Globalization.DateTimeStyles.None).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }
            }
        }

        private delegate void SimplePrice(Object obj);
        /// <summary>
        /// Fills the spot and point cells from the order's first side, showing null spots and
        /// points as 0. Market values are loaded with initFlag set, so no handler recomputes from
        /// stale margins. Client spots, spot margins and point margins are then written with the
        /// handlers active, so their change handlers derive the client points and all-in labels
        /// from those market values.
        /// </summary>
        private void InitPrice(Object obj)
        {
            if (base.InvokeRequired)
            {
                SimplePrice sh = new SimplePrice(InitPrice);
                base.Invoke(sh, new Object[] { obj });
            }
            else
            {
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder order = obj as Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder;
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
                decimal dps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                initFlag = true;
                RefreshPrice(priceControl1, noSide.BidSpot.HasValue ? noSide.BidSpot.ToString() : "0", SpotDps);
                RefreshPrice(priceControl2, noSide.AskSpot.HasValue ? noSide.AskSpot.ToString() : "0", SpotDps);

                // Near cells are left untouched when the near tenor contains SPOT; this check is
                // case-sensitive.
                if (!noSide.NearDateTenor.Contains("SPOT"))
                {
                    RefreshPoint(nBidPointM, noSide.BidForwardPoint.HasValue ? noSide.BidForwardPoint.ToString() : "0");
                    RefreshPoint(nAskPointM, noSide.AskForwardPoint.HasValue ? noSide.AskForwardPoint.ToString() : "0");
                }
                RefreshPoint(fBidPointM, noSide.BidForwardPoint2.HasValue ? noSide.BidForwardPoint2.ToString() : "0");
                RefreshPoint(fAskPointM, noSide.AskForwardPoint2.HasValue ? noSide.AskForwardPoint2.ToString() : "0");


                initFlag = false;
                // Client spot = spot + volume margin / 10^PointToSpotDps, e.g. 6.0523 + (-5 /
                // 10000) = 6.0518.
                RefreshPrice(priceControl3, noSide.BidSpot.HasValue ? (noSide.BidSpot + (noSide.BidVolumeMargin / dps)).ToString() : "0", SpotDps);
                RefreshPrice(priceControl4, noSide.AskSpot.HasValue ? (noSide.AskSpot + (noSide.AskVolumeMargin / dps)).ToString() : "0", SpotDps);
                // Raising both margin flags makes the priceControl3 and priceControl4 handlers
                // skip while the margin cells are written, so the client spots just set are not
                // turned back into margins; the margin handlers themselves still run.
                isMargin1Changed = true;
                isMargin2Changed = true;
                // Margins are shown as whole numbers, so for example -5.4 displays as -5.
                marginControl1.Value = string.Format("{0:N0}", noSide.BidVolumeMargin);
                marginControl2.Value = string.Format("{0:N0}", noSide.AskVolumeMargin);
                isMargin1Changed = false;
                isMargin2Changed = false;


                if (!noSide.NearDateTenor.Contains("SPOT"))
                {
                    // Writing the spreads last lets their handlers set each client point = market
                    // point + spread and refresh the matching all-in label.
                    RefreshPoint(nPointMargin1, noSide.BidFwdSpread.ToString());
                    RefreshPoint(nPointMargin2, noSide.AskFwdSpread.ToString());
                }
                RefreshPoint(fPointMargin1, noSide.BidFwdSpread2.ToString());
                RefreshPoint(fPointMargin2, noSide.AskFwdSpread2.ToString());

            }
        }

        private delegate void SimpleControl(int a);
        /// <summary>
        /// Sets the four spot cells to SpotDps. Then, for the "black" and "white" themes, it
        /// colours every cell by quoting side and enables editing on that side's cells: side 1 gets
        /// the client ask spot and ask margin, near client ask and its margin, and far client bid
        /// and its margin, while side 2 gets the mirror set. It never disables editing, so cells
        /// enabled for one side stay editable if it is called again with the other side. Other
        /// themes change only Dps.
        /// </summary>
        private void InitControl(int a)
        {
            if (base.InvokeRequired)
            {
                SimpleControl sh = new SimpleControl(InitControl);
                base.Invoke(sh, new Object[] { a });
            }
            else
            {
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
                switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        if (a == 1)//1是卖出
                        {
                            priceControl1.Color = "51";
                            priceControl2.Color = "L";
                            priceControl3.Color = "51";
                            priceControl4.Color = "L";
                            priceControl4.EditEnable = true;
                            marginControl1.Color = "B";
                            marginControl2.Color = "B";
                            marginControl2.EditEnable = true;
                            nBidPointM.Color = "51";
                            nAskPointM.Color = "L";
                            nPointMargin1.Color = "B";
                            nBidPointC.Color = "51";
                            nAskPointC.Color = "L";
                            nAskPointC.EditEnable = true;
                            nPointMargin2.Color = "B";
                            nPointMargin2.EditEnable = true;
                            lbNBidAllIn.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                            lbNAskAllIn.Appearance.BackColor = System.Drawing.Color.Black;
                            fBidPointM.Color = "L";
                            fAskPointM.Color = "51";
                            fPointMargin1.Color = "B";
                            fPointMargin1.EditEnable = true;
                            fBidPointC.Color = "L";
                            fBidPointC.EditEnable = true;
                            fAskPointC.Color = "51";
                            fPointMargin2.Color = "B";
                            lbFAskAllIn.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                            lbFBidAllIn.Appearance.BackColor = System.Drawing.Color.Black;
                            BidSwapPtsM.Color = "Y";
                            AskSwapPtsM.Color = "G";
                            SPointMargin1.Color = "C";
                            SPointMargin1.EditEnable = true;
                            BidSwapPtsC.Color = "C";
                            BidSwapPtsC.EditEnable = true;
                            AskSwapPtsC.Color = "G";
                            SPointMargin2.Color = "G";
                        }
                        else//2是买入
                        {
                            priceControl2.Color = "51";
                            priceControl1.Color = "L";
                            priceControl4.Color = "51";
                            priceControl3.Color = "L";
                            priceControl3.EditEnable = true;
                            marginControl2.Color = "B";
                            marginControl1.Color = "B";
                            marginControl1.EditEnable = true;
                            nAskPointM.Color = "51";
                            nBidPointM.Color = "L";
                            nPointMargin1.Color = "B";
                            nPointMargin1.EditEnable = true;
                            nAskPointC.Color = "51";
                            nBidPointC.Color = "L";
                            nBidPointC.EditEnable = true;
                            nPointMargin2.Color = "B";
                            lbNAskAllIn.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                            lbNBidAllIn.Appearance.BackColor = System.Drawing.Color.Black;
                            fAskPointM.Color = "L";
                            fBidPointM.Color = "51";
                            fPointMargin1.Color = "B";
                            fAskPointC.Color = "L";
                            fAskPointC.EditEnable = true;
                            fBidPointC.Color = "51";
                            fPointMargin2.Color = "B";
                            fPointMargin2.EditEnable = true;
                            lbFBidAllIn.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                            lbFAskAllIn.Appearance.BackColor = System.Drawing.Color.Black;
                            AskSwapPtsM.Color = "Y";
                            BidSwapPtsM.Color = "G";
                            SPointMargin1.Color = "G";
                            AskSwapPtsC.Color = "C";
                            AskSwapPtsC.EditEnable = true;
                            BidSwapPtsC.Color = "G";
                            SPointMargin2.Color = "C";
                            SPointMargin2.EditEnable = true;
                        }
                        break;
                    case "white":
                        if (a == 1)//1是卖出
                        {
                            priceControl1.Color = "G";
                            priceControl2.Color = "Y";
                            priceControl3.Color = "G";
                            priceControl4.Color = "C";
                            priceControl4.EditEnable = true;
                            marginControl1.Color = "G";
                            marginControl2.Color = "C";
                            marginControl2.EditEnable = true;
                            nBidPointM.Color = "G";
                            nAskPointM.Color = "Y";
                            nPointMargin1.Color = "G2";
                            nBidPointC.Color = "G";
                            nAskPointC.Color = "C";
                            nAskPointC.EditEnable = true;
                            nPointMargin2.Color = "C";
                            nPointMargin2.EditEnable = true;
                            lbNBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                            lbNAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                            fBidPointM.Color = "Y";
                            fAskPointM.Color = "G";
                            fPointMargin1.Color = "C";
                            fPointMargin1.EditEnable = true;
                            fBidPointC.Color = "C";
                            fBidPointC.EditEnable = true;
                            fAskPointC.Color = "G";
                            fPointMargin2.Color = "G2";
                            lbFAskAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                            lbFBidAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                            BidSwapPtsM.Color = "Y";
                            AskSwapPtsM.Color = "G";
                            SPointMargin1.Color = "C";
                            SPointMargin1.EditEnable = true;
                            BidSwapPtsC.Color = "C";
                            BidSwapPtsC.EditEnable = true;
                            AskSwapPtsC.Color = "G";
                            SPointMargin2.Color = "G2";
                        }
                        else//2是买入
                        {
                            priceControl2.Color = "G";
                            priceControl1.Color = "Y";
                            priceControl4.Color = "G";
                            priceControl3.Color = "C";
                            priceControl3.EditEnable = true;
                            marginControl2.Color = "G";
                            marginControl1.Color = "C";
                            marginControl1.EditEnable = true;
                            nAskPointM.Color = "G";
                            nBidPointM.Color = "Y";
                            nPointMargin1.Color = "C";
                            nPointMargin1.EditEnable = true;
                            nAskPointC.Color = "G";
                            nBidPointC.Color = "C";
                            nBidPointC.EditEnable = true;
                            nPointMargin2.Color = "G2";
                            lbNAskAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                            lbNBidAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                            fAskPointM.Color = "Y";
                            fBidPointM.Color = "G";
                            fPointMargin1.Color = "G2";
                            fAskPointC.Color = "C";
                            fAskPointC.EditEnable = true;
                            fBidPointC.Color = "G";
                            fPointMargin2.Color = "C";
                            fPointMargin2.EditEnable = true;
                            lbFBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                            lbFAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                            AskSwapPtsM.Color = "Y";
                            BidSwapPtsM.Color = "G";
                            SPointMargin1.Color = "G2";
                            AskSwapPtsC.Color = "C";
                            AskSwapPtsC.EditEnable = true;
                            BidSwapPtsC.Color = "G";
                            SPointMargin2.Color = "C";
                            SPointMargin2.EditEnable = true;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private delegate void PointDel(ComControl.PointControl obj, string str);
        /// <summary>
        /// Normalises a point string and stores it as both PointValue and Value; the handlers read
        /// PointValue first and fall back to Value.
        /// </summary>
        private void RefreshPoint(ComControl.PointControl pointControl, string str)
        {
            if (base.InvokeRequired)
            {
                PointDel wh = new PointDel(RefreshPoint);
                base.Invoke(wh, new Object[] { pointControl, str });
            }
            else
            {
                // E.g. "-5.00" becomes "-5" and "9.3200" becomes "9.32"; the string must parse as
                // a decimal in the current culture.
                str = DecimalToString(str);

                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }

        /// <summary>
        /// Drops trailing zeros and keeps at most six decimals, rounding beyond that: 1.23456789
        /// gives "1.234568", and 0.50 gives "0.5".
        /// </summary>
        public static String DecimalToString(String d)
        {
            return decimal.Parse(d).ToString("#0.######");
        }

        private delegate void AllInDel(string str);
        /// <summary>
        /// Recomputes one all-in label, chosen by "NBid", "NAsk", "FBid" or "FAsk" (any other key
        /// does nothing), as client spot + client point / 10^FwdToAllinDps. Near bid and far ask
        /// build on the client bid spot, near ask and far bid on the client ask spot.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (base.InvokeRequired)
            {
                AllInDel aid = new AllInDel(RefreshAllin);
                base.Invoke(aid, new Object[] { str });
            }
            else
            {
                decimal dps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "NBid")
                {
                    // E.g. client spot 6.0518 and client point 9.32 with FwdToAllinDps 4 give
                    // 6.0518 + 0.000932 = 6.052732.
                    lbNBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(nBidPointC.PointValue != null ? nBidPointC.PointValue : nBidPointC.Value) / dps).ToString();
                }
                else if (str == "NAsk")
                {
                    lbNAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(nAskPointC.PointValue != null ? nAskPointC.PointValue : nAskPointC.Value) / dps).ToString();
                }
                else if (str == "FBid")
                {
                    lbFBidAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(fBidPointC.PointValue != null ? fBidPointC.PointValue : fBidPointC.Value) / dps).ToString();
                }
                else if (str == "FAsk")
                {
                    lbFAskAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(fAskPointC.PointValue != null ? fAskPointC.PointValue : fAskPointC.Value) / dps).ToString();
                }

            }
        }

        private delegate void SimpleDps(ComControl.PriceControl1 obj, string str1, int a);
        /// <summary>
        /// Formats the price to dps decimals, stores the full string in Price, and splits it into
        /// Value1 (the leading part) and Value2 (the last two decimals), setting PriceMask to
        /// match.
        /// </summary>
        private void RefreshPrice(ComControl.PriceControl1 priceControl, string price, int dps)
        {
            if (base.InvokeRequired)
            {
                SimpleDps sdps = new SimpleDps(RefreshPrice);
                base.Invoke(sdps, new Object[] { priceControl, price, dps });
            }
            else
            {
                // N format adds group separators, e.g. 1234.5 with dps 2 gives "1,234.50"; the
                // later decimal.Parse calls on Price accept them.
                price = string.Format("{0:N" + dps + "}", decimal.Parse(price));
                priceControl.Price = price;
                // Below two decimals nothing is split off: Value1 is the integer part and Value2
                // the decimals if there are any, otherwise Value2 keeps its old value.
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
                    // Example with dps 4: "6.0523" gives PriceMask f2, Value1 "6.05" and Value2
                    // "23"; with dps 2, "6.05" gives Value1 "6." and Value2 "05".
                    priceControl.PriceMask = "f" + (dps - 2);
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Value2 is what remains after removing the Value1 text from the formatted
                        // price.
                        string Value2 = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(Value2))
                        {
                            priceControl.Value2 = Value2;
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
        #endregion

        /// <summary>
        /// Performs no checks and accepts any panel state.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        private delegate void SimpleBool(bool flag);
        /// <summary>
        /// Enables or disables the whole panel on the UI thread.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (base.InvokeRequired)
            {
                SimpleBool sb = new SimpleBool(SetEnable);
                base.Invoke(sb, new Object[] { flag });
            }
            else
            {
                base.Enabled = flag;
            }
        }

        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDel ChangeTitle;

        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDel ChangePrice;

        /// <summary>
        /// Stores and publishes the title only when ChangeTitle has a handler; with none,
        /// currentTitle keeps its old value, and changeTitlePrice needs it to contain '@'.
        /// </summary>
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }

        /// <summary>
        /// Commits the panel into the order through setOrder, then rewrites the price after '@' in
        /// the title with the quoting side's near price (ask for side 1, bid otherwise), stores the
        /// same value in order.Price, recomputes the leg amounts and raises ChangeTitle.
        /// </summary>
        public void changeTitlePrice()
        {
            setOrder();
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
            string str;
            // An empty part after '@' gets the price appended; otherwise everything after the
            // first '@' is replaced.
            if (currentTitle.Split('@')[1] == "")
            {
                this.currentTitle =currentTitle + (noSide.Side != 1 ? noSide.BidPrice.ToString() : noSide.AskPrice.ToString());
                order.Price = noSide.Side != 1 ? noSide.BidPrice.ToString() : noSide.AskPrice.ToString();
            }else 
            {
                this.currentTitle = currentTitle.Split('@')[0] + "@" + (noSide.Side == 1 ? noSide.AskPrice : noSide.BidPrice).ToString();
                order.Price = noSide.Side != 1 ? noSide.BidPrice.ToString() : noSide.AskPrice.ToString();
            }
            str = "{0:N2}";
            if (noSide.DealCCY == "1")//币种1
            {
                // Dealt currency 1: the other amount = amount × price / Quotation, rounded to 2
                // decimals through the N2 string, e.g. 1,000,000 × 6.052732 / 1 = 6,052,732.00.
                // The far leg uses AskPrice2 for side 2 and BidPrice2 otherwise.
                noSide.NearAmount2 = decimal.Parse(string.Format(str, noSide.NearAmount1 * (noSide.Side == 1 ? noSide.AskPrice : noSide.BidPrice) / Quotation));
                noSide.FarAmount2 = decimal.Parse(string.Format(str, noSide.FarAmount1 * (noSide.Side == 2 ? noSide.AskPrice2 : noSide.BidPrice2) / Quotation));
            }
            else//币种2
            {
                // Dealt currency 2 divides by the prices, so each branch first requires the two
                // prices it uses to be non-null and non-zero; otherwise the amounts stay as they
                // were.
                if (noSide.Side == 1)
                {
                    if (noSide.AskPrice != null && noSide.AskPrice != 0 && noSide.BidPrice2 != null && noSide.BidPrice2 != 0)
                    {
                        // E.g. 6,052,732 / 6.052732 × 1 = 1,000,000.00.
                        noSide.NearAmount1 = decimal.Parse(string.Format(str, noSide.NearAmount2 / (noSide.Side == 1 ? noSide.AskPrice : noSide.BidPrice) * Quotation));
                        noSide.FarAmount1 = decimal.Parse(string.Format(str, noSide.FarAmount2 / (noSide.Side == 2 ? noSide.AskPrice2 : noSide.BidPrice2) * Quotation));
                    }
                }
                else
                {
                    if (noSide.AskPrice2 != null && noSide.AskPrice2 != 0 && noSide.BidPrice != null && noSide.BidPrice != 0)
                    {
                        noSide.NearAmount1 = decimal.Parse(string.Format(str, noSide.NearAmount2 / (noSide.Side == 1 ? noSide.AskPrice : noSide.BidPrice) * Quotation));
                        noSide.FarAmount1 = decimal.Parse(string.Format(str, noSide.FarAmount2 / (noSide.Side == 2 ? noSide.AskPrice2 : noSide.BidPrice2) * Quotation));
                    }
                }
            }
            changeTitle(currentTitle);
        }

        /// <summary>
        /// Refetches live prices in dependency order: spot first, because the near and far prices
        /// are built on the new spot, then near points (skipped when the near tenor is exactly
        /// "SPOT"), then far points, and finally InitPrice to show them.
        /// </summary>
        public void Lastest()
        {
            getNewSpot();
            if (order.NoSides[0].NearDateTenor != "SPOT") getNearNewPoint();
            getFarNewPoint();
            InitPrice(order);
        }

        /// <summary>
        /// Requests the uncached type "01" quote for the order's spot date and offer group. Bid and
        /// ask are rounded to SpotDps and written into both the working and the market spot fields;
        /// a null reply clears all four.
        /// </summary>
        private void getNewSpot()
        {
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
            decimal dps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

            Brivalin.Common.Price.PriceParas priceParas = new Brivalin.Common.Price.PriceParas
            {
                Date = noSide.SpotDate,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false
            };
            Ats.Model.Pricing.ExtOfrPrice extOfrPrice = IExtPrice.GetNewPrice(priceParas);
            if (extOfrPrice != null)
            {
                noSide.BidSpot = noSide.MKBidSpot = setDps(extOfrPrice.Spot_Buy_Prc, SpotDps);
                noSide.AskSpot = noSide.MKAskSpot = setDps(extOfrPrice.Spot_Sell_Prc, SpotDps);
            }
            else
            {
                noSide.BidSpot = new decimal?();
                noSide.AskSpot = new decimal?();
                noSide.MKBidSpot = new decimal?();
                noSide.MKAskSpot = new decimal?();
            }
        }

        /// <summary>
        /// Short tenors are built from overnight-style quotes: TOD from the ON and TN quotes
        /// combined by TenorUtils.getTodPoint, TOM from TN, and 1D from SN; any other tenor returns
        /// null. These requests allow cached prices.
        /// </summary>
        private Ats.Model.Pricing.ExtOfrPrice getTodTom1DPoint(string _tenor)
        {
            if (_tenor == "TOD")
            {
                Brivalin.Common.Price.PriceParas priceParas1 = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDate(order.Symbol, "ON").Replace("/", ""),
                    Tenor = yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };

                Brivalin.Common.Price.PriceParas priceParas2 = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDate(order.Symbol, "TN").Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                Ats.Model.Pricing.ExtOfrPrice ofrPrice1 = IExtPrice.GetNewPrice(priceParas1);
                Ats.Model.Pricing.ExtOfrPrice ofrPrice2 = IExtPrice.GetNewPrice(priceParas2);
                return TenorUtils.getTodPoint(ofrPrice1, ofrPrice2);
            }
            else if (_tenor == "TOM")
            {
                Brivalin.Common.Price.PriceParas priceParas2 = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDate(order.Symbol, "TN").Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };

                Ats.Model.Pricing.ExtOfrPrice ofrPrice2 = IExtPrice.GetNewPrice(priceParas2);
                return TenorUtils.getToMPoint(ofrPrice2);
            }
            else if (_tenor == "1D")
            {
                Brivalin.Common.Price.PriceParas priceParas3 = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDate(order.Symbol, "SN").Replace("/", ""),
                    Tenor = yt.Single(obj => "SN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                Ats.Model.Pricing.ExtOfrPrice ofrPrice3 = IExtPrice.GetNewPrice(priceParas3);
                return TenorUtils.get1DPoint(ofrPrice3);
            }
            else return null;
        }

        /// <summary>
        /// Value date for period on pair, counted from the server date passed as a yyyyMMdd integer
        /// and formatted yyyy/MM/dd. On failure the error is logged and an empty string is
        /// returned, which callers pass on as the request date.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string VDate = "";
            string nowDate = "";
            try
            {
                nowDate = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
                VDate = ICalender.AdvanceDateSimple(pair, int.Parse(nowDate), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e);
            }
            return VDate;
        }

        /// <summary>
        /// Fetches near forward points: TOD, TOM and 1D go through getTodTom1DPoint, other tenors
        /// use the order's near date and tenor code (none for Broken). Points are rounded to
        /// FwdPointDps, and the near prices are rebuilt from spot, spot margin, point and forward
        /// spread; a missing quote clears the points and prices.
        /// </summary>
        private void getNearNewPoint()
        {
            Ats.Model.Pricing.ExtOfrPrice extOfrPrice = null;
            if (order.NoSides[0].NearDateTenor == "TOD" || order.NoSides[0].NearDateTenor == "TOM" || order.NoSides[0].NearDateTenor == "1D")
            {
                extOfrPrice = getTodTom1DPoint(order.NoSides[0].NearDateTenor);
            }
            else
            {
                Brivalin.Common.Price.PriceParas priceParas2 = new Brivalin.Common.Price.PriceParas
                {
                    Date = order.NoSides[0].NearDate,
                    Tenor = order.NoSides[0].NearDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].NearDateTenor.Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = false
                };
                extOfrPrice = IExtPrice.GetNewPrice(priceParas2);
            }
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];

            if (extOfrPrice != null)
            {
                noSide.BidForwardPoint = noSide.MKBidForwardPoint = setDps(extOfrPrice.Buy_Swppt_Num, FwdPointDps);
                noSide.AskForwardPoint = noSide.MKAskForwardPoint = setDps(extOfrPrice.Sell_Swppt_Num, FwdPointDps);

                decimal dpsFwdToAllin = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal dpsPointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

                if (noSide.BidSpot != null && noSide.BidForwardPoint != null)
                {
                    // E.g. 6.0523 + (-5 / 10000) + (14.32 + (-5)) / 10000 = 6.0518 + 0.000932 =
                    // 6.052732.
                    noSide.BidPrice = (noSide.BidSpot + noSide.BidVolumeMargin / dpsPointToSpot) + ((noSide.BidForwardPoint + noSide.BidFwdSpread) / dpsFwdToAllin);
                }
                else
                {
                    noSide.BidPrice = null;
                }
                if (noSide.AskSpot != null && noSide.AskForwardPoint != null)
                {
                    noSide.AskPrice = (noSide.AskSpot + noSide.AskVolumeMargin / dpsPointToSpot) + ((noSide.AskForwardPoint + noSide.AskFwdSpread) / dpsFwdToAllin);
                }
                else
                {
                    noSide.AskPrice = null;
                }
            }
            else
            {
                noSide.BidForwardPoint = null;
                noSide.AskForwardPoint = null;
                noSide.MKBidForwardPoint = null;
                noSide.MKAskForwardPoint = null;
                noSide.BidPrice = null;
                noSide.AskPrice = null;
            }
        }

        /// <summary>
        /// Far-leg counterpart of getNearNewPoint: it uses the far date and tenor and writes the
        /// fields ending in 2.
        /// </summary>
        private void getFarNewPoint()
        {
            Ats.Model.Pricing.ExtOfrPrice extOfrPrice = null;
            if (order.NoSides[0].FarDateTenor == "TOD" || order.NoSides[0].FarDateTenor == "TOM"|| order.NoSides[0].FarDateTenor == "1D")
            {
                extOfrPrice = getTodTom1DPoint(order.NoSides[0].FarDateTenor);
            }
            else
            {
                Brivalin.Common.Price.PriceParas priceParas = new Brivalin.Common.Price.PriceParas
                {
                    Date = order.NoSides[0].FarDate,
                    Tenor = order.NoSides[0].FarDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].FarDateTenor.Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = false
                };
                extOfrPrice = IExtPrice.GetNewPrice(priceParas);
            }

            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
            if (extOfrPrice != null)
            {
                noSide.BidForwardPoint2 = noSide.MKBidForwardPoint2 = setDps(extOfrPrice.Buy_Swppt_Num, FwdPointDps);
                noSide.AskForwardPoint2 = noSide.MKAskForwardPoint2 = setDps(extOfrPrice.Sell_Swppt_Num, FwdPointDps);

                decimal dpsFwdToAllin = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal dpsPointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

                // Far prices cross sides: the far bid builds on the ask spot and ask margin, and
                // the far ask on the bid spot and bid margin, the same pairing as RefreshAllin.
                if (noSide.AskSpot != null && noSide.BidForwardPoint2 != null)
                {
                    noSide.BidPrice2 = (noSide.AskSpot + noSide.AskVolumeMargin / dpsPointToSpot) + ((noSide.BidForwardPoint2 + noSide.BidFwdSpread2) / dpsFwdToAllin);
                }
                else
                {
                    noSide.BidPrice2 = null;
                }
                if (noSide.BidSpot != null && noSide.AskForwardPoint2 != null)
                {
                    noSide.AskPrice2 = (noSide.BidSpot + noSide.BidVolumeMargin / dpsPointToSpot) + ((noSide.AskForwardPoint2 + noSide.AskFwdSpread2) / dpsFwdToAllin);
                }
                else
                {
                    noSide.AskPrice2 = null;
                }
            }
            else
            {
                noSide.BidForwardPoint2 = null;
                noSide.AskForwardPoint2 = null;
                noSide.MKBidForwardPoint2 = null;
                noSide.MKAskForwardPoint2 = null;
                noSide.BidPrice2 = null;
                noSide.AskPrice2 = null;
            }
        }

        /// <summary>
        /// Last title published through changeTitle; changeTitlePrice edits its price part.
        /// </summary>
        private string currentTitle;

        /// <summary>
        /// Rounds half away from zero, so 14.325 at 2 places gives 14.33 and -14.325 gives -14.33;
        /// null stays null.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            if (!value.HasValue)
                return new decimal?();
            else
                return new decimal?(Math.Round(value.Value, dps, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// For a near tenor equal to SPOT (case-insensitive), hides the near row and moves its two
        /// all-in labels into the spot row's last columns; RefreshAllin still updates them there,
        /// because the label fields are unchanged. It also removes the fourth row style of
        /// tblyMSwap, so the styles after it shift down by one index.
        /// </summary>
        public void InitMakerUI(Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder order)
        {
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];

            bool isSpot = "SPOT".Equals(noSide.NearDateTenor, StringComparison.OrdinalIgnoreCase);
            if (isSpot)
            {
                tblyNear.Visible = false;
                tblySpot.Controls.Add(lbNBidAllIn, 8, 0);
                tblySpot.Controls.Add(lbNAskAllIn, 9, 0);
                tblyMSwap.RowStyles.RemoveAt(3);
            }
        }

        /// <summary>
        /// Copies the panel into the order's first side for the quoting side only: side 1 fills the
        /// near ask and far bid fields, any other side the near bid and far ask fields. Each leg
        /// price is client spot + client point / 10^FwdToAllinDps, spotRate is the client spot, and
        /// every value read must parse as a decimal.
        /// </summary>
        private void setOrder()
        {
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = order.NoSides[0];
            decimal dpsFwdToAllin = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (noSide.Side == 1)
            {
                // The stored ask spot and margin come from the market ask cells, while AskPrice
                // below is built on the client ask spot.
                noSide.AskSpot = decimal.Parse(priceControl2.Price);
                noSide.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                if (noSide.NearDateTenor != "SPOT")
                {
                    noSide.AskForwardPoint = decimal.Parse(nAskPointM.PointValue != null ? nAskPointM.PointValue : nAskPointM.Value);
                    noSide.AskFwdSpread = decimal.Parse(nPointMargin2.PointValue != null ? nPointMargin2.PointValue : nPointMargin2.Value);
                    noSide.AskPrice = (decimal.Parse(priceControl4.Price) + decimal.Parse(nAskPointC.PointValue != null ? nAskPointC.PointValue : nAskPointC.Value) / dpsFwdToAllin);
                    noSide.fwdPoint = decimal.Parse(nAskPointC.PointValue != null ? nAskPointC.PointValue : nAskPointC.Value);
                }
                else
                {
                    // With a near tenor of exactly "SPOT" the near leg has no points, so its price
                    // equals the client spot.
                    noSide.AskForwardPoint = 0;
                    noSide.AskFwdSpread = 0;
                    noSide.AskPrice = decimal.Parse(priceControl4.Price);
                    noSide.fwdPoint = 0;
                }
                noSide.BidForwardPoint2 = decimal.Parse(fBidPointM.PointValue != null ? fBidPointM.PointValue : fBidPointM.Value);
                noSide.BidFwdSpread2 = decimal.Parse(fPointMargin1.PointValue != null ? fPointMargin1.PointValue : fPointMargin1.Value);
                noSide.BidPrice2 = (decimal.Parse(priceControl4.Price) +
                    decimal.Parse(fBidPointC.PointValue != null ? fBidPointC.PointValue : fBidPointC.Value) / dpsFwdToAllin);
                noSide.spotRate = decimal.Parse(priceControl4.Price);
                noSide.fwdPoint2 = decimal.Parse(fBidPointC.PointValue != null ? fBidPointC.PointValue : fBidPointC.Value);//客户端远期点差
            }
            else
            {
                // Mirror for side 2, using the bid spot, the near bid cells and the far ask cells.
                noSide.BidSpot = decimal.Parse(priceControl1.Price);
                noSide.BidVolumeMargin = decimal.Parse(marginControl1.Value);
                if (noSide.NearDateTenor != "SPOT")
                {
                    noSide.BidForwardPoint = decimal.Parse(nBidPointM.PointValue != null ? nBidPointM.PointValue : nBidPointM.Value);
                    noSide.BidFwdSpread = decimal.Parse(nPointMargin1.PointValue != null ? nPointMargin1.PointValue : nPointMargin1.Value);
                    noSide.BidPrice = (decimal.Parse(priceControl3.Price) + decimal.Parse(nBidPointC.PointValue != null ? nBidPointC.PointValue : nBidPointC.Value) / dpsFwdToAllin);
                    noSide.fwdPoint = decimal.Parse(nBidPointC.PointValue != null ? nBidPointC.PointValue : nBidPointC.Value);
                }
                else
                {
                    noSide.BidForwardPoint = 0;
                    noSide.BidFwdSpread = 0;
                    noSide.BidPrice = decimal.Parse(priceControl3.Price);
                    noSide.fwdPoint = 0;
                }
                noSide.AskForwardPoint2 = decimal.Parse(fAskPointM.PointValue != null ? fAskPointM.PointValue : fAskPointM.Value);
                noSide.AskFwdSpread2 = decimal.Parse(fPointMargin2.PointValue != null ? fPointMargin2.PointValue : fPointMargin2.Value);
                noSide.AskPrice2 = (decimal.Parse(priceControl3.Price) +
                    decimal.Parse(fAskPointC.PointValue != null ? fAskPointC.PointValue : fAskPointC.Value) / dpsFwdToAllin);
                noSide.spotRate = decimal.Parse(priceControl3.Price);
                noSide.fwdPoint2 = decimal.Parse(fAskPointC.PointValue != null ? fAskPointC.PointValue : fAskPointC.Value);//客户端远期点差
            }
        }
    }
}
