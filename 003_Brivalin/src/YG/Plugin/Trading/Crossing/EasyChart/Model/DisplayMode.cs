namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Model
{
    /// <summary>
    /// 操作选项
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// 滚动
        /// </summary>
        Roll,
        /// <summary>
        /// 向上放大
        /// </summary>
        Up,
        /// <summary>
        /// 向下放大
        /// </summary>
        Down,
        /// <summary>
        /// 时间选项
        /// </summary>
        Time,
        /// <summary>
        /// 切换图表类型
        /// </summary>
        Model,
        /// <summary>
        /// 切换主题皮肤
        /// </summary>
        Skin,
        /// <summary>
        /// 背景色
        /// </summary>
        BackColor,
        /// <summary>
        /// 技术指标
        /// </summary>
        TechnicalIndex
    }
    /// <summary>
    /// K线图的显示模式
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>
        /// 线
        /// </summary>
        Line,
        /// <summary>
        /// 股市
        /// </summary>
        Stock,
        /// <summary>
        /// 蜡烛
        /// </summary>
        Candle,
        /// <summary>
        /// OHLC 柱
        /// </summary>
        OHLCBars,
        /// <summary>
        /// 线填充
        /// </summary>
        LineFill
    }
}
