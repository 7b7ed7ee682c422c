using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder
{
    /// <summary>
    /// Stores inquiry orders keyed by Gid, the id the back end assigns.
    /// </summary>
    public interface IInquiryOrderManager
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void Add(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void Remove(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 清除数据
        /// </summary>
        void Clear();

        /// <summary>
        /// 获取全部
        /// </summary>
        /// <returns></returns>
        IList<IInquiryOrder> GetAll();

        IInquiryOrder Get(string gid);
    }
}
