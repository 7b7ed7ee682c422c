/*
 * Recalculates implied and quoted vols, option prices, premiums, deltas and vol spreads for the FX
 * option legs shown as bands in a banded grid. Each method selects rows of the DataTable dt by
 * their "name" column, builds a PricingData for one band's bid and ask columns, and calls
 * IFxoPricingToolBLLService for the pricing math. Per-band bid/ask/mid values are kept in PricPo
 * entries, read with getPricPo and written back with addPricPo under keys made from the band key
 * or name plus a field name. Band 0 is never processed: a single option lives in band 1, while a
 * multi-leg strategy has its legs from band 2 and its net totals in band 1. setPrice, setPremium
 * and setAllDelta handle the legs first and then call setSumPrice, setSumPremium and setSumDelta
 * to fill the totals.
 */
using Brivalin.Common;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class BasePricingUI : UserControl
    {
        #region 针对勾选Vol和Strike触动的计算操作

        /// <summary>
        /// 勾选了Vol 通过strike计算delta
        /// </summary>
        /// <param name="i"></param>
        /// <param name="gc"></param>
        public virtual void setVolByStrikeOrP(int i, GridColumn gc)//勾选了Vol 通过strike计算delta
        {
            int len = bandedGridView1.Bands.Count;//列数

            // SelectPair is expected as "CCY1/CCY2", and a pair without '/' makes [1] throw. The
            // base currency (CcyPair1) prefixes the rf depo key and the quote currency (CcyPair2)
            // prefixes the rd one.
            string CcyPair1 = SelectPair.Split('/')[0];

            string CcyPair2 = SelectPair.Split('/')[1];//CcyPair1计算IsDepo的列名

            // These rows are what getPricingData reads for this band: call/put, expiry, spot,
            // strike, both depo rates, vol, direction, points and forward.
            DataRow[] drS = dt.Select(string.Format("name='{0}' or name='{1}'  or name='{2}' or name='{3}'or name='{4}' or name='{5}' or name ='{6}' or name='{7}' or name='{8}' or name ='{9}'"
                , colCallPut, colExpireDate, colSpot, colStrike, CcyPair1 + colDepo, CcyPair2 + colDepo, colVol, colDirection, colPoints, colForward));


            #region 通过Spot计算Vol和delta
            // Every band has two grid columns: index 0 is the bid side and index 1 the ask side.
            // All methods here rely on that layout.
            GridColumn gc_Bid = bandedGridView1.Bands[i].Columns[0];//get bid
            GridColumn gc_Ask = bandedGridView1.Bands[i].Columns[1];//get ask
            PricingData pricingData = this.getPricingData(drS, gc_Bid, gc_Ask);

            // getBandKey(i) gives the prefix for this band's per-field PricPo entries such as
            // spot, depo and vol. The band's own Name keys its option price P.
            string key = getBandKey(i);
            PricPo spotpo = getPricPo(bandedGridView1.Bands[i].Name);
            PricPo spotPrisite = getPricPo(key + colSpot);

            // rd comes from the quote currency's depo and rf from the base currency's depo. Both
            // are kept in percent and divided by 100 below, so 3.25 becomes 0.0325.
            PricPo rdpo = getPricPo(key + CcyPair2 + colDepo);
            PricPo rfpo = getPricPo(key + CcyPair1 + colDepo);

            // One FxArguments object is filled with bid inputs and priced, then overwritten with
            // ask inputs and priced again. Fields not reassigned for the ask pass, such as pair,
            // type, dates, strike, direction and vol, carry over.
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments args = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
            args.Pair = SelectPair;
            args.Type = pricingData.CPType;
            args.OptionType = this.UIOptionType;
            #region 计算bid
            args.P = spotpo.Bid;//Price
            args.S = spotPrisite.Bid;
            args.rd = rdpo.Bid / 100;
            args.rf = rfpo.Bid / 100;
            args.TradeDate = this.TraderDate;
            args.ExpiryDate = pricingData.ExpireDate;
            // Enum.Parse needs the Direction text to equal a DealDirection member name, matched
            // case-sensitively, or it throws ArgumentException.
            args.DealDirection = (Ats.Foundation.Common.FxOptionPricing.Model.DealDirection)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.DealDirection), pricingData.Direction);

            args.K = pricingData.Strike;
            args.NCcy = pricingData.NotionalCcy;
            args.SurfaceShortname = pricingData.SurfaceShortname;
            args.Points = pricingData.Points;
            args.V = pricingData.V;
            // Points and forward are looked up per side: "Buy" supplies the bid inputs and "Sell"
            // the ask inputs, both chosen with the option's call/put type.
            args.Points = getPricByName(key + colPoints, "Buy", pricingData.CPType);
            args.F = getPricByName(key + colForward, "Buy", pricingData.CPType);
            // Returns the implied volatility for premium P under the bid inputs. The ask result is
            // computed the same way below.
            double bidVol = IFxoPricingToolBLLService.CalImpliedVolatility(args);
            #endregion

            #region 计算ask
            args.P = spotpo.Ask;
            args.S = spotPrisite.Ask;
            args.rd = rdpo.Ask / 100;
            args.rf = rfpo.Ask / 100;
            args.Points = getPricByName(key + colPoints, "Sell", pricingData.CPType);
            args.F = getPricByName(key + colForward, "Sell", pricingData.CPType);
            double askVol = IFxoPricingToolBLLService.CalImpliedVolatility(args);
            #endregion



            #endregion 通过Spot计算Vol和delta



            //Vol
            bidVol = toDouble(bidVol, 6) * 100;
            askVol = this.toDouble(askVol, 6) * 100;

            // "Vol Spread %" holds the spread added on top of the implied vol, and "Vol %" shows
            // the resulting vol. srVol[0] and srPVol[0] require both rows to exist.
            DataRow[] srVol = dt.Select("name='Vol Spread %'");//斜率
            DataRow[] srPVol = dt.Select("name='Vol %'");


            // This entry stores the raw implied vol. If it is absent, the method returns without
            // touching the grid, although both pricing calls have already run.
            PricPo volSpreadPo = getPricPo(key + "Vol %" + "Vol Spread %");
            if (volSpreadPo == null)
                return;
            PricPo volPo = getPricPo(key + colVol);

            // The spread cells are read from this band's bid and ask columns with 2 places.
            double volsreedBid = this.toDouble(srVol[0][gc_Bid.FieldName], 2);

            double volsreedAsk = this.toDouble(srVol[0][gc_Ask.FieldName], 2);
            // Example: an implied bid of 8.5432 with a spread of 0.50 gives a Vol bid of 9.0432.
            // Each Mid is the average of its bid and ask.
            volSpreadPo.Bid = bidVol;
            volSpreadPo.Ask = askVol;
            volSpreadPo.Mid = this.toDouble((volSpreadPo.Bid + volSpreadPo.Ask) / 2, 4);

            volPo.Bid = toDouble(bidVol + volsreedBid, 4);
            volPo.Ask = toDouble(askVol + volsreedAsk, 4);
            volPo.Mid = this.toDouble((volPo.Bid+volPo.Ask)/2,4);


            
            // Only the "Vol %" row is rewritten here; the spread row keeps its values.
            srPVol[0][gc_Bid.FieldName] = this.toFormat(volPo.Bid, 4);
            srPVol[0][gc_Ask.FieldName] = this.toFormat(volPo.Ask, 4);





            // setVolSpreadbyVol and setVolByVolSpread read the implied vol back from this entry,
            // so it must be stored alongside the final vol.
            this.addPricPo(key + "Vol %" + "Vol Spread %", volSpreadPo);
            this.addPricPo(key + colVol, volPo);//由斜率计算出Vol
        }
        #endregion

        #region 价格，spot计算操作 
        /// <summary>
        /// 获取得showGridColumn
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public virtual GridColumn getShowGridColumn(int i)
        {
            // Only the call/put and direction rows are needed to choose the side.
            DataRow[] srCallPut = dt.Select(string.Format("name='{0}' or name ='{1}'", colCallPut, colDirection));
            GridColumn gc_Bid = bandedGridView1.Bands[i].Columns[0];//get bid
            GridColumn gc_Ask = bandedGridView1.Bands[i].Columns[1];//get ask
            PricingData pricingData = this.getPricingData(srCallPut, gc_Bid, gc_Ask);

            string direction = pricingData.Direction;
            string cpType = pricingData.CPType;


            // Side choice: Buy Call gives bid, Buy Put gives ask, Sell Call gives ask and Sell Put
            // gives bid. The tests look for a capital "B" and a capital "C", so "Buy" and "Call"
            // match, while "Sell" and "Put" fall to the else branches.
            GridColumn gc = gc_Bid;
            if (direction.Contains("B"))
            {
                if (cpType.Contains("C"))
                {
                    gc = gc_Bid;
                }
                else
                {
                    gc = gc_Ask;
                }
            }
            else
            {
                if (cpType.Contains("C"))
                {
                    gc = gc_Ask;
                }
                else
                {
                    gc = gc_Bid;
                }
            }
            return gc;
        }
        /// <summary>
        /// 高级计算操作
        /// </summary>
        /// <param name="price"></param>
        /// <param name="side"></param>
        /// <param name="bandIndex"></param>
        public virtual void setAdvancePrice(string price, int side, int bandIndex, string colName)
        {
            // The target row is found by its name column. If no row carries colName, the call does
            // nothing.
            DataRow[] drS = dt.Select("name='" + colName + "'");
            if (drS == null || drS.Length == 0)
            {
                return;
            }
            string fieldName = bandedGridView1.Bands[bandIndex].Columns[0].FieldName;
            string fieldName2 = bandedGridView1.Bands[bandIndex].Columns[1].FieldName;
            // A side of 0 writes the band's bid column, and any other value writes the ask column.
            // The price string is stored as given, without conversion.
            if (side == 0)//买入
            {
                drS[0][fieldName] = price;
            }
            else//卖出
            {
                drS[0][fieldName2] = price;

            }
        }
        /// <summary>
        /// 设置价格，当切换pips/% 的时候会触发
        /// </summary>
        /// <param name="ccy"></param>
        public virtual void setPrice(string ccy)
        {
            // srPrice feeds getPricingData. srP is the single Price row whose cells are rewritten
            // for each leg.
            DataRow[] srPrice = dt.Select("name='Spot' or name ='Price' or name ='Strike' or name='Direction'");
            DataRow[] srP = dt.Select(string.Format("name='{0}'", colPrice));
            if (!srP.Any())
            {
                return;
            }
            DataRow drP = srP[0];
            // For a single option only band 1 is processed. For a strategy the legs start at band
            // 2, because band 1 is reserved for the net total that setSumPrice writes.
            int len = bandedGridView1.Bands.Count;//列数 6期权V2
            int i = 1;
            if (!this.IsSingle())
                i = 2;//计算基础price和premium忽略空头期权
            for (; i < len; i++)
            {
                GridColumn gc_Bid = bandedGridView1.Bands[i].Columns[0];//get bid
                GridColumn gc_Ask = bandedGridView1.Bands[i].Columns[1];//get ask
                PricingData pricingData = this.getPricingData(srPrice, gc_Bid, gc_Ask);
                // When ccy is empty it takes the first leg's PriceType. Because ccy is not reset,
                // that unit is also used for every later leg.
                if (string.IsNullOrEmpty(ccy))
                {
                    ccy = pricingData.PriceType;
                }
                string key = bandedGridView1.Bands[i].Name;
                // The band Name keys the option price P. A missing entry returns at once, skipping
                // the remaining legs and setSumPrice.
                PricPo po = this.getPricPo(key);
                if (po == null)
                    return;

                double CalBidPrice = 0, CalAskPrice = 0;
                // calPrice converts P into the display unit. The bid and ask modifiers are added
                // after conversion, so they are in display units, not in P units.
                CalBidPrice = calPrice(po.Bid, ccy, pricingData);
                CalAskPrice = calPrice(po.Ask, ccy, pricingData);

                CalBidPrice = CalBidPrice + this.bidPriceModifier;
                CalAskPrice = CalAskPrice + this.askPriceModifier;


                PricPo pricepo = new PricPo();
                pricepo.Bid = CalBidPrice;
                pricepo.Ask = CalAskPrice;
                // The converted price is kept per leg under colPrice followed by the band index.
                this.addPricPo(colPrice + i.ToString(), pricepo);


                drP[gc_Bid.FieldName] = this.toFormat(CalBidPrice, 5);
                drP[gc_Ask.FieldName] = this.toFormat(CalAskPrice, 5);
            }
            // Fills band 1 with the net of all legs in multi-leg layouts.
            this.setSumPrice();
        }

        public virtual void setSumPrice()
        {
            // Leg values come from pricingData.BPrice and APrice, built from these rows, rather
            // than from the stored P entries.
            DataRow[] srPrice = dt.Select("name='Spot' or name ='Price' or name ='Strike' or name='Direction'");
            DataRow[] srP = dt.Select("name='Price'");
            if (!(srP.Count() > 0))
            {
                return;
            }
            DataRow drP = srP[0];

            int len = bandedGridView1.Bands.Count;//列数
            // Only multi-leg layouts do anything here: legs start at band 2, and in single mode
            // nothing is written.
            int i = 2;
            // DiffB and DiffA accumulate the net bid and the net ask across the legs. Both are cut
            // to 5 places after the loop.
            double DiffB = 0;//买车Bid减去卖车Ask
            double DiffA = 0;
            string firstD = "";
            bool isPip = false;
            if (!this.IsSingle())
            {
                //计算单个期权价值详情
                for (; i < len; i++)
                {
                    GridColumn gc_Bid = bandedGridView1.Bands[i].Columns[0];//get bid
                    GridColumn gc_Ask = bandedGridView1.Bands[i].Columns[1];//get ask
                    PricingData pricingData = this.getPricingData(srPrice, gc_Bid, gc_Ask);
                    string ccy = pricingData.PriceType;
                    double singleBidPrice = 0, singleAskPrice = 0;

                    //获取价格时候 不需要减去或者加上spot
                    singleBidPrice = pricingData.BPrice;
                    singleAskPrice = pricingData.APrice;


                    isPip = pricingData.PriceType.Contains("Pips");
                    drP[gc_Bid.FieldName] = isPip ? this.toFormat(singleBidPrice, 5) : this.toFormat(singleBidPrice, 5);
                    drP[gc_Ask.FieldName] = isPip ? this.toFormat(singleAskPrice, 5) : this.toFormat(singleAskPrice, 5);

                    #region 区分银行客户  买入  卖出                  

                    if (!this.IsSingle())
                    {
                        // The first leg (band 2) fixes the orientation of the net cells. A Bank
                        // buying or a Client selling sets "Bid"; any other case sets "Sell".
                        if (i == 2)//
                        {
                            if ((pricingData.Direction.Contains("Buy") && this.CustomerType == "Bank") || (pricingData.Direction.Contains("Sell") && this.CustomerType == "Client"))
                            {
                                //币对顺序就是bid(当作买入) ask（当作卖出）
                                firstD = "Bid";
                            }
                            else
                            {
                                firstD = "Sell";
                            }
                        }
                        // For a Bank, a Buy leg subtracts its bid from DiffB and its ask from
                        // DiffA, and a Sell leg adds its ask to DiffB and its bid to DiffA.
                        if (this.CustomerType == "Bank")
                        {
                            if (pricingData.Direction.Contains("Buy"))
                            {
                                DiffB -= singleBidPrice;
                                DiffA -= singleAskPrice;
                            }
                            else
                            {
                                DiffB += singleAskPrice;
                                DiffA += singleBidPrice;
                            }
                        }
                        else
                        {
                            // For a Client the sides flip. Example: a Buy leg at 1.20/1.30 and a
                            // Sell leg at 0.50/0.60 give DiffB = -1.30 + 0.50 = -0.80 and DiffA =
                            // -1.20 + 0.60 = -0.60.
                            if (pricingData.Direction.Contains("Buy"))
                            {
                                DiffB -= singleAskPrice;
                                DiffA -= singleBidPrice;
                            }
                            else
                            {
                                DiffB += singleBidPrice;
                                DiffA += singleAskPrice;
                            }
                        }

                    }
                }

                DiffB = toDouble(DiffB, 5);
                DiffA = this.toDouble(DiffA, 5);

                // With "Sell" the totals are swapped into band 1. In the Client example the first
                // leg is a Buy, so the bid cell gets -0.60 and the ask cell -0.80. Otherwise DiffB
                // goes to bid and DiffA to ask.
                if (firstD == "Sell")    //自己的buy  也会收到bank的buy
                {
                    drP[bandedGridView1.Bands[1].Columns[0].FieldName] = isPip ? this.toFormat(DiffA, 5) : this.toFormat(DiffA, 5);
                    drP[bandedGridView1.Bands[1].Columns[1].FieldName] = isPip ? this.toFormat(DiffB, 5) : this.toFormat(DiffB, 5);
                }
                else
                {
                    drP[bandedGridView1.Bands[1].Columns[0].FieldName] = isPip ? this.toFormat(DiffB, 5) : this.toFormat(DiffB, 5);
                    drP[bandedGridView1.Bands[1].Columns[1].FieldName] = isPip ? this.toFormat(DiffA, 5) : this.toFormat(DiffA, 5);
                }


                //计算负头寸的价值
                #endregion 区分银行客户  买入  卖出


            }

        }

        /// <summary>
        /// 计算price
        /// </summary>
        /// <param name="P"></param>
        /// <param name="ccy"></param>
        /// <param name="pd"></param>
        /// <returns></returns>
        public virtual double calPrice(double P, string ccy, PricingData pd)
        {
            // ccy is tested by substring. Containing the base currency selects the first branch,
            // and containing "Pips" selects pips over percent.
            double p = 0;
            string CcyPair1 = SelectPair.Split('/')[0];
            string CcyPair2 = SelectPair.Split('/')[1];

            if (ccy.Contains(CcyPair1))//外币为CcyPair1
            {
                if (ccy.Contains("Pips"))
                {
                    // Example with P 0.015, Spot 1.10 and Strike 1.12: base pips gives 0.015 /
                    // 1.10 × 10^4 / 1.12 ≈ 121.75, and base percent gives 0.015 / 1.10 × 100 ≈
                    // 1.3636.
                    double zoom = Math.Pow(10, 4);
                    p = (P / pd.Spot) * zoom / pd.Strike;
                }
                else
                {
                    p = (P / pd.Spot) * 100;
                }
            }
            else//外币为CcyPair2
            {
                // With the same inputs, quote pips gives 0.015 × 10^4 = 150 and quote percent
                // gives 0.015 / 1.12 × 100 ≈ 1.3393. A zero Spot or Strike yields infinity or NaN,
                // since double division does not throw.
                if (ccy.Contains("Pips"))
                {
                    double zoom = Math.Pow(10, 4);
                    p = P * zoom;
                }
                else
                {
                    p = (P / pd.Strike) * 100;
                }
            }
            return p;
        }

        public virtual double calPByPrice(double Price, string ccy, PricingData pd)
        {
            // Turns a displayed price back into P. Pips divide by 10^4 in both branches, and the
            // CcyPair1 branch also multiplies by Spot and Strike. Percent
            // multiplies Price/100 by Spot (CcyPair1) or by Strike (otherwise). Example: 1.3636%
            // with Spot 1.10 gives 0.0150.
            double P = 0;
            string CcyPair1 = SelectPair.Split('/')[0];
            string CcyPair2 = SelectPair.Split('/')[1];

            // Each branch inverts the matching branch of calPrice, so converting P there and back
            // here returns P for the same ccy and PricingData.
            if (ccy.Contains(CcyPair1))//外币为CcyPair1
            {
                if (ccy.Contains("Pips"))//由pips模式下的price计算出%模式下的价格
                {
                    double zoom = Math.Pow(10, 4);
                    P = Price / zoom * pd.Spot * pd.Strike;
                }
                else
                {
                    P = (Price / 100) * pd.Spot;
                }
            }
            else//外币为CcyPair2
            {
                if (ccy.Contains("Pips"))
                {
                    double zoom = Math.Pow(10, 4);
                    P = Price / zoom;
                }
                else
                {
                    P = (Price / 100) * pd.Strike;
                }
            }
            return P;
        }

        /// <summary>
        /// 数量计价模式(选择买卖币种/选择非买卖币种)
        /// </summary>
        /// <param name="ccy"></param>
        public virtual void setPremium(string ccy)//计算Premium
        {
            // Notional and payoff rows are included so calPremium can pick its amount. srP is the
            // single premium row updated for each leg.
            DataRow[] srLs = dt.Select($"name ='{colSpot}' or name = '{colStrike}' or name ='{colNotional}' or name='{colDirection}' or name='{colPremium}' or name='{colPayOff}'");
            DataRow[] srP = dt.Select($"name='{colPremium}'");
            if (!srP.Any())
            {
                return;
            }
            DataRow drP = srP[0]; //refresh premium by pips or not

            int len = bandedGridView1.Bands.Count;//列数
            // Same leg range as setPrice: band 1 in single mode, bands 2 onward otherwise.
            int i = 1;
            if (!this.IsSingle())
                i = 2;//计算基础price和premium忽略空头期权
            for (; i < len; i++)
            {
                GridColumn gc_Bid = bandedGridView1.Bands[i].Columns[0];//get bid
                GridColumn gc_Ask = bandedGridView1.Bands[i].Columns[1];//get ask
                PricingData pricingData = this.getPricingData(srLs, gc_Bid, gc_Ask);
                // An empty ccy takes the first leg's PremiumCcy and keeps it for every later leg.
                if (string.IsNullOrEmpty(ccy))
                {
                    ccy = pricingData.PremiumCcy;
                }
                string key = bandedGridView1.Bands[i].Name;
                // A missing P entry returns immediately, skipping the later legs and
                // setSumPremium.
                PricPo po = this.getPricPo(key);
                if (po == null)
                    return;

                double CalBidPre = 0, CalAskPre = 0;
                CalBidPre = calPremium(po.Bid, ccy, pricingData);
                CalAskPre = calPremium(po.Ask, ccy, pricingData);

                // "N5" gives five decimals plus the current culture's group separators, so
                // 13636.36364 shows as 13,636.36364 under en-US.
                drP[gc_Bid.FieldName] = string.Format("{0:N5}", CalBidPre);
                drP[gc_Ask.FieldName] = string.Format("{0:N5}", CalAskPre);
            }

            // Nets the legs' premiums into band 1 for multi-leg layouts.
            this.setSumPremium();
        }

        public virtual void setSumPremium() //计算Premium
        {
            DataRow[] srLs = dt.Select($"name ='{colSpot}' or name = '{colStrike}' or name ='{colNotional}' or name='{colDirection}' or name='{colPremium}'");
            DataRow[] srP = dt.Select($"name='{colPremium}'");
            if (!srP.Any())
            {
                return;
            }
            DataRow drP = srP[0]; //refresh premium
            int len = bandedGridView1.Bands.Count;//列数
            int i = 2;
            double DiffB = 0;//买车Bid减去卖车Ask
            double DiffA = 0;
            string firstD = "";
            if (!this.IsSingle())
            {
                for (; i < len; i++)
                {
                    GridColumn gc_Bid = bandedGridView1.Bands[i].Columns[0];//get bid
                    GridColumn gc_Ask = bandedGridView1.Bands[i].Columns[1];//get ask
                    PricingData pricingData = this.getPricingData(srLs, gc_Bid, gc_Ask);
                    string ccy = pricingData.PremiumCcy;

                    double singleBidPremium = 0, singleAskPremium = 0;
                    singleBidPremium = pricingData.BPremium;
                    singleAskPremium = pricingData.APremium;
                    drP[gc_Bid.FieldName] = this.toDouble(singleBidPremium, 5);
                    drP[gc_Ask.FieldName] = this.toDouble(singleAskPremium, 5);
                    #region 区分银行客户  买入  卖出  


                    if (!this.IsSingle())
                    {
                        if (i == 2)//
                        {
                            // The first leg fixes the orientation: a Bank Buy or a Client Sell
                            // gives "Bid", and anything else gives "Sell".
                            if ((pricingData.Direction.Contains("Buy") && this.CustomerType == "Bank") || (pricingData.Direction.Contains("Sell") && this.CustomerType == "Client"))
                            {
                                //币对顺序就是bid(当作买入) ask（当作卖出）
                                firstD = "Bid";
                            }
                            else
                            {
                                firstD = "Sell";
                            }
                        }
                        // Bank legs net bid against ask the same way as in setSumPrice. Client
                        // legs use the opposite sides.
                        if (this.CustomerType == "Bank")
                        {
                            if (pricingData.Direction.Contains("Buy"))
                            {
                                DiffB -= singleBidPremium;
                                DiffA -= singleAskPremium;
                            }
                            else
                            {
                                DiffB += singleAskPremium;
                                DiffA += singleBidPremium;
                            }
                        }
                        else
                        {
                            if (pricingData.Direction.Contains("Buy"))
                            {
                                DiffB -= singleAskPremium;
                                DiffA -= singleBidPremium;
                            }
                            else
                            {
                                DiffB += singleBidPremium;
                                DiffA += singleAskPremium;
                            }
                        }
                        #endregion
                    }
                }
                // Example for a Bank: a Buy leg at 13,000/13,500 and a Sell leg at 6,000/6,400
                // give DiffB = -13,000 + 6,400 = -6,600 and DiffA = -13,500 + 6,000 = -7,500.
                // Since firstD is "Bid", the bid cell shows -6,600 and the ask cell -7,500.
                if (firstD == "Sell")    //自己的buy  也会收到bank的buy
                {
                    drP[bandedGridView1.Bands[1].Columns[0].FieldName] = string.Format("{0:N5}", DiffA);
                    drP[bandedGridView1.Bands[1].Columns[1].FieldName] = string.Format("{0:N5}", DiffB);
                }
                else
                {
                    drP[bandedGridView1.Bands[1].Columns[0].FieldName] = string.Format("{0:N5}", DiffB);
                    drP[bandedGridView1.Bands[1].Columns[1].FieldName] = string.Format("{0:N5}", DiffA);
                }


                //计算负头寸的价值
            }

        }

        /// <summary>
        /// 计算premium 由P x  S算出来的Premium
        /// </summary>
        /// <param name="P"></param>
        /// <param name="ccy"></param>
        /// <param name="pd"></param>
        /// <returns></returns>
        public virtual double calPremium(double P, string ccy, PricingData pd)
        {
            //原则-货币模式要看是否是Paycurrency 不是就要转换
            double preium = 0;
            // Payout options use the payoff amount and currency; all other option types use the
            // notional.
            string CcyPair1 = SelectPair.Split('/')[0];
            string CcyPair2 = SelectPair.Split('/')[1];
            string NMccy = "";
            double NMount = 0;
            if (Ats.Foundation.Common.FxOptionPricing.Model.OptionType.Payout.Equals(UIOptionType))
            {
                NMccy = pd.PayoffCcy;
                NMount = pd.Payoff;
            }
            else
            {
                NMccy = pd.NotionalCcy;
                NMount = pd.Notional;
            }
            // ccy is compared exactly here. An amount in the quote currency is first turned into
            // base units by dividing by Strike.
            if (ccy == CcyPair1) //选择ccypair1
            {
                if (NMccy == CcyPair1)
                {
                    // With P 0.015, Spot 1.10 and an amount of 1,000,000 in the base currency: a
                    // base premium currency gives 0.015 / 1.10 × 1,000,000 ≈ 13,636.36364.
                    preium = P / pd.Spot * NMount;
                }
                else
                {
                    preium = P / pd.Spot * (NMount / pd.Strike);
                }
            }
            else //选择ccypair2
            {
                if (NMccy == CcyPair1)
                {
                    // Same inputs with a quote premium currency give 15,000. An amount in the
                    // quote currency with Strike 1.12 gives 0.015 × 1,000,000 / 1.12 ≈
                    // 13,392.85714.
                    preium = P * NMount;
                }
                else
                {
                    preium = P * (NMount / pd.Strike);
                }
            }
            // Rounds to 5 places, with midpoints going away from zero rather than to even.
            preium = Math.Round(preium, 5, MidpointRounding.AwayFromZero);
            return preium;
        }
        #endregion

        #region 根据手动改变price计算Vol
        /// <summary>
        /// 手动修改价格框触发 setPByPrice
        /// </summary>
        /// <param name="bandIndex"></param>
        /// <param name="gc"></param>
        public virtual void setPByPrice(int bandIndex, GridColumn gc)//手动修改价格框触发 setPByPrice
        {
            // Spot, price and strike feed calPByPrice when the displayed price is turned back into
            // P.
            DataRow[] drS = dt.Select(string.Format("name='{0}' or name ='{1}' or name='{2}'"
                , colSpot, colPrice, colStrike));
            DataRow[] srP = dt.Select("name='Price'");
            if (!srP.Any())
            {
                return;
            }
            DataRow drP = srP[0];

            GridColumn gc_Bid = bandedGridView1.Bands[bandIndex].Columns[0];//get bid
            GridColumn gc_Ask = bandedGridView1.Bands[bandIndex].Columns[1];//get ask
            PricingData pricingData = this.getPricingData(drS, gc_Bid, gc_Ask);

            #region 双击事件触发
            double P = 0;
            // The edited cell text is parsed. Empty or unparsable text leaves priceV at 0, which
            // yields a P of 0.
            double priceV = 0; double.TryParse(drP[gc.FieldName]?.ToString() ?? "", out priceV);
            // The Price row's "name1" column carries the display unit that calPByPrice tests for
            // currency and "Pips".
            string name1Pre = drP["name1"]?.ToString() ?? "";

            P = calPByPrice(priceV, name1Pre, pricingData);

            string key = bandedGridView1.Bands[bandIndex].Name;
            PricPo po = getPricPo(key);
            if (po == null)
                return;
            // Only the edited side is replaced, and Mid is recomputed from both sides at 5 places.
            // setVolAndStrikePriceByP reads this stored P, so it reflects the edit only after this
            // method has run.
            if (gc == gc_Bid)
                po.Bid = P;
            else
                po.Ask = P;
            po.Mid = toDouble((po.Bid + po.Ask) / 2, 5);
            this.addPricPo(key, po);
            #endregion 双击事件触发
        }

        public virtual void setVolAndStrikePriceByP(int bandIndex, GridColumn gc)
        {
            int len = bandedGridView1.Bands.Count;//列数

            string CcyPair1 = SelectPair.Split('/')[0];

            string CcyPair2 = SelectPair.Split('/')[1];//CcyPair1计算IsDepo的列名

            // The vol spread row is included so pricingData carries VolSpreed_bid and
            // VolSpreed_ask.
            DataRow[] drS = dt.Select(string.Format("name='{0}' or name='{1}'  or name='{2}' or name='{3}'or name='{4}' or name='{5}' or name ='{6}' or name='{7}' or name='{8}' or name ='{9}' or name ='{10}'"
                , colCallPut, colExpireDate, colSpot, colStrike, CcyPair1 + colDepo, CcyPair2 + colDepo, colVol, colDirection, colPoints, colForward, colVolSpreed));


            // Same leg range as the other loops: from band 1 in single mode, from band 2
            // otherwise.
            int i = 1;

            DataRow[] srPVol = dt.Select("name='Vol %'");

            if (!IsSingle())
            {
                i = 2;
            }
            for (; i < len; i++)
            {
                GridColumn gc_Bid = bandedGridView1.Bands[bandIndex].Columns[0];//get bid
                GridColumn gc_Ask = bandedGridView1.Bands[bandIndex].Columns[1];//get ask
                PricingData pricingData = getPricingData(drS, gc_Bid, gc_Ask);

                double P = 0;
                #region 通过手动调整price  推算Vol
                string key = this.getBandKey(bandIndex);
                // P is taken from the edited side of the band's price entry. If gc matches neither
                // column, P stays 0.
                PricPo po = getPricPo(bandedGridView1.Bands[bandIndex].Name);
                if (po == null)
                    return;

                if (gc_Bid == gc)
                    P = po.Bid;
                else if (gc_Ask == gc)
                    P = po.Ask;


                double vbid = 0;

                Ats.Foundation.Common.FxOptionPricing.Model.FxArguments args = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
                args.Pair = SelectPair;
                args.Type = pricingData.CPType;
                args.OptionType = this.UIOptionType;
                args.P = P;//Price bid
                args.S = pricingData.Spot;
                args.TradeDate = this.TraderDate;//交易日
                args.ExpiryDate = pricingData.ExpireDate;
                args.rd = pricingData.Rd;
                args.rf = pricingData.Rf;
                args.NCcy = pricingData.NotionalCcy;
                args.SurfaceShortname = pricingData.SurfaceShortname;
                args.Points = pricingData.Points;
                args.F = pricingData.Forward;
                args.DealDirection = (Ats.Foundation.Common.FxOptionPricing.Model.DealDirection)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.DealDirection), pricingData.Direction);

                // CalStrikePriceByPremium returns its results through args. V is read back as the
                // vol and K as the strike.
                this.IFxoPricingToolBLLService.CalStrikePriceByPremium(args);

                // Example: a V of 0.0854321 becomes 8.54321 percent. The strike is kept at 5
                // places below.
                vbid = this.toDouble(args.V, 7) * 100;

                PricPo volpo = getPricPo(key + colVol);//得到本身的Vol
                if (volpo == null)
                    return;
                string vp = "";

                double stkv = toDouble(args.K, 5);//计算出的strike

                // The spread entry receives the implied vol, and the final vol is the implied vol
                // plus the stored spread. For example, 8.50 plus 0.40 gives 8.90, and that final
                // vol is what CalTypebyStrike uses.
                PricPo volSpreadPo = getPricPo(key + "Vol %" + "Vol Spread %");
                if (volSpreadPo == null)
                    return;
                if (gc_Bid == gc)
                {
                    // On the bid side the spread is added to the implied vol, as on the ask
                    // side.
                    volSpreadPo.Bid = vbid;
                    volpo.Bid = vbid + pricingData.VolSpreed_bid;

                    srPVol[0][gc.FieldName] = this.toFormat(volpo.Bid, 5);
                    vp = this.IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, stkv, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, volpo.Bid, TraderDate, pricingData.ExpireDate);
                }
                else if (gc_Ask == gc)
                {
                    volSpreadPo.Ask = vbid;
                    volpo.Ask = vbid + pricingData.VolSpreed_ask;
                    srPVol[0][gc.FieldName] = this.toFormat(volpo.Ask, 5);
                    vp = this.IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, stkv, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, volpo.Ask, TraderDate, pricingData.ExpireDate);
                }
                // Both Mids are recomputed from the new edited side and the unchanged other side.
                volpo.Mid = toDouble(((volpo.Ask + volpo.Bid) / 2), 5);

                volSpreadPo.Mid = toDouble(((volSpreadPo.Ask + volSpreadPo.Bid) / 2), 5);

                this.addPricPo(key + "Vol %" + "Vol Spread %", volSpreadPo);
                this.addPricPo(key + colVol, volpo);//由斜率计算出Vol

                // In the Strike row the bid cell receives the new strike and the ask cell receives
                // the text from CalTypebyStrike. That text stays empty when gc matched neither
                // column.
                foreach (DataRow dr in drS)
                {
                    string name = dr["name"]?.ToString() ?? "";
                    if (name == colStrike)
                    {
                        dr[gc_Bid.FieldName] = this.toStr(stkv, 5);
                        dr[gc_Ask.FieldName] = vp;
                    }
                }
                #endregion 通过手动调整price  推算Vol
            }
        }
        #endregion



        #region 计算Delta


        public virtual void setAllDelta(string deltaType)
        {
            string CcyPair1 = SelectPair.Split('/')[0];
            string CcyPair2 = SelectPair.Split('/')[1];
            // Row names are written literally here, with the depo rows built as "<ccy> Depo%".
            DataRow[] drS = dt.Select($"name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'or name='{CcyPair1} Depo%' or name='{CcyPair2} Depo%' or name='Vol %' or name='Delta %' or name ='Forward'");
            int len = bandedGridView1.Bands.Count;//列数
            int i = 1;
            if (!IsSingle())
            {
                i = 2;
            }
            // Each leg's delta is recalculated with the shared deltaType before setSumDelta fills
            // the total.
            for (; i < len; i++)
            {
                calDelta(drS, i, deltaType);
            }
            setSumDelta();
        }
        #endregion
        protected void SetDelta(string deltaType)
        {
            // Reads deltas from dicDelta, keyed by the band index text followed by deltaType. Legs
            // without an entry are skipped and add nothing to the total.
            DataRow[] dr = dt.Select(string.Format("name='{0}'", colDelta));
            if (!dr.Any()) return;
            int lenBand = bandedGridView1.Bands.Count;
            int i = 1;
            double totalDelta = 0;
            if (!IsSingle())
                i = 2;

            for (; i < lenBand; i++)
            {
                string key = this.getBandKey(i);
                GridColumn gc_Bid = bandedGridView1.Bands[i].Columns[0];//get bid
                if (dicDelta.ContainsKey(i.ToString() + deltaType))//i.ToString()是bandIndex ： deltaType是Spot 或者forward类型
                {
                    // Example: legs of 0.25 and -0.10 show as 25 and -10, and in multi-leg mode
                    // the "Leg0" column shows the total of 15.
                    totalDelta += dicDelta[i.ToString() + deltaType];
                    dr[0][gc_Bid.FieldName] = this.toFormat(dicDelta[i.ToString() + deltaType] * 100, 5);
                }
            }
            if (!IsSingle())
            {
                dr[0]["Leg0"] = this.toFormat(totalDelta * 100, 5);
            }
        }

        public virtual void calDelta(DataRow[] drS, int i, string deltaType)//deltaType 为全局的deltaType
        {
            // The "Delta %" row must exist, because dr[0] is written below.
            DataRow[] dr = dt.Select("name ='Delta %'");
            GridColumn gc_Bid = bandedGridView1.Bands[i].Columns[0];//get bid
            GridColumn gc_Ask = bandedGridView1.Bands[i].Columns[1];//get ask
            PricingData pricingData = getPricingData(drS, gc_Bid, gc_Ask);

            // An empty deltaType falls back to this leg's own DeltaType.
            if (string.IsNullOrEmpty(deltaType))
            {
                deltaType = pricingData.DeltaType;
            }
            // The delta is requested in "percent" mode and comes back as a fraction. It is cut to
            // 5 places before storage.
            double d = this.IFxoPricingToolBLLService.CalDeltaByTenorType(deltaType, "percent", pricingData.CPType, pricingData.Spot, pricingData.Forward, pricingData.Rd, pricingData.Rf, pricingData.Strike, pricingData.V, this.TraderDate, pricingData.ExpireDate);
            d = toDouble(d, 5);
            PricPo po = new PricPo();
            po.Mid = d;

            // The delta is kept per band under colDelta plus the band index, with only Mid set.
            // The grid shows it ×100 in the bid column, so 0.25346 displays as 25.346.
            this.addPricPo(colDelta + i.ToString(), po);

            dr[0][gc_Bid.FieldName] = this.toFormat(d * 100, 5);
        }

        public virtual void setDelta(int bandIndex)
        {
            string CcyPair1 = SelectPair.Split('/')[0];
            string CcyPair2 = SelectPair.Split('/')[1];

            //处理倾斜 需要选中Vol
            DataRow[] drS = dt.Select($"name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'or name='{CcyPair1} Depo%' or name='{CcyPair2} Depo%' or name='Vol %' or name='Delta %' or name ='Forward'");
            // Passing an empty deltaType makes calDelta use this band's own delta type.
            calDelta(drS, bandIndex, "");
        }

        /// <summary>
        /// 勾选了Vol 手动设置VolSreed
        /// </summary>
        /// <param name="gc"></param>
        /// <param name="value"></param>
        public virtual void setVolSpreadbyVol(GridColumn gc, double value)
        {
            // Maps the edited column to its band and that band's PricPo keys.
            int index = getBandIndex(gc);
            GridColumn gc_Bid = bandedGridView1.Bands[index].Columns[0];//get bid
            GridColumn gc_Ask = bandedGridView1.Bands[index].Columns[1];//get ask
            string key = this.getBandKey(getBandIndex(gc));
            // The spread entry holds the implied vol. Without it the method returns and nothing
            // changes.
            PricPo volSreedPo = getPricPo(key + "Vol %" + "Vol Spread %");
            PricPo volPo = getPricPo(key + colVol);
            if (volSreedPo == null)
                return;
            double sreed = 0;
            if (gc_Bid == gc)
            {
                // The spread is the typed vol minus the implied vol on that side. Typing 9.00
                // against an implied bid of 8.50 writes 0.50 into the bid cell of "Vol Spread %".
                sreed = this.toDouble(value - volSreedPo.Bid, 5);
                DataRow[] srD = dt.Select("name='Vol Spread %'");
                int len = bandedGridView1.Bands.Count;//列数
                GridColumn gc1 = bandedGridView1.Bands[index].Columns[0];
                srD[0][gc1.FieldName] = toFormat(sreed, 5);

                volPo.Bid = value;

            }
            else if (gc_Ask == gc)
            {
                sreed = this.toDouble(value - volSreedPo.Ask, 5);
                DataRow[] srD = dt.Select("name='Vol Spread %'");
                int len = bandedGridView1.Bands.Count;//列数
                GridColumn gc1 = bandedGridView1.Bands[index].Columns[1];
                srD[0][gc1.FieldName] = toFormat(sreed, 5);
                volPo.Ask = value;
            }
            // Only the vol entry is saved. The implied-vol entry stays as it was, so the spread
            // can later be re-derived from it.
            volPo.Mid = toDouble((volPo.Ask + volPo.Bid) / 2, 5);
            this.addPricPo(key + colVol, volPo);
        }

        public virtual void setVolByVolSpread(int i)
        {
            // Reverses setVolSpreadbyVol: the spreads read from the grid are added to the implied
            // vols. For example, 8.50 plus 0.50 gives 9.00.
            DataRow[] srD = dt.Select("name='Vol Spread %'");
            DataRow[] srP = dt.Select("name='Vol %'");
            int len = bandedGridView1.Bands.Count;//列数
            GridColumn gc_Bid = bandedGridView1.Bands[i].Columns[0];//get bid
            GridColumn gc_Ask = bandedGridView1.Bands[i].Columns[1];//get ask
            string key = this.getBandKey(i);
            PricPo spreadPo = getPricPo(key + "Vol %" + "Vol Spread %");
            if (spreadPo == null) { return; }
            double bidspread = this.toDouble(srD[0][gc_Bid.FieldName], 5);
            double askspread = this.toDouble(srD[0][gc_Ask.FieldName], 5);

            // A new PricPo replaces the stored vol entry, with only Bid, Ask and Mid set.
            PricPo volPo = new PricPo();
            volPo.Bid = this.toDouble(spreadPo.Bid + bidspread, 5);
            volPo.Ask = this.toDouble(spreadPo.Ask + askspread, 5);
            volPo.Mid = this.toDouble((volPo.Bid + volPo.Ask) / 2, 5);

            this.addPricPo(key + colVol, volPo);

            srP[0][gc_Bid.FieldName] = this.toFormat(volPo.Bid, 5);
            srP[0][gc_Ask.FieldName] = this.toFormat(volPo.Ask, 5);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true. base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
