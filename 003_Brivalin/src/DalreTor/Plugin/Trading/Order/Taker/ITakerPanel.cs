/*
 * Panel-side counterpart of IInquiryTaker. Its On callbacks mirror the taker's, but its events use
 * InquiryTakerPannelEventHandler and so carry only the IInquiryOrder, while the taker's events
 * also pass the taker itself. It adds a currency pair, a price refresh, a selectable flag and
 * settable size.
 */
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    public interface ITakerPanel
    {
        string SecurityType
        {
            get;
        }

        /// <summary>
        /// 接受事件
        /// </summary>
        event InquiryTakerPannelEventHandler Accept;

        /// <summary>
        /// 拒绝事件
        /// </summary>
        event InquiryTakerPannelEventHandler Reject;

        /// <summary>
        /// 提交
        /// </summary>
        event InquiryTakerPannelEventHandler Submit;

        /// <summary>
        /// 撤回
        /// </summary>
        event InquiryTakerPannelEventHandler Withdraw;

        /// <summary>
        /// Close here is an order-based event, whereas the Close of IInquiryTaker is a CloseDel
        /// taking only a string id.
        /// </summary>
        event InquiryTakerPannelEventHandler Close;

        event InquiryTakerPannelEventHandler Exercised;

        event InquiryTakerPannelEventHandler Expiry;

        void OnExercised(IInquiryOrder inquiryOrder);

        void OnChange(IInquiryOrder inquiryOrder, string changeType);

        void OnHold(IInquiryOrder inquiryOrder);

        void OnWithDraw(IInquiryOrder inquiryOrder);

        void OnNewPrice(IInquiryOrder inquiryOrder);

        void OnClose(IInquiryOrder inquiryOrder);

        void OnComplete(IInquiryOrder inquiryOrder);

        void OnTimeOut(IInquiryOrder inquiryOrder);

        IInquiryOrder InquiryOrder { get; set; }

        bool ValidateValues(bool flag);

        void SetEnable(bool flag);

        event ChangedStrDel ChangeTitle;

        /// <summary>
        /// Settable here, while IInquiryTaker exposes OrderHeight and OrderWidth as read-only.
        /// </summary>
        int OrderHeight { get; set; }

        int OrderWidth { get; set; }

        string Pair { get; set; }
        void RefreshPrice();
        bool CanSelected { get; set; }

        void OnNew(IInquiryOrder inquiryOrder);
        /// <summary>
        /// Takes the same string tipsCode as OnTips on IInquiryTaker.
        /// </summary>
        void OnTips(IInquiryOrder inquiryOrder, string tipsCode);
    }
}
