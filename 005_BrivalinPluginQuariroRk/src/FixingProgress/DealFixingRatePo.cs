/*
 * A serializable carrier for one deal's floating-rate fixing details. It holds eight string values
 * behind plain get/set properties that do no parsing, validation or defaulting, so each property
 * reads null until it is set.
 */
using System;

namespace Brivalin.Plugin.Quariro.Rk.FixingProgress
{
    /// <summary>
    /// Marks the type so that formatters which honour the attribute can persist the private fields
    /// below.
    /// </summary>
    [Serializable]
    public class DealFixingRatePo
    {
        /// <summary>
        /// Dates, rate, status and value are all kept as strings, so any checking of format or
        /// numbers falls to whoever fills or reads this object.
        /// </summary>
        private string processDate;
        private string exeType;
        private string dealId;
        private string fixingDate;
        private string floatingRateDate;
        private string floatingRate;
        private string floatingRateStatus;
        private string floatingRateValue;

        public string ProcessDate
        {
            get
            {
                return this.processDate;
            }
            set
            {
                this.processDate = value;
            }
        }
        public string ExeType
        {
            get
            {
                return this.exeType;
            }
            set
            {
                this.exeType = value;
            }
        }
        public string DealId
        {
            get
            {
                return this.dealId;
            }
            set
            {
                this.dealId = value;
            }
        }

        public string FixingDate
        {
            get
            {
                return this.fixingDate;
            }
            set
            {
                this.fixingDate = value;
            }
        }

        public string FloatingRateDate
        {
            get
            {
                return this.floatingRateDate;
            }
            set
            {
                this.floatingRateDate = value;
            }
        }

        public string FloatingRate
        {
            get
            {
                return this.floatingRate;
            }
            set
            {
                this.floatingRate = value;
            }
        }

        public string FloatingRateStatus
        {
            get
            {
                return this.floatingRateStatus;
            }
            set
            {
                this.floatingRateStatus = value;
            }
        }

        /// <summary>
        /// Stored as text like the other values; turning it into a number is left to the caller.
        /// </summary>
        public string FloatingRateValue
        {
            get
            {
                return this.floatingRateValue;
            }
            set
            {
                this.floatingRateValue = value;
            }
        }
    }
}
