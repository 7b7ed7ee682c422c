/*
 * Holds a description and four leg strings for an FX option maker as a plain data object, each
 * property backed by its own private field and passed through unchanged, with no checks or
 * conversion.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Maker
{
    public class LegPo
    {
        private string describe;

        public string Describe
        {
            get { return describe; }
            set { describe = value; }
        }
        /// <summary>
        /// The legs are independent of each other and of Describe, so setting one leaves the rest
        /// as they were, and any leg never assigned reads back as null.
        /// </summary>
        private string leg1;

        public string Leg1
        {
            get { return leg1; }
            set { leg1 = value; }
        }
        private string leg2;

        public string Leg2
        {
            get { return leg2; }
            set { leg2 = value; }
        }
        private string leg3;

        public string Leg3
        {
            get { return leg3; }
            set { leg3 = value; }
        }
        private string leg4;

        public string Leg4
        {
            get { return leg4; }
            set { leg4 = value; }
        }
    }
}
