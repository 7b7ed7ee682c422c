/*
 * Turns an FX option pricing result, given as a table of labelled rows, into an FXOptionOrder and
 * passes it to the taker form as a new panel. PriceDataShow reads the rows of data.DT once. It
 * matches the label in column 0 and reads fixed column positions that depend on the structure
 * type: one layout for Plain Vanilla, one for the two-leg types and one for Butterfly. Values for
 * the whole order go straight onto the single NoSideOption. Per-leg strikes, premiums,
 * volatilities and Greeks are held in locals and built into Legs objects after the loop. Rows are
 * read in table order, so the Direction, Pair, Strike and Notional rows must come before the rows
 * whose arithmetic reads Side, Symbol, StrikePrice and OrderQty.
 */
using System;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DX.Common.Option;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Common.Core;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption
{
    /// <summary>
    /// Holds no fields, so every call builds a fresh order and nothing carries over from one call
    /// to the next.
    /// </summary>
    public class SendFxoPricData : ISendFxoPricData
    {
        /// <summary>
        /// Builds one order from the priced table and pushes it to the taker form. It returns
        /// without effect on null input. It also returns early, with no panel added, when a Premium
        /// cell holds the marker text checked below. An AssetType that matches none of the branches
        /// skips every row, but the order still goes to the form with only its fixed fields set.
        /// </summary>
        public void PriceDataShow(FxOptionPriceData data)
        {
            // Only a null payload is rejected here; with a null AssetType, the first Equals call
            // below throws a NullReferenceException.
            if (data == null)
            {
                return;
            }
            // aa is the order that ends up on the taker form; it is filled only from the table and
            // from fixed values.
            FXOptionOrder aa = new FXOptionOrder();

            // A new list holding just bb, so aa.NoSides[0] and bb are the same object throughout
            // the method.
            aa.NoSides = new List<NoSideOption>();
            NoSideOption bb = new NoSideOption();
            aa.NoSides.Add(bb);

            //Taker
            aa.TakerAccount = "人民币帐号";

            //FX
            aa.MDGroup = "FX";

            // OrdType keeps the raw structure label, the same string that every branch below
            // compares by exact, case-sensitive match.
            aa.OrdType = data.AssetType;

            //NoSide
            bb.Dps = 4;
            bb.AmountDps = 2;

            // Only the four multi-leg labels get this comment; Plain Vanilla and unknown labels
            // leave Comments as the side was created.
            if (data.AssetType.Equals("Straddle") || data.AssetType.Equals("Risk Reversal") || data.AssetType.Equals("Strangle") || data.AssetType.Equals("Call/Put Spread") || data.AssetType.Equals("Butterfly"))
            {
                bb.Comments = "SendToFX";
            }
            // Labels seen so far. The active branch adds exactly one entry per row, so tags[i] is
            // the column-0 label of row i and the checks can index by the loop counter.
            List<string> tags = new List<string>();
            //NoLeg
            decimal FirstLegStrike = 0;
            // Leg strikes stay 0 unless a Strike row is read, and the legs are formatted from
            // these after the loop, so a missing row shows as a zero strike.
            decimal SecondLegStrike = 0;
            decimal ThirdLegStrike = 0;
            decimal FourthLegStrike = 0;
            //NoPremiums
            String firstlegPrem = "";
            String secondlegPrem = "";
            String thridlegPrem = "";
            String fourthlegPrem = "";
            String firstlegPremAmt = "";
            String secondlegPremAmt = "";
            String thridlegPremAmt = "";
            String fourthlegPremAmt = "";
            //Greek
            decimal FirstLegVol = 0;
            // Leg volatilities hold fractions, already scaled down from the percent shown in the
            // table.
            decimal SecondLegVol = 0;
            decimal ThirdLegVol = 0;
            decimal FourthLegVol = 0;
            // Leg Greeks are copied as text; only delta is rescaled from a percent on the way in.
            String FirstLegDelta = "";
            String SecondLegDelta = "";
            String ThirdLegDelta = "";
            String fourthlegDelta = "";
            String FirstLegGamma = "";
            String secondlegGamma = "";
            String thirdlegGamma = "";
            String fourthlegGamma = "";
            String FirstLegVega = "";
            String SecondLegVega = "";
            String ThridLegVega = "";
            String fourthLegVega = "";
            String FirstLegTheta = "";
            String SecondLegTheta = "";
            String ThirdLegTheta = "";
            String FourthLegTheta = "";
            String FirstLegRho = "";
            String SecondLegRho = "";
            String ThirdLegRho = "";
            String FourthLegRho = "";

            // Option-type flags for the legs, "C" or "P"; only the multi-leg branches use them,
            // because the vanilla branch writes PutOrCall directly. There is no fourth flag:
            // Butterfly legs take their type from the second and third flags.
            String CallPutFirst = "";
            String CallPutSecond = "";
            String CallPutThird = "";

            // Single pass over the table. Each structure type has its own block that reads
            // different column positions. AssetType does not change during the call, so the same
            // block runs on every row. A label that matches no case is still added to tags and
            // then ignored.
            for (int i = 0; i < data.DT.Rows.Count; i++)
            {
                // Two-leg layout, shared by Straddle, Risk Reversal, Strangle and Call/Put Spread.
                // Leg values sit in paired columns: first leg at 4 and 5, second leg at 6 and 7.
                if (data.AssetType.Equals("Straddle") || data.AssetType.Equals("Risk Reversal") || data.AssetType.Equals("Strangle") || data.AssetType.Equals("Call/Put Spread"))
                {
                    // The label is added before it is tested, so tags[i] exists for every check
                    // later in this iteration.
                    tags.Add(data.DT.Rows[i][0].ToString());

                    // The Pair text is later split on '/' and its first part compared with
                    // currencies in the Premium block, so this row must come before Premium.
                    if (tags[i] == "Pair")
                    {
                        aa.Symbol = data.DT.Rows[i][2].ToString();
                    }
                    // Text containing "Bank" reverses the mapping. Example: "Bank Buy" gives Side
                    // 2 and "Bank Sell" gives Side 1, while a plain "Buy" gives Side 1. Any text
                    // without "Buy" counts as the sell case.
                    if (tags[i] == "Direction")//订单方向
                    {
                        if (data.DT.Rows[i][4].ToString().Contains("Bank"))
                        {
                            if (data.DT.Rows[i][4].ToString().Contains("Buy"))
                                bb.Side = 2;
                            else
                                bb.Side = 1;
                        }
                        else
                        {
                            if (data.DT.Rows[i][4].ToString().Contains("Buy"))
                                bb.Side = 1;
                            else
                                bb.Side = 2;
                        }
                    }
                    // In this layout the currency is in column 2 and the option type in column 5.
                    // Only the first leg's flag is captured; the leg assembly after the loop
                    // derives the second leg from it. Any word other than exactly "Call" counts as
                    // a put.
                    if (tags[i] == "Call/Put")
                    {
                        aa.NoSides[0].Currency = data.DT.Rows[i][2].ToString();
                        if (data.DT.Rows[i][5].ToString().Equals("Call"))
                        {
                            CallPutFirst = "C";
                        }
                        else
                        {
                            CallPutFirst = "P";
                        }
                    }
                    // Spot is either a single Mid rate in column 3 or two numbers joined by '/'.
                    // Example: "1.1000/1.1002" gives 1.1000 for Side 1 and 1.1002 for any other
                    // Side, so the Direction row must be read before this one.
                    if (tags[i] == "Spot")
                    {
                        if (data.DT.Rows[i][2].ToString().Equals("Mid"))
                        {
                            // "Mid" is matched exactly; any other label in column 2 sends the cell
                            // down the two-number path.
                            bb.LastSpotRate = decimal.Parse(data.DT.Rows[i][3].ToString());
                        }
                        else
                        {
                            string a = data.DT.Rows[i][3].ToString();
                            string[] aWords = a.Split('/');
                            if (bb.Side == 1)
                            {
                                bb.LastSpotRate = decimal.Parse(aWords[0]);
                            }
                            else
                            {
                                bb.LastSpotRate = decimal.Parse(aWords[1]);
                            }
                        }
                    }
                    // The notional quantity comes from column 5 here (column 3 in the vanilla
                    // layout) and its currency from column 2. OrderQty divides every premium
                    // formula below, so this row must come before Premium.
                    if (tags[i] == "Notional")
                    {
                        bb.OrderQty = decimal.Parse(data.DT.Rows[i][5].ToString());
                        bb.LastQtyCurrency = data.DT.Rows[i][2].ToString();
                    }
                    // The two-leg layout fills only the leg strikes, from columns 4 and 6; they
                    // are formatted onto the legs after the loop.
                    if (tags[i] == "Strike")
                    {
                        FirstLegStrike = decimal.Parse(data.DT.Rows[i][4].ToString());
                        SecondLegStrike = decimal.Parse(data.DT.Rows[i][6].ToString());
                    }
                    // Slashes are stripped from the expiry text, so "a/b/c" becomes "abc", and the
                    // same text is used for both the delivery and the maturity field.
                    if (tags[i] == "Expire Date")
                    {
                        bb.DeliveryDate = data.DT.Rows[i][3].ToString().Replace("/", "");
                        // the expiry the ticket's terms read
                        bb.MaturityMonthYear = bb.DeliveryDate;
                    }
                    // Each leg's volatility comes from the column that matches Side, as a percent
                    // scaled to a fraction: with Side 1 and 10.5 in column 4, FirstLegVol is
                    // 0.105. The side-level Volatility is the plain sum of the leg values, for
                    // example 0.105 + 0.098 = 0.203.
                    if (tags[i] == "Vol %")
                    {
                        if (bb.Side == 1)
                        {
                            FirstLegVol = decimal.Parse(data.DT.Rows[i][4].ToString()) * 0.01M;
                        }
                        else
                        {
                            FirstLegVol = decimal.Parse(data.DT.Rows[i][5].ToString()) * 0.01M;
                        }
                        if (bb.Side == 1)
                        {
                            SecondLegVol = decimal.Parse(data.DT.Rows[i][6].ToString()) * 0.01M;
                        }
                        else
                        {
                            SecondLegVol = decimal.Parse(data.DT.Rows[i][7].ToString()) * 0.01M;
                        }

                        bb.Volatility = FirstLegVol + SecondLegVol;
                    }
                    // Premium row. Each leg's cash premium sits in a pair of columns: the left one
                    // is used for Side 1 and the right one otherwise. It is turned into a price
                    // per unit of notional. Column 1 names the currency that is compared with the
                    // first part of the pair.
                    if (tags[i] == "Premium")
                    {
                        // The marker check covers all four premium cells before any parsing; one
                        // hit ends the whole method, so no panel is shown for this pricing.
                        for (int j = 4; j <= 7; j++)
                        {
                            if (data.DT.Rows[i][j].ToString().Contains("非数字"))
                            {
                                return;
                            }
                        }
                        // Comparing a1 with b2[0], and b2[0] with the notional currency, picks one
                        // of four formulas for each side.
                        string a1 = data.DT.Rows[i][1].ToString();
                        // The symbol is split each time this row is read; b2[0] is the text before
                        // the first '/'.
                        string[] b2 = aa.Symbol.Split('/');
                        decimal c3 = decimal.Parse(data.DT.Rows[i][4].ToString());
                        decimal d4 = decimal.Parse(data.DT.Rows[i][5].ToString());

                        // With Side 1, c3 is the leg's premium amount. When column 1 and the
                        // notional currency both equal the first currency, the price is spot ×
                        // amount / notional: spot 1.1, amount 11,000 and notional 1,000,000 give
                        // 0.0121. When neither matches, the price is amount × StrikePrice /
                        // notional.
                        if (bb.Side == 1)
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    firstlegPrem = ((bb.LastSpotRate * c3) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    firstlegPrem = ((bb.LastSpotRate * bb.StrikePrice * c3) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    firstlegPrem = (c3 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    firstlegPrem = ((c3 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }
                        else
                        {
                            // Any other Side repeats the same four formulas using the right-hand
                            // column value d4.
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    firstlegPrem = ((bb.LastSpotRate * d4) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    firstlegPrem = ((bb.LastSpotRate * bb.StrikePrice * d4) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    firstlegPrem = (d4 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    firstlegPrem = ((d4 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }

                        }

                        // Second leg: the same scheme as the first, using columns 6 and 7.
                        decimal e5 = decimal.Parse(data.DT.Rows[i][6].ToString());
                        decimal f6 = decimal.Parse(data.DT.Rows[i][7].ToString());
                        if (bb.Side == 1)
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    secondlegPrem = ((bb.LastSpotRate * e5) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    secondlegPrem = ((bb.LastSpotRate * bb.StrikePrice * e5) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    secondlegPrem = (e5 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    secondlegPrem = ((e5 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }
                        else
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    secondlegPrem = ((bb.LastSpotRate * f6) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    secondlegPrem = ((bb.LastSpotRate * bb.StrikePrice * f6) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    secondlegPrem = (f6 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    secondlegPrem = ((f6 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }

                        }

                        // The amounts undo the division by OrderQty, so each leg amount is its
                        // price times notional: 0.0121 with notional 1,000,000 gives 12100.
                        firstlegPremAmt = ((decimal.Parse(firstlegPrem)) * bb.OrderQty).ToString();
                        secondlegPremAmt = ((decimal.Parse(secondlegPrem)) * bb.OrderQty).ToString();

                        // The order price is the sum of the two leg prices, and StrikeValue is
                        // that sum times notional. Example: leg prices 0.0121 and 0.0080 give
                        // Price "0.0201" and StrikeValue 20100 for a notional of 1,000,000. Price
                        // is stored as text and parsed back, so both steps use the current
                        // culture's number format.
                        aa.Price = ((decimal.Parse(firstlegPrem)) + (decimal.Parse(secondlegPrem))).ToString();
                        bb.StrikeValue = (decimal.Parse(aa.Price)) * bb.OrderQty;
                    }
                    // Delta values are percents scaled to fractions, so 45 becomes 0.45. The total
                    // comes from column 2 and the leg deltas from columns 4 and 6.
                    if (tags[i] == "Delta %")
                    {
                        bb.delta = ((decimal.Parse(data.DT.Rows[i][2].ToString())) * 0.01M).ToString();
                        FirstLegDelta = ((decimal.Parse(data.DT.Rows[i][4].ToString())) * 0.01M).ToString();
                        SecondLegDelta = ((decimal.Parse(data.DT.Rows[i][6].ToString())) * 0.01M).ToString();

                    }
                    // Gamma, Theta, Vega and Rho read the total from column 2 and the two legs
                    // from columns 3 and 4, copied as text without scaling; these columns differ
                    // from the ones the Delta row uses.
                    if (tags[i] == "Gamma")
                    {
                        bb.gamma = data.DT.Rows[i][2].ToString();
                        FirstLegGamma = data.DT.Rows[i][3].ToString();
                        secondlegGamma = data.DT.Rows[i][4].ToString();
                    }
                    if (tags[i] == "Theta")
                    {
                        bb.theta = data.DT.Rows[i][2].ToString();
                        FirstLegTheta = data.DT.Rows[i][3].ToString();
                        SecondLegTheta = data.DT.Rows[i][4].ToString();
                    }
                    if (tags[i] == "Vega")
                    {
                        bb.vega = data.DT.Rows[i][2].ToString();
                        FirstLegVega = data.DT.Rows[i][3].ToString();
                        SecondLegVega = data.DT.Rows[i][4].ToString();
                    }
                    if (tags[i] == "Rho")
                    {
                        bb.rhod = data.DT.Rows[i][2].ToString();
                        FirstLegRho = data.DT.Rows[i][3].ToString();
                        SecondLegRho = data.DT.Rows[i][4].ToString();
                    }
                }
                // Plain Vanilla layout: values sit in columns 2 and 3 and there are no legs, so
                // price, strike and option type go straight onto the side.
                if (data.AssetType.Equals("Plain Vanilla"))
                {
                    tags.Add(data.DT.Rows[i][0].ToString());
                    if (tags[i] == "Pair")
                    {
                        aa.Symbol = data.DT.Rows[i][2].ToString();
                    }
                    if (tags[i] == "Direction")//订单方向
                    {
                        // Same Bank reversal as the multi-leg layouts, but the direction text is
                        // in column 2.
                        if (data.DT.Rows[i][2].ToString().Contains("Bank"))
                        {
                            if (data.DT.Rows[i][2].ToString().Contains("Buy"))
                                bb.Side = 2;
                            else
                                bb.Side = 1;
                        }
                        else
                        {
                            if (data.DT.Rows[i][2].ToString().Contains("Buy"))
                                bb.Side = 1;
                            else
                                bb.Side = 2;
                        }
                    }
                    if (tags[i] == "Call/Put")
                    {
                        // Only the vanilla branch sets PutOrCall on the side directly. The
                        // multi-leg branches keep the flag in locals for their legs. The terms
                        // panels select the Call/Put currency by UnderlyingCurrency.
                        aa.NoSides[0].Currency = aa.NoSides[0].UnderlyingCurrency = data.DT.Rows[i][2].ToString();
                        // Any word other than exactly "Call" in column 3 sets a put.
                        if (data.DT.Rows[i][3].ToString().Equals("Call"))
                        {
                            bb.PutOrCall = "C";
                        }
                        else
                        {
                            bb.PutOrCall = "P";
                        }
                    }
                    if (tags[i] == "Spot")
                    {
                        if (data.DT.Rows[i][2].ToString().Equals("Mid"))
                        {
                            bb.LastSpotRate = decimal.Parse(data.DT.Rows[i][3].ToString());
                        }
                        else
                        {
                            string a = data.DT.Rows[i][3].ToString();
                            string[] aWords = a.Split('/');
                            if (bb.Side == 1)
                            {
                                bb.LastSpotRate = decimal.Parse(aWords[0]);
                            }
                            else
                            {
                                bb.LastSpotRate = decimal.Parse(aWords[1]);
                            }
                        }
                    }
                    // The notional is in column 3 here, and column 2 gives its currency.
                    if (tags[i] == "Notional")
                    {
                        bb.OrderQty = decimal.Parse(data.DT.Rows[i][3].ToString());
                        bb.LastQtyCurrency = data.DT.Rows[i][2].ToString();
                    }
                    // Only this branch sets StrikePrice. The Premium formulas read it whenever the
                    // notional currency is not the first currency of the pair, so in those cases
                    // this row must come before Premium.
                    if (tags[i] == "Strike")
                    {
                        bb.StrikePrice = decimal.Parse(data.DT.Rows[i][2].ToString());
                    }
                    if (tags[i] == "Expire Date")
                    {
                        bb.DeliveryDate = data.DT.Rows[i][3].ToString().Replace("/", "");
                        // the expiry the ticket's terms read
                        bb.MaturityMonthYear = bb.DeliveryDate;
                    }
                    // Vanilla volatility is a single fraction: column 2 for Side 1, column 3
                    // otherwise. For example, 9.75 becomes 0.0975.
                    if (tags[i] == "Vol %")
                    {
                        if (bb.Side == 1)
                        {
                            bb.Volatility = decimal.Parse(data.DT.Rows[i][2].ToString()) * 0.01M;
                        }
                        else
                        {
                            bb.Volatility = decimal.Parse(data.DT.Rows[i][3].ToString()) * 0.01M;
                        }
                    }
                    // Vanilla premium: the left cell (column 2) for Side 1 and the right cell
                    // (column 3) otherwise, converted straight into aa.Price with the same four
                    // formulas the leg premiums use.
                    if (tags[i] == "Premium")
                    {
                        // Both premium cells are checked for the marker before any parsing; a hit
                        // returns without showing the order.
                        for (int j = 2; j <= 3; j++)
                        {
                            if (data.DT.Rows[i][j].ToString().Contains("非数字"))
                            {
                                return;
                            }
                        }
                        string a1 = data.DT.Rows[i][1].ToString();
                        string[] b2 = aa.Symbol.Split('/');
                        decimal c3 = decimal.Parse(data.DT.Rows[i][2].ToString());
                        decimal d4 = decimal.Parse(data.DT.Rows[i][3].ToString());

                        // Example where neither currency test matches the first currency: amount
                        // 20,000, StrikePrice 1.25 and notional 2,000,000 give a price of 20,000 ×
                        // 1.25 / 2,000,000 = 0.0125.
                        if (bb.Side == 1)
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    aa.Price = ((bb.LastSpotRate * c3) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    aa.Price = ((bb.LastSpotRate * bb.StrikePrice * c3) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    aa.Price = (c3 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    aa.Price = ((c3 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }
                        else
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    aa.Price = ((bb.LastSpotRate * d4) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    aa.Price = ((bb.LastSpotRate * bb.StrikePrice * d4) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    aa.Price = (d4 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    aa.Price = ((d4 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }
                        // StrikeValue multiplies the price back by notional, so in the example
                        // above it is 25000.
                        bb.StrikeValue = (decimal.Parse(aa.Price)) * bb.OrderQty;
                    }
                    // Only totals are taken for the Greeks here: delta is scaled from a percent,
                    // and the others are copied as text.
                    if (tags[i] == "Delta %")
                    {
                        bb.delta = ((decimal.Parse(data.DT.Rows[i][2].ToString())) * 0.01M).ToString();
                    }
                    if (tags[i] == "Gamma")
                    {
                        bb.gamma = data.DT.Rows[i][2].ToString();
                    }
                    if (tags[i] == "Theta")
                    {
                        bb.theta = data.DT.Rows[i][2].ToString();
                    }
                    if (tags[i] == "Vega")
                    {
                        bb.vega = data.DT.Rows[i][2].ToString();
                    }
                    if (tags[i] == "Rho")
                    {
                        bb.rhod = data.DT.Rows[i][2].ToString();
                    }
                }
                // Butterfly layout: four legs spread over columns 4 to 11, two columns per leg.
                if (data.AssetType.Equals("Butterfly"))
                {
                    tags.Add(data.DT.Rows[i][0].ToString());

                    if (tags[i] == "Pair")
                    {
                        aa.Symbol = data.DT.Rows[i][2].ToString();
                    }
                    // Butterfly reads the direction text from column 4, like the two-leg layout.
                    if (tags[i] == "Direction")//订单方向
                    {
                        if (data.DT.Rows[i][4].ToString().Contains("Bank"))
                        {
                            if (data.DT.Rows[i][4].ToString().Contains("Buy"))
                                bb.Side = 2;
                            else
                                bb.Side = 1;
                        }
                        else
                        {
                            if (data.DT.Rows[i][4].ToString().Contains("Buy"))
                                bb.Side = 1;
                            else
                                bb.Side = 2;
                        }
                    }
                    if (tags[i] == "Call/Put")
                    {
                        aa.NoSides[0].Currency = data.DT.Rows[i][2].ToString();
                        // Column 5 sets the flag shared by the first two legs and column 9 the
                        // flag for the last two; again, any word other than "Call" is a put.
                        if (data.DT.Rows[i][5].ToString().Equals("Call"))
                        {
                            CallPutFirst = "C";
                            CallPutSecond = "C";
                        }
                        else
                        {
                            CallPutFirst = "P";
                            CallPutSecond = "P";
                        }
                        if (data.DT.Rows[i][9].ToString().Equals("Call"))
                        {
                            CallPutThird = "C";
                        }
                        else
                        {
                            CallPutThird = "P";
                        }
                    }
                    // Spot follows the same Mid or two-number rule as the other layouts.
                    if (tags[i] == "Spot")
                    {
                        if (data.DT.Rows[i][2].ToString().Equals("Mid"))
                        {
                            bb.LastSpotRate = decimal.Parse(data.DT.Rows[i][3].ToString());
                        }
                        else
                        {
                            string a = data.DT.Rows[i][3].ToString();
                            string[] aWords = a.Split('/');
                            if (bb.Side == 1)
                            {
                                bb.LastSpotRate = decimal.Parse(aWords[0]);
                            }
                            else
                            {
                                bb.LastSpotRate = decimal.Parse(aWords[1]);
                            }
                        }
                    }
                    // The notional in column 5 is doubled here. Premiums are then divided by the
                    // doubled quantity, and the legs later get half of it back. Example: 1,000,000
                    // in the table gives OrderQty 2,000,000 and 1,000,000 per leg.
                    if (tags[i] == "Notional")
                    {
                        bb.OrderQty = decimal.Parse(data.DT.Rows[i][5].ToString()) * 2;
                        bb.LastQtyCurrency = data.DT.Rows[i][2].ToString();
                    }
                    // Leg strikes come from every second column, starting at 4: columns 4, 6, 8
                    // and 10.
                    if (tags[i] == "Strike")
                    {
                        FirstLegStrike = decimal.Parse(data.DT.Rows[i][4].ToString());
                        SecondLegStrike = decimal.Parse(data.DT.Rows[i][6].ToString());
                        ThirdLegStrike = decimal.Parse(data.DT.Rows[i][8].ToString());
                        FourthLegStrike = decimal.Parse(data.DT.Rows[i][10].ToString());
                    }
                    if (tags[i] == "Expire Date")
                    {
                        bb.DeliveryDate = data.DT.Rows[i][3].ToString().Replace("/", "");
                        // the expiry the ticket's terms read
                        bb.MaturityMonthYear = bb.DeliveryDate;
                    }
                    // Leg k (0 to 3) reads column 2k+4 for Side 1 or the next column otherwise.
                    // Volatility is the sum of all four fractions.
                    if (tags[i] == "Vol %")
                    {
                        if (bb.Side == 1)
                        {
                            FirstLegVol = decimal.Parse(data.DT.Rows[i][4].ToString()) * 0.01M;
                        }
                        else
                        {
                            FirstLegVol = decimal.Parse(data.DT.Rows[i][5].ToString()) * 0.01M;
                        }
                        if (bb.Side == 1)
                        {
                            SecondLegVol = decimal.Parse(data.DT.Rows[i][6].ToString()) * 0.01M;
                        }
                        else
                        {
                            SecondLegVol = decimal.Parse(data.DT.Rows[i][7].ToString()) * 0.01M;
                        }
                        if (bb.Side == 1)
                        {
                            ThirdLegVol = decimal.Parse(data.DT.Rows[i][8].ToString()) * 0.01M;
                        }
                        else
                        {
                            ThirdLegVol = decimal.Parse(data.DT.Rows[i][9].ToString()) * 0.01M;
                        }
                        if (bb.Side == 1)
                        {
                            FourthLegVol = decimal.Parse(data.DT.Rows[i][10].ToString()) * 0.01M;
                        }
                        else
                        {
                            FourthLegVol = decimal.Parse(data.DT.Rows[i][11].ToString()) * 0.01M;
                        }

                        bb.Volatility = FirstLegVol + SecondLegVol + ThirdLegVol + FourthLegVol;
                    }
                    // Each leg's premium is converted as in the two-leg layout, but every division
                    // uses the doubled OrderQty. Example: a leg amount of 11,000 at spot 1.1, with
                    // both currency tests matching and a table notional of 1,000,000, gives 1.1 ×
                    // 11,000 / 2,000,000 = 0.00605.
                    if (tags[i] == "Premium")
                    {
                        // All eight premium cells, columns 4 to 11, are checked for the marker
                        // before any parsing.
                        for (int j = 4; j <= 11; j++)
                        {
                            if (data.DT.Rows[i][j].ToString().Contains("非数字"))
                            {
                                return;
                            }
                        }
                        // a1 and b2 are computed once and shared by all four leg conversions
                        // below.
                        string a1 = data.DT.Rows[i][1].ToString();
                        string[] b2 = aa.Symbol.Split('/');
                        decimal c3 = decimal.Parse(data.DT.Rows[i][4].ToString());
                        decimal d4 = decimal.Parse(data.DT.Rows[i][5].ToString());

                        if (bb.Side == 1)
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    firstlegPrem = ((bb.LastSpotRate * c3) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    firstlegPrem = ((bb.LastSpotRate * bb.StrikePrice * c3) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    firstlegPrem = (c3 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    firstlegPrem = ((c3 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }
                        else
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    firstlegPrem = ((bb.LastSpotRate * d4) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    firstlegPrem = ((bb.LastSpotRate * bb.StrikePrice * d4) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    firstlegPrem = (d4 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    firstlegPrem = ((d4 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }

                        decimal e5 = decimal.Parse(data.DT.Rows[i][6].ToString());
                        decimal f6 = decimal.Parse(data.DT.Rows[i][7].ToString());
                        if (bb.Side == 1)
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    secondlegPrem = ((bb.LastSpotRate * e5) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    secondlegPrem = ((bb.LastSpotRate * bb.StrikePrice * e5) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    secondlegPrem = (e5 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    secondlegPrem = ((e5 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }
                        else
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    secondlegPrem = ((bb.LastSpotRate * f6) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    secondlegPrem = ((bb.LastSpotRate * bb.StrikePrice * f6) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    secondlegPrem = (f6 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    secondlegPrem = ((f6 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }

                        // Third leg: columns 8 and 9, same formulas.
                        decimal g7 = decimal.Parse(data.DT.Rows[i][8].ToString());
                        decimal h8 = decimal.Parse(data.DT.Rows[i][9].ToString());
                        if (bb.Side == 1)
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    thridlegPrem = ((bb.LastSpotRate * g7) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    thridlegPrem = ((bb.LastSpotRate * bb.StrikePrice * g7) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    thridlegPrem = (g7 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    thridlegPrem = ((g7 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }
                        else
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    thridlegPrem = ((bb.LastSpotRate * h8) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    thridlegPrem = ((bb.LastSpotRate * bb.StrikePrice * h8) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    thridlegPrem = (h8 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    thridlegPrem = ((h8 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }

                        // Fourth leg: columns 10 and 11, same formulas.
                        decimal i9 = decimal.Parse(data.DT.Rows[i][10].ToString());
                        decimal j10 = decimal.Parse(data.DT.Rows[i][11].ToString());
                        if (bb.Side == 1)
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    fourthlegPrem = ((bb.LastSpotRate * i9) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    fourthlegPrem = ((bb.LastSpotRate * bb.StrikePrice * i9) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    fourthlegPrem = (i9 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    fourthlegPrem = ((i9 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }
                        else
                        {
                            if (a1 == b2[0])
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    fourthlegPrem = ((bb.LastSpotRate * j10) / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    fourthlegPrem = ((bb.LastSpotRate * bb.StrikePrice * j10) / bb.OrderQty).ToString();
                                }
                            }
                            else
                            {
                                if (b2[0] == bb.LastQtyCurrency)
                                {
                                    fourthlegPrem = (j10 / bb.OrderQty).ToString();
                                }
                                else
                                {
                                    fourthlegPrem = ((j10 * bb.StrikePrice) / bb.OrderQty).ToString();
                                }
                            }
                        }

                        // Each amount multiplies back by the doubled OrderQty, so 0.00605 ×
                        // 2,000,000 gives 12100, the spot-converted leg amount.
                        firstlegPremAmt = ((decimal.Parse(firstlegPrem)) * bb.OrderQty).ToString();
                        secondlegPremAmt = ((decimal.Parse(secondlegPrem)) * bb.OrderQty).ToString();
                        thridlegPremAmt = ((decimal.Parse(thridlegPrem)) * bb.OrderQty).ToString();
                        fourthlegPremAmt = ((decimal.Parse(fourthlegPrem)) * bb.OrderQty).ToString();

                        // Price is the sum of the four per-unit leg prices, and StrikeValue is
                        // that sum times the doubled notional.
                        aa.Price = ((decimal.Parse(firstlegPrem)) + (decimal.Parse(secondlegPrem)) + (decimal.Parse(thridlegPrem)) + (decimal.Parse(fourthlegPrem))).ToString();
                        bb.StrikeValue = (decimal.Parse(aa.Price)) * bb.OrderQty;
                    }
                    // Leg deltas follow the strike columns 4, 6, 8 and 10, while the other Greeks
                    // take the total from column 2 and the legs from columns 3 to 6.
                    if (tags[i] == "Delta %")
                    {
                        bb.delta = ((decimal.Parse(data.DT.Rows[i][2].ToString())) * 0.01M).ToString();
                        FirstLegDelta = ((decimal.Parse(data.DT.Rows[i][4].ToString())) * 0.01M).ToString();
                        SecondLegDelta = ((decimal.Parse(data.DT.Rows[i][6].ToString())) * 0.01M).ToString();
                        ThirdLegDelta = ((decimal.Parse(data.DT.Rows[i][8].ToString())) * 0.01M).ToString();
                        fourthlegDelta = ((decimal.Parse(data.DT.Rows[i][10].ToString())) * 0.01M).ToString();
                    }
                    if (tags[i] == "Gamma")
                    {
                        bb.gamma = data.DT.Rows[i][2].ToString();
                        FirstLegGamma = data.DT.Rows[i][3].ToString();
                        secondlegGamma = data.DT.Rows[i][4].ToString();
                        thirdlegGamma = data.DT.Rows[i][5].ToString();
                        fourthlegGamma = data.DT.Rows[i][6].ToString();
                    }
                    if (tags[i] == "Theta")
                    {
                        bb.theta = data.DT.Rows[i][2].ToString();
                        FirstLegTheta = data.DT.Rows[i][3].ToString();
                        SecondLegTheta = data.DT.Rows[i][4].ToString();
                        ThirdLegTheta = data.DT.Rows[i][5].ToString();
                        FourthLegTheta = data.DT.Rows[i][6].ToString();
                    }
                    if (tags[i] == "Vega")
                    {
                        bb.vega = data.DT.Rows[i][2].ToString();
                        FirstLegVega = data.DT.Rows[i][3].ToString();
                        SecondLegVega = data.DT.Rows[i][4].ToString();
                        ThridLegVega = data.DT.Rows[i][5].ToString();
                        fourthLegVega = data.DT.Rows[i][6].ToString();
                    }
                    if (tags[i] == "Rho")
                    {
                        bb.rhod = data.DT.Rows[i][2].ToString();
                        FirstLegRho = data.DT.Rows[i][3].ToString();
                        SecondLegRho = data.DT.Rows[i][4].ToString();
                        ThirdLegRho = data.DT.Rows[i][5].ToString();
                        FourthLegRho = data.DT.Rows[i][6].ToString();
                    }
                }
            }

            //NoLegs嵌套
            if (data.AssetType.Equals("Straddle") || data.AssetType.Equals("Risk Reversal") || data.AssetType.Equals("Call/Put Spread") || data.AssetType.Equals("Strangle"))
            {
                // After the loop the locals are built into two legs, first leg first, for the
                // two-leg structures.
                List<Legs> noLegs = new List<Legs>();
                Legs a = new Legs();
                Legs b = new Legs();
                // Straddle, Strangle and Call/Put Spread give both legs the order's direction.
                // Risk Reversal gives the second leg the opposite one, so Side 1 yields Buy then
                // Sell.
                if (data.AssetType.Equals("Straddle") || data.AssetType.Equals("Strangle") || data.AssetType.Equals("Call/Put Spread"))
                {
                    a.Direction = bb.Side == 1 ? "Buy" : "Sell";
                    b.Direction = bb.Side == 1 ? "Buy" : "Sell";
                }
                else if (data.AssetType.Equals("Risk Reversal"))
                {
                    a.Direction = bb.Side == 1 ? "Buy" : "Sell";
                    b.Direction = bb.Side == 2 ? "Buy" : "Sell";
                }
                // Straddle, Risk Reversal and Strangle pair opposite option types, with the first
                // leg taking the flag from the Call/Put row; a Call/Put Spread uses that type on
                // both legs. With no Call/Put row the flag stays empty and the first leg becomes a
                // Call.
                if (data.AssetType.Equals("Straddle") || data.AssetType.Equals("Risk Reversal") || data.AssetType.Equals("Strangle"))
                {
                    a.CallPut = (CallPutFirst == "P" ? "Put" : "Call");
                    b.CallPut = (CallPutFirst == "P" ? "Call" : "Put");
                }
                else if (data.AssetType.Equals("Call/Put Spread"))
                {
                    a.CallPut = (CallPutFirst == "P" ? "Put" : "Call");
                    b.CallPut = (CallPutFirst == "P" ? "Put" : "Call");
                }
                // Strikes are formatted with four decimals and the current culture's group
                // separators; for example, 1234.5 shows as "1,234.5000" under an English culture.
                a.Strike = FirstLegStrike.ToString("N4");
                b.Strike = SecondLegStrike.ToString("N4");
                // Each of the two legs carries the full order notional.
                a.Notionals = bb.OrderQty;
                b.Notionals = bb.OrderQty;
                //NoPremiums
                a.price = firstlegPrem;
                b.price = secondlegPrem;
                a.premium = toDouble(firstlegPremAmt, 2);
                b.premium = toDouble(secondlegPremAmt, 2);
                //Greeks
                a.delta = FirstLegDelta;
                // Greeks pass through as the strings read from the table, and a leg whose row
                // never appeared gets empty text.
                b.delta = SecondLegDelta;
                a.gamma = FirstLegGamma;
                b.gamma = secondlegGamma;
                a.vega = FirstLegVega;
                b.vega = SecondLegVega;
                a.theta = FirstLegTheta;
                b.theta = SecondLegTheta;
                a.rho = FirstLegRho;
                b.rho = SecondLegRho;
                // Leg volatility is stored as a double rounded to four decimals, so 0.105 stays
                // 0.105.
                a.Vol = toDouble(FirstLegVol, 4);
                b.Vol = toDouble(SecondLegVol, 4);

                noLegs.Add(a);
                noLegs.Add(b);
                // Plain Vanilla and unmatched labels skip this assembly entirely, so only the
                // multi-leg types set Legss.
                bb.Legss = noLegs;
            }
            else if (data.AssetType.Equals("Butterfly"))
            {
                // Butterfly builds four legs in the order of their table columns.
                List<Legs> noLegs = new List<Legs>();
                Legs a = new Legs(); Legs b = new Legs(); Legs c = new Legs(); Legs d = new Legs();

                // The outer legs follow the order's direction and the inner legs go against it:
                // Side 1 gives Buy, Sell, Sell, Buy, and any other Side gives Sell, Buy, Buy,
                // Sell.
                a.Direction = bb.Side == 1 ? "Buy" : "Sell";
                b.Direction = bb.Side == 1 ? "Sell" : "Buy";
                c.Direction = bb.Side == 1 ? "Sell" : "Buy";
                d.Direction = bb.Side == 1 ? "Buy" : "Sell";

                // The first two legs take the column-5 flag and the last two the column-9 flag.
                a.CallPut = (CallPutSecond == "P" ? "Put" : "Call");
                b.CallPut = (CallPutSecond == "P" ? "Put" : "Call");
                c.CallPut = (CallPutThird == "P" ? "Put" : "Call");
                d.CallPut = (CallPutThird == "P" ? "Put" : "Call");

                // Same four-decimal, culture-formatted strikes as the two-leg layout.
                a.Strike = FirstLegStrike.ToString("N4");
                b.Strike = SecondLegStrike.ToString("N4");
                c.Strike = ThirdLegStrike.ToString("N4");
                d.Strike = FourthLegStrike.ToString("N4");

                // Halving undoes the doubling on the Notional row, so each leg shows the notional
                // from the table.
                a.Notionals = bb.OrderQty / 2;
                b.Notionals = bb.OrderQty / 2;
                c.Notionals = bb.OrderQty / 2;
                d.Notionals = bb.OrderQty / 2;

                //NoPremiums
                a.price = firstlegPrem;
                // Prices are the per-unit strings computed with the doubled notional, and amounts
                // are rounded to 2 decimals below.
                b.price = secondlegPrem;
                c.price = thridlegPrem;
                d.price = fourthlegPrem;
                a.premium = toDouble(firstlegPremAmt, 2);
                b.premium = toDouble(secondlegPremAmt, 2);
                c.premium = toDouble(thridlegPremAmt, 2);
                d.premium = toDouble(fourthlegPremAmt, 2);
                //Greeks
                a.delta = FirstLegDelta;
                b.delta = SecondLegDelta;
                c.delta = ThirdLegDelta;
                d.delta = fourthlegDelta;
                a.gamma = FirstLegGamma;
                b.gamma = secondlegGamma;
                c.gamma = thirdlegGamma;
                d.gamma = fourthlegGamma;
                a.vega = FirstLegVega;
                b.vega = SecondLegVega;
                c.vega = ThridLegVega;
                d.vega = fourthLegVega;
                a.theta = FirstLegTheta;
                b.theta = SecondLegTheta;
                c.theta = ThirdLegTheta;
                d.theta = FourthLegTheta;
                a.rho = FirstLegRho;
                b.rho = SecondLegRho;
                c.rho = ThirdLegRho;
                d.rho = FourthLegRho;
                a.Vol = toDouble(FirstLegVol, 4);
                b.Vol = toDouble(SecondLegVol, 4);
                c.Vol = toDouble(ThirdLegVol, 4);
                d.Vol = toDouble(FourthLegVol, 4);

                // The list order matches the strike columns 4, 6, 8 and 10.
                noLegs.Add(a);
                noLegs.Add(b);
                noLegs.Add(c);
                noLegs.Add(d);
                bb.Legss = noLegs;
            }

            // The taker form is looked up by name from the Spring container and must be a
            // TakerForm; otherwise the "as" cast yields null and the next call throws. The order
            // is handed over only after every row and leg has been set.
            TakerForm takerForm = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
            takerForm.AddTakerPanel(aa);
        }

        /// <summary>
        /// Turns any value into a double through its string form and rounds it to len decimals,
        /// with halves going away from zero. Example: "1234.5678" with len 2 gives 1234.57, and 0.5
        /// with len 0 gives 1 rather than 0. Text that fails to parse leaves 0, and a parsed NaN
        /// also maps to 0. It is virtual, so a subclass can change how leg values are rounded.
        /// </summary>
        public virtual double toDouble(object o, int len)
        {
            double aa = 0;
            // The interpolation formats with the current culture and TryParse reads with it too,
            // so decimal values round-trip; null becomes an empty string, and parsing that fails
            // leaves aa at 0.
            double.TryParse($"{o}", out aa);
            // Math.Round alone would round halves to the nearest even digit; AwayFromZero makes
            // 2.5 round to 3.
            if (double.IsNaN(aa)) return 0; else return Math.Round(aa, len, MidpointRounding.AwayFromZero);
        }
    }
}
