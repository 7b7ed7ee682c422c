/*
 * Computes two-decimal forward points, bid then ask, for an FX forward. It asks the pricing
 * handler for a tenor's quote and interpolates between neighbouring tenors when the settlement
 * date is not a listed tenor or a quote lacks a side. SetFwdPoints and SetFwdPoints2 choose the
 * path: year tenors above three go to SetFwdPoint2, tenors missing from trmNmDic go to
 * SetFwdPoint, and listed tenors are priced directly. SetFwdPoint and SetFwdPoint2 fetch two
 * reference quotes and, when one is incomplete, call setNearPoints or setFarPoints, which recurse
 * to adjacent tenors and report the value date they settled on through a ref argument. All results
 * live in two instance lists that are cleared and refilled on each call, and the pricing handler
 * is looked up by name whenever IPrice is unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Ats.Model.Blender;
using Ats.Model.Pricing;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using System.Globalization;
namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model
{
    /// <summary>
    /// Holds the pricing handler and two reusable result lists, so overlapping calls on one
    /// instance would write into the same lists.
    /// </summary>
    class SetFwdPointUtils
    {
        /// <summary>
        /// Result of the public methods, returned as the field itself, so the next public call on
        /// this instance clears a list a caller still holds.
        /// </summary>
        private List<decimal> list = new List<decimal>();
        /// <summary>
        /// Result of setNearPoints and setFarPoints; each caller copies both elements into locals
        /// right away, before another helper call clears it.
        /// </summary>
        private List<decimal> list1 = new List<decimal>();
        /// <summary>
        /// Pricing service used for every quote; when null, each method resolves it from
        /// SpringHelper under the name PricingHandler before its first request.
        /// </summary>
        public IPrice IPrice { get; set; }
        /// <summary>
        /// Interpolates points for brokenDate, given as yyyyMMdd, between the tenor GetPreTenor
        /// returns for it and the one GetSufTenor returns. Day counts come from ValueDateDic, whose
        /// values are value dates written with slashes. Returns two zeros when there is no near
        /// tenor; otherwise bid and ask are rounded to two decimals away from zero.
        /// </summary>
        public List<decimal> SetFwdPoint(string brokenDate, string symbol,OfrGrpgTbl tbl,TenorUtil tenorUtil, Dictionary<string, string> ValueDateDic)
        {
            bool nearPointsFlag = false;
            bool farPointsFlag = false;
            list.Clear();
            // Stays 1 when either reference date cannot be found, which makes the far points count
            // in full.
            decimal dateScale = 1;
            decimal broBid = 0;
            decimal broAsk = 0;
            decimal nearBid = 0;
            decimal nearAsk = 0;
            decimal farBid = 0;
            decimal farAsk = 0;
            if (IPrice == null) IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");
            string preTenor = tenorUtil.GetPreTenor(brokenDate);
            // A near tenor with no trmNmDic entry is not priced and its points stay zero, so the
            // zero rules below fall back to the far side alone.
            if (preTenor != null && RatePanelStaticData.trmNmDic.ContainsKey(preTenor))
            {
                PriceParas para = new PriceParas
                {
                    Instrument = tbl.OfrGrpgId,
                    Symbol = symbol,
                    Type = "02",
                    Tenor = RatePanelStaticData.trmNmDic[preTenor].TrmCd,
                    IsCache = false
                };
                OfrRate preRate = IPrice.GetNewPrice(para);
                // The near side is flagged for fallback when the quote is null or empty, or when
                // any B or S entry lacks Ofr_Prc; entries with other BySlDrc_Cd values are
                // ignored.
                if (preRate != null && preRate.NOMDEntries != null && preRate.NOMDEntries.Count > 0)
                {

                    foreach (MDEntrie mde in preRate.NOMDEntries)
                    {
                        if ("B".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {
                                nearBid = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                nearPointsFlag = true;
                            }
                        }
                        if ("S".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {
                                nearAsk = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                nearPointsFlag = true;
                            }
                        }
                    }
                }
                else
                {
                    nearPointsFlag = true;
                }
            }
            else if (preTenor == null)
            {
                // No near tenor for the date, so the result is two zeros and no far quote is
                // fetched.
                list.Add(0M);
                list.Add(0M);
                return list;
            }
            if (nearPointsFlag)
            {
                // The fallback starts from the near tenor's own value date with the slashes
                // removed, so setNearPoints asks GetPreTenor about that date; bdate comes back as
                // the value date of the tenor it finally priced.
                string bdate = ValueDateDic[preTenor].Replace("/", "");
                var nearPoints= setNearPoints(ref bdate, symbol, tbl, tenorUtil, ValueDateDic);                        
                nearBid = nearPoints[0];
                nearAsk= nearPoints[1];
                // The returned yyyyMMdd date is rewritten in slash form and matched against the
                // dictionary values to recover its tenor key; if no value matches, FirstOrDefault
                // yields a null key, which later sets dateScale to 1.
                string key = DateTime.ParseExact(bdate, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
                preTenor = ValueDateDic.FirstOrDefault(q => q.Value == key).Key;
            }
            // The far tenor is found from the original broken date, not from whichever near tenor
            // the fallback moved to.
            string sufTenor = tenorUtil.GetSufTenor(brokenDate);
            if (sufTenor != null && RatePanelStaticData.trmNmDic.ContainsKey(sufTenor))
            {
                PriceParas para = new PriceParas
                {
                    Instrument = tbl.OfrGrpgId,
                    Symbol = symbol,
                    Type = "02",
                    Tenor = RatePanelStaticData.trmNmDic[sufTenor].TrmCd,
                    IsCache = false
                };
                OfrRate sufRate = IPrice.GetNewPrice(para);
                // Same completeness rule as the near side: a null or empty quote, or a B or S
                // entry without Ofr_Prc, sends the far side to the fallback.
                if (sufRate != null && sufRate.NOMDEntries != null && sufRate.NOMDEntries.Count > 0)
                {
                    foreach (MDEntrie mde in sufRate.NOMDEntries)
                    {
                        if ("B".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {
                                farBid = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                farPointsFlag = true;
                            }
                        }
                        if ("S".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {
                                farAsk = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                farPointsFlag = true;
                            }
                        }
                    }
                }
                else
                {
                    farPointsFlag = true;
                }
            }
            if (farPointsFlag)
            {
             
                // setFarPoints walks through GetSufTenor from the far tenor's value date until it
                // finds a complete quote or runs out of tenors, and returns the date it stopped at
                // through bdate.
                string bdate = ValueDateDic[sufTenor].Replace("/", "");
                var farPoints = setFarPoints(ref bdate, symbol, tbl, tenorUtil, ValueDateDic);
                farBid = farPoints[0];
                farAsk = farPoints[1];
                string key = DateTime.ParseExact(bdate, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
                sufTenor = ValueDateDic.FirstOrDefault(q => q.Value == key).Key;
            }
            // dateScale is the share of the near-to-far span already elapsed at the broken date; 0
            // gives the near points and 1 gives the far points.
            if (preTenor == null || sufTenor == null)
            {
                dateScale = 1;
            }
            else
            {
                string preDate = null;
                string sufDate = null;
                if (ValueDateDic.ContainsKey(preTenor))
                {
                    preDate = ValueDateDic[preTenor];
                }
                if (ValueDateDic.ContainsKey(sufTenor))
                {
                    sufDate = ValueDateDic[sufTenor];
                }
                if (preDate == null || sufDate == null)
                {
                    dateScale = 1;
                }
                else
                {
                    // d1 and d2 are tenor value dates with the slashes stripped; d3 is the broken
                    // date, which must already be yyyyMMdd.
                    DateTime d1 = DateTime.ParseExact(preDate.Replace("/", ""), "yyyyMMdd", CultureInfo.CurrentCulture);
                    DateTime d2 = DateTime.ParseExact(sufDate.Replace("/", ""), "yyyyMMdd", CultureInfo.CurrentCulture);
                    DateTime d3 = DateTime.ParseExact(brokenDate, "yyyyMMdd", CultureInfo.CurrentCulture);
                    TimeSpan ts1 = d3 - d1;
                    TimeSpan ts2 = d2 - d1;
                    // Example: a broken date 10 days after the near date and a far date 30 days
                    // after it give 10/30; with near bid 20 and far bid 50 the bid is 20 + 30 ×
                    // 0.333…, which rounds to 30.00.
                    dateScale = (decimal)ts1.Days * 1 / (decimal)ts2.Days;
                }
            }
            // A zero value counts as missing, so the other tenor's value is used alone; if both
            // are zero the side stays zero, and the straight line is used only when both are
            // non-zero.
            if (nearBid == decimal.Zero) broBid = farBid;
            if (farBid == decimal.Zero) broBid = nearBid;
            if (nearBid != decimal.Zero && farBid != decimal.Zero)
            {
                broBid = nearBid + (farBid - nearBid) * dateScale;
            }
            if (nearAsk == decimal.Zero) broAsk = farAsk;
            if (farAsk == decimal.Zero) broAsk = nearAsk;
            if (nearAsk != decimal.Zero && farAsk != decimal.Zero)
            {
                broAsk = nearAsk + (farAsk - nearAsk) * dateScale;
            }
            // TOD
            if (preTenor == "TOD")
            {
                // When the near tenor is TOD the straight-line formula applies even if one side is
                // zero, replacing the single-side choice made above.
                broBid = nearBid + (farBid - nearBid) * dateScale;
                broAsk = nearAsk + (farAsk - nearAsk) * dateScale;
            }
            // AwayFromZero rounding turns 12.345 into 12.35 and -12.345 into -12.35.
            list.Add(decimal.Round(broBid, 2, MidpointRounding.AwayFromZero));
            list.Add(decimal.Round(broAsk, 2, MidpointRounding.AwayFromZero));
            return list;
        }


        /// <summary>
        /// Returns the rounded bid and ask of the tenor GetPreTenor gives for brokenDate; if either
        /// side is missing it recurses from that tenor's value date, stopping at TOD, at a tenor
        /// with no trmNmDic entry, or when no tenor is returned. On return brokenDate holds the
        /// last found tenor's value date without slashes, or is unchanged if none was found.
        /// </summary>
        private List<decimal> setNearPoints(ref string brokenDate, string symbol, OfrGrpgTbl tbl, TenorUtil tenorUtil, Dictionary<string, string> ValueDateDic)
        {
            bool nearPointsFlag = false;
            list1.Clear();
            decimal nearBid = 0;
            decimal nearAsk = 0;
            if (IPrice == null) IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");
            string preTenor = tenorUtil.GetPreTenor(brokenDate);
            if (preTenor != null && RatePanelStaticData.trmNmDic.ContainsKey(preTenor))
            {
                PriceParas para = new PriceParas
                {
                    Instrument = tbl.OfrGrpgId,
                    Symbol = symbol,
                    Type = "02",
                    Tenor = RatePanelStaticData.trmNmDic[preTenor].TrmCd,
                    IsCache = false
                };
                OfrRate preRate = IPrice.GetNewPrice(para);
                if (preRate != null && preRate.NOMDEntries != null && preRate.NOMDEntries.Count > 0)
                {
                    foreach (MDEntrie mde in preRate.NOMDEntries)
                    {
                        if ("B".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {
                                nearBid = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                nearPointsFlag = true;
                            }
                        }
                        if ("S".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {
                                nearAsk = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                nearPointsFlag = true;
                            }
                        }
                    }
                }
                else
                {
                    nearPointsFlag = true;
                }
                // At TOD the walk stops and keeps whatever was quoted, with a missing side left at
                // zero.
                if (preTenor == "TOD") { }
                else
                {
                    if (nearPointsFlag)
                    {
                        // The date is written back before recursing, so if the next lookup finds
                        // nothing the caller still gets this tenor's date.
                        brokenDate = ValueDateDic[preTenor].Replace("/", "");
                        return setNearPoints(ref brokenDate, symbol, tbl, tenorUtil, ValueDateDic);
                    }
                }
            }
            // Reached with complete prices, at TOD, or for a tenor with no trmNmDic entry; the
            // caller maps this date back to a tenor key.
            if (preTenor != null)
            {
                brokenDate = ValueDateDic[preTenor].Replace("/", "");
            }
            list1.Add(decimal.Round(nearBid, 2, MidpointRounding.AwayFromZero));
            list1.Add(decimal.Round(nearAsk, 2, MidpointRounding.AwayFromZero));
            return list1;


        }

        /// <summary>
        /// Mirror of setNearPoints that moves through GetSufTenor and has no TOD stop. It recurses
        /// until a tenor has both sides priced, has no trmNmDic entry, or has no successor, and
        /// leaves that tenor's value date in brokenDate.
        /// </summary>
        private List<decimal> setFarPoints(ref string brokenDate, string symbol, OfrGrpgTbl tbl, TenorUtil tenorUtil, Dictionary<string, string> ValueDateDic)
        {
            bool farPointsFlag = false;
            list1.Clear();
            decimal farBid = 0;
            decimal farAsk = 0;
            if (IPrice == null) IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");
            string sufer = tenorUtil.GetSufTenor(brokenDate);
            if (sufer != null && RatePanelStaticData.trmNmDic.ContainsKey(sufer))
            {
                PriceParas para = new PriceParas
                {
                    Instrument = tbl.OfrGrpgId,
                    Symbol = symbol,
                    Type = "02",
                    Tenor = RatePanelStaticData.trmNmDic[sufer].TrmCd,
                    IsCache = false
                };
                OfrRate sufRate = IPrice.GetNewPrice(para);
                if (sufRate != null && sufRate.NOMDEntries != null && sufRate.NOMDEntries.Count > 0)
                {
                    foreach (MDEntrie mde in sufRate.NOMDEntries)
                    {
                        if ("B".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {
                                farBid = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                farPointsFlag = true;
                            }
                        }
                        if ("S".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc.HasValue) 
                            {
                                farAsk = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                farPointsFlag = true;
                            }
                        }
                    }
                }
                else
                {
                    farPointsFlag = true;
                }                      
                if (farPointsFlag)
                {
                    brokenDate =  ValueDateDic[sufer].Replace("/", "");
                    return setFarPoints(ref brokenDate, symbol, tbl, tenorUtil, ValueDateDic);
                }
            }
            if (sufer != null)
            {
                brokenDate = ValueDateDic[sufer].Replace("/", "");
            }
            list1.Add(decimal.Round(farBid, 2, MidpointRounding.AwayFromZero));
            list1.Add(decimal.Round(farAsk, 2, MidpointRounding.AwayFromZero));
            return list1;


        }


        /// <summary>
        /// Long-tenor variant. It takes the tenor GetPreTenor gives for brokenDate, then the tenor
        /// GetPreTenor gives for that tenor's value date, and projects the broken-date points along
        /// the line through both quotes.
        /// </summary>
        public List<decimal> SetFwdPoint2(string brokenDate, string symbol, OfrGrpgTbl tbl, TenorUtil tenorUtil, Dictionary<string, string> ValueDateDic)
        {
            bool nearPointsFlag = false;
            bool farPointsFlag = false;
            list.Clear();
            decimal dateScale = 1;
            decimal broBid = 0;
            decimal broAsk = 0;
            decimal nearBid = 0;
            decimal nearAsk = 0;
            decimal farBid = 0;
            decimal farAsk = 0;
            if (IPrice == null) IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");
            string preTenor = tenorUtil.GetPreTenor(brokenDate);
            if (preTenor!= null && RatePanelStaticData.trmNmDic.ContainsKey(preTenor))
            {
                PriceParas para = new PriceParas
                {
                    Instrument = tbl.OfrGrpgId,
                    Symbol = symbol,
                    Type = "02",                   
                    Tenor = RatePanelStaticData.trmNmDic[preTenor].TrmCd,
                    IsCache = false
                };
                OfrRate preRate = IPrice.GetNewPrice(para);
                if (preRate != null && preRate.NOMDEntries != null && preRate.NOMDEntries.Count>0)
                {
                    foreach ( MDEntrie mde in preRate.NOMDEntries)
                    {
                        if ("B".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {
                                nearBid = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                nearPointsFlag = true;
                            }
                        }
                        if ("S".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {                            
                                nearAsk = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                nearPointsFlag = true;
                            }
                        }
                    }                  
                }
                else
                {
                    nearPointsFlag = true;
                }                
               
            }
            if (nearPointsFlag)
            {
                // Near fallback works exactly as in SetFwdPoint and may replace preTenor with the
                // tenor actually priced.
                string bdate = ValueDateDic[preTenor].Replace("/", "");
                var nearPoints = setNearPoints(ref bdate, symbol, tbl, tenorUtil, ValueDateDic);
                nearBid = nearPoints[0];
                nearAsk = nearPoints[1];
                string key = DateTime.ParseExact(bdate, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
                preTenor = ValueDateDic.FirstOrDefault(q => q.Value == key).Key;
            }
            // The second reference tenor is taken from the near tenor's value date after any
            // fallback, not from the broken date.
            string sufTenor = tenorUtil.GetPreTenor(ValueDateDic[preTenor].Replace("/",""));
            if (sufTenor != null && RatePanelStaticData.trmNmDic.ContainsKey(sufTenor))
            {
                PriceParas para = new PriceParas
                {
                    Instrument = tbl.OfrGrpgId,
                    Symbol = symbol,
                    Type = "02",
                    Tenor = RatePanelStaticData.trmNmDic[sufTenor].TrmCd,
                    IsCache = false
                };
                OfrRate sufRate = IPrice.GetNewPrice(para);
                if (sufRate != null && sufRate.NOMDEntries != null && sufRate.NOMDEntries.Count > 0)
                {
                    foreach (MDEntrie mde in sufRate.NOMDEntries)
                    {
                        if ("B".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {
                                farBid = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                farPointsFlag = true;
                            }
                        }
                        if ("S".Equals(mde.BySlDrc_Cd))
                        {
                            if (mde.Ofr_Prc != null)
                            {                            
                                farAsk = mde.Ofr_Prc.Value;
                            }
                            else
                            {
                                farPointsFlag = true;
                            }
                        }
                    }                   
                }
                else
                {
                    farPointsFlag = true;
                }
            }           
            if (farPointsFlag)
            {
                
                    string bdate = ValueDateDic[sufTenor].Replace("/", "");
                    // This fallback also walks with setNearPoints, so the replacement second tenor
                    // is found through GetPreTenor as well.
                    var farPoints = setNearPoints(ref bdate, symbol, tbl, tenorUtil, ValueDateDic);
                    farBid = farPoints[0];
                    farAsk = farPoints[1];
                    string key = DateTime.ParseExact(bdate, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
                    sufTenor = ValueDateDic.FirstOrDefault(q => q.Value == key).Key;                
            }
            if (preTenor == null || sufTenor == null)
            {
                dateScale = 1;
            }
            else
            {
                string preDate = null;
                string sufDate = null;
                if (ValueDateDic.ContainsKey(preTenor))
                {
                    preDate = ValueDateDic[preTenor];
                }
                if (ValueDateDic.ContainsKey(sufTenor))
                {
                    sufDate = ValueDateDic[sufTenor];
                }
                if (preDate == null || sufDate == null)
                {
                    dateScale = 1;
                }
                else
                {
                    DateTime d1 = DateTime.ParseExact(preDate.Replace("/", ""), "yyyyMMdd", CultureInfo.CurrentCulture);
                    DateTime d2 = DateTime.ParseExact(sufDate.Replace("/", ""), "yyyyMMdd", CultureInfo.CurrentCulture);
                    DateTime d3 = DateTime.ParseExact(brokenDate, "yyyyMMdd", CultureInfo.CurrentCulture);
                    // The scale is measured from the second tenor's date: (d2 − d3) / (d2 − d1).
                    // Example: d2 at day 0, d1 at day 100 and the broken date at day 150 give −150
                    // / −100 = 1.5; with second-tenor bid 40 and near bid 60 the bid is 40 + 20 ×
                    // 1.5 = 70.
                    TimeSpan ts1 = d2 - d3;
                    TimeSpan ts2 = d2 - d1;
                    dateScale = (decimal)ts1.Days * 1 / (decimal)ts2.Days;
                }
            }
            // Unlike SetFwdPoint, a side is computed only when both quotes are non-zero; otherwise
            // it stays zero, with no single-side fallback.
            if (nearBid != decimal.Zero && farBid != decimal.Zero)
            {
                broBid = farBid + (nearBid - farBid) * dateScale;
            }
            if (nearAsk != decimal.Zero && farAsk != decimal.Zero)
            {
                broAsk = farAsk + (nearAsk - farAsk) * dateScale;
            }
            list.Add(decimal.Round(broBid, 2, MidpointRounding.AwayFromZero));
            list.Add(decimal.Round(broAsk, 2, MidpointRounding.AwayFromZero));
            return list;
        }

        /// <summary>
        /// Prices an order from its first side's MaturityMonthYear and SettlDate. Year tenors above
        /// three go to SetFwdPoint2, tenors with no trmNmDic entry go to SetFwdPoint, and listed
        /// tenors are quoted directly. A missing, empty or one-sided quote also falls back to
        /// SetFwdPoint.
        /// </summary>
        public List<decimal> SetFwdPoints(FXFwdOrder order,OfrGrpgTbl tbl,TenorUtil tenorUtil, Dictionary<string, string> ValueDateDic)
        {
            list.Clear();
            if (IPrice == null) IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");
            string broken = order.NoSides[0].MaturityMonthYear;
            // For a tenor containing Y, the rest must parse as a decimal: 5Y gives 5 and takes the
            // long-tenor path, while 3Y gives 3 and does not.
            if (broken.Contains("Y")&& decimal.Parse(broken.Replace("Y",""))> 3)
            {
                string s = order.NoSides[0].SettlDate;
                return this.SetFwdPoint2(s, order.Symbol, tbl, tenorUtil, ValueDateDic);
            }
            else if (!RatePanelStaticData.trmNmDic.ContainsKey(broken))          
            {
                string s = order.NoSides[0].SettlDate;              
                return SetFwdPoint(s, order.Symbol,tbl,tenorUtil, ValueDateDic);
            }
           
            // Listed tenor: the order's own tenor is requested directly, with no interpolation.
            PriceParas para = new PriceParas
            {
                Instrument = tbl.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "02",
                Tenor = RatePanelStaticData.trmNmDic[broken].TrmCd,
                IsCache = false
            };           
            OfrRate rate = IPrice.GetNewPrice(para);
            if (rate != null && rate.NOMDEntries != null && rate.NOMDEntries.Count > 0)
            {
                decimal? bid = null;
                decimal? ask = null;
                // Each side is rounded as it is read, and a later entry with the same direction
                // code overwrites an earlier one.
                foreach (MDEntrie mde in rate.NOMDEntries)
                {
                    if ("B".Equals(mde.BySlDrc_Cd))
                    {
                        // Both sides must carry a price; otherwise the settlement date is
                        // interpolated instead. The list always holds bid then ask.
                        if (mde.Ofr_Prc.HasValue) bid = decimal.Round(mde.Ofr_Prc.Value, 2, MidpointRounding.AwayFromZero);
                    }
                    if ("S".Equals(mde.BySlDrc_Cd))
                    {
                        if (mde.Ofr_Prc.HasValue) ask = decimal.Round(mde.Ofr_Prc.Value, 2, MidpointRounding.AwayFromZero);
                    }
                }
                if (!bid.HasValue || !ask.HasValue)
                {
                    return SetFwdPoint(order.NoSides[0].SettlDate, order.Symbol, tbl, tenorUtil, ValueDateDic);
                }
                list.Add(bid.Value);
                list.Add(ask.Value);
            }
            else
            {
                string s = order.NoSides[0].SettlDate;
                return SetFwdPoint(s, order.Symbol, tbl,tenorUtil, ValueDateDic); 
            }
            return list;
        }

        /// <summary>
        /// Same routing as SetFwdPoints, but the caller supplies the tenor and the yyyyMMdd broken
        /// date instead of the order's first side; only order.Symbol is read from the order.
        /// </summary>
        public List<decimal> SetFwdPoints2(FXFwdOrder order, OfrGrpgTbl tbl, TenorUtil tenorUtil, Dictionary<string, string> ValueDateDic, string tenor,string brokenDate)
        {
            list.Clear();
            if (IPrice == null) IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");

            if (tenor.Contains("Y") && decimal.Parse(tenor.Replace("Y", "")) > 3)
            {
               
                return this.SetFwdPoint2(brokenDate, order.Symbol, tbl, tenorUtil, ValueDateDic);
            }
            else if (!RatePanelStaticData.trmNmDic.ContainsKey(tenor))
            {
                
                return SetFwdPoint(brokenDate, order.Symbol, tbl, tenorUtil, ValueDateDic);
            }

            PriceParas para = new PriceParas
            {
                Instrument = tbl.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "02",
                Tenor = RatePanelStaticData.trmNmDic[tenor].TrmCd,
                IsCache = false
            };
            OfrRate rate = IPrice.GetNewPrice(para);
            if (rate != null && rate.NOMDEntries != null && rate.NOMDEntries.Count > 0)
            {
                decimal? bid = null;
                decimal? ask = null;
                foreach (MDEntrie mde in rate.NOMDEntries)
                {
                    if ("B".Equals(mde.BySlDrc_Cd))
                    {
                        // As in SetFwdPoints, both sides must carry a price or the broken date is
                        // interpolated instead.
                        if (mde.Ofr_Prc.HasValue) bid = decimal.Round(mde.Ofr_Prc.Value, 2, MidpointRounding.AwayFromZero);
                    }
                    if ("S".Equals(mde.BySlDrc_Cd))
                    {
                        if (mde.Ofr_Prc.HasValue) ask = decimal.Round(mde.Ofr_Prc.Value, 2, MidpointRounding.AwayFromZero);
                    }
                }
                if (!bid.HasValue || !ask.HasValue)
                {
                    return SetFwdPoint(brokenDate, order.Symbol, tbl, tenorUtil, ValueDateDic);
                }
                list.Add(bid.Value);
                list.Add(ask.Value);
            }
            else
            {
               
                return SetFwdPoint(brokenDate, order.Symbol, tbl, tenorUtil, ValueDateDic);
            }
            return list;
        }
    }
}
