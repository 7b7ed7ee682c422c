namespace Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder
{
    /// <summary>
    /// Entry for a newly arrived deal before someone picks it up.
    /// </summary>
    public interface IIncoming
    {
        /// <summary>
        /// 收到新交易
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnNewDeal(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 拿起
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnPickup(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 挂单
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnHold(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnClose(IInquiryOrder inquiryOrder);

        IInquiryOrder InquiryOrder { get; set; }

        /// <summary>
        /// Raised when the user picks up the incoming deal.
        /// </summary>
        event InquiryOrderEventHandler PickupClicked;
    }
}
