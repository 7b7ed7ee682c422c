/*
 * Event data for a rate as strings: identifiers, field, rate, and capture amount and currency. The
 * constructor fills five of these, and the rest keep defaults, such as CaptureVolume "1" and
 * VolumeSize "100000".
 */
using System;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    public class RateEventArgs : EventArgs
    {
        public string Point ="0";
        public string Type = "";
        public string Pair = "";
        public string SymbolType = "";
        public string Tenor = "";
        public string Ric = "";
        public string Field = "";
        public string Rate = "0";
        public string CaptureAmount = "0";
        public string CaptureCcy = "";
        public string CaptureVolume = "1";
        public string VolumeSize = "100000";

        public RateEventArgs(string ric,string field,string rate,string captureAmount,string captureCCY)
        {
            this.Ric = ric;
            this.Field = field;
            this.Rate = rate;
            this.CaptureAmount = captureAmount;
            this.CaptureCcy = captureCCY;
        }

        /// <summary>
        /// Reports only the five constructor-set values; Point, Type, Pair, SymbolType, Tenor and
        /// the volume fields are left out.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Ric:{0},Field:{1},Rate:{2},CaptureAmount:{3},CatureCcy:{4}",Ric,Field,Rate,CaptureAmount,CaptureCcy);
        }
    }
}
