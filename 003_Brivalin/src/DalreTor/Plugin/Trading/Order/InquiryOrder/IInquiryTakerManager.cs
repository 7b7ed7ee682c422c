using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder
{
    /// <summary>
    /// Keeps the open taker windows; Get looks one up by id.
    /// </summary>
    public interface IInquiryTakerManager
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="inquiryTaker"></param>
        void Add(IInquiryTaker inquiryTaker);

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="inquiryTaker"></param>
        void Remove(IInquiryTaker inquiryTaker);

        /// <summary>
        /// 清空数据
        /// </summary>
        void Clear();

        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        IList<IInquiryTaker> GetAll();

        IInquiryTaker Get(string id);
    }
}
