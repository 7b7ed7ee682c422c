/*
 * Internal holder of six doubles, three x and three y values, each a private field behind a plain
 * property and each starting at 0. The class has no access modifier, so it is internal and usable
 * only inside its own assembly.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    class DataPo
    {
        private double seriesx1;

        private double seriesx2;

        private double seriesx3;

        private double seriesy1;

        private double seriesy2;

        private double seriesy3;


        #region set & get

        /// <summary>
        /// Setters store values as given, with no range or NaN checks.
        /// </summary>
        public double Seriesx1
        {
            get { return seriesx1; }
            set { seriesx1 = value; }
        }

        public double Seriesx2
        {
            get { return seriesx2; }
            set { seriesx2 = value; }
        }

        public double Seriesx3
        {
            get { return seriesx3; }
            set { seriesx3 = value; }
        }

        public double Seriesy1
        {
            get { return seriesy1; }
            set { seriesy1 = value; }
        }

        public double Seriesy2
        {
            get { return seriesy2; }
            set { seriesy2 = value; }
        }

        public double Seriesy3
        {
            get { return seriesy3; }
            set { seriesy3 = value; }
        }

        #endregion
    }
}
