namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model
{
    /// <summary>
    /// Transaction type codes as two-digit strings; compare as strings, since the leading zero
    /// matters.
    /// </summary>
    public class ExrtTxnTpcd
    {
        /// <summary>
        /// 即期 1
        /// </summary>
		public const string Spot = "01";
        /// <summary>
        /// 远期 2
        /// </summary>
        public const string Fwd = "02";
        /// <summary>
        /// 掉期 3
        /// </summary>
        public const string Swap = "03";
    }
}
