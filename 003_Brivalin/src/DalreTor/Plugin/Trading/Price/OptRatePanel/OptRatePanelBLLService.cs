/*
 * Serves the option rate panel with pair precision, fixed tenor and pair lists, calendar date
 * advancing, a server-adjusted clock and option pricing. It does this by delegating to the
 * ISymbol, ICalender and IFxOptionPricing properties, which must be assigned before the methods
 * that use them are called.
 */
using System;
using Brivalin.Common.Calender;
using Brivalin.DX.Common.Option;
using Brivalin.Common.Price;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.DalreTor.Plugin.Trading.Price.OptRatePanel
{
    public class OptRatePanelBLLService : IOptRatePanelBLLService
    {
        public ISymbol ISymbol { get; set; }

        public ICalender ICalender { get; set; }

        public IFxOptionPricing IFxOptionPricing { get; set; }

        public int GetDps(string pair)
        {
            return ISymbol.GetDps(pair);
        }

        public string[] GetTenors()
        {
            // A new array is built on each call, so callers may change the one they receive.
            string[] tenor = new string[] { "1M", "3M", "6M", "9M" };
            return tenor;
        }

        public string[] GetPairs()
        {
            return new string[] { "USD/CNY", "EUR/USD", "GBP/USD" };
        }
  
        public DateTime AdvanceDateSimple(string ccy, int startDate, string period)
        {
            // The fixed fourth argument 2 is passed to the calendar unchanged.
            return ICalender.AdvanceDateSimple(ccy, startDate, period, 2);
        }


        public DateTime GetServerTime()
        {
            // Server time is local time plus the stored tick offset; an offset of 10,000,000 ticks
            // puts it one second ahead.
            return new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks);
        }


        public FxGreeks CalOptionPrice(FxArguments arg)
        {
            return IFxOptionPricing.CalAll(arg);
        }
    }
}
