/*
 * Holds the inputs and result of one cash-flow view: two currency codes, a pricing date and a
 * type, all as plain strings, plus the IrResult computed for them.
 */
using System;
using Ats.Foundation.Common.FxOptionPricing.Model;


namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model
{
    public class CashFlowUIPo
    {
        public string Ccy1
        {
            get;
            set;
        }

        public string Ccy2
        {
            get;
            set;
        }

        public string PricingDate
        {
            get;
            set;
        }

        public string Type
        {
            get;
            set;
        }

        public IrResult Result
        {
            get;
            set;
        }
    }
}
