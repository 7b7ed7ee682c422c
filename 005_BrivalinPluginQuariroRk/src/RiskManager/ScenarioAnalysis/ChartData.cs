/*
 * Two plain data holders with no logic: ChartData pairs a string label with a decimal value, and
 * dataDescription groups descriptive string fields with integer Id and ParentId values.
 */
namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis
{
    public class ChartData
    {
        private string chartX;

        private decimal charty;

        public string ChartX { get => chartX; set => chartX = value; }
        /// <summary>
        /// Reads and writes the charty field as is, with no rounding or validation.
        /// </summary>
        public decimal chartY { get => charty; set => charty = value; }
    }

    public class dataDescription
    {
        private int id;

        public string Ccy { get; set; }

        public string Mode { get; set; }

        public string Type { get; set; }

        public string Shift { get; set; }

        public string Description { get; set; }

        public string underling { get; set; }

        public string underlingsub { get; set; }

        public int Id { get => id; set => id = value; }

        public string TreeStr { get; set; }

        /// <summary>
        /// Defaults to 0 when never set.
        /// </summary>
        public int ParentId { get; set; }

        public string ShortName { get; set; }
    }
}
