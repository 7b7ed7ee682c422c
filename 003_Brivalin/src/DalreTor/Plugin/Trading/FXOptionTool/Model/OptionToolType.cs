/*
 * String constants naming option and rate products. The values are display text with spaces,
 * slashes and parentheses, so comparisons must use these exact strings, for example "Call/Put
 * Spread" rather than the field name CallPutS.
 */
using System;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class OptionToolType
    {
        /// <summary>
        /// Being const, these values are copied into calling assemblies at compile time, so
        /// changing one requires those callers to be rebuilt.
        /// </summary>
        public const string Vanilla = "Plain Vanilla";

        public const string ButterFly = "Butterfly";

        public const string RiskReversal = "Risk Reversal";

        public const string Straddle = "Straddle";

        public const string Strangle = "Strangle";

        public const string CallPutS = "Call/Put Spread";

        public const string ParticipatingForward = "Participating Forward";

        public const string VegaNeatualButterfly = "Vega Neutral Butterfly";

        public const string StandBarrier = "Standard Barrier";

        public const string DoubleBarrier = "Double Barrier";

        public const string KikoBarrier = "KIKO Barrier";

        public const string Combined = "Combined";

        public const string OneTouch = "One Touch";

        public const string NoTouch = "No Touch";

        public const string DoubleNoTouch = "Double No Touch";

        public const string Digital = "Digital";

        public const string Swaption = "Swaption";

        public const string Cap = "Cap";

        public const string Floor = "Floor";

        public const string IRS = "IRS";

        public const string CRS = "CRS";

        /// <summary>
        /// The Otc entries add an "(Otc)" suffix, and some change the product text: OtcCallPutS is
        /// "Bull Spread(Otc)" and OtcButterFly is "Box Spread(Otc)".
        /// </summary>
        public const string OtcVanilla = "Plain Vanilla(Otc)";

        public const string OtcCallPutS = "Bull Spread(Otc)";

        public const string OtcStandBarrier = "Standard Barrier(Otc)";

        public const string OtcDoubleNoTouch = "Double No Touch(Otc)";

        public const string OtcDigital = "Digital(Otc)";
        
        public const string OtcButterFly = "Box Spread(Otc)";

    }
}
