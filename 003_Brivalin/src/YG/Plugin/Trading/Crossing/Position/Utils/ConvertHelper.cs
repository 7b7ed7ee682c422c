/*
 * Turns FX deal records into profit-and-loss figures and per-leg position rows, and builds lookup
 * keys from price parameters. computeDetailPL and computeDetailPL2 write PL onto the deal in
 * place. dealToSum creates one or two YgSum rows per deal and relies on updateSumVal to fill each
 * row's two signed currency amounts. The deal's Currency is compared with the first three letters
 * of Symbol to choose which quantity field to use, and SideType "A" or "B" fixes the sign. No
 * method catches exceptions, so a symbol shorter than three characters or an unparsable swap date
 * propagates to the caller.
 */
using Brivalin.Common.Price;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Model;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Brivalin.YG.Plugin.Trading.Crossing.Position.Utils
{
    public class ConvertHelper
    {
        /// <summary>
        /// The key joins Symbol, Type, Instrument and Tenor with hyphens; two parameter sets
        /// collide only if all four render as the same text.
        /// </summary>
        public static string setKeyByPriceParas(PriceParas pp)
        {
            return string.Format("{0}-{1}-{2}-{3}", pp.Symbol, pp.Type, pp.Instrument, pp.Tenor);
        }
        /// <summary>
        /// Same shape as setKeyByPriceParas but with Date in place of Tenor, so keys from the two
        /// methods never line up for the same instrument unless Date and Tenor print alike.
        /// </summary>
        public static string setKeyByParasForFwd(PriceParas pp)
        {
            return string.Format("{0}-{1}-{2}-{3}", pp.Symbol, pp.Type, pp.Instrument, pp.Date);
        }
        /// <summary>
        /// PL = quantity × (deal price − market price) / Quotation. For example, quantity
        /// 1,000,000, LastPx 7.1050, MarketPrice 7.1000 and Quotation 10000 give 1,000,000 × 0.0050
        /// / 10000 = 0.5. Quotation must not be zero, because decimal division by zero throws
        /// DivideByZeroException. A null deal is ignored.
        /// </summary>
        public static void computeDetailPL(DalreTorFXDeal deal, int Quotation)
        {
            if (deal == null)
                return;
            decimal localMarketPx = 0m;
            decimal localLastPx = 0m;
            decimal MarketPriceFar = 0m;
            if (deal.SecurityType == "FXSWAP")
            {
                // All three prices must parse from their ToString text; if any fails, PL keeps
                // whatever value it already had.
                if (decimal.TryParse(deal.MarketPrice.ToString(), out localMarketPx) && decimal.TryParse(deal.LastPx.ToString(), out localLastPx) && decimal.TryParse(deal.MarketPriceFar.ToString(), out MarketPriceFar))
                {
                    // When the pair's first three letters equal Currency, the near leg uses
                    // LastQty, otherwise CalculatedCcyLastQty; side A keeps the sign and any other
                    // side negates it.
                    if (deal.Symbol.Substring(0, 3) == deal.Currency)
                    {
                        if (deal.SideType == "A")
                            deal.PL = deal.LastQty * (localLastPx - localMarketPx) / Quotation;
                        else
                            deal.PL = deal.LastQty * -1 * (localLastPx - localMarketPx) / Quotation;
                    }
                    else
                    {
                        if (deal.SideType == "A")
                            deal.PL = deal.CalculatedCcyLastQty * (localLastPx - localMarketPx) / Quotation;
                        else
                            deal.PL = deal.CalculatedCcyLastQty * -1 * (localLastPx - localMarketPx) / Quotation;
                    }

                    // The far leg is added on top of the near-leg PL with the sign rule reversed:
                    // side B keeps the sign and any other side negates it. The far quantity
                    // fields, FarLastPx and MarketPriceFar replace their near counterparts.
                    if (deal.Symbol.Substring(0, 3) == deal.Currency)
                    {
                        if (deal.SideType == "B")
                            deal.PL += deal.FarLastQty * (deal.FarLastPx - MarketPriceFar) / Quotation;
                        else
                            deal.PL += deal.FarLastQty * -1 * (deal.FarLastPx - MarketPriceFar) / Quotation;
                    }
                    else
                    {
                        if (deal.SideType == "B")
                            deal.PL += deal.FarCalculatedCcyLastQty * (deal.FarLastPx - MarketPriceFar) / Quotation;
                        else
                            deal.PL += deal.FarCalculatedCcyLastQty * -1 * (deal.FarLastPx - MarketPriceFar) / Quotation;
                    }
                }
            }
            else
            {
                // Non-swap deals get only the near-leg formula.
                if (decimal.TryParse(deal.MarketPrice.ToString(), out localMarketPx) && decimal.TryParse(deal.LastPx.ToString(), out localLastPx))
                {
                    if (deal.Symbol.Substring(0, 3) == deal.Currency)
                    {
                        if (deal.SideType == "A")
                            deal.PL = deal.LastQty * (localLastPx - localMarketPx) / Quotation;
                        else
                            deal.PL = deal.LastQty * -1 * (localLastPx - localMarketPx) / Quotation;
                    }
                    else
                    {
                        if (deal.SideType == "A")
                            deal.PL = deal.CalculatedCcyLastQty * (localLastPx - localMarketPx) / Quotation;
                        else
                            deal.PL = deal.CalculatedCcyLastQty * -1 * (localLastPx - localMarketPx) / Quotation;
                    }
                }
            }
        }
        /// <summary>
        /// Applies the single-leg formula to every deal whatever its SecurityType, so for an FXSWAP
        /// it yields only the near-leg PL and ignores the far leg.
        /// </summary>
        public static void computeDetailPL2(DalreTorFXDeal deal, int Quotation)
        {
            if (deal == null)
                return;
            decimal localMarketPx = 0m;
            decimal localLastPx = 0m;
            if (decimal.TryParse(deal.MarketPrice.ToString(), out localMarketPx) && decimal.TryParse(deal.LastPx.ToString(), out localLastPx))
            {
                if (deal.Symbol.Substring(0, 3) == deal.Currency)
                {
                    if (deal.SideType == "A")
                        deal.PL = deal.LastQty * (localLastPx - localMarketPx) / Quotation;
                    else
                        deal.PL = deal.LastQty * -1 * (localLastPx - localMarketPx) / Quotation;
                }
                else
                {
                    if (deal.SideType == "A")
                        deal.PL = deal.CalculatedCcyLastQty * (localLastPx - localMarketPx) / Quotation;
                    else
                        deal.PL = deal.CalculatedCcyLastQty * -1 * (localLastPx - localMarketPx) / Quotation;
                }
            }
        }
        /// <summary>
        /// Assigns, rather than adds to, result.Currency1 and Currency2. For a swap the side is
        /// flipped and the Far quantities are read, so the far leg is booked in the opposite
        /// direction to the near leg.
        /// </summary>
        public static void updateSumVal(YgSum result, DalreTorFXDeal deal, bool isSwap)
        {
            string locSymbol = deal.Currency; //打额货币, swap远端同样
            string sideType = string.Empty;
            if (isSwap)
                sideType = deal.SideType == "A" ? "B" : "A"; //如果是Swap中为A的话，交易类型对应FAR端的交易类型为B
            else
                sideType = deal.SideType;// 方向

            // Example: Symbol "USDCNY", Currency "USD", side A, LastQty 1,000,000 and
            // CalculatedCcyLastQty 7,100,000 give Currency1 = −1,000,000 and Currency2 =
            // 7,100,000. With Currency "CNY" the sources swap, so Currency1 comes from
            // CalculatedCcyLastQty and Currency2 from LastQty, with the same sign pattern.
            if (deal.Symbol.Substring(0, 3) == locSymbol)//判断交易的货币对是否和UI要查的货币对一致，一致说明，交易方向是B方向
            {
                //货币对和打额货币一致
                if (sideType == "A")
                {
                    if (isSwap)
                    {
                        result.Currency1 = deal.FarLastQty * -1;
                        result.Currency2 = deal.FarCalculatedCcyLastQty;
                    }
                    else
                    {
                        result.Currency1 = deal.LastQty * -1;
                        result.Currency2 = deal.CalculatedCcyLastQty;
                    }
                }
                else
                {
                    if (isSwap)
                    {
                        result.Currency1 = deal.FarLastQty;
                        result.Currency2 = deal.FarCalculatedCcyLastQty * -1;
                    }
                    else
                    {
                        result.Currency1 = deal.LastQty;
                        result.Currency2 = deal.CalculatedCcyLastQty * -1;
                    }
                }
            }
            else
            {
                //货币对和打额货币不一致
                if (sideType == "A")
                {
                    if (isSwap)
                    {
                        result.Currency1 = deal.FarCalculatedCcyLastQty * -1;
                        result.Currency2 = deal.FarLastQty;
                    }
                    else
                    {
                        result.Currency1 = deal.CalculatedCcyLastQty * -1;
                        result.Currency2 = deal.LastQty;
                    }
                }
                else
                {
                    if (isSwap)
                    {
                        result.Currency1 = deal.FarCalculatedCcyLastQty;
                        result.Currency2 = deal.FarLastQty * -1;
                    }
                    else
                    {
                        result.Currency1 = deal.CalculatedCcyLastQty;
                        result.Currency2 = deal.LastQty * -1;
                    }

                }
            }
        }
        /// <summary>
        /// Returns an empty list for any SecurityType other than FXSPOT, FXFWD, NDF or FXSWAP.
        /// </summary>
        public static List<YgSum> dealToSum(DalreTorFXDeal deal)
        {
            List<YgSum> results = new List<YgSum>();
            decimal dealPrice = 0m;
            // Single-leg deals yield one row. Spot rows take SpotDate and code "01"; forward and
            // NDF rows take SettlDate and code "02".
            if (deal.SecurityType == "FXSPOT" || deal.SecurityType == "FXFWD" || deal.SecurityType == "NDF")
            {
                YgSum result = new YgSum();
                result.Gid = deal.Gid;
                result.Symbol = deal.Symbol;
                result.SideType = deal.SideType;
                // DealPrice is set only when LastPx's text parses; otherwise it keeps YgSum's
                // default.
                if (decimal.TryParse(deal.LastPx.ToString(), out dealPrice))
                    result.DealPrice = dealPrice;
                result.Tern = deal.MaturityMonthYear;
                updateSumVal(result, deal, false);

                if (deal.SecurityType == "FXSPOT")
                {
                    // Only slashes are stripped from dates stored in MaturityDate; hyphens stay.
                    result.MaturityDate = deal.SpotDate.Replace("/", "");
                    result.SecurityType = "01";
                }
                else
                {
                    result.MaturityDate = deal.SettlDate.Replace("/", "");
                    result.SecurityType = "02";
                }
                results.Add(result);
            }
            else if (deal.SecurityType == "FXSWAP")
            {
                // Slashes and hyphens are both removed before parsing, so yyyy/MM/dd and
                // yyyy-MM-dd both reach the yyyyMMdd pattern; any other shape throws
                // FormatException out of this method.
                DateTime firstDate = DateTime.ParseExact(deal.SettlDate.Replace("/", "").Replace("-", ""), "yyyyMMdd", CultureInfo.InvariantCulture);
                // A near date on or before today's local date produces no near row, so such a swap
                // contributes only its far row.
                if (firstDate > DateTime.Today)// 近端日期大于交易日，说明近端不等于spot
                {
                    YgSum result = new YgSum();
                    result.Gid = deal.Gid;
                    result.Symbol = deal.Symbol;
                    result.SideType = deal.SideType;
                    if (decimal.TryParse(deal.LastPx.ToString(), out dealPrice))
                        result.DealPrice = dealPrice;
                    result.MaturityDate = deal.SettlDate.Replace("/", "");
                    updateSumVal(result, deal, false);

                    result.SecurityType = "03";
                    result.Tern = deal.MaturityMonthYear;
                    results.Add(result);
                }

                // The far row is always added. Its side is the opposite of the deal's, and
                // updateSumVal with isSwap true applies the same flip when choosing signs.
                YgSum resultFar = new YgSum();
                resultFar.Gid = deal.Gid;
                resultFar.Symbol = deal.Symbol;
                if (deal.SideType == "A")
                    resultFar.SideType = "B";
                else
                    resultFar.SideType = "A";
                // The far price is copied directly, without the parse step used for LastPx.
                resultFar.DealPrice = deal.FarLastPx;
                resultFar.MaturityDate = deal.FarSettlDate.Replace("/", "");
                updateSumVal(resultFar, deal, true);

                resultFar.SecurityType = "03";
                resultFar.Tern = deal.FarMaturityMonthYear;
                results.Add(resultFar);
            }
            return results;
        }
        public static YgDealEx dealToEx(YgDeal deal)
        {
            YgDealEx result = new YgDealEx();
            return result;
        }
    }

}
