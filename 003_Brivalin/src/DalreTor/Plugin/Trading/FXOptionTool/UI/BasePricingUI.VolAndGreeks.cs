/*
 * Computes implied vols, Greeks, vega-based notionals, premiums and strikes for the option pricing
 * grid, and writes the results back into it. Every method reads its inputs from rows of the table
 * dt, found by their name column, and from the bands of bandedGridView1. In each band the first
 * column holds the bid side and the second the ask side. Single-leg option types are processed
 * from band 1; multi-leg types start at band 2 and put leg totals in the Leg0 column. Per-band
 * quotes are cached as PricPo objects under keys built from getBandKey. setGreeks refills dicVega,
 * which setVega and setNotionalByVega read, so it must run before them for those to give nonzero
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using System.Data;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class BasePricingUI : UserControl
    {
        #region 计算方法
        /// <summary>
        /// Back-solves the notional of one band from a target vega typed into the Vega row, using
        /// the per-unit vega that setGreeks cached in dicVega for that band.
        /// </summary>
        public virtual void setNotionalByVega(int bandIndex)
        {
            System.Data.DataRow[] VegaRows = dt.Select(string.Format("name='{0}'", colVega));
            // The Notional or PayOff row receives the result, whichever of the two the select
            // returns first.
            System.Data.DataRow[] NotionalRows = dt.Select(string.Format("name='{0}' or name='{1}'",
                colNotional, colPayOff));

            int index = 1;
            int columnCount = bandedGridView1.Bands.Count;
            if (!IsSingle()) index = 2;
            GridColumn gcBid = bandedGridView1.Bands[bandIndex].Columns[0];
            GridColumn gcAsk = bandedGridView1.Bands[bandIndex].Columns[1];
            double vega = 0;
            double notional = 0;
            // A blank or unparsable vega cell leaves vega at 0. The absolute value is used, so a
            // negative target gives the same notional as a positive one.
            double.TryParse(VegaRows[0][gcBid.FieldName]?.ToString() ?? "", out vega);
            vega = Math.Abs(vega);
            double dicVegaValue = 0;
            string keyPerfix = getBandKey(bandIndex) + colVega;
            if (dicVega.ContainsKey(keyPerfix)) dicVegaValue = dicVega[keyPerfix];
            // If setGreeks has not cached a vega for this band, or the cached value is 0, the
            // notional stays 0 and no division happens. Example: target vega 5000 and per-unit
            // vega 0.0025 give 5000 / 0.0025 = 2,000,000.
            if (dicVegaValue != 0)
                notional = vega / dicVegaValue;

            // The notional is written to the band's ask column with two decimals, while the vega
            // was read from its bid column.
            NotionalRows[0][gcAsk.FieldName] = toFormat(notional, 2);
        }

        /// <summary>
        /// For multi-leg types only, sums the mid delta of each leg band into the Leg0 cell of the
        /// Delta % row.
        /// </summary>
        public virtual void setSumDelta()
        {
            if (!IsSingle())
            {
                System.Data.DataRow[] DeltaRowsSum = dt.Select("name='Delta %'");
                double deltaResult = 0;
                int columnCount = bandedGridView1.Bands.Count;
                // Bands from index 2 up are the legs. A band with no cached delta PricPo adds
                // nothing to the sum.
                for (int col = 2; col < columnCount; col++)
                {
                    PricPo pp = getPricPo(colDelta + col.ToString());
                    if (pp != null) deltaResult += pp.Mid;
                }

                // The sum is a fraction and is shown as a percentage. Example: leg mids 0.25 and
                // -0.10 give 0.15, shown as 15 with five decimals.
                DeltaRowsSum[0]["Leg0"] = toFormat(deltaResult * 100, 5);
            }
        }

        /// <summary>
        /// Turns the per-unit vega cached by setGreeks into a position vega for each band, then
        /// nets the legs into a total.
        /// </summary>
        public virtual void setVega()
        {
            System.Data.DataRow[] NotionalRows = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}'",
                colNotional, colDirection, colPayOff));
            System.Data.DataRow[] VegaRows = dt.Select(string.Format("name='{0}'", colVega));

            int index = 1;
            int columnCount = bandedGridView1.Bands.Count;
            if (!IsSingle()) index = 2;

            double vegaResult = 0;
            //遍历每一列
            for (; index < columnCount; index++)
            {
                GridColumn gcBid = bandedGridView1.Bands[index].Columns[0];
                GridColumn gcAsk = bandedGridView1.Bands[index].Columns[1];

                PricingData pricingData = getPricingData(NotionalRows, gcBid, gcAsk, null);

                double dicVegaValue = 0;
                string keyPerfix = getBandKey(index);
                // A band with no cached vega keeps a per-unit value of 0, so its vega shows as 0.
                if (dicVega.ContainsKey(keyPerfix + colVega)) dicVegaValue = dicVega[keyPerfix + colVega];

                double vega = 0d;
#pragma warning disable CS0612 // Type or member is obsolete
                // Digital options scale by the payoff amount; every other type scales by the
                // notional.
                if (Ats.Foundation.Common.FxOptionPricing.Model.OptionType.Digital.Equals(UIOptionType))
#pragma warning restore CS0612 // Type or member is obsolete
                {
                    vega = pricingData.Payoff;
                }
                else
                {
                    vega = pricingData.Notional;
                }
                // Example: notional 1,000,000 times per-unit vega 0.0025 gives 2500, rounded to
                // five decimals.
                dicVegaValue = toDouble(vega * dicVegaValue, 5);

                //计算positive and negative
                if (pricingData.Direction.Contains("S"))
                {
                    vegaResult -= dicVegaValue;
                }
                else
                {
                    vegaResult += dicVegaValue;
                }

                // Only the running total carries the direction sign. The band's own cell shows the
                // unsigned product. For a Sell band of 2500, the cell shows 2500 and the total
                // drops by 2500.
                VegaRows[0][gcBid.FieldName] = toFormat(dicVegaValue, 5);
            }

            // The net vega is written only for multi-leg types. An exact zero is shown as "0"
            // rather than a formatted number.
            if (!IsSingle()) VegaRows[0]["leg0"] = vegaResult == 0 ?"0": toFormat(vegaResult, 5);
        }

        /// <summary>
        /// Recomputes the implied vol of every leg band, each at its own strike.
        /// </summary>
        public virtual void setAllVol()
        {
            string[] pairs = SelectPair.Split('/');
            // These are the input rows getPricingData reads for each band: expiry, strike,
            // call/put, vol spread, spot, the two currencies' depo rates and the pricing date.
            System.Data.DataRow[] Rows = dt.Select(string.Format(@"name='{0}'  or name='{1}' or name='{2}' or name ='{3}' or name ='{4}' or name='{5}' or name='{6}' or name='{7}'",
                        colExpireDate, colStrike, colCallPut, colVolSpreed, colSpot,
                        pairs[0] + colDepo, pairs[1] + colDepo, colPricingDate));
            int index = 1;
            int columnCount = bandedGridView1.Bands.Count;
            if (!IsSingle())
            {
                index = 2;
            }
            System.Data.DataRow[] VolRows = dt.Select("name='Vol %'");
            for (; index < columnCount; index++)
            {
                // NaN as the strike tells CalVol to take the strike from the band's Strike row.
                CalVol(Rows, double.NaN, "", index);
            }
        }

        /// <summary>
        /// Computes bid and ask implied vols for one band. The results are cached and shown in the
        /// Vol % row. The band needs cached spot and depo quotes for both currencies.
        /// </summary>
        private void CalVol(DataRow[] Rows, double strike, string type, int index)
        {
            System.Data.DataRow[] VolRows = dt.Select("name='Vol %'");
            System.Data.DataRow[] VolSpreadRows = dt.Select("name ='Vol Spread %'");
            // A total implied vol has no meaning across legs, so the Leg0 cell of a multi-leg grid
            // is blanked.
            if (!IsSingle() && VolRows.Any())
                VolRows[0]["Leg0"] = "";

            string perfix = getBandKey(index);

            string[] pairs = SelectPair.Split('/');

            PricPo ppS = getPricPo(perfix + colSpot);
            PricPo ppD = getPricPo(perfix + pairs[0] + colDepo);
            PricPo ppF = getPricPo(perfix + pairs[1] + colDepo);

            // Without spot and both depo quotes cached for the band, the method returns without
            // touching the Vol % cells.
            if (ppS == null || ppD == null || ppF == null) return;

            GridColumn gcBid = bandedGridView1.Bands[index].Columns[0];
            GridColumn gcAsk = bandedGridView1.Bands[index].Columns[1];

            PricingData pricingData = getPricingData(Rows, gcBid, gcAsk, null);

            // When the caller gives no strike, the band's strike is used and the type is forced to
            // "S". An explicit strike comes with the caller's own type.
            if (double.IsNaN(strike))
            {
                strike = pricingData.Strike;
                type = "S";//意味着按照strike计算
            }
            //Bid
            double Volbid = IFxoPricingToolBLLService.GetImpliedVolByPair(SelectPair, DealDirection.Buy,
                pricingData.CPType, ppS.Bid, ppF.Bid / 100, ppD.Bid / 100, strike,
                pricingData.PricingDate, pricingData.ExpireDate.Replace("/", "").Replace("-", ""), type);

            //Ask
            double Volask = IFxoPricingToolBLLService.GetImpliedVolByPair(SelectPair, DealDirection.Sell,
                pricingData.CPType, ppS.Ask, ppF.Ask / 100, ppD.Ask / 100, strike,
                pricingData.PricingDate, pricingData.ExpireDate.Replace("/", "").Replace("-", ""), type);

            // The bid vol above came from the Buy direction with bid quotes, and the ask vol from
            // Sell with ask quotes. Depo rates were divided by 100 from percent, and separators
            // were stripped from the expiry date. Nothing is cached or shown when the table has no
            // Vol % row.
            if (VolRows.Any())
            {
                // Vols come back as fractions and are rounded to seven decimals before becoming
                // percent. Example: 0.123456789 becomes 0.1234568, then 12.34568.
                Volbid = toDouble(Volbid, 7) * 100;
                Volask = toDouble(Volask, 7) * 100;

                PricPo ppSpreed = new PricPo();
                // The spread copy adds the bid and ask vol modifiers. It is the version displayed
                // in the grid.
                ppSpreed.Bid = Volbid + bidVolModifier;
                ppSpreed.Ask = Volask + askVolModifier;
                ppSpreed.Mid = toDouble((ppSpreed.Bid + ppSpreed.Ask) / 2, 5);
                addPricPo(perfix + colVol + colVolSpreed, ppSpreed);

                PricPo pp = new PricPo();
                pp.Bid = Volbid;
                pp.Ask = Volask;
                pp.Mid = toDouble((pp.Bid + pp.Ask) / 2, 5);
                // The unmodified vol is cached under the band key plus colVol. This is the key
                // setGreeks and calP query for their Buy and Sell vols.
                addPricPo(perfix + colVol, pp);
                // The Leg-numbered alias is added only while index is at most Bands.Count - 1.
                // Band 2, for example, is also stored as Leg1 plus colVol.
                if (!(index - 1 > bandedGridView1.Bands.Count - 2))
                    addPricPo("Leg" + (index - 1).ToString() + colVol, pp);

                // The cells show the spread-adjusted vols, not the cached raw ones.
                VolRows[0][gcBid.FieldName] = toFormat(ppSpreed.Bid, 5);
                VolRows[0][gcAsk.FieldName] = toFormat(ppSpreed.Ask, 5);


                // A NaN vol, from a failed implied-vol solve, is shown as "0" in place of the
                // formatted value.
                if (double.IsNaN(Volbid))
                {
                    VolRows[0][gcBid.FieldName] = "0";
                }
                if (double.IsNaN(Volask))
                    VolRows[0][gcAsk.FieldName] = "0";


            }
        }

        /// <summary>
        /// Computes the implied vol of band y at a caller-supplied strike and strike type, using
        /// the same input rows as setAllVol.
        /// </summary>
        public virtual void setVol(double strike, string type, int y)
        {
            string[] pairs = SelectPair.Split('/');
            System.Data.DataRow[] Rows = dt.Select(string.Format(@"name='{0}'  or name='{1}' or name='{2}' or name ='{3}' or name ='{4}' or name='{5}' or name='{6}' or name='{7}'",
                        colExpireDate, colStrike, colCallPut, colVolSpreed, colSpot,
                        pairs[0] + colDepo, pairs[1] + colDepo, colPricingDate));

            CalVol(Rows, strike, type, y);


        }

        /// <summary>
        /// Pushes a vol the user edited in band i into the cached vol quote, so later premium and
        /// Greek calls use it. The edited column picks the side: the band's first column sets Bid,
        /// the second sets Ask.
        /// </summary>
        public virtual void ChangeVol(int i, double value, GridColumn gc)
        {
            string perfix = getBandKey(i);
            PricPo pp = getPricPo(perfix + colVol);

            GridColumn gcBid = bandedGridView1.Bands[i].Columns[0];
            GridColumn gcAsk = bandedGridView1.Bands[i].Columns[1];
            // If no vol is cached for the band, or the column belongs to another band, nothing
            // changes.
            if (pp != null)
            {
                if (gc == gcBid)
                {
                    pp.Bid = value;
                }
                else if (gc == gcAsk)
                {
                    pp.Ask = value;
                }
            }
        }

        /// <summary>
        /// Prices every band to fill the Greek rows, caches per-unit vegas and deltas, and
        /// optionally caches bid/ask premiums. Passing "P" (any case) as param skips the bid/ask
        /// premium pricing.
        /// </summary>
        public virtual void setGreeks(string param)
        {
            // dicVega is rebuilt on each call, so vegas from bands priced earlier do not survive.
            dicVega = new Dictionary<string, double>();

            double Gamma = 0;
            double Theta = 0;
            double Volga = 0;
            double Rho = 0;
            double Delta = 0;
            string[] pairs = SelectPair.Split('/');
            // Input rows for the mid-market "Greek" leg: the band's displayed contract terms and
            // market data.
            System.Data.DataRow[] PricingDataRows = dt.Select(string.Format(@"name='{0}' or name='{1}' or name='{2}' or name='{3}'
or name='{4}' or name='{5}' or name='{6}' or name='{7}'
or name='{8}' or name='{9}'or name='{10}'
or name='{11}'  or name='{12}' or name='{13}' or name='{14}' or name='{15}'",
                        colCallPut, colExpireDate, colSpot, colStrike,
                        colPoints,
                        pairs[0] + colDepo, pairs[1] + colDepo, colVol,
                        colDirection, colPayOff,
                        colNotional,
                        colVolSurface, colForward, colPricingDate, colModel, colType
                        ));
            // Output rows: the Greek values are written into these rows for each band.
            System.Data.DataRow[] Rows = dt.Select(string.Format(@"name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}' or name='{5}'
 or name='{6}' ",
                    colGamma, colTheta, colVega, colDelta, colPremium, colVolga, colRho
                        ));

            int columnCount = bandedGridView1.Bands.Count;
            int index = 1;
            if (!IsSingle()) index = 2;
            for (; index < columnCount; index++)
            {
                GridColumn gcBid = bandedGridView1.Bands[index].Columns[0];
                GridColumn gcAsk = bandedGridView1.Bands[index].Columns[1];

                PricingData pricingData = getPricingData(PricingDataRows, gcBid, gcAsk, null);

                // The Greek leg is priced from the values shown in the grid. Enum.Parse requires
                // the Direction cell to hold an exact DealDirection member name.
                FxArguments fxArgument = new FxArguments()
                {
                    LegNum = "Greek",
                    OptionType = UIOptionType,
                    Type = pricingData.CPType,
                    TradeDate = pricingData.PricingDate,
                    ExpiryDate = pricingData.ExpireDate.Replace("/", "").Replace("-", ""),
                    K = pricingData.Strike,
                    S = pricingData.Spot,
                    Pair = SelectPair,
                    rd = pricingData.Rd,
                    rf = pricingData.Rf,
                    V = pricingData.V,
                    SurfaceShortname = pricingData.SurfaceShortname,
                    DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pricingData.Direction),
                    Points = pricingData.Points,
                    F = pricingData.Forward,
                    PricingModel = pricingData.PricingModel,
                    ExType = pricingData.ExType
                };
                // This branch tests the OptionType string, while the argument itself carries
                // UIOptionType. Digital uses the payoff amount and currency, and other types use
                // the notional ones.
                if (OptionType != "Digital")
                {
                    fxArgument.NCcy = pricingData.NotionalCcy;
                    fxArgument.NotionalAmount = pricingData.Notional;
                }
                else             
                {
                    fxArgument.NotionalAmount = pricingData.Payoff;
                    fxArgument.NCcy = pricingData.PayoffCcy;
                }

                IFxOptionPricing fxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
                List<FxArguments> fxs = new List<FxArguments> { fxArgument };
                string typeperfix = getBandKey(index);

                // Unless "P" was passed, Buy and Sell legs are added so the same call also yields
                // bid and ask premiums.
                if (!param.ToUpper().Equals("P"))
                {
                    string legNum = "Buy";
                    // The Buy leg reads cached Buy-side quotes for spot, vol, depos, points and
                    // forward. Vol and depos are converted from percent to fractions. The second
                    // currency's depo feeds rd and the first currency's feeds rf.
                    FxArguments fxArgumentB = new FxArguments()
                    {
                        LegNum = legNum,
                        OptionType = UIOptionType,
                        Type = pricingData.CPType,
                        TradeDate = pricingData.PricingDate,
                        ExpiryDate = pricingData.ExpireDate.Replace("/", "").Replace("-", ""),
                        K = pricingData.Strike,
                        Pair = SelectPair,
                        DealDirection = DealDirection.Buy,
                        S = getPricByName(typeperfix + colSpot, legNum, pricingData.CPType),
                        V = getPricByName(typeperfix + colVol, legNum) / 100,
                        rd = getPricByName(typeperfix + pairs[1] + colDepo, legNum, pricingData.CPType) / 100,
                        rf = getPricByRf(typeperfix + pairs[0] + colDepo, legNum, pricingData.CPType) / 100,
                        SurfaceShortname = pricingData.SurfaceShortname,
                        Points = getPricByName(typeperfix + colPoints, legNum, pricingData.CPType),
                        F = getPricByName(typeperfix + colForward, legNum, pricingData.CPType),
                        PricingModel = pricingData.PricingModel,
                        ExType = pricingData.ExType
                    };

                    legNum = "Sell";
                    FxArguments fxArgumentS = new FxArguments()
                    {
                        LegNum = legNum,
                        OptionType = UIOptionType,
                        Type = pricingData.CPType,
                        TradeDate = pricingData.PricingDate,
                        ExpiryDate = pricingData.ExpireDate.Replace("/", "").Replace("-", ""),
                        K = pricingData.Strike,
                        Pair = SelectPair,
                        DealDirection = DealDirection.Sell,
                        S = getPricByName(typeperfix + colSpot, legNum, pricingData.CPType),
                        V = getPricByName(typeperfix + colVol, legNum) / 100,
                        rd = getPricByName(typeperfix + pairs[1] + colDepo, legNum, pricingData.CPType) / 100,
                        rf = getPricByRf(typeperfix + pairs[0] + colDepo, legNum, pricingData.CPType) / 100,
                        SurfaceShortname = pricingData.SurfaceShortname,
                        Points = getPricByName(typeperfix + colPoints, legNum, pricingData.CPType),
                        F = getPricByName(typeperfix + colForward, legNum, pricingData.CPType),
                        PricingModel = pricingData.PricingModel,
                        ExType = pricingData.ExType
                    };

      
                    if (OptionType != "Digital")
                    {
                        fxArgumentB.NCcy = pricingData.NotionalCcy;
                        fxArgumentB.NotionalAmount = pricingData.Notional;
                        fxArgumentS.NCcy = pricingData.NotionalCcy;
                        fxArgumentS.NotionalAmount = pricingData.Notional;
                    }
                    else
                    {
                        fxArgumentB.NotionalAmount = pricingData.Payoff;
                        fxArgumentB.NCcy = pricingData.PayoffCcy;
                        fxArgumentS.NotionalAmount = pricingData.Payoff;
                        fxArgumentS.NCcy = pricingData.PayoffCcy;
                    }

                    fxs.Add(fxArgumentB);
                    fxs.Add(fxArgumentS);
                }

                // All legs of the band go to CalAll in one call: one leg, or three when bid/ask
                // legs were added.
                List<FxGreeks> ps = fxOptionPricing.CalAll(fxs);
                if (ps != null && ps.Count > 0)
                {
                    // A three-result reply means the Buy and Sell legs were priced. Their premiums
                    // become the bid and ask of a PricPo cached under the band's name, which
                    // setStrikeByPOrVol later reads.
                    if (ps.Count == 3)
                    {
                        PricPo pp = new PricPo();
                        foreach (FxGreeks p in ps)
                        {
                            if ("Buy".Equals(p.LegNum))
                            {
                                pp.Bid = p.P;
                            }
                            else if ("Sell".Equals(p.LegNum))
                            {
                                pp.Ask = p.P;
                            }
                        }
                        pp.Mid = (pp.Ask + pp.Bid) / 2;
                        addPricPo(bandedGridView1.Bands[index].Name, pp);
                    }
                    // First throws if CalAll returned no leg named "Greek", so a reply missing
                    // that leg stops the method.
                    FxGreeks FxG = ps.First(f => f.LegNum == "Greek");
                    if (FxG != null)
                    {
                        foreach (System.Data.DataRow dr in Rows)
                        {
                            string name = dr["name"]?.ToString() ?? "";
                            if (name.Equals(colGamma))
                            {
                                Gamma += toDouble(FxG.Gamma, 5);
                                dr[gcBid.FieldName] = toFormat(FxG.Gamma, 5);
                            }
                            else if (name.Equals(colTheta))
                            {
                                Theta += toDouble(FxG.Theta, 5);
                                dr[gcBid.FieldName] = toFormat(FxG.Theta, 5);
                            }
                            else if (name.Equals(colVega))
                            {
                                // Vega is not written to the grid here. The per-unit value is
                                // cached at eight decimals under the band key, where setVega and
                                // setNotionalByVega look it up.
                                if (!dicVega.Any(x => x.Key == (typeperfix + colVega)))
                                    dicVega.Add(typeperfix + colVega, toDouble(FxG.Vega, 8));
                                else
                                    dicVega[typeperfix + colVega] = toDouble(FxG.Vega, 8);
                            }
                            else if (name.Equals(colVolga))
                            {
                                Volga += toDouble(FxG.Volga, 5);
                                dr[gcBid.FieldName] = toFormat(FxG.Volga, 5);
                            }
                            else if (name.Equals(colRho))
                            {
                                Rho += toDouble(FxG.Rho, 5);
                                dr[gcBid.FieldName] = toFormat(FxG.Rho, 5);
                            }
                            else if (name.Equals(colDelta))
                            {
                                // Both spot and forward deltas are cached under the band's numeric
                                // index, not its band key, as index plus colSpot and index plus
                                // "Fwd".
                                if(!dicDelta.ContainsKey(index.ToString() + colSpot))
                                {
                                    dicDelta.Add(index.ToString() + colSpot, FxG.Delta);
                                }
                                else
                                {
                                    dicDelta[index.ToString() + colSpot] = FxG.Delta;
                                }
                                if (!dicDelta.ContainsKey(index.ToString() + "Fwd"))
                                {
                                    dicDelta.Add(index.ToString() + "Fwd", FxG.DeltaFwd);
                                }
                                else
                                {
                                    dicDelta[index.ToString() + "Fwd"] = FxG.DeltaFwd;
                                }
                                // The row's Name1 column chooses which cached delta to display.
                                // Example: Name1 "Fwd" with a forward delta of 0.4321 shows 43.21.
                                // An empty or unknown Name1 falls back to the spot delta.
                                string name1 = dr["Name1"]?.ToString() ?? "";

                                if (!string.IsNullOrEmpty(name1) && dicDelta.ContainsKey(index.ToString() + name1))
                                {
                                    Delta += toDouble(dicDelta[index.ToString() + name1] * 100, 5);
                                    dr[gcBid.FieldName] = toDouble(dicDelta[index.ToString() + name1] * 100, 5);
                                }
                                else
                                {
                                    Delta += toDouble(FxG.Delta * 100, 5);
                                    dr[gcBid.FieldName] = toDouble(FxG.Delta * 100, 5);
                                }
                            }
                        }
                    }
                }
            }
            // For multi-leg types, the per-band Greeks summed in the loop are written to Leg0.
            // Each was already rounded to five decimals before being added.
            if (!IsSingle())
            {
                string isLeg = "Leg0";
                foreach (System.Data.DataRow dr in Rows)
                {
                    string name = dr["name"]?.ToString() ?? "";
                    if (name.Equals(colGamma))
                    {
                        dr[isLeg] = toStr(Gamma, 5);
                    }
                    else if (name.Equals(colTheta))
                    {
                        dr[isLeg] = toStr(Theta, 5);
                    }
                    else if (name.Equals(colVolga))
                    {
                        dr[isLeg] = toStr(Volga, 5);
                    }
                    else if (name.Equals(colRho))
                    {
                        dr[isLeg] = toStr(Rho, 5);
                    }
                    else if (name.Equals(colDelta))
                    {
                        // Delta's total is stored as a number, unlike the other totals, which are
                        // stored as strings.
                        dr[isLeg] = toDouble(Delta, 5);
                    }
                }
            }
        }

        /// <summary>
        /// True for the eight option types listed, which are priced in a single band from index 1.
        /// Every other type is treated as multi-leg, with a Leg0 total column.
        /// </summary>
        protected bool IsSingle()
        {
            if (OptionType == "Plain Vanilla" || OptionType == "One Touch" || OptionType == "No Touch" ||
                            OptionType == "Double No Touch" || OptionType == "Standard Barrier" || OptionType == "Double Barrier"
                            || OptionType == "KIKO Barrier" || OptionType == "Digital")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prices one band at the given strike on both sides and caches the result as a PricPo
        /// under the band's name. The Buy leg's premium becomes Bid and the Sell leg's becomes Ask.
        /// </summary>
        public virtual void calP(PricingData pd, double strikePrice, int band)
        {
            string[] pairs = SelectPair.Split('/');
            string typeperfix = getBandKey(band);

            IFxOptionPricing fxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
            string legNum = "Buy";
            FxArguments fxArgumentB = new FxArguments()
            {
                LegNum = legNum,
                OptionType = UIOptionType,
                Type = pd.CPType,
                TradeDate = pd.PricingDate,
                ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", ""),
                K = strikePrice,
                Pair = SelectPair,
                DealDirection = DealDirection.Buy,
                S = getPricByName(typeperfix + colSpot, legNum, pd.CPType),
                V = getPricByName(typeperfix + colVol, legNum) / 100,
                rd = getPricByName(typeperfix + pairs[1] + colDepo, legNum, pd.CPType) / 100,
                rf = getPricByRf(typeperfix + pairs[0] + colDepo, legNum, pd.CPType) / 100,
                SurfaceShortname = pd.SurfaceShortname,
                Points = getPricByName(typeperfix + colPoints, legNum, pd.CPType),
                F = getPricByName(typeperfix + colForward, legNum, pd.CPType),
                PricingModel = pd.PricingModel,
                ExType = pd.ExType
            };

            legNum = "Sell";
            FxArguments fxArgumentS = new FxArguments()
            {
                LegNum = legNum,
                OptionType = UIOptionType,
                Type = pd.CPType,
                TradeDate = pd.PricingDate,
                ExpiryDate = pd.ExpireDate.Replace("/", "").Replace("-", ""),
                K = strikePrice,
                Pair = SelectPair,
                DealDirection = DealDirection.Sell,
                S = getPricByName(typeperfix + colSpot, legNum, pd.CPType),
                V = getPricByName(typeperfix + colVol, legNum) / 100,
                rd = getPricByName(typeperfix + pairs[1] + colDepo, legNum, pd.CPType) / 100,
                rf = getPricByRf(typeperfix + pairs[0] + colDepo, legNum, pd.CPType) / 100,
                SurfaceShortname = pd.SurfaceShortname,
                Points = getPricByName(typeperfix + colPoints, legNum, pd.CPType),
                F = getPricByName(typeperfix + colForward, legNum, pd.CPType),
                PricingModel = pd.PricingModel,
                ExType = pd.ExType
            };


            // Digital options use the payoff amount and currency, and other types use the notional
            // ones, as in setGreeks.
            if (OptionType != "Digital")
            {
                fxArgumentB.NCcy = pd.NotionalCcy;
                fxArgumentB.NotionalAmount = pd.Notional;
                fxArgumentS.NCcy = pd.NotionalCcy;
                fxArgumentS.NotionalAmount = pd.Notional;
            }
            else
            {
                fxArgumentB.NotionalAmount = pd.Payoff;
                fxArgumentB.NCcy = pd.PayoffCcy;
                fxArgumentS.NotionalAmount = pd.Payoff;
                fxArgumentS.NCcy = pd.PayoffCcy;
            }

            List<FxGreeks> ps = fxOptionPricing.CalAll(
                new List<FxArguments> { fxArgumentB, fxArgumentS });
            // The cache is updated only when exactly two results come back. Otherwise any earlier
            // premium for the band stays in place.
            if (ps != null && ps.Count == 2)
            {
                PricPo pp = new PricPo();
                foreach (FxGreeks p in ps)
                {
                    // Any result whose LegNum is not "Buy" is taken as the ask side.
                    if (p.LegNum.Equals(fxArgumentB.LegNum))
                    {
                        pp.Bid = p.P;
                    }
                    else
                    {
                        pp.Ask = p.P;
                    }
                }

                pp.Mid = (pp.Ask + pp.Bid) / 2;
                addPricPo(bandedGridView1.Bands[band].Name, pp);
            }
        }

        /// <summary>
        /// Solves the strike of band i from the premium on the side the user edited, then writes
        /// the strike and its strike type into the Strike row.
        /// </summary>
        public virtual void setStrikeByPOrVol(int i,GridColumn gc)
        {
            int columnCount = bandedGridView1.Bands.Count;
            string[] pairs = SelectPair.Split('/');
            System.Data.DataRow[] Rows = dt.Select(string.Format(@"name='{0}' or name='{1}'  or name='{2}' or name='{3}'or name='{4}' or name='{5}' or name ='{6}' or name='{7}' or name='{8}' or name ='{9}' or name ='{10}'",
                        colCallPut, colExpireDate, colSpot, colStrike,
                        pairs[0] + colDepo, pairs[1] + colDepo, colVol, colDirection,
                        colPoints, colForward, colVolSpreed));
            
            System.Data.DataRow[] StrikeRows = dt.Select("name='Strike'");
            
            int digits = IFxoPricingToolBLLService.getDps(SelectPair);
            // The pair's decimal places come from the service, with 5 used when it reports 0. The
            // solved strike is rounded to that many decimals.
            digits = digits == 0 ? 5 : digits;
            GridColumn gcBid = bandedGridView1.Bands[i].Columns[0];
            GridColumn gcAsk = bandedGridView1.Bands[i].Columns[1];
            PricingData pd = getPricingData(Rows, gcBid, gcAsk, null);
            string perfix = bandedGridView1.Bands[i].Name;
            // The premium comes from the PricPo cached under the band's name by setGreeks or calP.
            // The edited column chooses Bid for the band's first column and Ask otherwise.
            PricPo pp = getPricPo(perfix);
            double premium;
            if (gc == gcBid)
            {
                premium = pp.Bid;
            }
            else
            {
                premium = pp.Ask;
            }
            FxArguments fx = new FxArguments();
            fx.Pair = SelectPair;
            fx.Type = pd.CPType;
            fx.OptionType = UIOptionType;
            fx.P = premium;
            fx.S = pd.Spot;
            fx.rd = pd.Rd;
            fx.rf = pd.Rf;
            fx.TradeDate = TraderDate;  //已经交易、下单可允许修改，所有交易日期需要使用这个
            fx.ExpiryDate = pd.ExpireDate;
            fx.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pd.Direction);
            fx.NCcy = pd.NotionalCcy;
            fx.SurfaceShortname = pd.SurfaceShortname;
            fx.Points = pd.Points;
            fx.K = pd.Strike; 
            fx.V = pd.V; 
            fx.F = pd.Forward;
            // The service receives the premium together with the band's current strike, vol and
            // market data, and returns a new strike.
            double tmpValue = IFxoPricingToolBLLService.CalStrikePriceByPremiumAndVol(fx);
            tmpValue = toDouble(tmpValue, digits);
            // The strike type is derived from the new strike and the band's market data, and is
            // shown in the ask column beside the strike.
            string type = IFxoPricingToolBLLService.CalTypebyStrike(pd.GlobalType, tmpValue, pd.CPType, pd.Spot, pd.Rd, pd.Rf,
                pd.V, TraderDate, pd.ExpireDate);

            if (StrikeRows != null && StrikeRows.Count() > 0)
            {
                StrikeRows[0][gcBid.FieldName] = toFormat(tmpValue,5);
                StrikeRows[0][gcAsk.FieldName] = type;

                // Some structures tie two strikes together. For Butterfly types, editing the
                // third-from-last band copies the strike into the next band. For Participating
                // Forward or Straddle, the second-from-last band does the same. The next band's
                // strike type is then recomputed.
                if ((OptionType == "Butterfly" || OptionType == "Vega Neutral Butterfly")
                    && (i == columnCount - 3))
                {
                    GridColumn CC = bandedGridView1.Bands[i + 1].Columns[0];
                    StrikeRows[0][CC.FieldName] = toFormat(tmpValue, 5);
                    setStrikeTypebyStrikePrice(i + 1);
                }
                else if ((OptionType == "Participating Forward" || OptionType == "Straddle")
                    && (i == columnCount - 2))
                {
                    GridColumn CC = bandedGridView1.Bands[i + 1].Columns[0];
                    StrikeRows[0][CC.FieldName] = toFormat(tmpValue, 5);
                    setStrikeTypebyStrikePrice(i + 1);
                }
            }
        }

        /// <summary>
        /// Recomputes the strike type of one band from the strike already in its Strike row and
        /// writes it to that band's ask column.
        /// </summary>
        private void setStrikeTypebyStrikePrice(int bandIndex)
        {
            string[] pairs = SelectPair.Split('/');
            // The row names are written literally here instead of through the col fields, so the
            // depo rows must be named with the currency followed by " Depo%".
            System.Data.DataRow[] Rows = dt.Select(@"name='Call/Put' or name='Expire Date'  or name='Spot' or name='Strike'" +
                        "or name='" + pairs[0] + " Depo%' or name='" + pairs[1] + " Depo%'"
                        );

            GridColumn gcBid = bandedGridView1.Bands[bandIndex].Columns[0];
            GridColumn gcAsk = bandedGridView1.Bands[bandIndex].Columns[1];

            System.Data.DataRow[] NotionalRows = dt.Select(string.Format(@"name='{0}'",colStrike));
            PricingData pricingData = getPricingData(Rows, gcBid, gcAsk, null);
            string type = IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, pricingData.Strike, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);
            NotionalRows[0][gcAsk.FieldName] = type;

        }
        #endregion

    }
}
