/*
 * Shows one FX swap inquiry to a market maker as a grid: a spot row, a near row and a far row,
 * each with market values, a maker margin, client values and an all-in price. Assigning
 * InquiryOrder reads the symbol's precision, fills labels and controls from the order's first leg,
 * raises a title and builds the deal-summary rows. After that, an edit in any linked control is
 * pushed into its partners through ValueChanged handlers, with paired flags so a partner does not
 * echo back. changeTitlePrice copies the grid back into the order and recomputes amounts. Lastest
 * fetches fresh market quotes and redisplays them. Every UI write is marshalled through Invoke
 * when called off the UI thread.
 */
using Brivalin.Common;
using Brivalin.Common.YG.BaseData;
using Brivalin.Frame.Utils;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.Quariro.Utils.Public;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Brivalin.Common.Price;
using Ats.Model.YG;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.YG.Plugin.Trading.FX.Swap.Maker
{
    public partial class MCSwapUI1 : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        // 小数点位数

        private int SpotDps = 0;
        /// <summary>
        /// Decimal places for forward points; getNewSpot's companions round fetched point quotes to
        /// it through setDps.
        /// </summary>
        private int FwdPointDps = 0;
        /// <summary>
        /// Power of ten that converts points into all-in price units. With 4, 14.32 points add
        /// 14.32 / 10000 = 0.001432 to the spot.
        /// </summary>
        private int FwdToAllinDps = 0;
        /// <summary>
        /// Power of ten that converts a spot margin into price units. With 4, a margin of 5 adds
        /// 0.0005 to the spot.
        /// </summary>
        private int PointToSpotDps = 0;
        /// <summary>
        /// Amount factor read per symbol; changeTitlePrice divides by it when deriving the second
        /// currency's amount and multiplies by it for the reverse.
        /// </summary>
        private int Quotation = 0;
        /// <summary>
        /// Composite format strings built by getDps, such as "{0:N4}" for four spot places. They
        /// stay null until an order is set, so anything that formats with them needs getDps to have
        /// run first.
        /// </summary>
        private string spotDps = null;
        private string fwdPointDps = null;
        private string fwdToAllinDps = null;
        private string pointToSpotDps = null;
        /// <summary>
        /// Last title passed to ChangeTitle. It is only stored when ChangeTitle has a subscriber,
        /// and changeTitlePrice splits it on '@', so a title must have been raised before that
        /// method is called.
        /// </summary>
        private string currentTitle;

        /// <summary>
        /// Services supplied from outside. They must be set before the control loads and before an
        /// order is assigned, because Load, getDps, initSummary and the quote methods call them
        /// without null checks.
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGTerm IYGTerm { get; set; }
        public Brivalin.Common.Calender.ICalender ICalender { get; set; }
        public IFXCDealBLLService IFXCDealBLLService { get; set; }
        /// <summary>
        /// Symbols in the same group as the order's symbol, filled by cal. The quote methods use
        /// Single on it to find the order's OfrGrpgId, which throws when no entry or more than one
        /// entry matches.
        /// </summary>
        private System.Collections.Generic.List<YgSymbolRt> symbolList = new System.Collections.Generic.List<YgSymbolRt>();
        /// <summary>
        /// Terms loaded on Load. The quote methods find a tenor's TrmCd by matching its Shortname
        /// with Single.
        /// </summary>
        private System.Collections.Generic.List<YgTerm> yt = new System.Collections.Generic.List<YgTerm>();

        #region - 自定义事件 -

        /// <summary>
        /// Re-entry guards. A handler sets its own flag while it writes into a linked control, and
        /// that control's handler checks the flag and skips writing back. For example, editing
        /// nBidPointM sets nBidPointMChanged, so nBidPointC_ValueChanged does not recompute
        /// nPointMargin1 from the value it was just given.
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
        /// The same guards for the spot row: the flags pair priceControl3 with marginControl1 and
        /// priceControl4 with marginControl2.
        /// </summary>
        private bool isPrice1Changed = false;
        private bool isPrice2Changed = false;
        private bool isPrice3Changed = false;
        private bool isPrice4Changed = false;
        private bool isMargin1Changed = false;
        private bool isMargin2Changed = false;

        /// <summary>
        /// While true, every value handler returns at once. InitPrice raises it around the market
        /// values it loads, so loading does not cascade into margins and all-in labels.
        /// </summary>
        private bool initFlag = false;

        #endregion

        #region - 外接数据 -

        //外部接受的数据
        public int OrderHeight { get; set; }
        public int OrderWidth { get; set; }
        /// <summary>
        /// The swap order on display. It is null until InquiryOrder receives an FXCSwapOrder, and
        /// all logic reads its first leg, NoSides[0].
        /// </summary>
        private FXCSwapOrder order = null;

        #endregion

        /// <summary>
        /// Delegates that match the signatures of the refresh and init methods. Each method
        /// re-invokes itself through one of them on the UI thread.
        /// </summary>
        private delegate void AllInDel(string str);
        private delegate void PointDel(PointControl obj, string str);
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleControl(int side);
        private delegate void SimpleDps(PriceControl1 obj, string str1, int dps);
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);

        /// <summary>
        /// Wires every value handler, hooks Load and the static theme events, then applies the
        /// current theme once. Dispose detaches the theme events, since a static event would
        /// otherwise keep this control reachable.
        /// </summary>
        public MCSwapUI1()
        {
            InitializeComponent();

            // Spot row: priceControl1 and priceControl3 form the bid-side pair with
            // marginControl1, and priceControl2 and priceControl4 form the ask-side pair with
            // marginControl2.
            priceControl1.PriceChanged += new PriceControl1.PriceChangedDel(priceControl1_PriceChanged);
            priceControl2.PriceChanged += new PriceControl1.PriceChangedDel(priceControl2_PriceChanged);
            priceControl3.PriceChanged += new PriceControl1.PriceChangedDel(priceControl3_PriceChanged);
            priceControl4.PriceChanged += new PriceControl1.PriceChangedDel(priceControl4_PriceChanged);

            marginControl1.ValueChanged += new MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            marginControl2.ValueChanged += new MarginControl.ValueChangedDel(marginControl2_ValueChanged);

            // Near row: market points (M), margin and client points (C) for bid and ask. Client =
            // market + margin, and editing any one of the three updates one of the other two.
            nBidPointM.ValueChanged += new PointControl.ValueChangedDel(nBidPointM_ValueChanged);
            nAskPointM.ValueChanged += new PointControl.ValueChangedDel(nAskPointM_ValueChanged);
            nPointMargin1.ValueChanged += new PointControl.ValueChangedDel(nPointMargin1_ValueChanged);
            nBidPointC.ValueChanged += new PointControl.ValueChangedDel(nBidPointC_ValueChanged);
            nAskPointC.ValueChanged += new PointControl.ValueChangedDel(nAskPointC_ValueChanged);
            nPointMargin2.ValueChanged += new PointControl.ValueChangedDel(nPointMargin2_ValueChanged);

            // Far row, wired the same way as the near row.
            fBidPointM.ValueChanged += new PointControl.ValueChangedDel(fBidPointM_ValueChanged);
            fAskPointM.ValueChanged += new PointControl.ValueChangedDel(fAskPointM_ValueChanged);
            fPointMargin1.ValueChanged += new PointControl.ValueChangedDel(fPointMargin1_ValueChanged);
            fBidPointC.ValueChanged += new PointControl.ValueChangedDel(fBidPointC_ValueChanged);
            fAskPointC.ValueChanged += new PointControl.ValueChangedDel(fAskPointC_ValueChanged);
            fPointMargin2.ValueChanged += new PointControl.ValueChangedDel(fPointMargin2_ValueChanged);

            // Swap-points row; the layout hides these controls and their handlers have empty
            // bodies.
            BidSwapPtsM.ValueChanged += new PointControl.ValueChangedDel(BidSwapPtsM_ValueChanged);
            AskSwapPtsM.ValueChanged += new PointControl.ValueChangedDel(AskSwapPtsM_ValueChanged);
            SPointMargin1.ValueChanged += new PointControl.ValueChangedDel(SPointMargin1_ValueChanged);
            BidSwapPtsC.ValueChanged += new PointControl.ValueChangedDel(BidSwapPtsC_ValueChanged);
            AskSwapPtsC.ValueChanged += new PointControl.ValueChangedDel(AskSwapPtsC_ValueChanged);
            SPointMargin2.ValueChanged += new PointControl.ValueChangedDel(SPointMargin2_ValueChanged);

            Load += MCSwapUI_Load;
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;
            // Runs with order still null, so only label colors are set here; control colors wait
            // for InitControl.
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        /// <summary>
        /// Takes no action; it stays subscribed and Dispose detaches it together with the theme
        /// handler.
        /// </summary>
        private void ThemeAndMainColor_MainColorChanged(object sender, StyleEventArgs e)
        {
        }

        /// <summary>
        /// Sets label background colors by theme name, compared without regard to case. Any theme
        /// other than "black" or "white" leaves the colors unchanged.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    labelControl1.BackColor = Color.FromArgb(107, 107, 107);
                    lbMarket.BackColor = Color.FromArgb(107, 107, 107);
                    lbClient.BackColor = Color.FromArgb(107, 107, 107);

                    labelControl2.BackColor = Color.FromArgb(51, 51, 51);
                    lbSpotDate.BackColor = Color.FromArgb(51, 51, 51);

                    lbNearTenor.BackColor = Color.FromArgb(51, 51, 51);
                    lbNSettlDate.BackColor = Color.FromArgb(51, 51, 51);

                    lbAllin.BackColor = Color.FromArgb(107, 107, 107);

                    lbFarTenor.BackColor = Color.FromArgb(51, 51, 51);
                    lbFSettlDate.BackColor = Color.FromArgb(51, 51, 51);

                    labelControl3.BackColor = Color.FromArgb(51, 51, 51);
                    lbSwapTenor.BackColor = Color.FromArgb(51, 51, 51);

                    // In the black theme the four header labels end up transparent, replacing the
                    // grey assigned a few lines above.
                    labelControl1.BackColor = lbMarket.BackColor = lbClient.BackColor = lbAllin.BackColor = Color.Transparent;
                    break;
                case "white":
                    labelControl1.BackColor = Color.FromArgb(69, 189, 108);
                    lbMarket.BackColor = Color.FromArgb(69, 189, 108);
                    lbClient.BackColor = Color.FromArgb(69, 189, 108);

                    labelControl2.BackColor = Color.FromArgb(69, 189, 108);
                    lbSpotDate.BackColor = Color.FromArgb(69, 189, 108);

                    lbNearTenor.BackColor = Color.FromArgb(69, 189, 108);
                    lbNSettlDate.BackColor = Color.FromArgb(69, 189, 108);

                    lbAllin.BackColor = Color.FromArgb(69, 189, 108);

                    lbFarTenor.BackColor = Color.FromArgb(69, 189, 108);
                    lbFSettlDate.BackColor = Color.FromArgb(69, 189, 108);

                    labelControl3.BackColor = Color.FromArgb(69, 189, 108);
                    lbSwapTenor.BackColor = Color.FromArgb(69, 189, 108);
                    break;
                default:
                    break;
            }
            // Control colors and editability are set by InitControl, so they are reapplied only
            // once an order with a first leg is present.
            if (order != null && order.NoSides[0] != null)
                InitControl(order.NoSides[0].Side);
        }

        #region - Event Handlers -

        /// <summary>
        /// Loads the term list that the quote methods use for tenor code lookups; IYGTerm must be
        /// set before the control is shown.
        /// </summary>
        void MCSwapUI_Load(object sender, EventArgs e)
        {
            yt = this.IYGTerm.GetTerms();
        }

        /// <summary>
        /// 获取小数点位数
        /// </summary>
        private void getDps()
        {
            // Reads the four precision counts and the quotation factor for the order's symbol,
            // then builds "{0:N<n>}" format strings. For example, SpotDps 4 gives "{0:N4}", which
            // formats 6.0523 as "6.0523". cal calls this first so later formatting and rounding
            // use the order's precision.
            this.SpotDps = this.IYGPair.GetDps(order.Symbol);
            this.FwdPointDps = this.IYGPair.GetFwdDps(order.Symbol);
            this.FwdToAllinDps = this.IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            this.PointToSpotDps = this.IYGPair.GetpointTospotadjPctg(order.Symbol);
            this.spotDps = "{0:N" + SpotDps.ToString() + "}";
            this.fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            this.fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            this.pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
            this.Quotation = IYGPair.GetQuotation(order.Symbol);
        }

        /// <summary>
        /// Market near bid points changed: client bid points become market plus margin, then the
        /// near bid all-in is redone. With 14.32 and a margin of -5 the client shows 9.32. The flag
        /// stops nBidPointC's handler from turning that write back into a margin change.
        /// </summary>
        private void nBidPointM_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            nBidPointMChanged = true;
            // Reads PointValue first and falls back to the displayed Value when PointValue is
            // null, which is the layout's initial state. The same fallback appears wherever a
            // point control is read.
            RefreshPoint(nBidPointC, (decimal.Parse(temp) + decimal.Parse(nPointMargin1.PointValue ?? nPointMargin1.Value)).ToString());
            RefreshAllin("NBid");
            nBidPointMChanged = false;
        }

        /// <summary>
        /// Ask-side mirror of the bid handler above: client ask = market ask + nPointMargin2.
        /// </summary>
        private void nAskPointM_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            nAskPointMChanged = true;
            RefreshPoint(nAskPointC, (decimal.Parse(temp) + decimal.Parse(nPointMargin2.PointValue ?? nPointMargin2.Value)).ToString());
            RefreshAllin("NAsk");
            nAskPointMChanged = false;
        }

        /// <summary>
        /// Near bid margin edited: client bid = margin + market bid. It is skipped while nBidPointC
        /// is the source, because that handler is the one that wrote the margin.
        /// </summary>
        private void nPointMargin1_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            if (!nBidPointCChanged)
            {
                nPointMargin1Changed = true;
                RefreshPoint(nBidPointC, (decimal.Parse(temp) + decimal.Parse(nBidPointM.Value)).ToString());

                RefreshAllin("NBid");
                nPointMargin1Changed = false;
            }
        }

        /// <summary>
        /// Near bid client points edited: margin = client − market, for example 12.00 − 14.32 =
        /// −2.32. It is skipped when the margin or market handler caused the change, so a derived
        /// client value never recomputes the margin it came from.
        /// </summary>
        private void nBidPointC_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            if (!nPointMargin1Changed && !nBidPointMChanged)
            {
                nBidPointCChanged = true;
                RefreshPoint(nPointMargin1, (decimal.Parse(temp) - decimal.Parse(nBidPointM.Value)).ToString());
                RefreshAllin("NBid");
                nBidPointCChanged = false;
            }
        }

        /// <summary>
        /// Near ask client points edited: nPointMargin2 = client − market ask, unless the margin or
        /// market handler is the source.
        /// </summary>
        private void nAskPointC_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            if (!nPointMargin2Changed && !nAskPointMChanged)
            {
                nAskPointCChanged = true;
                RefreshPoint(nPointMargin2, (decimal.Parse(temp) - decimal.Parse(nAskPointM.Value)).ToString());
                RefreshAllin("NAsk");
                nAskPointCChanged = false;
            }
        }

        /// <summary>
        /// Near ask margin edited: client ask = margin + market ask, unless nAskPointC wrote the
        /// margin.
        /// </summary>
        private void nPointMargin2_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            if (!nAskPointCChanged)
            {
                nPointMargin2Changed = true;
                RefreshPoint(nAskPointC, (decimal.Parse(temp) + decimal.Parse(nAskPointM.Value)).ToString());
                RefreshAllin("NAsk");
                nPointMargin2Changed = false;
            }
        }

        /// <summary>
        /// Far leg mirror of the near bid market handler, refreshing the far bid all-in.
        /// </summary>
        private void fBidPointM_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            fBidPointMChanged = true;
            RefreshPoint(fBidPointC, (decimal.Parse(temp) + decimal.Parse(fPointMargin1.PointValue ?? fPointMargin1.Value)).ToString());
            RefreshAllin("FBid");
            fBidPointMChanged = false;
        }

        /// <summary>
        /// Far ask market points changed: client far ask = market + fPointMargin2.
        /// </summary>
        private void fAskPointM_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            fAskPointMChanged = true;
            RefreshPoint(fAskPointC, (decimal.Parse(temp) + decimal.Parse(fPointMargin2.PointValue ?? fPointMargin2.Value)).ToString());
            RefreshAllin("FAsk");
            fAskPointMChanged = false;
        }

        /// <summary>
        /// Far bid margin edited: client far bid = margin + market, unless fBidPointC wrote the
        /// margin.
        /// </summary>
        private void fPointMargin1_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            if (!fBidPointCChanged)
            {
                fPointMargin1Changed = true;
                RefreshPoint(fBidPointC, (decimal.Parse(temp) + decimal.Parse(fBidPointM.Value)).ToString());
                RefreshAllin("FBid");
                fPointMargin1Changed = false;
            }
        }

        /// <summary>
        /// Far bid client edited: fPointMargin1 = client − market, unless the margin or market
        /// handler caused the change.
        /// </summary>
        private void fBidPointC_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            if (!fPointMargin1Changed && !fBidPointMChanged)
            {
                fBidPointCChanged = true;
                RefreshPoint(fPointMargin1, (decimal.Parse(temp) - decimal.Parse(fBidPointM.Value)).ToString());
                RefreshAllin("FBid");
                fBidPointCChanged = false;
            }
        }

        /// <summary>
        /// Far ask client edited: fPointMargin2 = client − market, with the same guard.
        /// </summary>
        private void fAskPointC_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            if (!fPointMargin2Changed && !fAskPointMChanged)
            {
                fAskPointCChanged = true;
                RefreshPoint(fPointMargin2, (decimal.Parse(temp) - decimal.Parse(fAskPointM.Value)).ToString());
                RefreshAllin("FAsk");
                fAskPointCChanged = false;
            }
        }

        /// <summary>
        /// Far ask margin edited: client far ask = margin + market, unless fAskPointC wrote the
        /// margin.
        /// </summary>
        private void fPointMargin2_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            if (!fAskPointCChanged)
            {
                fPointMargin2Changed = true;
                RefreshPoint(fAskPointC, (decimal.Parse(temp) + decimal.Parse(fAskPointM.Value)).ToString());
                RefreshAllin("FAsk");
                fPointMargin2Changed = false;
            }
        }

        /// <summary>
        /// The swap-points row is hidden in the layout; its handlers are left empty.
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
        /// Market spot in the first pair changed: client spot priceControl3 = price + margin1 /
        /// 10^PointToSpotDps. For example, with 4 places, 6.0523 with margin -5 gives 6.0518,
        /// formatted to SpotDps places.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag)
            {
                return;
            }
            isPrice1Changed = true;
            // Builds 10^n by formatting Math.Pow's double result and parsing it as a decimal. For
            // n = 4 this gives 10000. The same pattern recurs wherever a rate is needed.
            decimal rate = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / rate), SpotDps);
            isPrice1Changed = false;
        }

        /// <summary>
        /// Second pair: priceControl4 = market spot priceControl2 + marginControl2 / rate.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag)
            {
                return;
            }
            isPrice2Changed = true;
            decimal rate = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / rate), SpotDps);
            isPrice2Changed = false;
        }

        /// <summary>
        /// Client spot edited: margin = (client − market) × rate. The N0 format rounds the margin
        /// to a whole number. Both the near bid and far ask all-ins read priceControl3, so both are
        /// redone. The isPrice3Changed flag stops marginControl1's handler from rewriting this
        /// price.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            if (initFlag)
            {
                return;
            }
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal rate = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                decimal margin = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * rate;
                marginControl1.Value = string.Format("{0:N0}", margin);
                RefreshAllin("NBid");
                RefreshAllin("FAsk");
                isPrice3Changed = false;
            }
        }

        /// <summary>
        /// Second pair counterpart: marginControl2 is derived from priceControl4 − priceControl2,
        /// and near ask and far bid are redone because both read priceControl4.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            if (initFlag)
            {
                return;
            }
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal rate = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                decimal margin = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * rate;
                marginControl2.Value = string.Format("{0:N0}", margin);
                RefreshAllin("NAsk");
                RefreshAllin("FBid");
                isPrice4Changed = false;
            }
        }

        /// <summary>
        /// Margin edited: client spot priceControl3 = priceControl1.Price + margin / rate. It is
        /// skipped when the price handler set this margin, and then refreshes the two all-ins that
        /// read priceControl3.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal rate = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / rate), SpotDps);
                RefreshAllin("NBid");
                RefreshAllin("FAsk");
                isMargin1Changed = false;
            }
        }

        /// <summary>
        /// Second pair counterpart: priceControl4 is rebuilt from priceControl2.Price and the new
        /// margin, then the near ask and far bid all-ins are redone.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal rate = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / rate), SpotDps);
                RefreshAllin("NAsk");
                RefreshAllin("FBid");
                isMargin2Changed = false;
            }
        }

        #endregion

        #region - IMakerPanel Memebers -

        /// <summary>
        /// Fixed product code that the host uses to pick this panel.
        /// </summary>
        public string SecurityType
        {
            get { return "FXSWAP"; }
        }

        #region - Price & All In -

        /// <summary>
        /// Assigning runs cal, which fills the grid and title, and then initSummary. A value that
        /// is not an FXCSwapOrder leaves order null. cal then does nothing, and initSummary fails
        /// inside its catch, so DealSummary keeps its previous rows.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                order = value as FXCSwapOrder;
                cal();
                initSummary();
            }
        }

        /// <summary>
        /// Label/value rows for the deal confirmation, rebuilt on each order assignment.
        /// </summary>
        private System.Collections.Generic.IList<SummaryRow> _dealSummary = null;

        public System.Collections.Generic.IList<SummaryRow> DealSummary
        {
            get
            {
                return _dealSummary;
            }
        }

        /// <summary>
        /// Language index read once at construction: 0 when the environment language is Chinese, 1
        /// otherwise. It selects summary, title and header text.
        /// </summary>
        private int m_language = EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.CHINESE ? 0 : 1;

        /// <summary>
        /// Builds the summary rows. Side 2 takes bid figures for the outright rate, and any other
        /// side takes ask figures. Any exception is swallowed. The list is replaced before rows are
        /// added, so a failure partway leaves a partial list.
        /// </summary>
        private void initSummary()
        {
            try
            {
                NoSideSwap _noSide = order.NoSides[0];
                // A null spot formats to an empty string, which fails TryParse below and leaves
                // the outright as "NA".
                string spotStr = string.Format(this.spotDps, (_noSide.Side == 2 ? _noSide.BidSpot : _noSide.AskSpot));
                // A null nullable decimal gives an empty string here, which also leaves "NA".
                string fwdPtsStr = (_noSide.Side == 2 ? _noSide.BidForwardPoint : _noSide.AskForwardPoint).ToString();
                // Outright = spot + points / 10^FwdToAllinDps. With spot 6.0523, points 14.32 and
                // 4 places this is 6.053732.
                decimal rate = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                string OutRightStr = "NA";
                decimal spotDec;
                if (decimal.TryParse(spotStr, out spotDec))
                {
                    if (!string.IsNullOrEmpty(fwdPtsStr))
                        OutRightStr = (spotDec + decimal.Parse(fwdPtsStr) / rate) + "";
                }
                _dealSummary = new System.Collections.Generic.List<SummaryRow>();
                if (m_language == 0)
                {
                    _dealSummary.Add(new SummaryRow("客户:", this.InquiryOrder.TakerID));
                    _dealSummary.Add(new SummaryRow("客户组:", this.InquiryOrder.TakerGroup));
                    // Client type comes from IsYmClients on the taker ID; the two literal values
                    // are the same in both language branches.
                    _dealSummary.Add(new SummaryRow("客户类型:", this.IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
                    _dealSummary.Add(new SummaryRow("交易员:", Brivalin.Common.LocalEnv.UserInfo.UserName));
                    _dealSummary.Add(new SummaryRow("交易员所在组:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
                    _dealSummary.Add(new SummaryRow("", ""));
                    _dealSummary.Add(new SummaryRow("交易类型:", "FXSWAP"));
                    _dealSummary.Add(new SummaryRow("交易事件:", "FXSWAP"));
                    _dealSummary.Add(new SummaryRow("货币对:", order.Symbol));
                    // The description takes the direction from the leg's Side, while the amount
                    // rows below test order.Side.
                    _dealSummary.Add(new SummaryRow("描述:", string.Format("{0} {1} {2} VS {3} {4}/{5} @{6}/{7}", order.NoSides[0].Side == 2 ? "我方买/卖" : "我方卖/买", order.NoSides[0].NearAmount1.ToString("N2"), order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], this.order.NoSides[0].NearDateTenor, this.order.NoSides[0].FarDateTenor, OutRightStr, ConvertToString(order.NoSides[0].Price2))));
                    _dealSummary.Add(new SummaryRow("交易货币:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                    // Near amounts: when order.Side is 2, currency 1 is positive and currency 2
                    // negated, otherwise the reverse. The far row tests Side 1 instead, so the far
                    // signs are the opposite of the near signs. For Side 2, near shows
                    // 1,000,000.00/-6,053,732.00 and far shows -1,000,000.00/… .
                    _dealSummary.Add(new SummaryRow("近端交易量:", order.Side == 2 ? order.NoSides[0].NearAmount1.ToString("N2") + "/" + (-1 * order.NoSides[0].NearAmount2).ToString("N2") : (-1 * order.NoSides[0].NearAmount1).ToString("N2") + "/" + order.NoSides[0].NearAmount2.ToString("N2")));
                    _dealSummary.Add(new SummaryRow("远端交易量:", order.Side == 1 ? order.NoSides[0].FarAmount1.ToString("N2") + "/" + (-1 * order.NoSides[0].FarAmount2).ToString("N2") : (-1 * order.NoSides[0].FarAmount1).ToString("N2") + "/" + order.NoSides[0].FarAmount2.ToString("N2")));
                    _dealSummary.Add(new SummaryRow("产品分组:", this.IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                    // Dates are expected as eight-digit yyyyMMdd strings. Inserting '/' at index 4
                    // and then at 7 gives yyyy/MM/dd, and a shorter or null string throws.
                    _dealSummary.Add(new SummaryRow("即期起息日:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("近端到期日:", order.NoSides[0].NearDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("远端到期日:", order.NoSides[0].FarDate.Insert(4, "/").Insert(7, "/")));
                    // Market spot and spot margin follow order.Side: 2 selects the bid fields and
                    // anything else the ask fields.
                    _dealSummary.Add(new SummaryRow("即期价:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                    _dealSummary.Add(new SummaryRow("即期点差:", order.Side == 2 ? order.NoSides[0].MKBidVolumeMargin.ToString() : order.NoSides[0].MKAskVolumeMargin.ToString()));
                    _dealSummary.Add(new SummaryRow("客户即期全价:", ConvertToString(order.NoSides[0].spotRate)));
                    // Near/far spread and points pair opposite sides: with Side 2, near is bid and
                    // far is ask, matching how the far leg is priced.
                    _dealSummary.Add(new SummaryRow("近端/远端 点差:", order.Side == 2 ? order.NoSides[0].MKBidFwdSpread.ToString() + "/" + order.NoSides[0].MKAskFwdSpread2.ToString() : order.NoSides[0].MKAskFwdSpread.ToString() + "/" + order.NoSides[0].MKBidFwdSpread2.ToString()));
                    _dealSummary.Add(new SummaryRow("近端/远端 远期点:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidForwardPoint) + "/" + ConvertToString(order.NoSides[0].MKAskForwardPoint2) : ConvertToString(order.NoSides[0].MKAskForwardPoint) + "/" + ConvertToString(order.NoSides[0].MKBidForwardPoint2)));
                    _dealSummary.Add(new SummaryRow("近端/远端 全价:", OutRightStr + "/" + ConvertToString(order.NoSides[0].Price2)));
                }
                else if (m_language == 1)
                {
                    // English rows, in the same order and with the same values as the Chinese
                    // branch.
                    _dealSummary.Add(new SummaryRow("Client:", this.InquiryOrder.TakerID));
                    _dealSummary.Add(new SummaryRow("Client Group:", this.InquiryOrder.TakerGroup));
                    _dealSummary.Add(new SummaryRow("Client Type:", this.IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
                    _dealSummary.Add(new SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
                    _dealSummary.Add(new SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
                    _dealSummary.Add(new SummaryRow("", ""));
                    _dealSummary.Add(new SummaryRow("Type:", "FXSWAP"));
                    _dealSummary.Add(new SummaryRow("Event:", "FXSWAP"));
                    _dealSummary.Add(new SummaryRow("Symbol:", order.Symbol));
                    _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2} VS {3} {4}/{5} @{6}/{7}", order.NoSides[0].Side == 2 ? "Buy/Sell" : "Sell/Buy", order.NoSides[0].NearAmount1.ToString("N2"), order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], this.order.NoSides[0].NearDateTenor, this.order.NoSides[0].FarDateTenor, OutRightStr, ConvertToString(order.NoSides[0].Price2))));
                    _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                    _dealSummary.Add(new SummaryRow("Near Amount:", order.Side == 2 ? order.NoSides[0].NearAmount1.ToString("N2") + "/" + (-1 * order.NoSides[0].NearAmount2).ToString("N2") : (-1 * order.NoSides[0].NearAmount1).ToString("N2") + "/" + order.NoSides[0].NearAmount2.ToString("N2")));
                    _dealSummary.Add(new SummaryRow("Far Amount:", order.Side == 1 ? order.NoSides[0].FarAmount1.ToString("N2") + "/" + (-1 * order.NoSides[0].FarAmount2).ToString("N2") : (-1 * order.NoSides[0].FarAmount1).ToString("N2") + "/" + order.NoSides[0].FarAmount2.ToString("N2")));
                    _dealSummary.Add(new SummaryRow("Instrument:", this.IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                    _dealSummary.Add(new SummaryRow("Spot Date:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("Near Date:", order.NoSides[0].NearDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("Far Date:", order.NoSides[0].FarDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("Spot Rate:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                    _dealSummary.Add(new SummaryRow("Spot Spread:", order.Side == 2 ? order.NoSides[0].MKBidVolumeMargin.ToString() : order.NoSides[0].MKAskVolumeMargin.ToString()));
                    _dealSummary.Add(new SummaryRow("Client Spot Rate:", ConvertToString(order.NoSides[0].spotRate)));
                    _dealSummary.Add(new SummaryRow("Near/Far Spread:", order.Side == 2 ? order.NoSides[0].MKBidFwdSpread.ToString() + "/" + order.NoSides[0].MKAskFwdSpread2.ToString() : order.NoSides[0].MKAskFwdSpread.ToString() + "/" + order.NoSides[0].MKBidFwdSpread2.ToString()));
                    _dealSummary.Add(new SummaryRow("Near/Far PTS:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidForwardPoint) + "/" + ConvertToString(order.NoSides[0].MKAskForwardPoint2) : ConvertToString(order.NoSides[0].MKAskForwardPoint) + "/" + ConvertToString(order.NoSides[0].MKBidForwardPoint2)));
                    _dealSummary.Add(new SummaryRow("Near/Far Allin Rate:", OutRightStr + "/" + ConvertToString(order.NoSides[0].Price2)));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows "NA" for a missing value instead of an empty string.
        /// </summary>
        private string ConvertToString(decimal? value)
        {
            if (value.HasValue)
                return value.Value.ToString();
            return "NA";
        }

        /// <summary>
        /// Loads an order into the UI. getDps must run first because InitPrice and the formatting
        /// depend on it. Market prices are loaded only when the order is not flagged "Y" for
        /// IsFromDealLog, so for such orders the price controls keep their current contents.
        /// </summary>
        private void cal()
        {
            if (order != null)
            {
                getDps();
                NoSideSwap _ns = order.NoSides[0];
                if (order.IsFromDealLog != "Y")
                {
                    InitPrice(order);
                }
                if (m_language == 0)
                {
                    // The title's format arguments put the amount {2} before the base currency
                    // {1}, and the price comes from order.Price as N4. A null or non-numeric Price
                    // throws out of the InquiryOrder setter.
                    changeTitle(string.Format("{0} {2} {1} vs {3} {4}/{5} @{6}", _ns.Side == 1 ? "银行卖/买" : "银行买/卖", order.Symbol.Split('/')[0], _ns.NearAmount1.ToString(), order.Symbol.Split('/')[1], _ns.NearDateTenor, _ns.FarDateTenor, decimal.Parse(order.Price).ToString("N4")));
                }
                else
                {
                    // The English title follows the same layout; Side 1 reads as Sell/Buy for the
                    // bank.
                    changeTitle(string.Format("Bank {0} {2} {1} vs {3} {4}/{5} @{6}", _ns.Side == 1 ? "Sell/Buy" : "Buy/Sell", order.Symbol.Split('/')[0], _ns.NearAmount1.ToString(), order.Symbol.Split('/')[1], _ns.NearDateTenor, _ns.FarDateTenor, decimal.Parse(order.Price).ToString("N4")));
                }
                // Labels first, then colors and editability for the current theme.
                InitLable(order);
                InitControl(_ns.Side);
                // A failed symbol-group lookup is logged and swallowed, leaving symbolList as it
                // was. Lastest's Single calls depend on this list.
                try
                {
                    if (!string.IsNullOrEmpty(_ns.SymbolID))
                    {
                        getSymbolList(decimal.Parse(_ns.SymbolID));
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
        }

        /// <summary>
        /// Finds the order's symbol, then loads every symbol in its group.
        /// </summary>
        private void getSymbolList(decimal symbolId)
        {
            YgSymbolRt symbol = this.IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = this.IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbol.SymbolGroupId);
        }

        /// <summary>
        /// Sets header texts by language and formats the settlement dates. A near tenor containing
        /// "SPOT", compared without regard to case, collapses layout rows 2 (near) and 4 (swap) to
        /// zero height and fills only the far labels.
        /// </summary>
        private void InitLable(object obj)
        {
            if (InvokeRequired)
            {
                SimpleLable del = new SimpleLable(InitLable);
                Invoke(del, new object[] { obj });
            }
            else
            {
                FXCSwapOrder swapOrder = obj as FXCSwapOrder;
                NoSideSwap _ns = swapOrder.NoSides[0];
                if (m_language == 0)
                {
                    lbMarket.Text = "基准价格/点差";
                    lbClient.Text = "客户价格/点差";
                    lbAllin.Text = "最终价格";
                }
                else
                {
                    lbMarket.Text = swapOrder.Symbol.Replace("/", ".") + "-Market";
                    lbClient.Text = swapOrder.Symbol.Replace("/", ".") + "-Client";
                    lbAllin.Text = swapOrder.Symbol.Replace("/", ".") + "-All In";
                }
                // The spot date must be exactly yyyyMMdd; ParseExact throws otherwise.
                lbSpotDate.Text = DateTime.ParseExact(swapOrder.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                if (_ns.NearDateTenor.ToUpper().Contains("SPOT"))
                {
                    tblyMSwap.RowStyles[2].Height = 0f;
                    tblyMSwap.RowStyles[4].Height = 0f;
                    lbFarTenor.Text = _ns.FarDateTenor;
                    // The far date may be either yyyyMMdd or yyyy/MM/dd.
                    lbFSettlDate.Text = DateTime.ParseExact(swapOrder.NoSides[0].FarDate, new string[] { "yyyyMMdd", "yyyy/MM/dd" }, null, DateTimeStyles.None).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                    lbNearTenor.Text = _ns.NearDateTenor;
                    lbFarTenor.Text = _ns.FarDateTenor;
                    lbNSettlDate.Text = DateTime.ParseExact(swapOrder.NoSides[0].NearDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    lbFSettlDate.Text = DateTime.ParseExact(swapOrder.NoSides[0].FarDate, new string[] { "yyyyMMdd", "yyyy/MM/dd" }, null, DateTimeStyles.None).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                }
            }
        }

        /// <summary>
        /// Loads the order's market values into the ask-side pair of columns: priceControl2,
        /// nAskPointM and fBidPointM. These are written under initFlag so no handler cascades. The
        /// client spot and margins are then written with initFlag off so their partners update.
        /// Side 2 uses bid spot and near points with ask far points; other sides use the reverse.
        /// Missing values show as "0".
        /// </summary>
        private void InitPrice(object obj)
        {
            if (InvokeRequired)
            {
                SimplePrice del = new SimplePrice(InitPrice);
                Invoke(del, new object[] { obj });
            }
            else
            {
                FXCSwapOrder swapOrder = obj as FXCSwapOrder;
                NoSideSwap _ns = swapOrder.NoSides[0];
                decimal rate = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                if (_ns.Side == 2)
                {
                    initFlag = true;
                    if (_ns.BidSpot.HasValue)
                        RefreshPrice(priceControl2, _ns.BidSpot.ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl2, "0", SpotDps);
                    // Here the test is case-sensitive and matches "SPOT" anywhere in the tenor; a
                    // spot-start swap has no near points to load.
                    if (!_ns.NearDateTenor.Contains("SPOT"))
                    {
                        if (_ns.BidForwardPoint.HasValue)
                            RefreshPoint(nAskPointM, _ns.BidForwardPoint.ToString());
                        else
                            RefreshPoint(nAskPointM, "0");
                    }
                    if (_ns.AskForwardPoint2.HasValue)
                        RefreshPoint(fBidPointM, _ns.AskForwardPoint2.ToString());
                    else
                        RefreshPoint(fBidPointM, "0");
                    initFlag = false;

                    // Client spot = spot + margin / 10^PointToSpotDps; for example, 6.0533 with
                    // margin 5 and 4 places gives 6.0538.
                    if (_ns.BidSpot.HasValue)
                        RefreshPrice(priceControl4, (_ns.BidSpot + _ns.BidVolumeMargin / rate).ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl4, "0", SpotDps);
                    // Raising isMargin2Changed around the margin write stops marginControl2's
                    // handler from rebuilding priceControl4, which was just set.
                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", _ns.BidVolumeMargin);
                    isMargin2Changed = false;
                    if (!_ns.NearDateTenor.Contains("SPOT"))
                        RefreshPoint(nPointMargin2, _ns.BidFwdSpread.ToString());
                    // The far margin goes into fPointMargin1, whose handler rebuilds fBidPointC
                    // and the far bid all-in from it.
                    RefreshPoint(fPointMargin1, _ns.AskFwdSpread2.ToString());
                }
                else
                {
                    initFlag = true;
                    if (_ns.AskSpot.HasValue)
                        RefreshPrice(priceControl2, _ns.AskSpot.ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl2, "0", SpotDps);
                    if (!_ns.NearDateTenor.Contains("SPOT"))
                    {
                        if (_ns.AskForwardPoint.HasValue)
                            RefreshPoint(nAskPointM, _ns.AskForwardPoint.ToString());
                        else
                            RefreshPoint(nAskPointM, "0");
                    }
                    if (_ns.BidForwardPoint2.HasValue)
                        RefreshPoint(fBidPointM, _ns.BidForwardPoint2.ToString());
                    else
                        RefreshPoint(fBidPointM, "0");
                    initFlag = false;

                    if (_ns.AskSpot.HasValue)
                        RefreshPrice(priceControl4, (_ns.AskSpot + _ns.AskVolumeMargin / rate).ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl4, "0", SpotDps);
                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", _ns.AskVolumeMargin);
                    isMargin2Changed = false;
                    if (!_ns.NearDateTenor.Contains("SPOT"))
                        RefreshPoint(nPointMargin2, _ns.AskFwdSpread.ToString());
                    RefreshPoint(fPointMargin1, _ns.BidFwdSpread2.ToString());
                }
            }
        }

        /// <summary>
        /// Sets the spot precision on all four price controls, then color codes and editability per
        /// theme. Only the client-side cells become editable: priceControl4, marginControl2,
        /// nAskPointC, nPointMargin2, fPointMargin1 and fBidPointC, plus two hidden swap-row cells.
        /// An unknown theme sets only the precision.
        /// </summary>
        private void InitControl(int side)
        {
            if (InvokeRequired)
            {
                SimpleControl del = new SimpleControl(InitControl);
                Invoke(del, new object[] { side });
            }
            else
            {
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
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

                        nBidPointM.Color = "51";
                        nAskPointM.Color = "L";
                        nPointMargin1.Color = "B";
                        nBidPointC.Color = "51";
                        nAskPointC.Color = "L";
                        nAskPointC.EditEnable = true;
                        nPointMargin2.Color = "B";
                        nPointMargin2.EditEnable = true;

                        lbNBidAllIn.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        lbNAskAllIn.Appearance.BackColor = Color.Black;

                        fBidPointM.Color = "L";
                        fAskPointM.Color = "51";
                        fPointMargin1.Color = "B";
                        fPointMargin1.EditEnable = true;
                        fBidPointC.Color = "L";
                        fBidPointC.EditEnable = true;
                        fAskPointC.Color = "51";
                        fPointMargin2.Color = "B";

                        lbFAskAllIn.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        lbFBidAllIn.Appearance.BackColor = Color.Black;

                        BidSwapPtsM.Color = "Y";
                        AskSwapPtsM.Color = "G";
                        SPointMargin1.Color = "C";
                        SPointMargin1.EditEnable = true;
                        BidSwapPtsC.Color = "C";
                        BidSwapPtsC.EditEnable = true;
                        AskSwapPtsC.Color = "G";
                        SPointMargin2.Color = "G";

                        // Later assignments in the black branch replace colors set earlier in it
                        // for the ask-side spot, near and far cells.
                        priceControl2.Color = "d";
                        priceControl4.Color = "D";
                        // Near ask colors change only when an order is present and its near tenor
                        // is not exactly "SPOT".
                        if (order != null && order.NoSides[0].NearDateTenor != "SPOT")
                        {
                            nAskPointM.Color = "d";
                            nAskPointC.Color = "D";
                        }
                        lbNAskAllIn.Appearance.BackColor = ColorTranslator.FromHtml("#1d1c1c");
                        lbNAskAllIn.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");

                        fBidPointM.Color = "d";
                        fBidPointC.Color = "D";

                        lbFBidAllIn.Appearance.BackColor = ColorTranslator.FromHtml("#1d1c1c");
                        lbFBidAllIn.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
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

                        nBidPointM.Color = "G";
                        nAskPointM.Color = "Y";
                        nPointMargin1.Color = "G2";
                        nBidPointC.Color = "G";
                        nAskPointC.Color = "C";
                        nAskPointC.EditEnable = true;
                        nPointMargin2.Color = "C";
                        nPointMargin2.EditEnable = true;

                        lbNBidAllIn.Appearance.BackColor = Color.LightGray;
                        lbNAskAllIn.Appearance.BackColor = Color.OrangeRed;

                        fBidPointM.Color = "Y";
                        fAskPointM.Color = "G";
                        fPointMargin1.Color = "C";
                        fPointMargin1.EditEnable = true;
                        fBidPointC.Color = "C";
                        fBidPointC.EditEnable = true;
                        fAskPointC.Color = "G";
                        fPointMargin2.Color = "G2";

                        lbFAskAllIn.Appearance.BackColor = Color.LightGray;
                        lbFBidAllIn.Appearance.BackColor = Color.OrangeRed;

                        BidSwapPtsM.Color = "Y";
                        AskSwapPtsM.Color = "G";
                        SPointMargin1.Color = "C";
                        SPointMargin1.EditEnable = true;
                        BidSwapPtsC.Color = "C";
                        BidSwapPtsC.EditEnable = true;
                        AskSwapPtsC.Color = "G";
                        SPointMargin2.Color = "G2";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Normalises the number and writes it to both PointValue and Value, so readers that prefer
        /// PointValue see the same figure as the display.
        /// </summary>
        private void RefreshPoint(PointControl pointControl, string str)
        {
            if (InvokeRequired)
            {
                PointDel del = new PointDel(RefreshPoint);
                Invoke(del, new object[] { pointControl, str });
            }
            else
            {
                str = DecimalToString(str);
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }

        /// <summary>
        /// Parses with the current culture and prints at most six decimals with trailing zeros
        /// dropped. "14.3200" becomes "14.32", "-5.00" becomes "-5", and 0.1234567 becomes
        /// "0.123457".
        /// </summary>
        public static string DecimalToString(string d)
        {
            return decimal.Parse(d).ToString("#0.######");
        }

        /// <summary>
        /// Recomputes one all-in label by key: "NBid", "NAsk", "FBid" or "FAsk"; any other key
        /// changes nothing. All-in = client spot + client points / 10^FwdToAllinDps. Near bid and
        /// far ask use priceControl3, and near ask and far bid use priceControl4. The result is
        /// shown unrounded, for example 6.0523 + 14.32/10000 = 6.053732.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (InvokeRequired)
            {
                AllInDel del = new AllInDel(RefreshAllin);
                Invoke(del, new object[] { str });
            }
            else
            {
                decimal rate = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                if (str == "NBid")
                {
                    lbNBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(nBidPointC.PointValue ?? nBidPointC.Value) / rate).ToString();
                }
                else if (str == "NAsk")
                {
                    lbNAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(nAskPointC.PointValue ?? nAskPointC.Value) / rate).ToString();
                }
                else if (str == "FBid")
                {
                    lbFBidAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(fBidPointC.PointValue ?? fBidPointC.Value) / rate).ToString();
                }
                else if (str == "FAsk")
                {
                    lbFAskAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(fAskPointC.PointValue ?? fAskPointC.Value) / rate).ToString();
                }
            }
        }

        /// <summary>
        /// Formats the price to dps places with group separators, stores it in Price and splits it
        /// for display. Below 2 places, Value1 and Value2 are the integer and fractional parts.
        /// Otherwise Value1 keeps dps − 2 decimals and Value2 holds the rest. With dps 4, 6.0523
        /// gives Value1 "6.05", Value2 "23" and mask "f2".
        /// </summary>
        private void RefreshPrice(PriceControl1 priceControl, string price, int dps)
        {
            if (InvokeRequired)
            {
                SimpleDps del = new SimpleDps(RefreshPrice);
                Invoke(del, new object[] { priceControl, price, dps });
            }
            else
            {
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
                        // The remainder is what is left of the price after Value1 is removed; "00"
                        // is used when nothing remains.
                        string rest = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(rest))
                            priceControl.Value2 = rest;
                        else
                            priceControl.Value2 = "00";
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
        /// Accepts every input; values are not checked here.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        /// <summary>
        /// Enables or disables the whole panel, marshalled to the UI thread.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool del = new SimpleBool(SetEnable);
                Invoke(del, new object[] { flag });
            }
            else
            {
                Enabled = flag;
            }
        }

        #endregion

        public event ChangedStrDel ChangeTitle;
        public event ChangedStrDel ChangePrice;

        /// <summary>
        /// The title is stored only when someone listens, so currentTitle stays null without a
        /// subscriber.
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
        /// 根据改变的数据，重新计算
        /// </summary>
        public void changeTitlePrice()
        {
            // Copies the grid back into the order first, so the prices read below reflect the
            // maker's edits.
            setOrder();
            NoSideSwap _ns = order.NoSides[0];

            // currentTitle must contain '@', which every title built in cal does. An empty tail
            // gets the price appended; otherwise the text after '@' is replaced. Side 1 shows
            // AskPrice and other sides BidPrice, as N4.
            if (currentTitle.Split('@')[1] == "")
            {
                currentTitle = currentTitle + decimal.Parse(((_ns.Side == 1) ? _ns.AskPrice : _ns.BidPrice).ToString()).ToString("N4");
            }
            else
            {
                currentTitle = currentTitle.Split('@')[0] + "@" + decimal.Parse(((_ns.Side == 1) ? _ns.AskPrice : _ns.BidPrice).ToString()).ToString("N4");
            }
            // Keeps order.Price in step with the title price.
            order.Price = (_ns.Side == 1) ? _ns.AskPrice.ToString() : _ns.BidPrice.ToString();
            string tempStr = "{0:N2}";

            // When the dealt currency is "1", second-currency amounts = amount1 × price /
            // Quotation, rounded to 2 places by formatting and reparsing. For example, 1,000,000 ×
            // 6.053732 / 1 = 6,053,732.00. The near leg uses AskPrice for Side 1 and the far leg
            // BidPrice2, matching what setOrder fills.
            if (_ns.DealCCY == "1")
            {
                _ns.NearAmount2 = decimal.Parse(string.Format(tempStr, _ns.NearAmount1 * ((_ns.Side == 1) ? _ns.AskPrice : _ns.BidPrice) / Quotation));
                _ns.FarAmount2 = decimal.Parse(string.Format(tempStr, _ns.FarAmount1 * ((_ns.Side == 2) ? _ns.AskPrice2 : _ns.BidPrice2) / Quotation));
            }
            else
            {
                // Otherwise first-currency amounts = amount2 / price × Quotation. They are
                // computed only when both prices the side needs are non-null and non-zero; if not,
                // the amounts are left unchanged and no division by zero occurs.
                if (_ns.Side == 1)
                {
                    if (!(_ns.AskPrice == null || _ns.AskPrice == 0 || _ns.BidPrice2 == null || _ns.BidPrice2 == 0))
                    {
                        _ns.NearAmount1 = decimal.Parse(string.Format(tempStr, _ns.NearAmount2 / ((_ns.Side == 1) ? _ns.AskPrice : _ns.BidPrice) * Quotation));
                        _ns.FarAmount1 = decimal.Parse(string.Format(tempStr, _ns.FarAmount2 / ((_ns.Side == 2) ? _ns.AskPrice2 : _ns.BidPrice2) * Quotation));
                    }
                }
                else
                {
                    if (!(_ns.AskPrice2 == null || _ns.AskPrice2 == 0 || _ns.BidPrice == null || _ns.BidPrice == 0))
                    {
                        _ns.NearAmount1 = decimal.Parse(string.Format(tempStr, _ns.NearAmount2 / ((_ns.Side == 1) ? _ns.AskPrice : _ns.BidPrice) * Quotation));
                        _ns.FarAmount1 = decimal.Parse(string.Format(tempStr, _ns.FarAmount2 / ((_ns.Side == 2) ? _ns.AskPrice2 : _ns.BidPrice2) * Quotation));
                    }
                }
            }
            // Raises the updated title.
            changeTitle(currentTitle);
        }

        /// <summary>
        /// Refreshes market data in order: spot first, then near points unless the tenor is exactly
        /// "SPOT", then far points, because the point methods price off the spot just fetched.
        /// InitPrice then redisplays everything. symbolList and the term list must already be
        /// loaded.
        /// </summary>
        public void Lastest()
        {
            getNewSpot();
            if (order.NoSides[0].NearDateTenor != "SPOT")
                getNearNewPoint();
            getFarNewPoint();
            InitPrice(order);
        }

        /// <summary>
        /// Requests an uncached quote of type "01" for the spot date. Bid and ask are rounded to
        /// SpotDps and written to both the client and MK fields; no quote clears all four to null.
        /// </summary>
        private void getNewSpot()
        {
            NoSideSwap _ns = order.NoSides[0];
            decimal rate = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            Brivalin.Common.Price.PriceParas pp = new PriceParas()
            {
                Date = _ns.SpotDate,
                Instrument = this.symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false
            };

            Ats.Model.Pricing.ExtOfrPrice price = this.IExtPrice.GetNewPrice(pp);
            if (price != null)
            {
                _ns.BidSpot = _ns.MKBidSpot = setDps(price.Spot_Buy_Prc, this.SpotDps);
                _ns.AskSpot = _ns.MKAskSpot = setDps(price.Spot_Sell_Prc, this.SpotDps);
            }
            else
            {
                _ns.BidSpot = _ns.AskSpot = _ns.MKBidSpot = _ns.MKAskSpot = null;
            }
        }

        /// <summary>
        /// Short tenors are priced from overnight-style quotes: TOD combines ON and TN through
        /// TenorUtils.getTodPoint, TOM derives from TN, and 1D from SN. These use cached type "02"
        /// quotes. Any other tenor returns null.
        /// </summary>
        private Ats.Model.Pricing.ExtOfrPrice getTodTom1DPoint(string _tenor)
        {
            if (_tenor == "TOD")
            {
                PriceParas pp1 = new PriceParas()
                {
                    Date = ValueDate(order.Symbol, "ON").Replace("/", ""),
                    Tenor = this.yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };

                PriceParas pp = new PriceParas()
                {
                    Date = ValueDate(order.Symbol, "TN").Replace("/", ""),
                    Tenor = this.yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };

                Ats.Model.Pricing.ExtOfrPrice pON = this.IExtPrice.GetNewPrice(pp1);
                Ats.Model.Pricing.ExtOfrPrice pTN = this.IExtPrice.GetNewPrice(pp);

                return TenorUtils.getTodPoint(pON, pTN);
            }
            else if (_tenor == "TOM")
            {
                PriceParas pp = new PriceParas()
                {
                    Date = ValueDate(order.Symbol, "TN").Replace("/", ""),
                    Tenor = this.yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };

                Ats.Model.Pricing.ExtOfrPrice pTN = this.IExtPrice.GetNewPrice(pp);

                return TenorUtils.getToMPoint(pTN);
            }
            else if (_tenor == "1D")
            {
                PriceParas pp = new PriceParas()
                {
                    Date = ValueDate(order.Symbol, "SN").Replace("/", ""),
                    Tenor = this.yt.Single(obj => "SN".Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };

                Ats.Model.Pricing.ExtOfrPrice pSN = this.IExtPrice.GetNewPrice(pp);

                return TenorUtils.get1DPoint(pSN);
            }
            return null;
        }

        /// <summary>
        /// Advances today's server date by the period for the pair and returns yyyy/MM/dd; callers
        /// strip the slashes. A failure is logged and yields an empty string, so the quote request
        /// then carries an empty date.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string dealDate = "";
            string serverDate = "";
            try
            {
                serverDate = DateTimeEx.ServerTime.ToString("yyyyMMdd");
                dealDate = this.ICalender.AdvanceDateSimple(pair, int.Parse(serverDate), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return dealDate;
        }

        /// <summary>
        /// Fetches near forward points: short tenors go through getTodTom1DPoint, while "Broken"
        /// sends a null tenor so only the date identifies the quote. Other tenors look up their
        /// term code by Shortname. Points are rounded to FwdPointDps, and a missing quote clears
        /// the points and near prices.
        /// </summary>
        private void getNearNewPoint()
        {
            Ats.Model.Pricing.ExtOfrPrice price = null;
            if (order.NoSides[0].NearDateTenor == "TOD" || order.NoSides[0].NearDateTenor == "TOM" || order.NoSides[0].NearDateTenor == "1D")
            {
                price = getTodTom1DPoint(order.NoSides[0].NearDateTenor);
            }
            else
            {
                PriceParas pp = new PriceParas()
                {
                    Date = order.NoSides[0].NearDate,
                    Tenor = (order.NoSides[0].NearDateTenor == "Broken") ? null : this.yt.Single(obj => order.NoSides[0].NearDateTenor.Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = false
                };
                price = this.IExtPrice.GetNewPrice(pp);
            }

            NoSideSwap _ns = order.NoSides[0];
            if (price != null)
            {
                _ns.BidForwardPoint = _ns.MKBidForwardPoint = setDps(price.Buy_Swppt_Num, this.FwdPointDps);
                _ns.AskForwardPoint = _ns.MKAskForwardPoint = setDps(price.Sell_Swppt_Num, this.FwdPointDps);
                decimal rateF = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                decimal rateP = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                // Near price = spot + margin / 10^PointToSpotDps + (points + spread) /
                // 10^FwdToAllinDps. For example, 6.0523 + 5/10000 + (14.32 − 5)/10000 = 6.053732.
                // A null margin or spread makes the result null through nullable arithmetic.
                _ns.BidPrice = (_ns.BidSpot != null && _ns.BidForwardPoint != null) ?
                    _ns.BidSpot + _ns.BidVolumeMargin / rateP + (_ns.BidForwardPoint + _ns.BidFwdSpread) / rateF : default(decimal?);
                _ns.AskPrice = (_ns.AskSpot != null && _ns.AskForwardPoint != null) ?
                    _ns.AskSpot + _ns.AskVolumeMargin / rateP + (_ns.AskForwardPoint + _ns.AskFwdSpread) / rateF : default(decimal?);
            }
            else
            {
                _ns.BidForwardPoint = null;
                _ns.AskForwardPoint = null;
                _ns.MKBidForwardPoint = null;
                _ns.MKAskForwardPoint = null;
                _ns.BidPrice = null;
                _ns.AskPrice = null;
            }
        }

        /// <summary>
        /// Same fetch for the far date, filling the second set of fields.
        /// </summary>
        private void getFarNewPoint()
        {
            Ats.Model.Pricing.ExtOfrPrice price = null;
            if (order.NoSides[0].FarDateTenor == "TOD" || order.NoSides[0].FarDateTenor == "TOM" || order.NoSides[0].FarDateTenor == "1D")
            {
                price = getTodTom1DPoint(order.NoSides[0].FarDateTenor);
            }
            else
            {
                PriceParas pp = new PriceParas()
                {
                    Date = order.NoSides[0].FarDate,
                    Tenor = (order.NoSides[0].FarDateTenor == "Broken") ? null : this.yt.Single(obj => order.NoSides[0].FarDateTenor.Equals(obj.Shortname)).TrmCd,
                    Instrument = this.symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = false
                };
                price = this.IExtPrice.GetNewPrice(pp);
            }

            NoSideSwap _ns = order.NoSides[0];
            if (price != null)
            {
                _ns.BidForwardPoint2 = _ns.MKBidForwardPoint2 = setDps(price.Buy_Swppt_Num, this.FwdPointDps);
                _ns.AskForwardPoint2 = _ns.MKAskForwardPoint2 = setDps(price.Sell_Swppt_Num, this.FwdPointDps);
                decimal rateF = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                decimal rateP = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                // Far prices pair opposite sides: BidPrice2 builds on the ask spot and ask margin,
                // and AskPrice2 on the bid spot and bid margin, matching the direction reversal at
                // the far leg.
                _ns.BidPrice2 = (_ns.AskSpot != null && _ns.BidForwardPoint2 != null) ?
                    _ns.AskSpot + _ns.AskVolumeMargin / rateP + (_ns.BidForwardPoint2 + _ns.BidFwdSpread2) / rateF : default(decimal?);
                _ns.AskPrice2 = (_ns.BidSpot != null && _ns.AskForwardPoint2 != null) ?
                    _ns.BidSpot + _ns.BidVolumeMargin / rateP + (_ns.AskForwardPoint2 + _ns.AskFwdSpread2) / rateF : default(decimal?);
            }
            else
            {
                _ns.BidForwardPoint2 = null;
                _ns.AskForwardPoint2 = null;
                _ns.MKBidForwardPoint2 = null;
                _ns.MKAskForwardPoint2 = null;
                _ns.BidPrice2 = null;
                _ns.AskPrice2 = null;
            }
        }

        /// <summary>
        /// Rounds half away from zero to dps places; for example, 6.05235 at 4 gives 6.0524. Null
        /// stays null.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            if (value == null)
                return default(decimal?);
            return decimal.Round(value.Value, dps, MidpointRounding.AwayFromZero);
        }

        #endregion

        #region - IMakerPanel Other Memebers -

        //初始化Order
        public void InitMakerUI(FXCSwapOrder order)
        {
            // For a spot-start swap, with the tenor compared without regard to case, hides the
            // near row. Adding the near all-in labels to columns 8 and 9 of the spot row moves
            // them there, since a control has only one parent. It then removes the fourth row
            // style, shifting the later styles up by one.
            NoSideSwap _ns = order.NoSides[0];
            bool flag = "SPOT".Equals(_ns.NearDateTenor, StringComparison.OrdinalIgnoreCase);
            if (flag)
            {
                this.tblyNear.Visible = false;
                this.tblySpot.Controls.Add(this.lbNBidAllIn, 8, 0);
                this.tblySpot.Controls.Add(this.lbNAskAllIn, 9, 0);
                this.tblyMSwap.RowStyles.RemoveAt(3);
            }
        }

        //设置orde参数
        private void setOrder()
        {
            // Writes the grid back into the leg. Side 1 fills ask near and bid far fields; other
            // sides fill bid near and ask far. Both legs build from priceControl4, the editable
            // client spot: all-in = client spot + client points / 10^FwdToAllinDps. Unparseable
            // text throws to the caller.
            NoSideSwap _ns = order.NoSides[0];
            decimal rateF = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
            if (_ns.Side == 1)
            {
                _ns.AskSpot = decimal.Parse(this.priceControl2.Price);
                _ns.AskVolumeMargin = decimal.Parse(this.marginControl2.Value);
                // Only an exact "SPOT" tenor skips the near points. The near price is then the
                // client spot alone, and points and spread are zero.
                if (_ns.NearDateTenor != "SPOT")
                {
                    _ns.AskForwardPoint = decimal.Parse(this.nAskPointM.PointValue ?? this.nAskPointM.Value);
                    _ns.AskFwdSpread = decimal.Parse(this.nPointMargin2.PointValue ?? this.nPointMargin2.Value);
                    _ns.AskPrice = decimal.Parse(this.priceControl4.Price) + decimal.Parse(this.nAskPointC.PointValue ?? this.nAskPointC.Value) / rateF;
                    _ns.fwdPoint = decimal.Parse(this.nAskPointC.PointValue ?? this.nAskPointC.Value);
                }
                else
                {
                    _ns.AskForwardPoint = decimal.Zero;
                    _ns.AskFwdSpread = decimal.Zero;
                    _ns.AskPrice = decimal.Parse(this.priceControl4.Price);
                    _ns.fwdPoint = decimal.Zero;
                }

                // The far values come from the far bid column, whatever the side, because
                // InitPrice loads the order's far market points there.
                _ns.BidForwardPoint2 = decimal.Parse(this.fBidPointM.PointValue ?? this.fBidPointM.Value);
                _ns.BidFwdSpread2 = decimal.Parse(this.fPointMargin1.PointValue ?? this.fPointMargin1.Value);
                _ns.BidPrice2 = decimal.Parse(this.priceControl4.Price) + decimal.Parse(this.fBidPointC.PointValue ?? this.fBidPointC.Value) / rateF;
                // spotRate records the client spot and fwdPoint2 the client far points;
                // initSummary shows spotRate.
                _ns.spotRate = decimal.Parse(this.priceControl4.Price);
                _ns.fwdPoint2 = decimal.Parse(this.fBidPointC.PointValue ?? this.fBidPointC.Value);
            }
            else
            {
                // Bid-side mirror of the branch above, reading the same controls.
                _ns.BidSpot = decimal.Parse(this.priceControl2.Price);
                _ns.BidVolumeMargin = decimal.Parse(this.marginControl2.Value);
                if (_ns.NearDateTenor != "SPOT")
                {
                    _ns.BidForwardPoint = decimal.Parse(this.nAskPointM.PointValue ?? this.nAskPointM.Value);
                    _ns.BidFwdSpread = decimal.Parse(this.nPointMargin2.PointValue ?? this.nPointMargin2.Value);
                    _ns.BidPrice = decimal.Parse(this.priceControl4.Price) + decimal.Parse(this.nAskPointC.PointValue ?? this.nAskPointC.Value) / rateF;
                    _ns.fwdPoint = decimal.Parse(this.nAskPointC.PointValue ?? this.nAskPointC.Value);
                }
                else
                {
                    _ns.BidForwardPoint = decimal.Zero;
                    _ns.BidFwdSpread = decimal.Zero;
                    _ns.BidPrice = decimal.Parse(this.priceControl4.Price);
                    _ns.fwdPoint = decimal.Zero;
                }
                // The far leg fills the ask fields for this side, again from the far bid column.
                _ns.AskForwardPoint2 = decimal.Parse(this.fBidPointM.PointValue ?? this.fBidPointM.Value);
                _ns.AskFwdSpread2 = decimal.Parse(this.fPointMargin1.PointValue ?? this.fPointMargin1.Value);
                _ns.AskPrice2 = decimal.Parse(this.priceControl4.Price) + decimal.Parse(this.fBidPointC.PointValue ?? this.fBidPointC.Value) / rateF;
                _ns.spotRate = decimal.Parse(this.priceControl4.Price);
                _ns.fwdPoint2 = decimal.Parse(this.fBidPointC.PointValue ?? this.fBidPointC.Value);
            }
        }
        #endregion
    }
}
