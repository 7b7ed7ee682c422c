/*
 * Serves an IRS/CRS trading screen by passing lookups for choices, calendar dates, symbol
 * decimals, curves, prices, rate pricing and floating rates straight to injected services, and by
 * rebuilding a stored swap deal as an order. For a rebuild, selectOriginalOrder loads the deal
 * header and its legs by the same Execid, then toIrsCrsOrder folds every leg into one NoSideIrsCrs
 * entry. All injected properties must be set before the methods that use them are called, since
 * none of them is checked for null.
 */
using System.Collections.Generic;
using System;
using System.Linq;

namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs
{
    public class IrsCrsBLLService : Brivalin.Common.Core.BaseBLLService, IIrsCrsBLLService
    {
        /// <summary>
        /// Each public dependency below is assigned from outside the class and used by one or more
        /// pass-through methods.
        /// </summary>
        public Brivalin.Common.Data.IAdbChoices IAdbChoices { get; set; }

        public Brivalin.Common.Calender.ICalender ICalender { get; set; }

        public Brivalin.Common.Price.ISymbol iSymbol { get; set; }

        public Brivalin.DX.Common.Option.FloatingRates.IFloatingRates IFloatingRates { get; set; }

        public Brivalin.Common.Price.IPrice IPrice { get; set; }

        public Brivalin.DX.Common.IrOption.IIrOptionPricing IIrOptionPricing { get; set; }

        public Brivalin.Common.Data.IFloatingratesCache IFloatingratesCache { get; set; }

        public Ats.DAL.Interface.DalreTor.IrsCrs.IDalretorDealSwapdealsDALServer IDalretorDealSwapdealsDALServer { get; set; }

        public Ats.DAL.Interface.DalreTor.IrsCrs.IDalretorDealSwapdealsLegsDALServer IDalretorDealSwapdealsLegsDALServer { get; set; }

        /// <summary>
        /// 获取 adb choices
        /// </summary>
        public List<Ats.Model.Common.Adbchoicesvalues> GetAdbchoicesvalues(string key)
        {
            return this.IAdbChoices.GetAdbchoicesvalues(key);
        }

        /// <summary>
        /// 获取 Advance Date Simple
        /// </summary>
        public DateTime AdvanceDateSimple(string ccy, int temp, string tenor)
        {
            // The fourth argument is always 2 here, so callers cannot change it through this
            // method.
            return this.ICalender.AdvanceDateSimple(ccy, temp, tenor, 2);
        }

        /// <summary>
        /// 获取dps
        /// </summary>
        public int getDps(string symbol)
        {
            return this.iSymbol.GetDps(symbol);
        }

        public List<Ats.Model.DalreTor.Curves> selectCurves()
        {
            List<Ats.Model.DalreTor.Curves> list = null;
            list = this.IFloatingRates.GetAllCurves();
            // A null result is turned into an empty list, so callers can enumerate the curves
            // without a null check.
            if (list == null)
            {
                list = new List<Ats.Model.DalreTor.Curves>();
            }
            return list;
        }

        public Ats.Model.Pricing.OfrRate GetNewPrice(Brivalin.Common.Price.PriceParas paras)
        {
            return this.IPrice.GetNewPrice(paras);
        }

        public Ats.Foundation.Common.FxOptionPricing.Model.IrResult Cal(Ats.Foundation.Common.FxOptionPricing.Model.IrArgument args)
        {
            return this.IIrOptionPricing.Cal(args);
        }

        public List<Ats.Model.DataManager.StaticData.Floatingrates> getPairShortname(string pair)
        {
            return this.IFloatingratesCache.getPairShortname(pair);
        }

        /// <summary>
        /// 取得原始 irs order
        /// </summary>
        public Model.IrsCrsOrder selectOriginalOrder(string execID)
        {
            Model.IrsCrsOrder irsCrsOrder = null;
            // Header and legs are two separate queries keyed on the same Execid, so a failed leg
            // query still leaves the header usable.
            var deal = this.SelectSwapdealsByID(execID);
            var dealLegs = this.SelectSwapdealsLegs(execID);
            // Without a header the method returns null; with a header but no legs it returns an
            // order whose leg fields stay at their defaults.
            if (deal != null)
                irsCrsOrder = this.toIrsCrsOrder(deal, dealLegs ?? new List<Ats.Model.DalreTor.DalretorDealSwapdealsLegs>());
            return irsCrsOrder;
        }


        private Model.IrsCrsOrder toIrsCrsOrder(Ats.Model.DalreTor.DalretorDealSwapdeals deal, List<Ats.Model.DalreTor.DalretorDealSwapdealsLegs> dealLegs)
        {
            Model.IrsCrsOrder irsOrder = new Model.IrsCrsOrder();

            var noSides = new List<Model.NoSideIrsCrs>();
            irsOrder.NoSides = noSides;

            var noSide = new Model.NoSideIrsCrs();
            noSides.Add(noSide);
            // Only the exact string "1" selects "Leg1"; any other value, including null or an
            // empty string, gives "Leg2".
            noSide.Leg = deal.Requestforquote == "1" ? "Leg1" : "Leg2";
            noSide.NotioalExchange = deal.Notionalexchange;
            // Every leg writes into the same noSide, so the order always holds exactly one side,
            // whatever the number of legs.
            foreach (var dl in dealLegs)
            {

                // Legnum "1" fills the fields ending in 1, and any other leg number fills the
                // fields ending in 2, so a third leg would overwrite leg 2's values.
                if ((dl.Legnum.ToString() ?? "") == "1")
                {
                    noSide.PayReceive1  = dl.Side;
                    noSide.FixedFloating1 = dl.Direction;
                    // FixedRate, Index, bps and the reset fields are shared by both legs, so the
                    // last leg processed sets them; for a fixed leg 1 followed by a floating leg
                    // 2, FixedRate comes from leg 1 and Index from leg 2.
                    if (dl.Direction == "F")
                    {
                        noSide.FixedRate = toDec(dl.Fixedrate);
                    }
                    else
                    {
                        noSide.Index = dl.FloatingratesShortname;
                        noSide.bps = toDec(dl.Additivemargin);
                        noSide.ResetFreq = dl.Fixingfrequency;
                        noSide.ResetFreqV = dl.Resetinarrears;
                    }
                    noSide.Amount1 = toDec(dl.Principalamount);
                    noSide.Pair1 = dl.Currency;
                    noSide.DayCov1 = dl.Basis;
                    noSide.PayFreq1 = dl.Frequency;
                    noSide.ValueRate1 = toDec(dl.Valuerate);
                    // Effective and end dates and tenors are read only from leg 1, so an order
                    // without a leg 1 leaves them unset.
                    noSide.EffectiveTenor= dl.Begintenor;
                    noSide.EffectiveDate = dl.Startdate;
                    noSide.EndDate = dl.Maturitydate;
                    noSide.EndTenor = dl.Maturitytenor;
                    noSide.AmortizingRemaingAmount1 = toDec(dl.Amortizingremainingamount);
                    noSide.IsBaseLeg1 = dl.Isbaseleg;

                }
                else
                {
                    noSide.PayReceive2 = dl.Side;
                    noSide.FixedFloating2 = dl.Direction;
                    if (dl.Direction == "F")
                    {
                        noSide.FixedRate = toDec(dl.Fixedrate);
                    }
                    else
                    {
                        noSide.Index = dl.FloatingratesShortname;
                        noSide.bps = toDec(dl.Additivemargin);
                        noSide.ResetFreq = dl.Fixingfrequency;
                        noSide.ResetFreqV = dl.Resetinarrears;
                    }
                    noSide.Amount2 = toDec( dl.Principalamount );
                    noSide.Pair2 = dl.Currency;
                    // Additivemargin is parsed as an int here, so a margin such as "0.5" fails to
                    // parse and gives 0, while "3" gives 3.
                    noSide.AmountDps = toInt(dl.Additivemargin);
                    noSide.DayCov2 = dl.Basis;
                    noSide.PayFreq2 = dl.Frequency;
                    noSide.ValueRate2 = toDec ( dl.Valuerate );
                    noSide.AmortizingRemaingAmount2 = toDec(dl.Amortizingremainingamount);
                    noSide.IsBaseLeg2 = dl.Isbaseleg;

                }
            }


            return irsOrder;
        }



        public Ats.Model.DalreTor.DalretorDealSwapdeals SelectSwapdealsByID(string id)
        {
            Ats.Model.DalreTor.DalretorDealSwapdeals dalretorDealSwapdeals = null;
            Ats.Foundation.Condition.Condition objCondition = new Ats.Foundation.Condition.Condition();
            objCondition.TableName = "DalretorDealSwapdeals";
            // The filter is a single equality on Execid against the DalretorDealSwapdeals table.
            objCondition.AndCondition("Execid", id, Ats.Foundation.Condition.ConditionOperator.Equal);

            Ats.Foundation.Message.AtsMsg<List<Ats.Model.DalreTor.DalretorDealSwapdeals>> outMsg = this.IDalretorDealSwapdealsDALServer.Select(objCondition);
            // A failed header check leaves the result null, the same outcome as when no row
            // matches.
            if (Brivalin.Common.WebServicesHelper.CheckResult(outMsg.Header, true))
            {
                var body = outMsg.Body;
                // If several rows match, only the first row returned is used.
                if (body != null && body.Count > 0)
                    dalretorDealSwapdeals = body[0];
            }
            return dalretorDealSwapdeals;
        }

        public List<Ats.Model.DalreTor.DalretorDealSwapdealsLegs> SelectSwapdealsLegs(string id)
        {
            List<Ats.Model.DalreTor.DalretorDealSwapdealsLegs> dalretorDealSwapdeals = null;
            Ats.Foundation.Condition.Condition objCondition = new Ats.Foundation.Condition.Condition();
            objCondition.TableName = "DalretorDealSwapdealsLegs";
            objCondition.AndCondition("Execid", id, Ats.Foundation.Condition.ConditionOperator.Equal);
            Ats.Foundation.Message.AtsMsg<List<Ats.Model.DalreTor.DalretorDealSwapdealsLegs>> outMsg = this.IDalretorDealSwapdealsLegsDALServer.Select(objCondition);
            if (Brivalin.Common.WebServicesHelper.CheckResult(outMsg.Header, true))
            {
                // The body is returned as received, so a successful call can still return null,
                // which selectOriginalOrder replaces with an empty list.
                dalretorDealSwapdeals = outMsg.Body;
            }
            return dalretorDealSwapdeals;
        }

        private decimal toDec(object o)
        {
            decimal dec = 0;
            // A null input becomes an empty string and fails to parse, as does any unparsable
            // text; both give 0, while "12.5" gives 12.5.
            decimal.TryParse(o?.ToString()??"", out dec);
            return dec;
        }

        private int toInt(object o)
        {
            int dec = 0;
            // Same fallback as toDec: null, empty or non-integer text such as "2.5" gives 0.
            int.TryParse(o?.ToString() ?? "", out dec);
            return dec;
        }
    }
}
