using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder
{
    /// <summary>
    /// Keeps the open maker windows; Get looks one up by id.
    /// </summary>
    public interface IInquiryMakerManager
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="inquiryMaker"></param>
        void Add(IInquiryMaker inquiryMaker);

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="inquiryMaker"></param>
        void Remove(IInquiryMaker inquiryMaker);

        IList<IInquiryMaker> GetAll();

        IInquiryMaker Get(string id);
    }
}
