using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Terms
{
    /// <summary>
    /// 订单填写区接口 Form
    /// </summary>
    public interface IOptionTerms
    {
        #region 属性值
        /// <summary>
        /// 产品组
        /// </summary>
        string Group { get; set; }
        /// <summary>
        /// 产品类型
        /// </summary>
        string Type { get; set; }
        /// <summary>
        /// FXOption订单
        /// </summary>
        FXOptionOrder FXOptionOrder { get; set; }
        #endregion
        #region 方法定义        
        /// <summary>
        /// 设置 条目 是否可修改
        /// </summary>
        /// <param name="flag">是否可修改 ，ture 为可以修改</param>
        void setEnable(bool flag);
        /// <summary>
        /// 设置 条目 是否可修改
        /// </summary>
        /// <param name="flag">是否可修改 ，ture 为可以修改</param>
        void setEnable1(bool flag);        
        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        bool ValidateValues(bool flag);
        /// <summary>
        /// 当币对发生变化后触发
        /// </summary>
        /// <param name="pair">币对</param>
        void onPairChanged(string pair);
        /// <summary>
        /// 方向发生了变化
        /// </summary>
        /// <param name="direction">方向</param>
        void onDirectionChanged(string direction); 
        /// <summary>
        /// 当输入项的值发生变化时触发的事件
        /// </summary>
        event ChangedTypeDel TermsValueChanged;        
        /// <summary>
        /// 消息同步，主要用于修改
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.List<SummaryRow> GetSummary();
        /// <summary>
        /// Called when entry is complete.
        /// </summary>
        void OnComplete();
        /// <summary>
        /// Controls whether the delta hedge is shown.
        /// </summary>
        bool IsShowDeltaHedge { get; set; }
        /// <summary>
        /// 当即期汇率发生变化时触发
        /// </summary>
        /// <param name="spot">即期汇率</param>
        void onSpotChange(decimal spot);
        #endregion
        
        #region 种子属性
        /// <summary>
        /// Sizes of the form.
        /// </summary>
        int OrderHeight { get; set; }
        int OrderWidth { get; set; }
        string Title { get; }
        #endregion

        #region 事件
        /// <summary>
        /// Redraws the form.
        /// </summary>
        void reflash();
        void OnChange();
        #endregion
    }
}
