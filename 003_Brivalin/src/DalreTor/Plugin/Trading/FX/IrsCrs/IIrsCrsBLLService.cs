/*
 * Declares the IrsCrs service on top of IBaseBLLService. It has lookups for choice values by key,
 * curves, floating rates by pair and an int per symbol (getDps), date advancing by tenor, pricing
 * through GetNewPrice and Cal, and fetching an order by execID.
 */
using System;
using System.Collections.Generic;
using Ats.Model;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Pricing;
using Ats.Model.DalreTor;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs
{
    public interface IIrsCrsBLLService : IBaseBLLService
    {
        List<Ats.Model.Common.Adbchoicesvalues> GetAdbchoicesvalues(string key);

        DateTime AdvanceDateSimple(string ccy, int temp, string tenor);

        int getDps(string symbol);

        List<Curves> selectCurves();

        OfrRate GetNewPrice(PriceParas paras);

        IrResult Cal(IrArgument args);
        List<Floatingrates> getPairShortname(string pair);

        IrsCrsOrder selectOriginalOrder(string execID);
    }
}
