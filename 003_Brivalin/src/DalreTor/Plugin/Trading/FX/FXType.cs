/*
 * Holds the string codes used as deal SecurityType values, which DalreTorFXDeal.ConvertTo matches
 * to pick a converter. The constants are compared by value. Swap and FXCSwap share "FXSWAP", so
 * those two cannot be told apart.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FX
{
    public class FXType
    {
        public const string Spot = "FXSPOT";
        public const string Fwd = "FXFWD";
        public const string Swap = "FXSWAP";
        public const string Option = "OPT";
        public const string OptionCombined = "OPTCombined";
        public const string OptFwd = "FXOPTFWD";
        public const string OptFwdTime = "FXOPTFWDTime";
        public const string FwdExtension = "FXFWDExtension";
        public const string FwdTakeUp = "FXFWDTakeUp";
        public const string FwdHedge = "FXFWDHedge";
        public const string SwapExtension = "FXSWAPExtension";
        public const string SwapTakeUp = "FXSWAPTakeUp";
        public const string SwapHedge = "FXSWAPHedge";
        /// <summary>
        /// ConvertTo has no case for the IRS codes, so deals with these codes convert to null.
        /// </summary>
        public const string IrsCrs = "IRS";
        public const string IrsCrsExtension = "IRSExtension";
        public const string IrsCrsTakeUp = "IRSTakeUp";
        public const string IrsCrsHedge = "IRSHedge";
        public const string OptionExtension = "OPTExtension";
        public const string OptionTakeUp = "OPTTakeUp";
        public const string OptionHedge = "OPTHedge";
        public const string OptionStop = "OPTStop";
        public const string OptionChangeDate = "OPTChangeDate";
        public const string NDF = "NDF";
        /// <summary>
        /// This value differs from both Spot and Fwd, so ConvertTo does not match it and returns
        /// null.
        /// </summary>
        public const string FXCSpot = "FXSPOT/FXFWD";
        public const string FXCFwd = "FXCFwd";
        /// <summary>
        /// Same text as Swap, so any value comparison treats these two as one code.
        /// </summary>
        public const string FXCSwap = "FXSWAP";
        public const string NDFHedge = "NDFHedge";

    }
}
