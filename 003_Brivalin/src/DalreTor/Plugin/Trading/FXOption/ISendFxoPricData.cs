using Brivalin.DX.Common.Option;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption
{
    /// <summary>
    /// Receiver of a priced option quote from the pricing tool: turns it into an order ticket.
    /// </summary>
    public interface ISendFxoPricData
    {
        void PriceDataShow(FxOptionPriceData data);
    }
}
