/*
 * Converts FX trades between three shapes: spot/forward, swap and NDF order objects that keep
 * their leg data in a NoSides list; the flat DalreTorFXDeal record; and the YgPositiondetailView
 * and YgLimitorderView rows read from the server. Each order-to-deal overload copies the shared
 * BaseInquiryOrder fields with BaseConvert and then reads only the first NoSides entry. Each
 * reverse method builds a one-entry NoSides list and fills it back. Orders store amounts by leg
 * ("1" is the first currency of the Symbol pair, "2" the second), deals store them by dealt versus
 * calculated currency, and the converters swap them whenever DealCCY is "2". LoadSetQuotation
 * multiplies the price fields of a view row by an integer factor.
 */
using System;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Ats.Model.YG;

namespace Brivalin.YG.Plugin.Trading.Utils
{
    /// <summary>
    /// All members are static and the class has no fields, so its methods carry no state from one
    /// call to the next and can be called in any order.
    /// </summary>
    public class DealConvertUtil
    {
        //交易对象之间共有属性的转换
        private static void BaseConvert<T>(BaseInquiryOrder source, T target) where T : BaseInquiryOrder
        {
            // Copies the fields every BaseInquiryOrder subtype shares from one such object onto
            // another. The converters call it first, so their type-specific assignments afterwards
            // win over the copied values. NoSides and the deal-only fields are not touched here,
            // so each caller sets them itself.
            target.Gid = source.Gid;
            target.MDGroup = source.MDGroup;
            target.SecurityType = source.SecurityType;
            target.Action = source.Action;
            target.SubmitId = source.SubmitId;
            target.ExecInst = source.ExecInst;
            target.TakerAccount = source.TakerAccount;
            target.TakerID = source.TakerID;
            target.TakerGroup = source.TakerGroup;
            target.Symbol = source.Symbol;
            target.QuoteID = source.QuoteID;
            target.Code = source.Code;
            target.TimeOut = source.TimeOut;
            target.MakerAccount = source.MakerAccount;
            target.OrdType = source.OrdType;
            target.TradeDate = source.TradeDate;
            target.TransactTime = source.TransactTime;
            target.ExecRefID = source.ExecRefID;
            target.MakerID = source.MakerID;
            target.MakerGroup = source.MakerGroup;
            target.ProxyID = source.ProxyID;
            target.Location = source.Location;
            target.Reason = source.Reason;
            target.Price = source.Price;
            target.Side = source.Side;
            target.Dps = source.Dps;
            target.AmountDps = source.AmountDps;
            target.FatherExecId = source.FatherExecId;
            target.TypeOfEvent = source.TypeOfEvent;
            target.LastModifyDate = source.LastModifyDate;
            target.Comments = source.Comments;
            target.ExecType = source.ExecType;
            target.IsFromDealLog = source.IsFromDealLog;
            target.TradeTime = source.TradeTime;
            target.UpdateTime = source.UpdateTime;
        }

        /// <summary>
        /// 将成交单转换为交易历史
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static DalreTorFXDeal ConvertToFxDeal(FXCSpotOrder order)
        {
            // Builds the deal record from a spot or forward order: shared fields first, then the
            // first leg. ExecID repeats Gid. With a null or empty NoSides list, only the shared
            // fields and ExecID are set and every other field keeps the new deal's defaults.
            DalreTorFXDeal deal = new DalreTorFXDeal();
            // BaseConvert runs before the leg is read, so the SecurityType and Side it copies are
            // overwritten below whenever a leg exists.
            BaseConvert(order, deal);
            deal.ExecID = order.Gid;
            if (order.NoSides != null && order.NoSides.Count > 0)
            {
                // Only the first leg is read; any further entries in NoSides are ignored.
                NoSideSpot no = order.NoSides[0];
                // Only these two order types are reclassified; any other SecurityType keeps the
                // value BaseConvert copied. Example: tenor "SPOT" with no TypeOfEvent gives
                // "FXSPOT"; tenor "SPOT" with a TypeOfEvent set, or any other tenor, gives
                // "FXFWD".
                if (order.SecurityType == "FXSPOT/FXFWD" || order.SecurityType == "FXCFwd")
                {
                    if (no.ValueDateTenor == "SPOT" && string.IsNullOrEmpty(order.TypeOfEvent))
                        deal.SecurityType = "FXSPOT";
                    else
                        deal.SecurityType = "FXFWD";
                }
                //标的货币
                deal.Currency = no.DealCCY;
                // Currency first holds the raw leg code. When Symbol is present it is replaced by
                // a currency name below. When Symbol is null or empty it stays "1" or "2", and
                // Currency2, the amounts and the remaining quantities are left unset.
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    // Both branches read re[1], so Symbol must be two currencies joined by '/'; a
                    // Symbol without '/' makes re[1] throw IndexOutOfRangeException.
                    string[] re = order.Symbol.Split('/');
                    // DealCCY "2" means the dealt currency is the second of the pair, so currency
                    // names, amounts and remaining quantities are mirrored. Example with Symbol
                    // "USD/CNY" and DealCCY "2": Currency "CNY", Currency2 "USD", Isbaseccy "N",
                    // LastQty = Amount2, CalculatedCcyLastQty = Amount1, and the two remaining
                    // quantities are exchanged the same way.
                    if ("2".Equals(no.DealCCY))
                    {
                        deal.Currency = re[1];
                        deal.Currency2 = re[0];
                        deal.Isbaseccy = "N";
                        deal.CalculatedCcyLastQty = no.Amount1;
                        deal.LastQty = no.Amount2;
                        deal.REMAININGLASTQTY = no.RemainCalLastQty;
                        deal.REMAININGCALLASTQTY = no.RemainLastQty;
                    }
                    else
                    {
                        // Any DealCCY other than "2", null included, is treated as the first
                        // currency: leg amounts map straight across and Isbaseccy is "Y".
                        deal.Currency = re[0];
                        deal.Currency2 = re[1];
                        deal.Isbaseccy = "Y";
                        deal.LastQty = no.Amount1;
                        deal.CalculatedCcyLastQty = no.Amount2;
                        deal.REMAININGLASTQTY = no.RemainLastQty;
                        deal.REMAININGCALLASTQTY = no.RemainCalLastQty;
                    }
                }
                // A non-empty Price must parse as a decimal under the current culture, or
                // decimal.Parse throws FormatException. A null or empty Price leaves LastPx null,
                // which ConvertToFXCSpotOrder turns back into an empty Price string.
                if (!string.IsNullOrEmpty(order.Price))
                    deal.LastPx = decimal.Parse(order.Price);
                else
                    deal.LastPx = null;
                // The leg tenor feeds both StartTener and MaturityMonthYear; ConvertToFXCSpotOrder
                // reads it back only from MaturityMonthYear.
                deal.SpotDate = no.SpotDate;
                deal.StartTener = no.ValueDateTenor;
                deal.SettlDate = no.ValueDate;
                deal.MaturityMonthYear = no.ValueDateTenor; //start leg tenor
                deal.Side = no.Side;
                // Side 1 becomes "B" and every other value "A". The reverse converters map "B" to
                // 1 and anything else to 2, so side 2 survives a round trip but any other value
                // comes back as 2.
                deal.SideType = no.Side == 1 ? "B" : "A";
                // A missing spot rate is stored as 0, so on the deal an absent rate and a zero
                // rate look the same.
                deal.LastSpotRate = no.spotRate ?? 0;
                deal.Tif = no.TIF;
                decimal d;
                // OrderPrice is text on the leg. When it does not parse, Orderprice keeps the new
                // deal's default instead of the conversion failing.
                if (decimal.TryParse(no.OrderPrice, out d))
                {
                    deal.Orderprice = d;
                }
                // The client quotes, forward points, margins and spreads are copied unchanged,
                // followed by the MK-prefixed set. None of them is defaulted here, so missing
                // values pass through as they are.
                deal.BidPrice = no.BidPrice;
                deal.AskPrice = no.AskPrice;
                deal.BidSpot = no.BidSpot;
                deal.AskSpot = no.AskSpot;
                deal.BidForwardPoint = no.BidForwardPoint;
                deal.AskForwardPoint = no.AskForwardPoint;
                deal.BidVolumeMargin = no.BidVolumeMargin;
                deal.AskVolumeMargin = no.AskVolumeMargin;
                deal.BidFwdSpread = no.BidFwdSpread;
                deal.AskFwdSpread = no.AskFwdSpread;

                deal.MKAskSpot = no.MKAskSpot;
                deal.MKBidSpot = no.MKBidSpot;
                deal.MKBidVolumeMargin = no.MKBidVolumeMargin;
                deal.MKAskVolumeMargin = no.MKAskVolumeMargin;
                deal.MKBidForwardPoint = no.MKBidForwardPoint;
                deal.MKAskForwardPoint = no.MKAskForwardPoint;
                deal.MKAskFwdSpread = no.MKAskFwdSpread;
                deal.MKBidFwdSpread = no.MKBidFwdSpread;
                // The SecurityType tested here is the deal's value after the reclassification
                // above, so an order reclassified as "FXSPOT" never gets LastForwardPoint.
                // Otherwise LastForwardPoint is set only when the leg has an ask forward point,
                // taking fwdPoint, or 0 when fwdPoint is missing.
                if (no.AskForwardPoint.HasValue && deal.SecurityType != "FXSPOT")
                    deal.LastForwardPoint = no.fwdPoint ?? 0;
                // For OrdType "L" the order price replaces the leg's spot rate and the Price text
                // that BaseConvert copied. Such a deal therefore carries the order price in both
                // fields.
                if (deal.OrdType == "L")
                {
                    deal.LastSpotRate = deal.Orderprice;
                    deal.Price = deal.Orderprice + "";
                }

            }
            return deal;
        }

