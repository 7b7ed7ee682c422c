/*
 * Declares order-type and deal-state enums, a service whose one method pickUp maps a
 * QuoteStatusReport to a QuoteStatusReport, and a callback taking a DalreTorFXDeal.
 */
using Ats.Model.MO.Message;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;

namespace Brivalin.DalreTor.Plugin.Trading.ActiveDeal
{
    public enum DealOrderType
    {
        FX,
        FXOption
    }

    public enum DealState
    {
        Submitted,
        Negotiating,
        Cancelled,
        Rejected,
        Hold,
        Withdrawn,
        Completed
    }

    public interface IActiveBLLService
    {
        QuoteStatusReport pickUp(QuoteStatusReport req);
    }

    public delegate void OnOrderDeal(DalreTorFXDeal order);
}
