/*
 * Declares PricingUIValue, a delegate type for handlers that take a PayoffPo and return nothing.
 */
using System.Windows.Forms;
using Ats.Foundation.Common;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Model.DalreTor;
using Brivalin.DX.Common.Option;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Ats.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public delegate void PricingUIValue(PayoffPo po);
}
