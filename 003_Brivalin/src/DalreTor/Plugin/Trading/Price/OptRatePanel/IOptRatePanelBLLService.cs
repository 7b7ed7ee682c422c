/*
 * Service for the option rate panel: per-pair GetDps, tenor and pair lists, date rolling, server
 * time, and FxGreeks computed from FxArguments.
 */
using Ats.Foundation.Common.FxOptionPricing.Model;
using System;

namespace Brivalin.DalreTor.Plugin.Trading.Price.OptRatePanel
{
    public interface IOptRatePanelBLLService
    {
        int GetDps(string pair);

        string[] GetTenors();

        string[] GetPairs();

        DateTime AdvanceDateSimple(string ccy, int startDate, string period);

        DateTime GetServerTime();

        FxGreeks CalOptionPrice(FxArguments arg);
    }
}
