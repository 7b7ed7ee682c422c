using Brivalin.DX.Common.Option;
using Ats.Model.DalreTor;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Interface
{
    /// <summary>
    /// Actions a pricing tool view runs when inputs change or a price goes out.
    /// </summary>
    public interface IPriceToolOperation
    {
        /// <summary>
        /// StrikePrice和Premium改变
        /// </summary>
        void AssertChange();
        /// <summary>
        /// 自定义类型改变
        /// </summary>
        void CustomTypeChange();
        /// <summary>
        /// 发送Quariro
        /// </summary>
        void SendToQuariro();
        /// <summary>
        /// 发送报价工具
        /// </summary>
        void SendToFXOT();
    }
}
