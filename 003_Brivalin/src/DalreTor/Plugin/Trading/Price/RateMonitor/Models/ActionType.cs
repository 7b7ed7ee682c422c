namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    /// <summary>
    /// 点击 start and stop
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// Start and Stop act on one item, the All forms on every item.
        /// </summary>
        None = 0,
        Stop,
        Start,
        StopAll,
        StartAll
    }

    /// <summary>
    /// 移动方向
    /// </summary>
    public enum Direction
    {
        None = 0,
        Bottom,
        Top,
        Left,
        Right
    }
}
