/*
 * A serializable record of six auto-properties, returned as a list by
 * FixingRateProcessBLLService.SelectCashFlowEvent from its service reply.
 */
using System;

namespace Brivalin.Plugin.Quariro.Rk.FixingProgress
{
    [Serializable]
    public class EventPo
    {
        /// <summary>
        /// Nullable, so a missing deal id stays null instead of becoming zero.
        /// </summary>
        public decimal? DEAL_ID
        {
            get;
            set;
        }

        public string EVENT_DATE
        {
            get;
            set;
        }

        public string FIXING_DATE
        {
            get;
            set;
        }

        public string FLOATINGRATE_NAME
        {
            get;
            set;
        }

        public string CCY
        {
            get;
            set;
        }

        public string LOCATION
        {
            get;
            set;
        }
    }
}
