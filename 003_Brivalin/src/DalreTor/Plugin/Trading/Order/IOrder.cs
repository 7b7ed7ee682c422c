using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order
{
    /// <summary>
    /// Common identity of every order; SubmitId ties a request to its ACK, Gid marks a closed
    /// session.
    /// </summary>
    public interface IOrder
    {
        /// <summary>
        /// 提交报价Id
        /// 唯一标识，前端生成，传递给后台也是此Id，ACK返回也使用此Id
        /// </summary>
        string SubmitId { get; set; }

        /// <summary>
        /// 全局Id
        /// 唯一标识，后端生成，传回前端，前端根据其的存在，确认会话的关闭
        /// </summary>
        string Gid { get; set; }

        /// <summary>
        /// MM的报价流水号
        /// </summary>
        string QuoteID { get; set; }
    }
}