        /// <summary>
        /// 将成交单转换为交易历史
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static DalreTorFXDeal ConvertToFxDeal(FXCSwapOrder order)
        {
            // Swap counterpart of the spot overload. It uses the same shared copy and first-leg
            // rule, but SecurityType is forced to "FXSWAP" whenever a leg exists, and both the
            // near and the far leg are filled.
            DalreTorFXDeal deal = new DalreTorFXDeal();
            BaseConvert(order, deal);
            deal.ExecID = order.Gid;
            if (order.NoSides != null && order.NoSides.Count > 0)
            {
                NoSideSwap no = order.NoSides[0];
                deal.SecurityType = "FXSWAP";
                //标的货币
                deal.Currency = no.DealCCY;
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    string[] re = order.Symbol.Split('/');
                    // DealCCY "2" mirrors the near and far amounts alike. Example: LastQty =
                    // NearAmount2, CalculatedCcyLastQty = NearAmount1, FarLastQty = FarAmount2,
                    // FarCalculatedCcyLastQty = FarAmount1. ConvertToFXCSwapOrder applies the
                    // inverse mapping on the same test.
                    if ("2".Equals(no.DealCCY))
                    {
                        deal.Currency = re[1];
                        deal.Currency2 = re[0];
                        deal.Isbaseccy = "N";
                        deal.REMAININGLASTQTY = no.RemainCalLastQty;
                        deal.REMAININGCALLASTQTY = no.RemainLastQty;
                        deal.LastQty = no.NearAmount2;
                        deal.CalculatedCcyLastQty = no.NearAmount1;
                        deal.FarLastQty = no.FarAmount2;
                        deal.FarCalculatedCcyLastQty = no.FarAmount1;
                    }
                    else
                    {
                        deal.Currency = re[0];
                        deal.Currency2 = re[1];
                        deal.Isbaseccy = "Y";
                        deal.REMAININGLASTQTY = no.RemainLastQty;
                        deal.REMAININGCALLASTQTY = no.RemainCalLastQty;
                        deal.LastQty = no.NearAmount1;
                        deal.CalculatedCcyLastQty = no.NearAmount2;
                        deal.FarLastQty = no.FarAmount1;
                        deal.FarCalculatedCcyLastQty = no.FarAmount2;
                    }
                }
                // The near-leg price is the order's Price, the near all-in the swap (a hedge,
                // extension or take-up too) was dealt at; a missing Price becomes 0. The far leg
                // takes the bid all-in when Side is 1 and the ask all-in otherwise, because a
                // swap's far leg runs in the reverse direction.
                deal.LastPx = string.IsNullOrEmpty(order.Price) ? 0 : decimal.Parse(order.Price);
                // The near settlement date and tenor go to SettlDate and MaturityMonthYear, the
                // far ones to FarSettlDate and FarMaturityMonthYear. StartTener is not set on this
                // path.
                deal.SpotDate = no.SpotDate;
                deal.SettlDate = no.NearDate;
                deal.MaturityMonthYear = no.NearDateTenor;
                deal.Side = no.Side;
                deal.SideType = no.Side == 1 ? "B" : "A";
                deal.LastSpotRate = no.spotRate ?? 0;
                deal.FarMaturityMonthYear = no.FarDateTenor;
                deal.FarSettlDate = no.FarDate;
                // toDecimal turns a missing far all-in price into 0, so FarLastPx is 0 rather than
                // missing when the chosen side has no second price.
                deal.FarLastPx = no.Side == 1 ? toDecimal(no.BidPrice2) : toDecimal(no.AskPrice2);

                deal.BidPrice = no.BidPrice;
                deal.AskPrice = no.AskPrice;
                deal.BidSpot = no.BidSpot;
                deal.AskSpot = no.AskSpot;
                deal.BidForwardPoint = no.BidForwardPoint;
                deal.AskForwardPoint = no.AskForwardPoint;
                deal.BidVolumeMargin = no.BidVolumeMargin;
                deal.AskVolumeMargin = no.AskVolumeMargin;
                deal.BidFwdSpread = no.BidFwdSpread;
                deal.AskFwdSpread = no.AskFwdSpread;
                deal.MKAskSpot = no.MKAskSpot;
                deal.MKBidSpot = no.MKBidSpot;
                deal.MKBidVolumeMargin = no.MKBidVolumeMargin;
                deal.MKAskVolumeMargin = no.MKAskVolumeMargin;
                deal.MKBidForwardPoint = no.MKBidForwardPoint;
                deal.MKAskForwardPoint = no.MKAskForwardPoint;
                deal.MKAskFwdSpread = no.MKAskFwdSpread;
                deal.MKBidFwdSpread = no.MKBidFwdSpread;
                // The second set of client and market forward points and spreads is copied next to
                // the first without defaulting.
                deal.AskForwardPoint2 = no.AskForwardPoint2;
                deal.BidForwardPoint2 = no.BidForwardPoint2;
                deal.MKAskForwardPoint2 = no.MKAskForwardPoint2;
                deal.MKBidForwardPoint2 = no.MKBidForwardPoint2;
                deal.AskFwdSpread2 = no.AskFwdSpread2;
                deal.BidFwdSpread2 = no.BidFwdSpread2;
                deal.MKBidFwdSpread2 = no.MKBidFwdSpread2;
                deal.MKAskFwdSpread2 = no.MKAskFwdSpread2;
                // Near and far forward points are gated separately. LastForwardPoint needs a bid
                // forward point on the leg, FarLastForWardPoint needs a second bid forward point,
                // and each falls back to 0 when fwdPoint or fwdPoint2 is missing.
                if (no.BidForwardPoint.HasValue)
                    deal.LastForwardPoint = no.fwdPoint ?? 0;
                if (no.BidForwardPoint2.HasValue)
                    deal.FarLastForWardPoint = no.fwdPoint2 ?? 0;
            }

