/*
 * Keeps a float rate with two display strings. Each assignment records in ChangeIndex whether the
 * value fell, stayed or rose compared with the previous assignment.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    class RateField
    {
        private float oldRateValue = 0;
        private float rateValue = 0;

        /// <summary>
        /// 1 高亮第一个
        /// 2 高亮第二个
        /// 3 高亮第三个
        /// </summary>
        public int ChangeIndex = 0;

        public string RateBase = "0.000";
        public string RateBig = "00";

        public float RateValue 
        {
            get
            {
                return rateValue;
            }
            set
            {
                this.rateValue = value;
                // Equal gives 2, a rise gives 3 and a fall gives 1. For example, 6.85 then 6.86
                // sets 3, and a later 6.84 sets 1. A NaN matches no branch, so ChangeIndex keeps
                // its old value.
                if (oldRateValue == rateValue)
                {
                    ChangeIndex = 2;
                }
                else if (oldRateValue<rateValue)
                {
                    ChangeIndex = 3;
                }
                else if (oldRateValue>rateValue)
                {
                    //变小用1级
                    ChangeIndex = 1;
                }
                // The new value becomes the baseline for the next comparison, so assigning the
                // same value again yields 2.
                oldRateValue = rateValue;
            }
        }

        #region 构造函数
        public RateField()
        {

        }

        public RateField(string rateBase, string rateBig, float rate)
        {
            // oldRateValue starts at 0, so a positive first rate sets ChangeIndex to 3 and a rate
            // of 0 sets 2.
            this.RateValue = rate;
            this.RateBase = rateBase;
            this.RateBig = rateBig;
        }

        #endregion
    }
}
