using System.Drawing;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models
{
    /// <summary>
    /// 当前报价控件的类型
    /// </summary>
    public enum ButtonType
    {
        None = 0,
        /// <summary>
        /// bid/ask -volume 上调下调功能
        /// </summary>
        Volume,
        /// <summary>
        /// bid/ask -point 上调下调功能
        /// </summary>
        Point,
        /// <summary>
        /// Check old数据功能
        /// </summary>
        Older,
        /// <summary>
        /// Modify price功能
        /// </summary>
        Modify

    }
    
    /// <summary>
    /// 当nornal状态时
    /// </summary>
    public enum ButtonStyle
    {
        /// <summary>
        /// 普通
        /// </summary>
        ButtonNormal = 0,
        /// <summary>
        /// 集中
        /// </summary>
        ButtonFocuse,
        /// <summary>
        /// 鼠标触碰
        /// </summary>
        ButtonMouseOver,
        /// <summary>
        /// 触碰且集中
        /// </summary>
        ButtonFocuseAndMouseOver
    }

    /// <summary>
    /// 方向
    /// </summary>
    public enum ButtonActionType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 上调
        /// </summary>
        Up,
        /// <summary>
        /// 下降
        /// </summary>
        Down
    }

    /// <summary>
    /// Normal is 0; the rest are fixed presets for volume and bid or ask point steps.
    /// </summary>
    public enum MemoryType
    {
        Normal = 0,
        Volume1,
        Volume2,
        Volume3,
        Volume4,
        Volume5,
        BidMinus,
        BidZero,
        BidPlus,
        AskMinus,
        AskZero,
        AskPlus
    }

    /// <summary>
    /// Dark is 0, so an unset value means Dark.
    /// </summary>
    public enum SkinNameType
    {
        Dark = 0,
        Normal
    }

    public enum PriceChangeType
    {
        None = 0,
        Up,      //向上
        Down     //向下
    }
}
