/*
 * Builds AccountRemind settlement entries from an FX deal, filling the settle date, the paid and
 * received currencies and their signed amounts. Both methods branch on the deal's side and its
 * base-currency flag. A side other than "B" gets the same mapping as "B" with the flag inverted,
 * so each method yields only two distinct layouts. SwapFarElse reads LastQty and
 * CalculatedCcyLastQty, while SwapFar reads the Far quantities and assigns the currencies the
 * other way round.
 */
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using System;

namespace Brivalin.YG.Plugin.Trading.AcctInfo
{
    public static class FxDealHelper
    {
        /// <summary>
        /// 即期
        /// </summary>
        public const string FXSPOT = "01";
        /// <summary>
        /// 远期
        /// </summary>
        public const string FXFWD = "02";
        /// <summary>
        /// 掉期
        /// </summary>
        public const string FXSWAP = "03";

        /// <summary>
        /// Returns a new entry whose SettleDate is Truedate as passed; the deal is only read, never
        /// changed.
        /// </summary>
        public static AccountRemind SwapFarElse(DalreTorFXDeal deal, string Truedate)
        {
            AccountRemind thead = new AccountRemind();
            thead.SettleDate = Truedate;

            // Calling Equals on the literal means a null SideType throws nothing and falls to the
            // other branch; the same holds for a null Isbaseccy.
            if ("B".Equals(deal.SideType))
            {
                if ("Y".Equals(deal.Isbaseccy))
                {
                    thead.PaymentCurrency = deal.Currency2;
                    thead.ReceiveCurrency = deal.Currency;

                    thead.ReceiveAmount = deal.LastQty;
                    // Example: side B, flag Y, LastQty 1000, CalculatedCcyLastQty 7100 gives
                    // receive 1000 in Currency and payment -7100 in Currency2.
                    thead.PaymentAmount = deal.CalculatedCcyLastQty * -1m;
                }
                else
                {
                    thead.PaymentCurrency = deal.Currency;
                    thead.ReceiveCurrency = deal.Currency2;

                    thead.ReceiveAmount = deal.CalculatedCcyLastQty;
                    thead.PaymentAmount = deal.LastQty * -1m;
                }
            }
            else
            {
                // Mirrors the B branch with the flag inverted: flag Y here produces exactly what B
                // with a flag other than Y produces.
                if ("Y".Equals(deal.Isbaseccy))
                {
                    thead.PaymentCurrency = deal.Currency;
                    thead.ReceiveCurrency = deal.Currency2;

                    thead.ReceiveAmount = deal.CalculatedCcyLastQty;
                    thead.PaymentAmount = deal.LastQty * -1m;
                }
                else
                {
                    thead.PaymentCurrency = deal.Currency2;
                    thead.ReceiveCurrency = deal.Currency;

                    thead.ReceiveAmount = deal.LastQty;
                    thead.PaymentAmount = deal.CalculatedCcyLastQty * -1m;
                }
            }

            return thead;
        }

        /// <summary>
        /// 掉期
        /// </summary>
        public static AccountRemind SwapFar(DalreTorFXDeal deal, string Truedate)
        {
            AccountRemind thead = new AccountRemind();
            thead.SettleDate = Truedate;

            // Each branch assigns the currencies opposite to the matching branch of SwapFarElse,
            // so for one deal this entry pays the currency the other entry receives.
            if ("B".Equals(deal.SideType))
            {
                if ("Y".Equals(deal.Isbaseccy))
                {
                    thead.PaymentCurrency=deal.Currency;
                    thead.ReceiveCurrency = deal.Currency2;
                    // On the far leg the receive amount is the negated one and the payment amount
                    // keeps its sign, in both branches (the near leg negates the payment amount).
                    thead.ReceiveAmount = deal.FarCalculatedCcyLastQty * -1m;
                    // Example: side B, flag Y, FarLastQty 1000, FarCalculatedCcyLastQty 7100 gives
                    // payment 1000 in Currency and receive -7100 in Currency2.
                    thead.PaymentAmount = deal.FarLastQty;
                }
                else
                {
                    thead.PaymentCurrency = deal.Currency2;
                    thead.ReceiveCurrency = deal.Currency;
                    thead.ReceiveAmount = deal.FarLastQty * -1m;
                    thead.PaymentAmount = deal.FarCalculatedCcyLastQty;
                }
            }
            else
            {
                // As in SwapFarElse, a side other than B with flag Y repeats the B branch's non-Y
                // mapping.
                if ("Y".Equals(deal.Isbaseccy))
                {
                    thead.PaymentCurrency = deal.Currency2;
                    thead.ReceiveCurrency = deal.Currency;
                    thead.ReceiveAmount = deal.FarLastQty * -1m;
                    thead.PaymentAmount = deal.FarCalculatedCcyLastQty;
                }
                else
                {
                    thead.PaymentCurrency = deal.Currency;
                    thead.ReceiveCurrency = deal.Currency2;
                    thead.ReceiveAmount = deal.FarCalculatedCcyLastQty * -1m;
                    thead.PaymentAmount = deal.FarLastQty;
                }
            }

            return thead;
        }
    }
}
