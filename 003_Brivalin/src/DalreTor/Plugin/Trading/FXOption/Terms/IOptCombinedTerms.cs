/*
 * Contract for a combined option form holding a Group, a Type and an FXOptionOrder. It has enable,
 * validate, complete and change hooks, size and title properties, a new-price handler that takes
 * an order, and submit and accept flags.
 */
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Terms
{
    /// <summary>
    /// 组合期权 Form
    /// </summary>
    public interface IOptCombinedTerms
    {
        string Group { get; set; }
        /// <summary>
        /// 类型（产品类型）
        /// </summary>
        string Type { get; set; }
        /// <summary>
        ///  创建期权订单
        /// </summary>
        FXOptionOrder FXOptionOrder { get; set; }
        #region 方法定义
        /// <summary>
        /// 设置 条目 是否可修改
        /// </summary>
        /// <param name="flag">是否可修改 ，ture 为可以修改</param>
        void SetEnable(bool flag);
        /// <summary>
        /// Takes a bool switch and returns whether validation passed, and the meaning of the switch
        /// is left to each implementation.
        /// </summary>
        bool ValidateValues(bool flag);
        void OnComplete();
        #endregion

        #region
        int OrderHeight { get; set; }
        int OrderWidth { get; set; }
        string Title { get; }
        #endregion

        #region 事件
        void OnChange();
        #endregion
        void OnNewPrice(FXOptionOrder order);

        bool IsSubmit { get; set; }
        bool IsAccept { get; set; }
    }
}
