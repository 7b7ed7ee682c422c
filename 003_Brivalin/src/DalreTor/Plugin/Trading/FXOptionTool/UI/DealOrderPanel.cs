using System.Windows.Forms;
using Brivalin.Common.Utilities;
using Brivalin.DalreTor.Plugin.Trading.Setting;
using Ats.Foundation.Common;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Model.DalreTor;
using Brivalin.DalreTor.Plugin.Trading.AccountConfig;
using Ats.Foundation.Common.UserAttribute.Port;
using Brivalin.DX.Common.Option;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Ats.ComInterface.Plugin.Price;
using Brivalin.Common.Disruptor;
using Brivalin.Common.Service;
using Brivalin.DalreTor.Plugin.Trading.Order.Config;
using Brivalin.Frame.Services;
using Ats.Model;
using Ats.Foundation.Common.Util;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Carries a payoff object from the pricing UI to whoever listens.
    /// </summary>
    public delegate void PricingUIValue(PayoffPo po);
}