            return deal;
        }

        /// <summary>
        /// 将成交单转换为交易历史
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static DalreTorFXDeal ConvertToFxDeal(NDFOrder order)
        {
            // NDF counterpart of the spot overload. SecurityType keeps whatever BaseConvert
            // copied, and the NDF-only FixingDate and FixingCCY are added.
            DalreTorFXDeal deal = new DalreTorFXDeal();
            BaseConvert(order, deal);
            deal.ExecID = order.Gid;
            if (order.NoSides != null && order.NoSides.Count > 0)
            {
                NoSideNDF no = order.NoSides[0];
                //标的货币
                deal.Currency = no.DealCCY;
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    string[] re = order.Symbol.Split('/');
                    // Same leg mirroring as the spot overload: DealCCY "2" swaps currencies,
                    // amounts and remaining quantities, and any other value maps them straight.
                    if ("2".Equals(no.DealCCY))
                    {
                        deal.Currency = re[1];
                        deal.Currency2 = re[0];
                        deal.Isbaseccy = "N";
                        deal.CalculatedCcyLastQty = no.Amount1;
                        deal.LastQty = no.Amount2;
                        deal.REMAININGLASTQTY = no.RemainCalLastQty;
                        deal.REMAININGCALLASTQTY = no.RemainLastQty;
                    }
                    else
                    {
                        deal.Currency = re[0];
                        deal.Currency2 = re[1];
                        deal.Isbaseccy = "Y";
                        deal.LastQty = no.Amount1;
                        deal.CalculatedCcyLastQty = no.Amount2;
                        deal.REMAININGLASTQTY = no.RemainLastQty;
                        deal.REMAININGCALLASTQTY = no.RemainCalLastQty;
                    }
                }
                // As in the spot overload, a missing Price leaves LastPx null, whereas the swap
                // overload stores 0.
                if (!string.IsNullOrEmpty(order.Price))
                    deal.LastPx = decimal.Parse(order.Price);
                else
                    deal.LastPx = null;
                // The NDF leg has a single value date, whose tenor is stored as both StartTener
                // and MaturityMonthYear.
                deal.SpotDate = no.SpotDate;
                deal.StartTener = no.ValueDateTenor;
                deal.SettlDate = no.ValueDate;
                deal.MaturityMonthYear = no.ValueDateTenor; //start leg tenor
                deal.Side = no.Side;
                deal.SideType = no.Side == 1 ? "B" : "A";
                deal.LastSpotRate = no.spotRate ?? 0;
                deal.FixingDate = no.FixingDate;
                // SettlementCCY is a leg code like DealCCY: "2" picks the second currency of the
                // pair and any other value the first. With Symbol "USD/CNY" and SettlementCCY "2",
                // FixingCCY is "CNY". This line splits Symbol without the emptiness check used
                // above, so a null Symbol throws NullReferenceException here.
                deal.FixingCCY = no.SettlementCCY == "2" ? order.Symbol.Split('/')[1] : order.Symbol.Split('/')[0];

                deal.BidPrice = no.BidPrice;
                deal.AskPrice = no.AskPrice;
                deal.BidSpot = no.BidSpot;
                deal.AskSpot = no.AskSpot;
                deal.BidForwardPoint = no.BidForwardPoint;
                deal.AskForwardPoint = no.AskForwardPoint;
                deal.BidVolumeMargin = no.BidVolumeMargin;
                deal.AskVolumeMargin = no.AskVolumeMargin;
                deal.BidFwdSpread = no.BidFwdSpread;
                deal.AskFwdSpread = no.AskFwdSpread;

                deal.MKAskSpot = no.MKAskSpot;
                deal.MKBidSpot = no.MKBidSpot;
                deal.MKBidVolumeMargin = no.MKBidVolumeMargin;
                deal.MKAskVolumeMargin = no.MKAskVolumeMargin;
                deal.MKBidForwardPoint = no.MKBidForwardPoint;
                deal.MKAskForwardPoint = no.MKAskForwardPoint;
                deal.MKAskFwdSpread = no.MKAskFwdSpread;
                deal.MKBidFwdSpread = no.MKBidFwdSpread;
                // LastForwardPoint is set only when the leg has a bid forward point; a missing
                // fwdPoint then gives 0.
                if (no.BidForwardPoint.HasValue)
                    deal.LastForwardPoint = no.fwdPoint ?? 0;
            }
            return deal;
        }

        //二级界面点击交易按钮将历史转化为交易对象
        public static FXCSpotOrder ConvertToFXCSpotOrder(DalreTorFXDeal order)
        {
            // The single leg is added to NoSides before it is filled. The list holds that same
            // object, so the assignments below end up on the returned order.
            FXCSpotOrder deal = new FXCSpotOrder();
            NoSideSpot subdeal = new NoSideSpot();
            List<NoSideSpot> subdeals = new List<NoSideSpot>();
            subdeals.Add(subdeal);
            deal.NoSides = subdeals;
            // BaseConvert copies the deal's shared fields, including its SecurityType, which is
            // replaced at the end of this method.
            BaseConvert(order, deal);
            deal.TradeDate = order.TradeDate;
            // Price is the text form of LastPx. A null LastPx gives an empty string because
            // concatenating null with "" yields "".
            deal.Price = order.LastPx+"";
            // SpotDate must be non-null because Replace is called on it directly; its slashes are
            // removed, so a slash-separated date becomes an unbroken run of digits. SettlDate is
            // checked first, and a null one leaves ValueDate null.
            subdeal.SpotDate = (order.SpotDate).Replace("/", "");
            subdeal.ValueDate = order.SettlDate != null ? (order.SettlDate).Replace("/", "") : null;
            subdeal.ValueDateTenor = order.MaturityMonthYear;
            // DealCCY is derived by name: "1" when Currency equals the first currency of Symbol,
            // otherwise "2". Currency and Symbol must be non-null. Example: Symbol "USD/CNY" with
            // Currency "CNY" gives "2", the code ConvertToFxDeal started from.
            subdeal.DealCCY = order.Currency.Equals((order.Symbol.Split('/')[0])) ? "1" : "2";
            subdeal.Side = order.SideType == "B" ? 1 : 2;
            // These four lines invert the mapping of ConvertToFxDeal(FXCSpotOrder). For DealCCY
            // "2", Amount1 comes from CalculatedCcyLastQty and Amount2 from LastQty, and the
            // remaining quantities are swapped back the same way. A spot order with a Symbol
            // therefore gets its leg amounts back after order → deal → order.
            subdeal.Amount1 = subdeal.DealCCY == "2"? order.CalculatedCcyLastQty: order.LastQty;
            subdeal.Amount2 = subdeal.DealCCY == "2" ? order.LastQty: order.CalculatedCcyLastQty;
            subdeal.RemainLastQty = subdeal.DealCCY == "2" ? order.REMAININGCALLASTQTY : order.REMAININGLASTQTY;
            subdeal.RemainCalLastQty = subdeal.DealCCY == "2" ? order.REMAININGLASTQTY : order.REMAININGCALLASTQTY;
            subdeal.BidPrice = order.BidPrice;
            subdeal.AskPrice = order.AskPrice;
            subdeal.BidSpot = order.BidSpot;
            subdeal.AskSpot = order.AskSpot;
            subdeal.BidForwardPoint = order.BidForwardPoint;
            subdeal.AskForwardPoint = order.AskForwardPoint;
            subdeal.BidVolumeMargin = order.BidVolumeMargin;
            subdeal.AskVolumeMargin = order.AskVolumeMargin;
            subdeal.BidFwdSpread = order.BidFwdSpread;
            subdeal.AskFwdSpread = order.AskFwdSpread;
            subdeal.MKAskSpot = order.MKAskSpot;
            subdeal.MKBidSpot = order.MKBidSpot;
            subdeal.MKBidVolumeMargin = order.MKBidVolumeMargin;
            subdeal.MKAskVolumeMargin = order.MKAskVolumeMargin;
            subdeal.MKBidForwardPoint = order.MKBidForwardPoint;
            subdeal.MKAskForwardPoint = order.MKAskForwardPoint;
            subdeal.MKAskFwdSpread = order.MKAskFwdSpread;
            subdeal.MKBidFwdSpread = order.MKBidFwdSpread;
            subdeal.TIF = order.Tif;
            // Orderprice becomes text here; the spot overload of ConvertToFxDeal reads it back
            // with decimal.TryParse.
            subdeal.OrderPrice = order.Orderprice + "";
            // SecurityType is set last, so it replaces the deal's own value (for example "FXSPOT"
            // or "FXFWD") with the combined order type, which ConvertToFxDeal splits again.
            deal.SecurityType = "FXSPOT/FXFWD";
            return deal;
        }
        public static FXCSwapOrder ConvertToFXCSwapOrder(DalreTorFXDeal order)
        {
            // Rebuilds a swap order from a deal record with the same one-leg pattern as
            // ConvertToFXCSpotOrder, adding far dates, far amounts and the second set of forward
            // points and spreads.
            FXCSwapOrder deal = new FXCSwapOrder();
            NoSideSwap subdeal = new NoSideSwap();
            List<NoSideSwap> subdeals = new List<NoSideSwap>();
            subdeals.Add(subdeal);
            deal.NoSides = subdeals;
            BaseConvert(order, deal);
            deal.Price = order.FarLastPx+"";
            // SpotDate and SettlDate must both be non-null, since Replace is called on each
            // directly. FarSettlDate is copied as stored, slashes included.
            subdeal.SpotDate = (order.SpotDate).Replace("/", "");
            subdeal.NearDate = (order.SettlDate).Replace("/", "");
            subdeal.NearDateTenor = order.MaturityMonthYear;
            subdeal.FarDate = order.FarSettlDate;
            subdeal.FarDateTenor = order.FarMaturityMonthYear;
            // Same name-based DealCCY test as the spot rebuild. With DealCCY "2", near and far
            // amounts are swapped back, which inverts ConvertToFxDeal(FXCSwapOrder).
            subdeal.DealCCY = order.Currency.Equals((order.Symbol.Split('/')[0])) ? "1" : "2";
            subdeal.Side = order.SideType == "B" ? 1 : 2;
            subdeal.NearAmount1 = subdeal.DealCCY == "2" ? order.CalculatedCcyLastQty : order.LastQty;
            subdeal.NearAmount2 = subdeal.DealCCY == "2" ? order.LastQty: order.CalculatedCcyLastQty;
            subdeal.FarAmount1 = subdeal.DealCCY == "2" ? order.FarCalculatedCcyLastQty : order.FarLastQty;
            subdeal.FarAmount2 = subdeal.DealCCY == "2" ? order.FarLastQty : order.FarCalculatedCcyLastQty;
            subdeal.RemainLastQty = subdeal.DealCCY == "2" ? order.REMAININGCALLASTQTY : order.REMAININGLASTQTY;
            subdeal.RemainCalLastQty = subdeal.DealCCY == "2" ? order.REMAININGLASTQTY : order.REMAININGCALLASTQTY;

            subdeal.BidPrice = order.BidPrice;
            subdeal.AskPrice = order.AskPrice;
            subdeal.BidSpot = order.BidSpot;
            subdeal.AskSpot = order.AskSpot;
            subdeal.BidForwardPoint = order.BidForwardPoint;
            subdeal.AskForwardPoint = order.AskForwardPoint;
            subdeal.BidVolumeMargin = order.BidVolumeMargin;
            subdeal.AskVolumeMargin = order.AskVolumeMargin;
            subdeal.BidFwdSpread = order.BidFwdSpread;
            subdeal.AskFwdSpread = order.AskFwdSpread;
            subdeal.MKAskSpot = order.MKAskSpot;
            subdeal.MKBidSpot = order.MKBidSpot;
            subdeal.MKBidVolumeMargin = order.MKBidVolumeMargin;
            subdeal.MKAskVolumeMargin = order.MKAskVolumeMargin;
            subdeal.MKBidForwardPoint = order.MKBidForwardPoint;
            subdeal.MKAskForwardPoint = order.MKAskForwardPoint;
            subdeal.MKAskFwdSpread = order.MKAskFwdSpread;
            subdeal.MKBidFwdSpread = order.MKBidFwdSpread;
            subdeal.AskForwardPoint2 = order.AskForwardPoint2;
            subdeal.BidForwardPoint2 = order.BidForwardPoint2;
            subdeal.MKAskForwardPoint2 = order.MKAskForwardPoint2;
            subdeal.MKBidForwardPoint2 = order.MKBidForwardPoint2;
            subdeal.AskFwdSpread2 = order.AskFwdSpread2;
            subdeal.BidFwdSpread2 = order.BidFwdSpread2;
            subdeal.MKBidFwdSpread2 = order.MKBidFwdSpread2;
            subdeal.MKAskFwdSpread2 = order.MKAskFwdSpread2;
            // "FXSWAP" replaces whatever SecurityType BaseConvert copied from the deal.
            deal.SecurityType = "FXSWAP";
            return deal;
        }
        public static NDFOrder ConvertToNDFOrder(DalreTorFXDeal order)
        {
            // Rebuilds an NDF order from a deal record with the same one-leg pattern as the spot
            // rebuild.
            NDFOrder deal = new NDFOrder();
            NoSideNDF subdeal = new NoSideNDF();
            List<NoSideNDF> subdeals = new List<NoSideNDF>();
            subdeals.Add(subdeal);
            deal.NoSides = subdeals;
            BaseConvert(order, deal);
            deal.Price = order.LastPx + "";
            // SpotDate is copied as stored, while SettlDate, which must be non-null, has its
            // slashes removed.
            subdeal.SpotDate = (order.SpotDate);
            subdeal.ValueDate = (order.SettlDate).Replace("/", "");
            subdeal.ValueDateTenor = order.MaturityMonthYear;
            subdeal.DealCCY = order.Currency.Equals((order.Symbol.Split('/')[0])) ? "1" : "2";
            subdeal.Side = order.SideType == "B" ? 1 : 2;
            subdeal.FixingDate = order.FixingDate;
            // The amount and remaining-quantity mapping inverts ConvertToFxDeal(NDFOrder) on the
            // same DealCCY test.
            subdeal.Amount1 = subdeal.DealCCY == "2" ? order.CalculatedCcyLastQty : order.LastQty;
            subdeal.Amount2 = subdeal.DealCCY == "2" ? order.LastQty : order.CalculatedCcyLastQty;
            subdeal.RemainLastQty = subdeal.DealCCY == "2" ? order.REMAININGCALLASTQTY : order.REMAININGLASTQTY;
            subdeal.RemainCalLastQty = subdeal.DealCCY == "2" ? order.REMAININGLASTQTY : order.REMAININGCALLASTQTY;

            subdeal.BidPrice = order.BidPrice;
            subdeal.AskPrice = order.AskPrice;
            subdeal.BidSpot = order.BidSpot;
            subdeal.AskSpot = order.AskSpot;
            subdeal.BidForwardPoint = order.BidForwardPoint;
            subdeal.AskForwardPoint = order.AskForwardPoint;
            subdeal.BidVolumeMargin = order.BidVolumeMargin;
            subdeal.AskVolumeMargin = order.AskVolumeMargin;
            subdeal.BidFwdSpread = order.BidFwdSpread;
            subdeal.AskFwdSpread = order.AskFwdSpread;
            subdeal.MKAskSpot = order.MKAskSpot;
            subdeal.MKBidSpot = order.MKBidSpot;
            subdeal.MKBidVolumeMargin = order.MKBidVolumeMargin;
            subdeal.MKAskVolumeMargin = order.MKAskVolumeMargin;
            subdeal.MKBidForwardPoint = order.MKBidForwardPoint;
            subdeal.MKAskForwardPoint = order.MKAskForwardPoint;
            subdeal.MKAskFwdSpread = order.MKAskFwdSpread;
            subdeal.MKBidFwdSpread = order.MKBidFwdSpread;
            // "NDF" is set last and replaces the copied SecurityType.
            deal.SecurityType = "NDF";
            return deal;
        }

        /// <summary>
        /// 从服务器历史请求的view对象转换为交易用的对象  （注意这个是历史还是行情页面展示的明细）
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static DalreTorFXDeal ConvertToFxDeal(YgPositiondetailView view)
        {
            // Builds a deal record straight from a position-detail row. BaseConvert is not used,
            // so only the fields assigned below are set. Amounts are taken as the row stores them,
            // with no DealCCY mirroring.
            DalreTorFXDeal deal = new DalreTorFXDeal();
            // The row's execution id serves as both Gid and ExecID.
            deal.Gid = view.Execid;
            deal.ExecID = view.Execid;
            deal.TradeTime = view.Tradetime;
            deal.SecurityType=view.Securitytype;
            deal.ExecInst = view.Execinst;
            // ExecInst codes are grouped into Action values, with two codes each for Complete and
            // Close. A code not listed, or a null ExecInst, matches no case and leaves Action at
            // the new deal's default.
            switch (deal.ExecInst)
            {
                case "36":
                case "50":
                    deal.Action = InquiryOrderAction.Complete;
                    break;
                case "31":
                    deal.Action = InquiryOrderAction.Pickup;
                    break;
                case "40":
                    deal.Action = InquiryOrderAction.Withdraw;
                    break;
                case "32":
                    deal.Action = InquiryOrderAction.Hold;
                    break;
                case "37"://低位平仓
                case "38"://高位平仓
                    deal.Action = InquiryOrderAction.Close;
                    break;
                case "42":
                    deal.Action = InquiryOrderAction.Reject;
                    break;
                case "45":
                    deal.Action = InquiryOrderAction.CreditFail;
                    break;
                case "39":
                    deal.Action = InquiryOrderAction.TimeOut;
                    break;
            }
            // Order type, execution type and parent execution id are copied as text;
            // ViewConvertToOrder later branches on Ordtype "N" for forward rows.
            deal.OrdType = view.Ordtype;
            deal.ExecType = view.Exectype;
            deal.FatherExecId = view.Fatherexecid;
            deal.Isbaseccy = view.Isbaseccy;
            // Quantities go through toDecimal, so a missing quantity becomes 0.
            deal.LastQty = toDecimal(view.Lastqty);
            deal.CalculatedCcyLastQty = toDecimal(view.Calculatedccylastqty);
            deal.FarLastQty = toDecimal(view.Farlastqty);
            deal.FarCalculatedCcyLastQty = toDecimal(view.Farcalculatedccylastqty);
            deal.Currency = view.Currency;
            deal.Currency2 = view.Currency2;
            deal.SpotDate =view.Spotdate;
            deal.SettlDate = view.Settldate;
            deal.FarSettlDate = view.Farsettldate;
            // The row's Side text goes into SideType unchanged, whereas the limit-order overload
            // maps "1" to "B".
            deal.SideType = view.Side;
            deal.Symbol = view.Symbol;
            deal.TransactTime = view.Transacttime;
            // LastPx keeps the row's value, null included, while FarLastPx, the remaining
            // quantities and the forward points below default to 0.
            deal.LastPx = view.Lastpx;
            deal.TypeOfEvent = view.Typeofevent;
            deal.MaturityMonthYear = view.Maturitymonthyear;
            deal.FarMaturityMonthYear = view.Farmaturitymonthyear;
            deal.FarLastPx = view.Farlastpx.HasValue ? view.Farlastpx.Value : 0;
            deal.TradeDate = view.Tradedate;
            deal.REMAININGLASTQTY = view.Remaininglastqty.HasValue ? view.Remaininglastqty.Value : 0;
            deal.REMAININGCALLASTQTY = view.Remainingcallastqty.HasValue ? view.Remainingcallastqty.Value : 0;
            deal.LastForwardPoint = !view.Lastforwardpoint.HasValue ? 0 : view.Lastforwardpoint.Value;
            deal.FarLastForWardPoint = !view.Farlastforwardpoint.HasValue ? 0 : view.Farlastforwardpoint.Value;
            deal.FixingDate = view.Fixingdate;
            // FixingCCY receives the settlement currency name; ViewConvertToNDFDeal turns the same
            // column into a "1" or "2" leg code instead.
            deal.FixingCCY = view.Settleccy;
            // Client and market quotes and forward points keep their nulls. Every spread column is
            // defaulted to 0 when missing.
            deal.BidSpot = view.Clientbid;
            deal.AskSpot = view.Clientask;
            deal.BidForwardPoint = view.Clientbidfwdpoints;
            deal.AskForwardPoint = view.Clientaskfwdpoints;
            deal.AskForwardPoint2 = view.Clientaskfwdpoints2;
            deal.BidForwardPoint2 = view.Clientbidfwdpoints2;
            deal.BidFwdSpread = view.Clientfwdbidspread.HasValue ? view.Clientfwdbidspread.Value:0;
            deal.BidFwdSpread2 = view.Clientfwdbidspread2.HasValue ? view.Clientfwdbidspread2.Value : 0;
            deal.AskFwdSpread = view.Clientfwdaskspread.HasValue ? view.Clientfwdaskspread.Value : 0;
            deal.AskFwdSpread2 = view.Clientfwdaskspread2.HasValue ? view.Clientfwdaskspread2.Value : 0;
            // The client spot spreads feed BidVolumeMargin and AskVolumeMargin, and the market
            // spot spreads feed the MK margins further down.
            deal.BidVolumeMargin = view.Clientbidspread.HasValue ? view.Clientbidspread.Value : 0;
            deal.AskVolumeMargin = view.Clientaskspread.HasValue ? view.Clientaskspread.Value : 0;
            // The all-in columns become the bid and ask prices, and the 2-suffixed ones BidPrice2
            // and AskPrice2.
            deal.BidPrice = view.Bidallin;
            deal.BidPrice2 = view.Bidallin2;
            deal.AskPrice = view.Askallin;
            deal.AskPrice2 = view.Askallin2;
            deal.MKAskForwardPoint = view.Marketaskfwdpoints;
            deal.MKAskForwardPoint2 = view.Marketaskfwdpoints2;
            deal.MKAskFwdSpread = view.Marketfwdaskspread.HasValue?view.Marketfwdaskspread.Value:0;
            deal.MKAskFwdSpread2 = view.Marketfwdaskspread2.HasValue ? view.Marketfwdaskspread2.Value : 0;
            deal.MKBidForwardPoint = view.Marketbidfwdpoints;
            deal.MKBidForwardPoint2 = view.Marketbidfwdpoints2;
            deal.MKBidFwdSpread = view.Marketfwdbidspread.HasValue?view.Marketfwdbidspread.Value:0;
            deal.MKBidFwdSpread2 = view.Marketfwdbidspread2.HasValue ? view.Marketfwdbidspread2.Value : 0;
            deal.MKAskSpot = view.Marketask;
            deal.MKBidSpot = view.Marketbid;
            deal.MKBidVolumeMargin = view.Marketbidspread.HasValue ? view.Marketbidspread.Value : 0;
            deal.MKAskVolumeMargin = view.Marketaskspread.HasValue ? view.Marketaskspread.Value : 0;
            deal.TakerID = view.Takerid;
            deal.TakerGroup = view.Takergroup;
            deal.MakerID = view.Makerid;
            deal.MakerGroup = view.Makergroup;
            // A missing last spot rate becomes 0, so absent and zero are indistinguishable
            // afterwards.
            deal.LastSpotRate = view.Lastspotrate.HasValue ? view.Lastspotrate.Value : 0;
            return deal;
        }
        public static DalreTorFXDeal ConvertToFxDeal(YgLimitorderView view)
        {
            // Builds a deal record from a limit-order row. No action, security type, forward
            // points or far leg are set, and the settlement date is taken from the spot date.
            DalreTorFXDeal deal = new DalreTorFXDeal();
            deal.ExecID = view.Execid;
            deal.ExecInst = view.Execinst;
            deal.Gid = view.Execid;
            deal.OrdType = view.Ordtype;
            deal.TradeTime = view.Tradetime;
            deal.TakerID = view.Takerid;
            deal.Symbol = view.Symbol;
            // A row Side of "1" becomes "B"; any other value, null included, becomes "A".
            deal.SideType = view.Side == "1" ? "B" : "A";
            deal.Currency = view.Currency;
            deal.Currency2 = view.Currency2;
            // A missing quantity or order price becomes 0. LastPx stays nullable, and the Price
            // set below is its text, or an empty string when it is null.
            deal.LastQty = view.Lastqty.HasValue ? view.Lastqty.Value : 0;
            deal.Orderprice = view.Orderprice.HasValue ? view.Orderprice.Value : 0;
            deal.LastPx = view.Lastpx;
            deal.LastModifyDate = view.Lastmodifydate;
            deal.Orderdate = view.Orderdate;
            deal.Ordertime = view.Ordertime;
            deal.TransactTime = view.Transacttime;
            deal.Tif = view.Tif;
            deal.TakerAccount = view.Takeraccount;
            deal.MakerAccount = view.Makeraccount;
            deal.ExecRefID = view.Execrefid;
            deal.Gid = view.Execid;
            deal.Price = view.Lastpx + "";
            // The row's spot date is assigned to both SpotDate and SettlDate by the chained
            // assignment.
            deal.SettlDate = deal.SpotDate = view.Spotdate;
            deal.BidSpot = view.Clientbid;
            deal.AskSpot = view.Clientask;
            deal.BidVolumeMargin = view.Clientbidspread.HasValue ? view.Clientbidspread.Value : 0;
            deal.AskVolumeMargin = view.Clientaskspread.HasValue ? view.Clientaskspread.Value : 0;
            deal.MKAskSpot = view.Marketask;
            deal.MKBidSpot = view.Marketbid;
            deal.MKBidVolumeMargin = view.Marketbidspread.HasValue ? view.Marketbidspread.Value : 0;
            deal.MKAskVolumeMargin = view.Marketaskspread.HasValue ? view.Marketaskspread.Value : 0;
            deal.UpdateTime = view.UpdateTime;
            return deal;
        }
        //统一的请求对象的共有属性转换
        private static void BaseConvert2<T>(YgPositiondetailView source, T target) where T : BaseInquiryOrder
        {
            // Row counterpart of BaseConvert: copies the shared fields from a position-detail row
            // onto a new order. Fields such as Action, QuoteID and TimeOut are not set here and
            // keep the order's defaults.
            target.Gid = source.Execid;
            target.MDGroup = source.Mdgroup;
            target.SecurityType = source.Securitytype;
            target.ExecInst = source.Execinst;
            target.TakerAccount = source.Takeraccount;
            target.TakerID = source.Takerid;
            target.TakerGroup = source.Takergroup;
            target.Symbol = source.Symbol;
            target.MakerAccount = source.Makeraccount;
            target.OrdType = source.Ordtype;
            target.TradeDate = source.Tradedate;
            target.TransactTime = source.Transacttime;
            target.ExecRefID = source.Execrefid;
            target.MakerID = source.Makerid;
            target.MakerGroup = source.Makergroup;
            target.ProxyID = source.Proxyid;
            target.Location = source.Location;
            // Price is the text of Lastpx, or an empty string when Lastpx is null. "B" maps to
            // Side 1 and anything else to 2.
            target.Price = source.Lastpx.HasValue ? (source.Lastpx.Value) + "" : "";
            target.Side = source.Side=="B" ? 1 : 2;
            target.FatherExecId = source.Fatherexecid;
            target.TypeOfEvent = source.Typeofevent;
            target.LastModifyDate = source.Lastmodifydate;
            target.Comments = source.Comments;
            target.ExecType = source.Exectype;
            target.TradeTime = source.Tradetime;
        }
        /// <summary>
        /// 将明细/权限明细 的界面对象 还原为交易请求对象
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static IInquiryOrder ViewConvertToOrder(YgPositiondetailView view)
        {
            // Dispatches a position-detail row to the matching rebuild by Securitytype. FXSPOT and
            // any unlisted type return null, so callers must handle a null result. FXFWD rows with
            // Ordtype "N" become NDF orders; every other FXFWD row becomes a spot/forward order.
            IInquiryOrder deal = null;
            switch (view.Securitytype)
            {
                case "FXSPOT":
                    break;
                case "FXFWD":
                    if(view.Ordtype!="N")
                        deal = ViewConvertToSpotDeal(view);
                    else
                        deal = ViewConvertToNDFDeal(view);
                    break;
                case "FXSWAP":
                    deal = ViewConvertToSwapDeal(view);
                    break;
                case "NDF":
                    deal = ViewConvertToNDFDeal(view);
                    break;
            }
            return deal;
        }
        public static FXCSpotOrder ViewConvertToSpotDeal(YgPositiondetailView view)
        {
            // Rebuilds a spot/forward order from a position-detail row with the same one-leg
            // pattern as ConvertToFXCSpotOrder, but dates are copied as stored, without removing
            // slashes.
            FXCSpotOrder deal = new FXCSpotOrder();
            NoSideSpot subdeal = new NoSideSpot();
            List<NoSideSpot> subdeals = new List<NoSideSpot>();
            subdeals.Add(subdeal);
            deal.NoSides = subdeals;
            BaseConvert2(view, deal);
            deal.SecurityType = "FXSPOT/FXFWD";
            deal.TradeDate = view.Tradedate;
            deal.Price = view.Lastpx + "";
            subdeal.SpotDate = (view.Spotdate);
            subdeal.ValueDate = (view.Settldate);
            subdeal.ValueDateTenor = view.Maturitymonthyear;
            // DealCCY is "1" when Currency equals the first currency of Symbol, else "2"; Currency
            // and Symbol must be non-null. Amounts and remaining quantities are then mirrored as
            // in ConvertToFXCSpotOrder, and toDecimal turns missing values into 0.
            subdeal.DealCCY = view.Currency.Equals(view.Symbol.Split('/')[0]) ? "1" : "2";
            subdeal.Side = view.Side == "B" ? 1 : 2;
            subdeal.Amount1 = subdeal.DealCCY == "2" ?toDecimal(view.Calculatedccylastqty): toDecimal(view.Lastqty);
            subdeal.Amount2 = subdeal.DealCCY == "2" ? toDecimal(view.Lastqty): toDecimal(view.Calculatedccylastqty);
            subdeal.RemainLastQty = subdeal.DealCCY == "2" ? toDecimal(view.Remainingcallastqty) : toDecimal(view.Remaininglastqty);
            subdeal.RemainCalLastQty = subdeal.DealCCY == "2" ? toDecimal(view.Remaininglastqty) : toDecimal(view.Remainingcallastqty);

            subdeal.BidPrice = view.Bidallin;
            subdeal.AskPrice = view.Askallin;
            subdeal.BidSpot = view.Clientbid;
            subdeal.AskSpot = view.Clientask;
            subdeal.BidForwardPoint =view.Clientbidfwdpoints;
            subdeal.AskForwardPoint = view.Clientaskfwdpoints;
            // Spread and margin columns go through toDecimal, so missing ones become 0 on the leg,
            // while quotes and forward points keep their nulls.
            subdeal.BidVolumeMargin = toDecimal(view.Clientbidspread);
            subdeal.AskVolumeMargin = toDecimal(view.Clientaskspread);
            subdeal.BidFwdSpread = toDecimal(view.Clientfwdbidspread);
            subdeal.AskFwdSpread = toDecimal(view.Clientfwdaskspread);
            subdeal.MKAskSpot = view.Marketask;
            subdeal.MKBidSpot = view.Marketbid;
            subdeal.MKBidVolumeMargin = toDecimal(view.Marketbidspread);
            subdeal.MKAskVolumeMargin = toDecimal(view.Marketaskspread);
            subdeal.MKBidForwardPoint = view.Marketbidfwdpoints;
            subdeal.MKAskForwardPoint = view.Marketaskfwdpoints;
            // The market forward-spread fields on the order are filled from the market
            // forward-spread columns of the view. The same mapping appears in the NDF and swap
            // rebuilds below.
            subdeal.MKAskFwdSpread = toDecimal(view.Marketfwdaskspread);
            subdeal.MKBidFwdSpread = toDecimal(view.Marketfwdbidspread);

            // The last spot rate and forward point go back onto the leg, where the spot overload
            // of ConvertToFxDeal reads them if the order is turned into a deal again.
            subdeal.spotRate = view.Lastspotrate;
            subdeal.fwdPoint = view.Lastforwardpoint;
            return deal;
        }
        public static NDFOrder ViewConvertToNDFDeal(YgPositiondetailView view)
        {
            // Rebuilds an NDF order from a position-detail row. Apart from the fixing date and the
            // settlement leg code, it follows ViewConvertToSpotDeal.
            NDFOrder deal = new NDFOrder();
            NoSideNDF subdeal = new NoSideNDF();
            List<NoSideNDF> subdeals = new List<NoSideNDF>();
            subdeals.Add(subdeal);
            deal.NoSides = subdeals;
            BaseConvert2(view, deal);
            // "NDF" is set even when the row was an FXFWD that ViewConvertToOrder routed here.
            deal.SecurityType = "NDF";
            deal.TradeDate = view.Tradedate;
            deal.Price = view.Lastpx + "";
            subdeal.SpotDate = (view.Spotdate);
            subdeal.ValueDate = (view.Settldate);
            subdeal.ValueDateTenor = view.Maturitymonthyear;
            // Example for the settlement leg code below: Symbol "USD/CNY" with Settleccy "USD"
            // gives "1", and any other Settleccy, null included, gives "2".
            // ConvertToFxDeal(NDFOrder) turns that code back into a currency name.
            subdeal.FixingDate = view.Fixingdate;
            // Settleccy holds the settlement currency itself; the order names its leg ("1" first, "2" second) as DealCCY does.
            subdeal.SettlementCCY = view.Symbol.Split('/')[0].Equals(view.Settleccy) ? "1" : "2";
            subdeal.DealCCY = view.Currency.Equals(view.Symbol.Split('/')[0]) ? "1" : "2";
            subdeal.Side = view.Side == "B" ? 1 : 2;
            // Amounts and remaining quantities are mirrored on DealCCY "2" exactly as in the spot
            // rebuild.
            subdeal.Amount1 = subdeal.DealCCY == "2" ? toDecimal(view.Calculatedccylastqty) : toDecimal(view.Lastqty);
            subdeal.Amount2 = subdeal.DealCCY == "2" ? toDecimal(view.Lastqty) : toDecimal(view.Calculatedccylastqty);
            subdeal.RemainLastQty = subdeal.DealCCY == "2" ? toDecimal(view.Remainingcallastqty) : toDecimal(view.Remaininglastqty);
            subdeal.RemainCalLastQty = subdeal.DealCCY == "2" ? toDecimal(view.Remaininglastqty) : toDecimal(view.Remainingcallastqty);

            subdeal.BidPrice = view.Bidallin;
            subdeal.AskPrice = view.Askallin;
            subdeal.BidSpot = view.Clientbid;
            subdeal.AskSpot = view.Clientask;
            subdeal.BidForwardPoint = view.Clientbidfwdpoints;
            subdeal.AskForwardPoint = view.Clientaskfwdpoints;
            subdeal.BidVolumeMargin = toDecimal(view.Clientbidspread);
            subdeal.AskVolumeMargin = toDecimal(view.Clientaskspread);
            subdeal.BidFwdSpread = toDecimal(view.Clientfwdbidspread);
            subdeal.AskFwdSpread = toDecimal(view.Clientfwdaskspread);
            subdeal.MKAskSpot = view.Marketask;
            subdeal.MKBidSpot = view.Marketbid;
            subdeal.MKBidVolumeMargin = toDecimal(view.Marketbidspread);
            subdeal.MKAskVolumeMargin = toDecimal(view.Marketaskspread);
            subdeal.MKBidForwardPoint = view.Marketbidfwdpoints;
            subdeal.MKAskForwardPoint = view.Marketaskfwdpoints;
            subdeal.MKAskFwdSpread = toDecimal(view.Marketfwdaskspread);
            subdeal.MKBidFwdSpread = toDecimal(view.Marketfwdbidspread);

            subdeal.spotRate = view.Lastspotrate;
            subdeal.fwdPoint = view.Lastforwardpoint;
            return deal;
        }
        //报价增幅比例计算
        private static string strQuotation(string a,int   b)
        {
            // Scales a numeric string by an integer factor. Null or empty input comes back
            // unchanged; any other input must parse as a decimal, or decimal.Parse throws.
            // Example: "1.2345" with factor 10000 gives "12345.0000", because decimal
            // multiplication keeps the operand's scale.
            if (!String.IsNullOrEmpty(a))
                return (decimal.Parse(a) * b) + "";
            return a;
        }
        private static decimal?  strQuotation2(decimal? a, int b)
        {
            // Nullable counterpart: null stays null, so missing fields remain missing. Example:
            // 0.0012 with factor 10000 gives 12.0000.
            if (a.HasValue)
                return ((a.Value) * b);
            return null;
        }
        /// <summary>
        /// 用于CK查询页面，需求30940：SP 6.3【TT】增加有关加点的小数位配置项.pdf
        /// ObjectExtensions.Copy 是浅拷贝，copy对象的字段值类型，如果不是值类型就没法拷贝干净
        /// </summary>
        /// <param name="view"></param>
        /// <param name="Quotation"></param>
        /// <returns></returns>
        public static YgPositiondetailView LoadSetQuotation(YgPositiondetailView view,int  Quotation)
        {
            YgPositiondetailView linkview = new YgPositiondetailView();
            linkview = view;
            // The price, spread, forward-point and all-in fields listed here are multiplied by
            // Quotation, with strQuotation for the text field Lastpx2 and strQuotation2 for the
            // nullable decimals. Quantities, dates and identifiers are not scaled. A factor of 1
            // leaves values numerically unchanged, and 0 turns each present value into 0.
            linkview.Lastpx = strQuotation2(view.Lastpx, Quotation);
            linkview.Lastpx2 = strQuotation(view.Lastpx2, Quotation);
            linkview.Marketask = strQuotation2(view.Marketask, Quotation);
            linkview.Marketbid = strQuotation2(view.Marketbid, Quotation);
            linkview.Marketbidspread = strQuotation2(view.Marketbidspread, Quotation);
            linkview.Marketaskspread = strQuotation2(view.Marketaskspread, Quotation);
            linkview.Clientask = strQuotation2(view.Clientask, Quotation);
            linkview.Clientbid = strQuotation2(view.Clientbid, Quotation);
            linkview.Clientaskspread = strQuotation2(view.Clientaskspread, Quotation);
            linkview.Clientbidspread = strQuotation2(view.Clientbidspread, Quotation);
            linkview.Orderprice = strQuotation2(view.Orderprice, Quotation);
            linkview.Lastspotrate = strQuotation2(view.Lastspotrate, Quotation);
            linkview.Lastforwardpoint = strQuotation2(view.Lastforwardpoint, Quotation);
            linkview.Offsetpoint = strQuotation2(view.Offsetpoint, Quotation);
            linkview.Marketbidfwdpoints = strQuotation2(view.Marketbidfwdpoints, Quotation);
            linkview.Marketaskfwdpoints = strQuotation2(view.Marketaskfwdpoints, Quotation);
            linkview.Marketaskfwdpoints2 = strQuotation2(view.Marketaskfwdpoints2, Quotation);
            linkview.Marketbidfwdpoints2 = strQuotation2(view.Marketbidfwdpoints2, Quotation);
            linkview.Clientbidfwdpoints = strQuotation2(view.Clientbidfwdpoints, Quotation);
            linkview.Clientaskfwdpoints = strQuotation2(view.Clientaskfwdpoints, Quotation);
            linkview.Bidallin = strQuotation2(view.Bidallin, Quotation);
            linkview.Bidallin2 = strQuotation2(view.Bidallin2, Quotation);
            linkview.Askallin = strQuotation2(view.Askallin, Quotation);
            linkview.Askallin2 = strQuotation2(view.Askallin2, Quotation);
            linkview.Offsetclientaskfwdpoints = strQuotation2(view.Offsetclientaskfwdpoints, Quotation);
            linkview.Offsetclientbidfwdpoints = strQuotation2(view.Offsetclientbidfwdpoints, Quotation);
            linkview.Offsetclientfwdaskspread = strQuotation2(view.Offsetclientfwdaskspread, Quotation);
            linkview.Offsetclientfwdbidspread = strQuotation2(view.Offsetclientfwdbidspread, Quotation);
            linkview.Offsetmarketaskfwdpoints = strQuotation2(view.Offsetmarketaskfwdpoints, Quotation);
            linkview.Offsetmarketbidfwdpoints = strQuotation2(view.Offsetmarketbidfwdpoints, Quotation);
            linkview.Offsetmarketfwdaskspread = strQuotation2(view.Offsetmarketfwdaskspread, Quotation);
            linkview.Offsetmarketfwdbidspread = strQuotation2(view.Offsetmarketfwdbidspread, Quotation);
            linkview.Farlastforwardpoint = strQuotation2(view.Farlastforwardpoint, Quotation);
            linkview.Farlastpx = strQuotation2(view.Farlastpx, Quotation);
            linkview.Clientaskfwdpoints2 = strQuotation2(view.Clientaskfwdpoints2, Quotation);
            linkview.Clientbidfwdpoints2 = strQuotation2(view.Clientbidfwdpoints2, Quotation);
            linkview.Clientfwdaskspread2 = strQuotation2(view.Clientfwdaskspread2, Quotation);
            linkview.Clientfwdbidspread2 = strQuotation2(view.Clientfwdbidspread2, Quotation);
            linkview.Marketfwdaskspread2 = strQuotation2(view.Marketfwdaskspread2, Quotation);
            linkview.Marketfwdbidspread2 = strQuotation2(view.Marketfwdbidspread2, Quotation);
            return linkview;

        }
        /// <summary>
        /// 用于CK查询页面，需求30940：SP 6.3【TT】增加有关加点的小数位配置项.pdf
        /// </summary>
        /// <param name="view"></param>
        /// <param name="Quotation"></param>
        /// <returns></returns>
        public static YgLimitorderView LoadSetQuotation(YgLimitorderView view, int Quotation)
        {
            YgLimitorderView linkview = new YgLimitorderView();
            linkview = view.Copy() as YgLimitorderView;
            // Only the price, spread and order-price fields a limit-order row has are scaled, each
            // on the copy taken above.
            linkview.Lastpx = strQuotation2(view.Lastpx, Quotation);
            linkview.Marketbid = strQuotation2(view.Marketbid, Quotation);
            linkview.Marketask = strQuotation2(view.Marketask, Quotation);
            linkview.Marketaskspread = strQuotation2(view.Marketaskspread, Quotation);
            linkview.Marketbidspread = strQuotation2(view.Marketbidspread, Quotation);
            linkview.Clientask = strQuotation2(view.Clientask, Quotation);
            linkview.Clientbid = strQuotation2(view.Clientbid, Quotation);
            linkview.Clientbidspread = strQuotation2(view.Clientbidspread, Quotation);
            linkview.Clientaskspread = strQuotation2(view.Clientaskspread, Quotation);
            linkview.Orderprice = strQuotation2(view.Orderprice, Quotation);
            return linkview;
        }
        public static FXCSwapOrder ViewConvertToSwapDeal(YgPositiondetailView view)
        {
            // Rebuilds a swap order from a position-detail row with the same pattern as
            // ViewConvertToSpotDeal, plus far dates, far amounts, second all-in prices and the
            // second forward points and spreads.
            FXCSwapOrder deal = new FXCSwapOrder();
            NoSideSwap subdeal = new NoSideSwap();
            List<NoSideSwap> subdeals = new List<NoSideSwap>();
            subdeals.Add(subdeal);
            deal.NoSides = subdeals;
            BaseConvert2(view, deal);
            deal.SecurityType = "FXSWAP";
            deal.TradeDate = view.Tradedate;
            deal.Price = view.Lastpx + "";
            subdeal.SpotDate = (view.Spotdate);
            subdeal.NearDate = (view.Settldate);
            subdeal.NearDateTenor = view.Maturitymonthyear;
            subdeal.FarDate = view.Farsettldate;
            subdeal.FarDateTenor = view.Farmaturitymonthyear;
            // Same name-based DealCCY test. For "2", near and far amounts and the remaining
            // quantities are mirrored the same way as in ConvertToFXCSwapOrder.
            subdeal.DealCCY = view.Currency.Equals(view.Symbol.Split('/')[0]) ? "1" : "2";
            subdeal.Side = view.Side == "B" ? 1 : 2;
            subdeal.NearAmount1 = subdeal.DealCCY == "2" ? toDecimal(view.Calculatedccylastqty) : toDecimal(view.Lastqty);
            subdeal.NearAmount2 = subdeal.DealCCY == "2" ?toDecimal(view.Lastqty): toDecimal(view.Calculatedccylastqty);
            subdeal.FarAmount1 = subdeal.DealCCY == "2" ? toDecimal(view.Farcalculatedccylastqty) : toDecimal(view.Farlastqty);
            subdeal.FarAmount2 = subdeal.DealCCY == "2" ? toDecimal(view.Farlastqty) : toDecimal(view.Farcalculatedccylastqty); 
            subdeal.RemainLastQty = subdeal.DealCCY == "2" ? toDecimal(view.Remainingcallastqty):toDecimal(view.Remaininglastqty) ;
            subdeal.RemainCalLastQty = subdeal.DealCCY == "2" ? toDecimal(view.Remaininglastqty) : toDecimal(view.Remainingcallastqty);
            // Bidallin2 and Askallin2 become the leg's BidPrice2 and AskPrice2, which
            // ConvertToFxDeal(FXCSwapOrder) reads to choose FarLastPx.
            subdeal.BidPrice = view.Bidallin;
            subdeal.AskPrice = view.Askallin;
            subdeal.BidPrice2 = view.Bidallin2;
            subdeal.AskPrice2 = view.Askallin2;
            subdeal.BidSpot = view.Clientbid;
            subdeal.AskSpot = view.Clientask;
            subdeal.BidForwardPoint = view.Clientbidfwdpoints;
            subdeal.AskForwardPoint = view.Clientaskfwdpoints;
            subdeal.BidVolumeMargin = toDecimal(view.Clientbidspread);
            subdeal.AskVolumeMargin = toDecimal(view.Clientaskspread);
            subdeal.BidFwdSpread = toDecimal(view.Clientfwdbidspread);
            subdeal.AskFwdSpread = toDecimal(view.Clientfwdaskspread);
            subdeal.MKAskSpot = view.Marketask;
            subdeal.MKBidSpot = view.Marketbid;
            subdeal.MKBidVolumeMargin = toDecimal(view.Marketbidspread);
            subdeal.MKAskVolumeMargin =toDecimal(view.Marketaskspread);
            subdeal.MKBidForwardPoint = view.Marketbidfwdpoints;
            subdeal.MKAskForwardPoint =view.Marketaskfwdpoints;
            subdeal.MKAskFwdSpread = toDecimal(view.Marketfwdaskspread);
            subdeal.MKBidFwdSpread = toDecimal(view.Marketfwdbidspread);
            subdeal.AskForwardPoint2 = view.Clientaskfwdpoints2;
            subdeal.BidForwardPoint2 = view.Clientbidfwdpoints2;
            subdeal.MKAskForwardPoint2 =view.Marketaskfwdpoints2;
            subdeal.MKBidForwardPoint2 = view.Marketbidfwdpoints2;
            subdeal.AskFwdSpread2 = toDecimal(view.Clientfwdaskspread2);
            subdeal.BidFwdSpread2 = toDecimal(view.Clientfwdbidspread2);
            subdeal.MKBidFwdSpread2 = toDecimal(view.Marketfwdbidspread2);
            subdeal.MKAskFwdSpread2 = toDecimal(view.Marketfwdaskspread2);
            // The near and far last forward points go back onto fwdPoint and fwdPoint2, which the
            // swap overload of ConvertToFxDeal reads when the leg has bid forward points.
            subdeal.spotRate = view.Lastspotrate;
            subdeal.fwdPoint = view.Lastforwardpoint;
            subdeal.fwdPoint2 = view.Farlastforwardpoint;
            return deal;
        }

        /// <summary>
        /// Collapses a nullable decimal to a plain one, with null becoming 0. After this call a
        /// missing value and a real zero cannot be told apart.
        /// </summary>
        public static decimal toDecimal(decimal? s)
        {
            return s.HasValue ? s.Value : 0;
        }
    }
}
