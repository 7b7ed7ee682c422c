
namespace Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder
{
    /// <summary>
    /// One maker window for a single inquiry; the On methods apply incoming state, the events
    /// report user clicks.
    /// </summary>
    public interface IInquiryMaker
    {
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

        /// <summary>
        /// 拒绝
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnReject(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 完成
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnComplete(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 拿起
        /// </summary>
        /// <param name="inquiryOrder"></param>
        void OnPickup(IInquiryOrder inquiryOrder);

        /// <summary>
        /// 数据源
        /// </summary>
        IInquiryOrder InquiryOrder { get; set; }

        /// <summary>
        /// 发送
        /// </summary>
        event InquiryMakerEventHandler SendPriceClicked;

        /// <summary>
        /// 接受事件
        /// </summary>
        event InquiryMakerEventHandler AcceptClicked;

        /// <summary>
        /// 挂单事件
        /// </summary>
        event InquiryMakerEventHandler HoldClicked;

        /// <summary>
        /// 撤回
        /// </summary>
        event InquiryMakerEventHandler WithdrawClicked;

        /// <summary>
        /// 停止
        /// </summary>
        event InquiryMakerEventHandler StopClicked;

        /// <summary>
        /// 标题
        /// </summary>
        event ChangedStrDel ChangeTitle;

        /// <summary>
        /// 收到新消息
        /// </summary>
        event NewMsgReceiveDel NewMsgReceive;
        
        /// <summary>
        /// 高度
        /// </summary>
        int OrderHeight
        {
            get;
        }

        /// <summary>
        /// 宽度
        /// </summary>
        int OrderWidth
        {
            get;
        }

        /// <summary>
        /// Status is read and written from outside.
        /// </summary>
        int Status { get; set; }
        
        string fromChace { get; set; }
    }
}
