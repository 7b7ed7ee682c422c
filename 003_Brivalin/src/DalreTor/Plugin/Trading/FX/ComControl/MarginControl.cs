namespace Brivalin.DalreTor.Plugin.Trading.FX.ComControl
{
    /// <summary>
    /// 点差控件: the margin (spread in points) a maker adds to a side; shown and edited like PointControl,
    /// its entered value read as MarginValue.
    /// </summary>
    public class MarginControl : PointControl
    {
        public string MarginValue
        {
            get { return PointValue; }
            set { PointValue = value; }
        }
    }
}
