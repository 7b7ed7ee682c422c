/*
 * Holds one display row: a pair name plus twelve nullable decimal values, M1 to M11 and Y1, each
 * behind a plain get/set property with no checks or conversion. Null means no value was set. Pair
 * starts as an empty string instead of null, so it reads safely on a fresh instance until a caller
 * assigns null.
 */
using System;
namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    /// <summary>
    /// Runtime serializers can include this type; every field is a string or a nullable decimal, so
    /// all of them serialize.
    /// </summary>
    [Serializable]
    public class DisplayResultData
    {
       private string _pair = "";
        /// <summary>
        /// Every value field starts null rather than 0, so a value that was never filled stays
        /// distinguishable from a real zero.
        /// </summary>
        private decimal? _m1 = null;
        private decimal? _m2 = null;
        private decimal? _m3 = null;
        private decimal? _m4 = null;
        private decimal? _m5 = null;
        private decimal? _m6 = null;
        private decimal? _m7 = null;
        private decimal? _m8 = null;
        private decimal? _m9 = null;
        private decimal? _m10 = null;
        private decimal? _m11 = null;
        private decimal? _y1 = null;

        /// <summary>
        /// Leaves every field at its initial value above; serializers and data binding that create
        /// instances themselves need a parameterless constructor.
        /// </summary>
        public DisplayResultData()
       {
       }

        public string Pair
        {
            set { _pair = value; }
            get { return _pair; }
        }
        public decimal? M1
        {
            set { _m1 = value; }
            get { return _m1; }
        }
        public decimal? M2
        {
            set { _m2 = value; }
            get { return _m2; }
        }
        public decimal? M3
        {
            set { _m3 = value; }
            get { return _m3; }
        }
        public decimal? M4
        {
            set { _m4 = value; }
            get { return _m4; }
        }
        public decimal? M5
        {
            set { _m5 = value; }
            get { return _m5; }
        }
        public decimal? M6
        {
            set { _m6 = value; }
            get { return _m6; }
        }
        public decimal? M7
        {
            set { _m7 = value; }
            get { return _m7; }
        }
        public decimal? M8
        {
            set { _m8 = value; }
            get { return _m8; }
        }
        public decimal? M9
        {
            set { _m9 = value; }
            get { return _m9; }
        }
        public decimal? M10
        {
            set { _m10 = value; }
            get { return _m10; }
        }
        public decimal? M11
        {
            set { _m11 = value; }
            get { return _m11; }
        }
        public decimal? Y1
        {
            set { _y1 = value; }
            get { return _y1; }
        }
    }
}
