/*
 * Holds one instrument risk factor entry as public string fields with no behaviour.
 */
namespace Brivalin.Plugin.Quariro.Rk.CreditLimit.InstrumentRiskFactor
{
    public class Record
    {
        #region >>-------------[DECLARE]---------------------------
        /// <summary>
        /// ID has no initializer, so it stays null until assigned, while every other field starts
        /// as an empty string.
        /// </summary>
        public string ID;
        public string Instrument = "";
        public string TimeBand = "";
        public string Currency = "";
        public string UnTimeBand = "";
        public string Pair = "";
        public string RiskFactor = "";
        public string Linear = "";
        public string EndFactor= "";
        public string IrfShortName = "";
        #endregion
    }
}
