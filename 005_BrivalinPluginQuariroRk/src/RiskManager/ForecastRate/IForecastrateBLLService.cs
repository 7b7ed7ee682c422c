/*
 * Declares the service contract for Forecastrate records: single-record insert, update and delete,
 * an update over a list, full and Condition-based paged selects, and short-name lookups.
 */
using Ats.Model;
using System;
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;

using Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate;
using Ats.Model.RiskManager;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    public interface IForecastrateBLLService : IBaseBLLService
    {

        bool Insert_Forecastrate(Forecastrate po);

        bool Delete_Forecastrate(Forecastrate po);

        bool Update_Forecastrate(Forecastrate po);
		bool UpdateA_Forecastrate(List<Forecastrate> forecastrates);
		
		List<Forecastrate> SelectForecastrate();

        int SelectForecastrateCount(Condition co);

        List<Forecastrate> SelectForecastratePage(Condition co);


        Forecastrate SelectForecastrateByShortName(string shortName);
		
		/// <summary>
		/// Lastupdatetime is a nullable DateTime, so null is an accepted argument alongside the
		/// short name.
		/// </summary>
		Forecastrate SelectFrByShortNameandLastupdatetime(string shortName, DateTime? Lastupdatetime);
    }
}
